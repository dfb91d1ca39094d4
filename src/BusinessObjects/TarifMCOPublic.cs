/*
 * Adds to TarifMCO a link to another TarifMCOPublic, held in TarifPublicPastYear.
 */
namespace OTAH_MAUI.BusinessObjects
{
    public class TarifMCOPublic : TarifMCO
    {
        public TarifMCOPublic TarifPublicPastYear { get; set; }
    }
}
