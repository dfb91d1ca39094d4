/*
 * Holds one GHS and GHM pair's tariffs for two years, with public and private evolution breakdowns
 * and a flag for the year on display. Current-year tariffs and all rate parts are nullable, so a
 * missing value stays distinct from zero. Past-year tariffs are not nullable and default to 0.
 */
namespace OTAH_MAUI.Models
    {
        public class TauxEvolDetailModel
        {
            public string GHS { get; set; }
            public string GHM { get; set; }
            public int CurrentYear { get; set; }
            public int PastYear { get; set; }
            public double? TarifPublic { get; set; }
            public double TarifPublicPastYear { get; set; }
            public double? TarifPrive { get; set; }
            public double TarifPrivePastYear { get; set; }
            public double? TauxEvolutionGlobalePublic { get; set; }
            public double? ReintegrationListeSusPublic { get; set; }
            public double? MesuresSoutienSpePublic { get; set; }
            public double? AutresMesuresPublic { get; set; }
            public double? TauxEvolutionGlobalePrive { get; set; }
            public double? ReintegrationListeSusPrive { get; set; }
            public double? MesuresSoutienSpePrive { get; set; }
            public double? AutresMesuresPrive { get; set; }

            public bool DisplayingCurrentYear { get; set; }
        }
    }
