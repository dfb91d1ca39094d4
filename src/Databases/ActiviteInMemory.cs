/*
 * Holds Activite records in a private list that lives only as long as this object. BulkInsertData
 * walks GlobalVars.ListActivite and hands each record's fields to InsertActivite, which builds a
 * new Activite and appends it. The query methods read that same list, so they return nothing until
 * a bulk insert has run. GetActivite returns the first record whose GHS matches exactly and whose
 * GHM matches ignoring case, and Drop empties the list. Nothing removes duplicates, so each
 * further BulkInsertData call appends the whole source list again.
 */
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Models;

namespace OTAH_MAUI.Databases
{
    /// <summary>
    /// Does not derive from TarifInMemory, so it cannot be used as TarifManager's TIM argument,
    /// which requires that base; the list below is its whole state.
    /// </summary>
    public class ActiviteInMemory 
    {
        // Liste des activités
        private List<Activite> _activites = new List<Activite>();

        /// <summary>
        /// Constructeur
        /// </summary>
        public ActiviteInMemory()
        {
        }

        /// <summary>
        /// Obtenir le nombre d'activités
        /// </summary>
        /// <returns>le nombre d'activités</returns>
        public int GetItemsCount()
        {
            // Returns 0 before BulkInsertData has run and after Drop. After one bulk insert it
            // equals the number of entries GlobalVars.ListActivite had at that moment, and it
            // grows by that number again on each further insert.
            return _activites.Count();
        }

        /// <summary>
        /// Obtenir les activités
        /// </summary>
        /// <typeparam name="T">Le type d'activité à obtenir</typeparam>
        /// <returns></returns>
        public IEnumerable<T> GetItems<T>() where T : Activite, new()
        { 
            // ToList builds a new list, so later inserts or a Drop do not change what a caller
            // already holds, though the Activite objects inside are shared with the store. The
            // cast works because a List<Activite> is an IEnumerable<Activite>; with T set to a
            // type derived from Activite it throws InvalidCastException at run time, so callers
            // pass Activite itself.
            return (IEnumerable<T>)_activites.ToList();
        }

        /// <summary>
        /// Obtenir l'activité correspondant au GHS et au GHM
        /// </summary>
        /// <typeparam name="T">Le type d'activité à obtenir</typeparam>
        /// <param name="GHS">le GHS de l'activité</param>
        /// <param name="GHM">le GHM de l'activité</param>
        /// <returns></returns>
        public Activite GetActivite<T>(string GHS, string GHM) where T : Activite, new()
        {
            // Scans in insertion order, stops at the first hit and returns null when nothing
            // matches. GHS uses exact string equality, while both GHM values are lower-cased
            // first, so a stored GHM of "ab12" is found with "AB12". Because && short-circuits,
            // the GHM comparison runs only for records whose GHS matches, so a null GHM argument
            // throws NullReferenceException only once such a record is reached; on an empty list
            // it simply returns null.
            return _activites.FirstOrDefault(x => (x.GHS == GHS && x.GHM.ToLower().Equals(GHM.ToLower())));
        }

        /// <summary>
        /// Effacer toutes les données
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public int Drop<T>()
        {
            // Removes every record; the type argument plays no part in what is cleared, and a
            // later BulkInsertData refills the list from GlobalVars.ListActivite.
            _activites.Clear();
            // Returns 0 no matter how many records were removed, so the result does not tell the
            // caller how many were cleared.
            return 0;
        }

