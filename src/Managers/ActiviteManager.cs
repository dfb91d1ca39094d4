/*
 * Wraps an in-memory activity store: the constructor creates it, LoadData fills it, and lookups
 * find one activity by its GHS and GHM pair.
 */
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Databases;


using System;

namespace OTAH_MAUI.Managers
{
    public class ActiviteManager
    {
        public ActiviteInMemory dbAct;

        /// <summary>
        /// Counts every loaded activity row.
        /// </summary>
        public int GetActiviteCount() => dbAct.GetItemsCount();

        public Activite GetActivite(String GHS, String GHM) => dbAct.GetActivite<Activite>(GHS, GHM);

        public ActiviteManager()
        {
            dbAct = new ActiviteInMemory();
        }

        public void LoadData()
        {
            try
            {
                // Inserting only on an empty store keeps repeated LoadData calls from loading rows
                // twice; any exception while counting or inserting is swallowed silently.
                if (dbAct.GetItemsCount() < 1)
                {
                    dbAct.BulkInsertData<Activite>();
                }
            }
            catch { }
        }
    }
}
