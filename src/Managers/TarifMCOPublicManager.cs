using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Databases;
using OTAH_MAUI.Models;

namespace OTAH_MAUI.Managers
{
    /// <summary>
    /// TarifMCOPublicManager class
    /// </summary>
    public class TarifMCOPublicManager: TarifManager<TarifMCOPublic, TarifMCOPublicInMemory>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public TarifMCOPublicManager() : base()
        {
        }       
    }
}