        /// <summary>
        /// insérer un item Activite
        /// </summary>
        /// <param name="GHS">GHS</param>
        /// <param name="GHM">GHM</param>
        /// <param name="NbEtabExDGF">NbEtabExDGF</param>
        /// <param name="NbSejoursExDGF">NbSejoursExDGF</param>
        /// <param name="NbESansNuiteeExDGF">NbESansNuiteeExDGF</param>
        /// <param name="DMSExDGF">DMSExDGF</param>
        /// <param name="NbJourneesBassesExDGF">NbJourneesBassesExDGF</param>
        /// <param name="NbSejoursBasExDGF">NbSejoursBasExDGF</param>
        /// <param name="NbJourneesHautesExDGF">NbJourneesHautesExDGF</param>
        /// <param name="NbGeneralEtabExOQN">NbGeneralEtabExOQN</param>
        /// <param name="NbSejoursExOQN">NbSejoursExOQN</param>
        /// <param name="NbESansNuiteeExOQN">NbESansNuiteeExOQN</param>
        /// <param name="DMSGeneralExOQN">DMSGeneralExOQN</param>
        /// <param name="NbJourneesBassesExOQN">NbJourneesBassesExOQN</param>
        /// <param name="NbSejoursBasExOQN">NbSejoursBasExOQN</param>
        /// <param name="NbJourneesHautesExOQN">NbJourneesHautesExOQN</param>
        /// <param name="NbEtabCHU">NbEtabCHU</param>
        /// <param name="NbEtabCH">NbEtabCH</param>
        /// <param name="NbEtabESPIC">NbEtabESPIC</param>
        /// <param name="NbEtabCLCC">NbEtabCLCC</param>
        /// <param name="NbEtabSSA">NbEtabSSA</param>
        /// <param name="NbEtabExOQN">NbEtabExOQN</param>
        /// <param name="NbSejourCHU">NbSejourCHU</param>
        /// <param name="NbSejourCH">NbSejourCH</param>
        /// <param name="NbSejourESPIC">NbSejourESPIC</param>
        /// <param name="NbSejourCLCC">NbSejourCLCC</param>
        /// <param name="NbSejourSSA">NbSejourSSA</param>
        /// <param name="NbSejourExOQN">NbSejourExOQN</param>
        /// <param name="DMSCHU">DMSCHU</param>
        /// <param name="DMSCH">DMSCH</param>
        /// <param name="DMSESPIC">DMSESPIC</param>
        /// <param name="DMSCLCC">DMSCLCC</param>
        /// <param name="DMSSSA">DMSSSA</param>
        /// <param name="DMSExOQN">DMSExOQN</param>
        /// <param name="AgeMoyenCHU">AgeMoyenCHU</param>
        /// <param name="AgeMoyenCH">AgeMoyenCH</param>
        /// <param name="AgeMoyenESPIC">AgeMoyenESPIC</param>
        /// <param name="AgeMoyenCLCC">AgeMoyenCLCC</param>
        /// <param name="AgeMoyenSSA">AgeMoyenSSA</param>
        /// <param name="AgeMoyenExOQN">AgeMoyenExOQN</param>
        /// <param name="PourcentHommesCHU">PourcentHommesCHU</param>
        /// <param name="PourcentHommesCH">PourcentHommesCH</param>
        /// <param name="PourcentHommesESPIC">PourcentHommesESPIC</param>
        /// <param name="PourcentHommesCLCC">PourcentHommesCLCC</param>
        /// <param name="PourcentHommesSSA">PourcentHommesSSA</param>
        /// <param name="PourcentHommesExOQN">PourcentHommesExOQN</param>
        /// <param name="PourcentFemmesCHU">PourcentFemmesCHU</param>
        /// <param name="PourcentFemmesCH">PourcentFemmesCH</param>
        /// <param name="PourcentFemmesESPIC">PourcentFemmesESPIC</param>
        /// <param name="PourcentFemmesCLCC">PourcentFemmesCLCC</param>
        /// <param name="PourcentFemmesSSA">PourcentFemmesSSA</param>
        /// <param name="PourcentFemmesExOQN">PourcentFemmesExOQN</param>
        /// <param name="PourcentDecesCHU">PourcentDecesCHU</param>
        /// <param name="PourcentDecesCH">PourcentDecesCH</param>
        /// <param name="PourcentDecesESPIC">PourcentDecesESPIC</param>
        /// <param name="PourcentDecesCLCC">PourcentDecesCLCC</param>
        /// <param name="PourcentDecesSSA">PourcentDecesSSA</param>
        /// <param name="PourcentDecesExOQN">PourcentDecesExOQN</param>
        private void InsertActivite(string GHS, string GHM, int NbEtabExDGF, int NbSejoursExDGF, int NbESansNuiteeExDGF, double DMSExDGF,
            int NbJourneesBassesExDGF, int NbSejoursBasExDGF, int NbJourneesHautesExDGF, int NbGeneralEtabExOQN, int NbSejoursExOQN,
            int NbESansNuiteeExOQN, double DMSGeneralExOQN, int NbJourneesBassesExOQN, int NbSejoursBasExOQN, int NbJourneesHautesExOQN,
            int NbEtabCHU, int NbEtabCH, int NbEtabESPIC, int NbEtabCLCC, int NbEtabSSA, int NbEtabExOQN, int NbSejourCHU, int NbSejourCH,
            int NbSejourESPIC, int NbSejourCLCC, int NbSejourSSA, int NbSejourExOQN, double DMSCHU, double DMSCH, double DMSESPIC, double DMSCLCC,
            double DMSSSA, double DMSExOQN, double AgeMoyenCHU, double AgeMoyenCH, double AgeMoyenESPIC, double AgeMoyenCLCC, double AgeMoyenSSA,
            double AgeMoyenExOQN, double PourcentHommesCHU, double PourcentHommesCH, double PourcentHommesESPIC, double PourcentHommesCLCC,
            double PourcentHommesSSA, double PourcentHommesExOQN, double PourcentFemmesCHU, double PourcentFemmesCH, double PourcentFemmesESPIC,
            double PourcentFemmesCLCC, double PourcentFemmesSSA, double PourcentFemmesExOQN, double PourcentDecesCHU, double PourcentDecesCH,
            double PourcentDecesESPIC, double PourcentDecesCLCC, double PourcentDecesSSA, double PourcentDecesExOQN)
        {
            // Builds a fresh Activite instead of storing the incoming one, so the stored record is
            // a separate instance from the source object; any Activite property not assigned below
            // keeps its default value.
            Activite a = new Activite();
            a.GHS = GHS;
            a.GHM = GHM;
            a.NbEtabExDGF = NbEtabExDGF;
            a.NbSejoursExDGF = NbSejoursExDGF;
            a.NbESansNuiteeExDGF = NbESansNuiteeExDGF;
            a.DMSExDGF = DMSExDGF;
            a.NbJourneesBassesExDGF = NbJourneesBassesExDGF;
            a.NbSejoursBasExDGF = NbSejoursBasExDGF;
            a.NbJourneesHautesExDGF = NbJourneesHautesExDGF;
            a.NbGeneralEtabExOQN = NbGeneralEtabExOQN;
            a.NbSejoursExOQN = NbSejoursExOQN;
            a.NbESansNuiteeExOQN = NbESansNuiteeExOQN;
            a.DMSGeneralExOQN = DMSGeneralExOQN;
            a.NbJourneesBassesExOQN = NbJourneesBassesExOQN;
            a.NbSejoursBasExOQN = NbSejoursBasExOQN;
            a.NbJourneesHautesExOQN = NbJourneesHautesExOQN;
            // From here on each measure is assigned per category in the fixed order CHU, CH,
            // ESPIC, CLCC, SSA, ExOQN, which matches the parameter list. Keeping both orders
            // aligned is what puts each value into the right property.
            a.NbEtabCHU = NbEtabCHU;
            a.NbEtabCH = NbEtabCH;
            a.NbEtabESPIC = NbEtabESPIC;
            a.NbEtabCLCC = NbEtabCLCC;
            a.NbEtabSSA = NbEtabSSA;
            a.NbEtabExOQN = NbEtabExOQN;
            a.NbSejourCHU = NbSejourCHU;
            a.NbSejourCH = NbSejourCH;
            a.NbSejourESPIC = NbSejourESPIC;
            a.NbSejourCLCC = NbSejourCLCC;
            a.NbSejourSSA = NbSejourSSA;
            a.NbSejourExOQN = NbSejourExOQN;
            a.DMSCHU = DMSCHU;
            a.DMSCH = DMSCH;
            a.DMSESPIC = DMSESPIC;
            a.DMSCLCC = DMSCLCC;
            a.DMSSSA = DMSSSA;
            a.DMSExOQN = DMSExOQN;
            a.AgeMoyenCHU = AgeMoyenCHU;
            a.AgeMoyenCH = AgeMoyenCH;
            a.AgeMoyenESPIC = AgeMoyenESPIC;
            a.AgeMoyenCLCC = AgeMoyenCLCC;
            a.AgeMoyenSSA = AgeMoyenSSA;
            a.AgeMoyenExOQN = AgeMoyenExOQN;
            a.PourcentHommesCHU = PourcentHommesCHU;
            a.PourcentHommesCH = PourcentHommesCH;
            a.PourcentHommesESPIC = PourcentHommesESPIC;
            a.PourcentHommesCLCC = PourcentHommesCLCC;
            a.PourcentHommesSSA = PourcentHommesSSA;
            a.PourcentHommesExOQN = PourcentHommesExOQN;
            a.PourcentFemmesCHU = PourcentFemmesCHU;
            a.PourcentFemmesCH = PourcentFemmesCH;
            a.PourcentFemmesESPIC = PourcentFemmesESPIC;
            a.PourcentFemmesCLCC = PourcentFemmesCLCC;
            a.PourcentFemmesSSA = PourcentFemmesSSA;
            a.PourcentFemmesExOQN = PourcentFemmesExOQN;
            a.PourcentDecesCHU = PourcentDecesCHU;
            a.PourcentDecesCH = PourcentDecesCH;
            a.PourcentDecesESPIC = PourcentDecesESPIC;
            a.PourcentDecesCLCC = PourcentDecesCLCC;
            a.PourcentDecesSSA = PourcentDecesSSA;
            a.PourcentDecesExOQN = PourcentDecesExOQN;
            // Appends without checking for an existing GHS/GHM pair, so when two records share
            // one, GetActivite keeps returning the earlier of them.
            _activites.Add(a);
        }

