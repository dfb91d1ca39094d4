using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Models;

namespace OTAH_MAUI.Databases
{
    /// <summary>
    /// Tarif MCO Prive in memory
    /// </summary>
    public class TarifMCOPriveInMemory : TarifInMemory<TarifMCOPrive>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public TarifMCOPriveInMemory()
        {
        }

        /// <summary>
        /// insérer un item TarifMCOPrive
        /// </summary>
        private void InsertTarifPrive(int annee, string Groupe2, string Groupe1, string Libelle, int BorneBasse, int BorneHaute, double TarifEuro, double TarifEXB, double TarifEXH)
        {
            // Each call creates a new tariff, copying fields from the source item.
            TarifMCOPrive tarif = new TarifMCOPrive();
            tarif.Groupe2 = Groupe2;
            tarif.Groupe1 = Groupe1;
            // The first two characters of Groupe1 are the CM code. Groupe1 must hold at least two
            // characters, or Substring throws.
            tarif.CMRel = Groupe1.Substring(0, 2);
            // Takes Length - 3 characters starting at index 2. For a 5-character Groupe1 this
            // keeps the two middle characters, so "01C12" gives "C1". A Groupe1 shorter than 3
            // characters throws.
            tarif.Groupe1Rel = Groupe1.Substring(2, (Groupe1.Length - 3));
            tarif.BorneBasse = BorneBasse;
            tarif.BorneHaute = BorneHaute;
            tarif.TarifEuro = TarifEuro;
            tarif.TarifEXB = TarifEXB;
            tarif.TarifEXH = TarifEXH;
            tarif.Annee = annee;

            // Split always returns at least one element, so the last element, the text after the
            // final comma, is always present.
            string[] Lib = Libelle.Split(',');
            if (Lib.Length > 0)
            {
                //check if the word très courte durée is in the variable Libelle 
                if (Lib[Lib.Length-1].ToLower().Contains("très courte durée"))
                    tarif.TresCourteDuree = true;
                else
                    tarif.TresCourteDuree = false;
            }
            //remove the word très courte durée from the variable Libelle
            tarif.Libelle = Libelle;
            // Only the exact text ", très courte durée", case-sensitive, is cut, along with
            // everything after it. The flag above ignores case, so it can be true while the
            // libellé keeps the words.
            if (Libelle.Contains(", très courte durée"))
                tarif.Libelle = Libelle.Remove(Libelle.IndexOf(", très courte durée"));

            // Appends without a duplicate check. The manager's empty-store test is what prevents a
            // second load.
            _tarifs.Add(tarif);
        }


        /// <summary>
        /// Méthode d'importation des données à partir de la WebAPI
        /// </summary>
        public override void BulkInsertData()
        {
            // Iterates the shared global list. Each item is rebuilt, so its derived fields are
            // recomputed.
            foreach (TarifMCOPrive tarifMCO in GlobalVars.ListTarifMCOPrive)
            {
                this.InsertTarifPrive(tarifMCO.Annee, tarifMCO.Groupe2, tarifMCO.Groupe1, tarifMCO.Libelle, tarifMCO.BorneBasse, tarifMCO.BorneHaute,
                tarifMCO.TarifEuro, tarifMCO.TarifEXB, tarifMCO.TarifEXH);
            }
        }

    }
}
