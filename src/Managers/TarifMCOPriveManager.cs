using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Databases;
using OTAH_MAUI.Models;

namespace OTAH_MAUI.Managers
{
    /// <summary>
    /// TarifMCOPriveManager class
    /// </summary>
    public class TarifMCOPriveManager : TarifManager<TarifMCOPrive, TarifMCOPriveInMemory>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TarifMCOPriveManager() : base()
        {
        }
    }
}
