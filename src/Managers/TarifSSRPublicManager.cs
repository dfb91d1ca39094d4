using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Databases;
using OTAH_MAUI.Models;

namespace OTAH_MAUI.Managers
{
    /// <summary>
    /// TarifSSRPublicManager class
    /// </summary>
    public class TarifSSRPublicManager : TarifManager<TarifSSRPublic, TarifSSRPublicInMemory>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public TarifSSRPublicManager() : base()
        {
        }
    }
}
