/*
 * Generic base that groups the rows of one tariff store by CM and by code root, and counts rows
 * per CM for a chosen year. The constructor takes the store from the given TarifManager, then
 * calls the subclass hooks loadCMList and loadGroupe1RacineList, loads the counts for the year,
 * and finally calls BulkInsertData. Because this happens in the base constructor, the overrides
 * run before the derived constructor's own body. Subclasses build the root map through
 * AjouterGroupe1Racine. reload recomputes only the counts; the CM list and the root map stay as
 * first built.
 */
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Databases;
using System;
using System.Collections.Generic;


namespace OTAH_MAUI.Managers
{
    public abstract class CMManager<TRF, TIM>
        where TRF : Tarif
        where TIM : TarifInMemory<TRF>, new()
    {
        /// <summary>
        /// Filled by the subclass's loadCMList; getAllCM returns this same instance, so changes
        /// made by callers show up here.
        /// </summary>
        protected Dictionary<String, String> CMList = new Dictionary<string, string>();

        // Pour chaque Groupe1, le nombre d'items existants associés
        protected Dictionary<String, int> Groupe1CountList;
        //Pour chaque CM, la liste des groupes 1 associés, par ordre alphabétique
        protected Dictionary<String, Dictionary<String, String>> Groupe1RacineList = new Dictionary<string, Dictionary<String, String>>();
        //tarifMgr
        public TarifInMemory<TRF> db;

        // Pour chaque Groupe1, le nombre d'items existants associés pour l'Année N
        protected Dictionary<String, int> Groupe1CountListAnneeN = new Dictionary<string, int>();
        // Pour chaque Groupe1, le nombre d'items existants associés pour l'Année précédente
        protected Dictionary<String, int> Groupe1CountListAnneePrec = new Dictionary<string, int>();

        public CMManager(TarifManager<TRF, TIM> tpMgr, int annee)
        {
            db = tpMgr.db;

            loadCMList();
            loadGroupe1RacineList();
            // The year must equal one of the Years values, or no count dictionary is assigned.
            loadGroupe1CountList(annee);

            // Called after the counts are read into dictionaries, so those counts reflect the
            // store as it was before this insert.
            BulkInsertData();
        }

        public abstract void loadCMList();
        public abstract void loadGroupe1RacineList();
        public abstract void BulkInsertData();

        /// <summary>
        /// After this call, getGroupe1Counts returns the dictionary for the new year.
        /// </summary>
        public void reload(int annee)
        {
            loadGroupe1CountList(annee);
        }

        public Dictionary<String, String> getAllCM()
        {
            return CMList;
        }

        public Dictionary<String, int> getGroupe1Counts()
        {
            return Groupe1CountList;
        }

        /// <summary>
        /// The map is keyed by two-character code root; an unknown key gives null rather than an
        /// empty dictionary.
        /// </summary>
        public Dictionary<String, String> getAllGroupe1RacineFromCM(String CM)
        {
            if (Groupe1RacineList.ContainsKey(CM))
            {
                return Groupe1RacineList[CM];
            }
            return null;
        }

        /// <summary>
        /// Récupère le nombre d'autre tarifs liés à un CM spécifié
        /// </summary>
        /// <param name="CM"></param>
        /// <returns></returns>
        public int getGroupe1CountFromCM(String CM)
        {
            // Reads the current year's counts; an unknown CM gives 0.
            if (Groupe1CountList.ContainsKey(CM))
            {
                return Groupe1CountList[CM];
            }
            return 0;
        }

        /// <summary>
        /// Files a code under its first two characters, so "05M04" goes into the "05" map. A code
        /// that is already present keeps its first label. A code shorter than two characters makes
        /// Substring throw.
        /// </summary>
        protected void AjouterGroupe1Racine(String codeGroupe1, String LibelleCM)
        {
            try
            {
                // On récupère la racine à partir du code groupe 1
                String Racine = codeGroupe1.Substring(0, 2);

                if (Groupe1RacineList.ContainsKey(Racine))
                {
                    // Clé groupe 1 pas encore présente
                    if (!Groupe1RacineList[Racine].ContainsKey(codeGroupe1))
                    {
                        Groupe1RacineList[Racine].Add(codeGroupe1, LibelleCM);
                    }
                }
                else
                {
                    // On créé la liste pour cette Clé groupe 1 
                    Dictionary<String, String> list = new Dictionary<string, string>();
                    list.Add(codeGroupe1, LibelleCM);
                    Groupe1RacineList.Add(Racine, list);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    
        /// <summary>
        /// Each year keeps its own dictionary, and Groupe1CountList is pointed at the one just
        /// loaded. Any other year value leaves all three unchanged.
        /// </summary>
        private void loadGroupe1CountList(int annee)
        {
            switch (annee)
            {
                case (int)Models.Enums.Years.Annee_Precedente:
                    Groupe1CountListAnneePrec = db.GetItemsCountByCM(annee);
                    Groupe1CountList = Groupe1CountListAnneePrec;
                    break;
                case (int)Models.Enums.Years.Annee_Courante:
                    Groupe1CountListAnneeN = db.GetItemsCountByCM(annee);
                    Groupe1CountList = Groupe1CountListAnneeN;
                    break;
            }
        }

        /// <summary>
        /// Replaces each listed lowercase accented letter with its base letter, one character at a
        /// time, so "Défaut" becomes "Defaut". Uppercase and unlisted characters pass through
        /// unchanged, and a null sentence throws on Length.
        /// </summary>
        public String RemoveAccent(String Sentence)
        {
            Dictionary<Char, Char> accents = new Dictionary<Char, Char>();

            accents.Add('á', 'a');
            accents.Add('à', 'a');
            accents.Add('â', 'a');
            accents.Add('ä', 'a');
            accents.Add('ç', 'c');
            accents.Add('é', 'e');
            accents.Add('è', 'e');
            accents.Add('ê', 'e');
            accents.Add('ë', 'e');
            accents.Add('î', 'i');
            accents.Add('ï', 'i');
            accents.Add('ô', 'o');
            accents.Add('ö', 'o');
            accents.Add('ú', 'u');
            accents.Add('ù', 'u');
            accents.Add('û', 'u');
            accents.Add('ü', 'u');

            String SentenceWithoutAccent = "";
            for (int i = 0; i < Sentence.Length; i++)
            {
                char letter = Sentence[i];
                if (accents.ContainsKey(letter))
                    letter = accents[letter];
                SentenceWithoutAccent += letter.ToString();
            }

            return SentenceWithoutAccent;
        }
    }
}
