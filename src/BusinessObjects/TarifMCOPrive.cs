/*
 * Adds to TarifMCO a link to another TarifMCOPrive, held in TarifPrivePastYear.
 */
namespace OTAH_MAUI.BusinessObjects
{
    public class TarifMCOPrive : TarifMCO
    {
        public TarifMCOPrive TarifPrivePastYear { get; set; }
    }
}
