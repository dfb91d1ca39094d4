/*
 * Tariff record whose base Tarif group titles read GHM and GHS. It adds integer bounds and euro
 * amounts, and TauxEvolGlobal is nullable so that a missing rate stays distinct from zero.
 */
namespace OTAH_MAUI.BusinessObjects
{
    public class TarifMCO : Tarif
    {
        public int BorneBasse { get; set; }
        public int BorneHaute { get; set; }
        public double TarifEuro { get; set; }
        public double ForfaitEXB { get; set; }
        public double TarifEXB { get; set; }
        public double TarifEXH { get; set; }
        public bool TresCourteDuree { get; set; }

        public double? TauxEvolGlobal { get; set; }

        public TarifMCO()
        {
            Groupe1Title = "GHM";
            Groupe2Title = "GHS";
        }
    }
}
