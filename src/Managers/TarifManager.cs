using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Databases;
using System.Collections.Generic;

namespace OTAH_MAUI.Managers
{
    /// <summary>
    /// TarifManager class
    /// </summary>
    /// <typeparam name="TRF">TRF : helper object (with no life cycle done with in-memory) </typeparam>
    /// <typeparam name="TIM">TIM : database object (with life cycle done with sqlite) </typeparam>
    public class TarifManager<TRF, TIM> where TRF: Tarif where TIM: TarifInMemory<TRF>, new()
    {
        /// <summary>
        /// Stockage des tarifs
        /// </summary>
        public TIM db;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TarifManager()
        {
            // The store is built through TIM's parameterless constructor, which is the reason for
            // the new() constraint on TIM. Each manager owns its own store.
            this.db = new TIM();
        }

        /// <summary>
        /// Obtenir le nombre de tarifs
        /// </summary>
        /// <returns>le nombre de tarifs</returns>
        public int GetTarifCount()
        {
            // An empty store returns 0. LoadData relies on this to decide whether to load.
            return db.GetItemsCount();
        }

        /// <summary>
        /// Methode d'obtention d'un Tarif à partir de son identifiant
        /// </summary>
        /// <param name="id">L'identifiant du tarif à récupérer</param>
        /// <returns>Le tarif si il existe, null sinon</returns>
        public TRF GetTarifFromID(int id)
        {
            return db.GetItem(id);
        }

        /// <summary>
        /// Methode d'obtention d'un Tarif à partir d'un Groupe1
        /// </summary>
        public TRF GetTarifFromGroupe1(string Groupe2, string Groupe1, int annee)
        {
            return db.GetTarif(Groupe2, Groupe1, annee);
        }

        /// <summary>
        /// Method to GetTarif method
        /// </summary>
        /// <returns></returns>
        public IList<TRF> GetTarif(int annee)
        {
            // Copies the results into a new list, so changes by the caller do not alter the
            // store's contents.
            return new List<TRF>(db.GetItems(annee));
        }

        /// <summary>
        /// Method to GetTarif method
        /// </summary>
        /// <param name="searchPattern">pattern search</param>
        /// <returns></returns>
        public IList<TRF> GetTarif(string searchPattern, int annee)
        {
            // Results are copied into a fresh list, filtered both by the search text and by the
            // year.
            return new List<TRF>(db.GetItems(searchPattern, annee));
        }

        /// <summary>
        /// Method to get IList<TRF> of TRF for a given CM (Categorie Majeure)
        /// </summary>
        /// <param name="CM">the CM (Categorie Majeure)</param>
        /// <returns>IList<TRF> of TRF</returns>
        public IList<TRF> GetTarifFromCM(string CM, int annee)
        {
            // The CM is the two-digit category code. The store's results are copied into a new
            // list.
            return new List<TRF>(db.GetItemsFromCM(CM, annee));
        }

        /// <summary>
        /// HasManyGroupe2 method
        /// </summary>
        /// <param name="Groupe1"></param>
        /// <returns>booléen pour indiquer si une racine de groupe 1 contient plusieurs valeurs de Groupe 2</returns>
        public bool HasManyGroupe2(string Groupe1, int annee)
        {
            // Answers true when one Groupe1 root holds more than one Groupe2 value for the given
            // year.
            return db.HasManyGroupe2(Groupe1, annee);
        }

        /// <summary>
        /// Method to GetTarif method
        /// </summary>
        /// <returns></returns>
        public IList<TRF> GetTarifFromGroupe1Racine(string Groupe1, int annee)
        {
            // Results are copied into a fresh list for the given root and year.
            return new List<TRF>(db.GetItemsFromGroupe1Racine(Groupe1, annee));
        }

        /// <summary>
        /// Loads data from the database.
        /// </summary>
        public void LoadData()
        {
            // Loads only into an empty store. Repeated calls therefore keep a single copy of the
            // data rather than doubling it.
            if (db.GetItemsCount() < 1)
            {
                db.BulkInsertData();
            }
        }
    }
}
