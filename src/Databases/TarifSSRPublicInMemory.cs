/*
 * Loads the store from GlobalVars.ListTarifSSRPublic. Every entry is rebuilt as a new
 * TarifSSRPublic, with CMRel, Groupe1Rel and LitDedie computed from Groupe1 and Libelle, and then
 * appended to the inherited list.
 */
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Models;
using SQLite;
using System;
using System.Linq;

namespace OTAH_MAUI.Databases
{
    public class TarifSSRPublicInMemory : TarifInMemory<TarifSSRPublic>
    {
        public TarifSSRPublicInMemory()
        {
        }

        void InsertTarifPublic(int annee,
                                string Groupe2,
                                string Groupe1,
                                string Libelle,
                                string LibelleCM,
                                string Racine,
                                string LibelleRacine,
                                double DZF,
                                double FZF,
                                double TZB,
                                double SZB,
                                double TZF1,
                                double TZF2,
                                double TZF3,
                                double SZH)
        {
            // Groupe1 must hold at least three characters or Substring throws; for "04A051", CMRel
            // is "04" and Groupe1Rel is "A05", which is the middle part without the final
            // character.
            TarifSSRPublic tarif = new()
            {
                Groupe2 = Groupe2,
                Groupe1 = Groupe1,
                CMRel = Groupe1.Substring(0, 2),
                Groupe1Rel = Groupe1.Substring(2, Groupe1.Length - 3),
                Libelle = Libelle,
                LibelleCM = LibelleCM,
                Racine = Racine,
                LibelleRacine = LibelleRacine,
                DZF = DZF,
                FZF = FZF,
                TZB = TZB,
                SZB = SZB,
                TZF1 = TZF1,
                TZF2 = TZF2,
                TZF3 = TZF3,
                SZH = SZH,
                Annee = annee,
            };
            // Only the segment after the final comma is checked, lowercased, for "dédié"; a
            // Libelle without commas is checked whole, and a null Libelle throws.
            string[] LibelleSegments = Libelle.Split(',');
            if (LibelleSegments.Length > 0)
            {
                if (LibelleSegments[LibelleSegments.Length - 1].ToLower().Contains("dédié"))
                {
                    tarif.LitDedie = true;
                }
                else
                    tarif.LitDedie = false;
            }

            _tarifs.Add(tarif);
        }

        /// <summary>
        /// Nothing is cleared here, so a second call leaves two copies of every tariff unless Drop
        /// runs first.
        /// </summary>
        public override void BulkInsertData()
        {
            foreach (TarifSSRPublic element in GlobalVars.ListTarifSSRPublic)
            {
                InsertTarifPublic(element.Annee, element.Groupe2, element.Groupe1, element.Libelle, element.LibelleCM, 
                                        element.Racine, element.LibelleRacine, element.DZF, element.FZF, element.TZB, element.SZB,
                                        element.TZF1, element.TZF2, element.TZF3, element.SZH);
            }
        }
    }
}
