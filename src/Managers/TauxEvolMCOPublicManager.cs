using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Databases;

namespace OTAH_MAUI.Managers
{
    /// <summary>
    /// TauxEvolMCOPublicManager class
    /// </summary>
    public class TauxEvolMCOPublicManager
    {        
        /// <summary>
        /// Created once per manager, so every lookup and save goes through the same in-memory
        /// store.
        /// </summary>
        TauxEvolMCOPublicInMemory db;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TauxEvolMCOPublicManager() 
        {
            // Private and public rates use separate stores, so one sector's data never answers a
            // lookup for the other.
            this.db = new TauxEvolMCOPublicInMemory();
        }
        /// <summary>
        /// Saves a TauxEvolMCOPublic item.
        /// </summary>
        /// <param name="item">The item to save.</param>
        /// <returns>The result of the save.</returns>
        public int SaveItem(TauxEvolMCOPublic item)
        {
            return db.SaveItem(item);
        }
        /// <summary>
        /// Méthode d'obtention du taux d'évolution d'un GHM du secteur Public à partir du code GHM <br/>
        /// </summary>
        /// <param name="GHM">Le code GHM</param>
        /// <returns>Le taux d'évolution correspondant si le GHM existe, null sinon</returns>
        public TauxEvolMCOPublic GetTauxEvolPublicFromGHM(string GHS, string GHM)
        {
            // Both codes are passed on to the store. The GHS and GHM together pick the rate, not
            // the GHM alone.
            return db.GetTauxEvolPublicFromGHM<TauxEvolMCOPublic>(GHS, GHM);
        }

        /// <summary>
        /// Loads data from the database.
        /// </summary>
        public void LoadData()
        {
                // Reloads with no emptiness check, unlike TarifManager.LoadData. Calling it twice
                // may add the rows twice.
                db.BulkInsertData<TauxEvolMCOPublic>();
        }
    }
}
