/*
 * Generic in-memory store of Tarif records, kept in one list that subclasses fill through
 * BulkInsertData. LINQ queries filter that list by Annee and by Groupe1, Groupe2 or Libelle. Every
 * query except GetItem and GetTarif returns a new list, so callers cannot reorder the store,
 * although the items themselves are shared. Drop empties the list before a reload.
 */
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Models;
using SQLite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OTAH_MAUI.Databases
{
    public abstract class TarifInMemory<TRF> where TRF : Tarif
    {
        /// <summary>
        /// Entries are appended without duplicate checks, so loading twice without Drop doubles
        /// every query result.
        /// </summary>
        protected List<TRF> _tarifs = new();


        public TarifInMemory()
        {
        }

        public int GetItemsCount()
        {
            return _tarifs.Count();
        }

        public IEnumerable<TRF> GetItems(int annee)
        {
            return (from tarif in _tarifs
                    where (tarif.Annee == annee)
                    select tarif).ToList();
        }

        /// <summary>
        /// The pattern is lowercased once. A record matches on a Groupe1 substring, on an
        /// accent-stripped Libelle substring, or on exact equality with Groupe2, so any letters in
        /// Groupe2 must be lowercase to match. Searching "Ecole" finds a Libelle "école" because
        /// both sides go through RemoveAccent; a null Groupe1 or Libelle throws.
        /// </summary>
        public IEnumerable<TRF> GetItems(string searchPattern, int annee)
        {
            searchPattern = searchPattern.ToLower();
            return (from tarif in _tarifs
                    where (tarif.Annee == annee) &&
                            (tarif.Groupe1.ToLower().Contains(searchPattern) ||
                             RemoveAccent(tarif.Libelle.ToLower()).Contains(RemoveAccent(searchPattern)) ||
                            searchPattern.Equals(tarif.Groupe2.ToString()))
                    select tarif).ToList();
        }

        /// <summary>
        /// Keys are CMRel values, so all records of the year sharing a CMRel add to one count;
        /// ToDictionary throws if a CMRel is null.
        /// </summary>
        public Dictionary<string, int> GetItemsCountByCM(int annee)
        {
            return (from tarif in _tarifs
                    where (tarif.Annee == annee)
                    group tarif by (tarif.CMRel) into g
                    select new
                    {
                        cmCode = g.Key,
                        cnt = g.Count()
                    }).ToDictionary(t => t.cmCode, t => t.cnt);
        }

        /// <summary>
        /// Unlike GetItemsFromCM, this prefix test keeps case, so cm "05m" counts no Groupe1
        /// "05M01".
        /// </summary>
        public int GetItemsCountForCM(string cm, int annee)
        {
            return (from tarif in _tarifs
                    where (tarif.Annee == annee) && tarif.Groupe1.StartsWith(cm)
                    select tarif).Count();
        }

        public IEnumerable<TRF> GetItemsFromCM(string CM, int annee)
        {
            return (from tarif in _tarifs
                    where (tarif.Annee == annee) && tarif.Groupe1.ToLower().StartsWith(CM.ToLower())
                    select tarif).ToList();
        }

        public IEnumerable<TRF> GetItemsFromGroupe1Racine(string Groupe1, int annee)
        {
            return (from tarif in _tarifs
                    where (tarif.Annee == annee) && tarif.Groupe1.ToLower().StartsWith(Groupe1.ToLower())
                    select tarif).ToList();
        }

        public IEnumerable<TRF> GetItemsFromGroupe1Racine(string Groupe2, string Groupe1, int annee)
        {
            return (from tarif in _tarifs
                    where (tarif.Annee == annee) 
                                && (tarif.Groupe2 == Groupe2)
                                && tarif.Groupe1.ToLower().StartsWith(Groupe1.ToLower())
                    select tarif).ToList();
        }

        /// <summary>
        /// Returns null when no record has this ID.
        /// </summary>
        public TRF GetItem(int id)
        {
            return _tarifs.FirstOrDefault(x => x.ID == id);
        }
        
        /// <summary>
        /// Groupe2 must match exactly while Groupe1 ignores case; when there are duplicates, the
        /// first loaded record wins.
        /// </summary>
        public TRF GetTarif(string Groupe2, string Groupe1, int annee)
        {
            return _tarifs.FirstOrDefault(x => x.Annee == annee &&
                                                x.Groupe2 == Groupe2 &&
                                                x.Groupe1.ToLower().Equals(Groupe1.ToLower()));
        }

        /// <summary>
        /// Counts the distinct Groupe2 values among records whose Groupe1 starts with the prefix;
        /// Groupe2 "1" and "2" under one prefix give 2, hence true.
        /// </summary>
        public bool HasManyGroupe2(string Groupe1, int annee)
        {
            return (from tarif in _tarifs
                    where (tarif.Annee == annee) && tarif.Groupe1.ToLower().StartsWith(Groupe1.ToLower())
                    group tarif by tarif.Groupe2 into GroupeByGrp2
                    select GroupeByGrp2).Count() > 1;
        }

        public abstract void BulkInsertData();

        public int Drop()
        {
            _tarifs.Clear();
            return 0;
        }

        /// <summary>
        /// Maps only the listed lowercase accented letters, so callers lowercase first: "élève"
        /// becomes "eleve", while "É" passes through unchanged. The table is rebuilt on each call.
        /// </summary>
        static public string RemoveAccent(string Sentence)
        {
            var accent2letter = new Dictionary<char, char>
            {
                { 'á', 'a' },
                { 'à', 'a' },
                { 'â', 'a' },
                { 'ä', 'a' },
                { 'ç', 'c' },
                { 'é', 'e' },
                { 'è', 'e' },
                { 'ê', 'e' },
                { 'ë', 'e' },
                { 'î', 'i' },
                { 'ï', 'i' },
                { 'ô', 'o' },
                { 'ö', 'o' },
                { 'ú', 'u' },
                { 'ù', 'u' },
                { 'û', 'u' },
                { 'ü', 'u' }
            };

            string normalizedWord = "";
            for (int i = 0; i < Sentence.Length; i++)
            {
                var let = Sentence[i];
                if (accent2letter.ContainsKey(let))
                {
                    let = accent2letter[let];
                }
                normalizedWord += let;
            }
            return normalizedWord;
        }
    }
}
