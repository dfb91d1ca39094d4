using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Databases;
using OTAH_MAUI.Models;

namespace OTAH_MAUI.Managers
{
    /// <summary>
    /// TarifSSRPriveManager class
    /// </summary>
    public class TarifSSRPriveManager : TarifManager<TarifSSRPrive, TarifSSRPriveInMemory>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TarifSSRPriveManager() : base()
        {
        }
    }
}
