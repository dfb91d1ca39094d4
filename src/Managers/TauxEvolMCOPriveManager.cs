using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Databases;

namespace OTAH_MAUI.Managers
{
    /// <summary>
    /// TauxEvolMCOPriveManager class
    /// </summary>
    public class TauxEvolMCOPriveManager
    {
        /// <summary>
        /// Created once per manager, so every lookup and save goes through the same in-memory
        /// store.
        /// </summary>
        readonly TauxEvolMCOPriveInMemory db;

        /// <summary>
        /// Constructor
        /// </summary>
        public TauxEvolMCOPriveManager() 
        {
            this.db = new TauxEvolMCOPriveInMemory();
        }
        /// <summary>
        /// Méthode d'obtention du taux d'évolution d'un GHM du secteur Privé à partir du code GHM <br/>
        /// </summary>
        /// <param name="GHM">Le code GHM</param>
        /// <returns>Le taux d'évolution correspondant si le GHM existe, null sinon</returns>
        public TauxEvolMCOPrive GetTauxEvolPriveFromGHM(string GHS, string GHM)
        {
            // Both codes are passed on to the store. The GHS and GHM together pick the rate, not
            // the GHM alone.
            return db.GetTauxEvolPriveFromGHM<TauxEvolMCOPrive>(GHS, GHM);
        }

        /// <summary>
        /// Saves a TauxEvolMCOPrive item.
        /// </summary>
        /// <param name="item">The item to save.</param>
        /// <returns>The result of the save.</returns>
        public int SaveItem(TauxEvolMCOPrive item)
        {
            // Returns whatever count the store reports for the save.
            return db.SaveItem(item);
        }

        /// <summary>
        /// Loads data from the database.
        /// </summary>
        public void LoadData()
        {
                // Reloads with no emptiness check, unlike TarifManager.LoadData. Calling it twice
                // may add the rows twice.
                db.BulkInsertData<TauxEvolMCOPrive>();
        }
    }
}
