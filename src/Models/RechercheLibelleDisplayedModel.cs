/*
 * One row of a label search result: two group codes and its label.
 */
namespace OTAH_MAUI.Models
    {
        public class RechercheLibelleDisplayedModel
        {
            public string Groupe1 { get; set; }
            public string Groupe2 { get; set; }
            public string Libelle { get; set; }
        }
    }