        /// <summary>
        /// Méthode d'importation des données à partir de la WebAPI
        /// </summary>
        public void BulkInsertData<T>()
        {
            //Ajout des activités provenant de la WebAPI
            foreach (Activite activite in GlobalVars.ListActivite)
            {
                // Passes the record's fields by position, in the same order as InsertActivite's
                // parameters. Most of them share a type (int or double), so swapping two arguments
                // still compiles and silently stores a value in the wrong property. A new field
                // has to be added at the same position in the parameter list, in this call and
                // among the assignments.
                this.InsertActivite(activite.GHS, activite.GHM, activite.NbEtabExDGF, activite.NbSejoursExDGF,
                activite.NbESansNuiteeExDGF, activite.DMSExDGF, activite.NbJourneesBassesExDGF, activite.NbSejoursBasExDGF,
                activite.NbJourneesHautesExDGF, activite.NbGeneralEtabExOQN, activite.NbSejoursExOQN, activite.NbESansNuiteeExOQN, activite.DMSGeneralExOQN,
                activite.NbJourneesBassesExOQN, activite.NbSejoursBasExOQN, activite.NbJourneesHautesExOQN, activite.NbEtabCHU, activite.NbEtabCH,
                activite.NbEtabESPIC, activite.NbEtabCLCC, activite.NbEtabSSA, activite.NbEtabExOQN, activite.NbSejourCHU, activite.NbSejourCH,
                activite.NbSejourESPIC, activite.NbSejourCLCC, activite.NbSejourSSA, activite.NbSejourExOQN, activite.DMSCHU, activite.DMSCH,
                activite.DMSESPIC, activite.DMSCLCC, activite.DMSSSA, activite.DMSExOQN, activite.AgeMoyenCHU, activite.AgeMoyenCH,
                activite.AgeMoyenESPIC, activite.AgeMoyenCLCC, activite.AgeMoyenSSA, activite.AgeMoyenExOQN, activite.PourcentHommesCHU,
                activite.PourcentHommesCH, activite.PourcentHommesESPIC, activite.PourcentHommesCLCC,
                activite.PourcentHommesSSA, activite.PourcentHommesExOQN, activite.PourcentFemmesCHU, activite.PourcentFemmesCH,
                activite.PourcentFemmesESPIC, activite.PourcentFemmesCLCC, activite.PourcentFemmesSSA, activite.PourcentFemmesExOQN,
                activite.PourcentDecesCHU, activite.PourcentDecesCH, activite.PourcentDecesESPIC, activite.PourcentDecesCLCC,
                activite.PourcentDecesSSA, activite.PourcentDecesExOQN);
            }
        }
    }
}
