/*
 * Holds the app's enums; the Years members carry real year numbers, so casting one to int gives
 * the year used for count loading.
 */
namespace OTAH_MAUI.Models
{
    public class Enums
    {

        public enum Types
        {
            MCO,
            SMR
        }

        public enum TarifType
        {
            CM,
            Libelle
        }

        public enum Years
        {
            Annee_Precedente = 2023,
            Annee_Courante = 2024
        }

        public enum SelectedMCOTab
        {
            Evol,
            TarifPublic,
            TarifPrive,
            Stats,
        }
    }
}
