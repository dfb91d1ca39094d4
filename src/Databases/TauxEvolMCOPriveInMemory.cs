/*
 * Keeps TauxEvolMCOPrive rates in a private list that BulkInsertData fills from
 * GlobalVars.ListTauxEvolMCOPrive, copying each entry into a new object through InsertTauxEvolMCO
 * and SaveItem. Lookups go through GetTauxEvolPriveFromGHM.
 */
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Models;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OTAH_MAUI.Databases
{
    public class TauxEvolMCOPriveInMemory
    {
        List<TauxEvolMCOPrive> _tauxEvolPrives = new List<TauxEvolMCOPrive>();

        public TauxEvolMCOPriveInMemory()
        {
        }

        /// <summary>
        /// GHS must match exactly and GHM ignores case. Annee is not tested, so when rates exist
        /// for several years the first loaded one is returned; null is returned when none match.
        /// </summary>
        public TauxEvolMCOPrive GetTauxEvolPriveFromGHM<T>(string GHS, string GHM)
                where T : TauxEvolMCOPrive, new()
        {
            return _tauxEvolPrives.FirstOrDefault(x => x.GHS == GHS && x.GHM.ToLower().Equals(GHM.ToLower()));
        }

        /// <summary>
        /// Appends without checking for duplicates and always returns 0.
        /// </summary>
        public int SaveItem<T>(T item) where T : TauxEvolMCOPrive
        {
            _tauxEvolPrives.Add(item);
            return 0;
        }

        void InsertTauxEvolMCO(int annee, string GHS, string GHM,
                            double? txEvolutionGlobal,
                            double? txReintegrationListeSus,
                            double? txMesuresSoutienSpe,
                            double? txAutresMesures)
        {
            // The four rates stay nullable, so a missing source rate remains null instead of
            // becoming 0.
            TauxEvolMCOPrive item = new TauxEvolMCOPrive()
            {
                Annee = annee,
                GHS = GHS,
                GHM = GHM,
                TauxEvolutionGlobale = txEvolutionGlobal,
                ReintegrationListeSus = txReintegrationListeSus,
                MesuresSoutienSpe = txMesuresSoutienSpe,
                AutresMesures = txAutresMesures,
            };
            SaveItem(item);
        }

        public void BulkInsertData<T>()
        {
            foreach (TauxEvolMCOPrive element in GlobalVars.ListTauxEvolMCOPrive)
            {
                InsertTauxEvolMCO(element.Annee, element.GHS, element.GHM, element.TauxEvolutionGlobale, element.ReintegrationListeSus,
                                    element.MesuresSoutienSpe, element.AutresMesures);
            }
        }
    }
}
