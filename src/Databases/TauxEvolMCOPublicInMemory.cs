/*
 * Stores TauxEvolMCOPublic rates in a list that BulkInsertData fills from
 * GlobalVars.ListTauxEvolMCOPublic, rebuilding each entry through InsertTauxEvolMCO and adding it
 * through SaveItem. GetTauxEvolPublicFromGHM reads them back.
 */
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Models;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OTAH_MAUI.Databases
{
    public class TauxEvolMCOPublicInMemory
    {
        List<TauxEvolMCOPublic> _tauxEvolPublics = new List<TauxEvolMCOPublic>();

        public TauxEvolMCOPublicInMemory()
        {
        }

        /// <summary>
        /// Matches GHS exactly and GHM case-insensitively without looking at Annee, so the earliest
        /// loaded entry for the pair wins across years. It returns null if nothing matches, and a
        /// stored entry with a matching GHS but a null GHM throws.
        /// </summary>
        public TauxEvolMCOPublic GetTauxEvolPublicFromGHM<T>(string GHS, string GHM)
                where T : TauxEvolMCOPublic, new()
        {
            return _tauxEvolPublics.FirstOrDefault(x => x.GHS == GHS && x.GHM.ToLower().Equals(GHM.ToLower()));
        }

        public int SaveItem<T>(T item) where T : TauxEvolMCOPublic
        {
            _tauxEvolPublics.Add(item);
            return 0;
        }

        void InsertTauxEvolMCO(int annee, string GHS, string GHM,
                            double? txEvolutionGlobal,
                            double? txReintegrationListeSus,
                            double? txMesuresSoutienSpe,
                            double? txAutresMesures)
        {
            // Nullable rates are copied as they are, so a missing value stays null.
            TauxEvolMCOPublic item = new TauxEvolMCOPublic()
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

        /// <summary>
        /// Nothing is cleared first, so calling this twice stores each rate twice.
        /// </summary>
        public void BulkInsertData<T>()
        {
            foreach (TauxEvolMCOPublic element in GlobalVars.ListTauxEvolMCOPublic)
            {
                InsertTauxEvolMCO(element.Annee, element.GHS, element.GHM, element.TauxEvolutionGlobale, element.ReintegrationListeSus,
                                    element.MesuresSoutienSpe, element.AutresMesures);
            }
        }
    }
}
