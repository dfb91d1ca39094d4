/*
 * Static state shared across the whole app: the loaded tariff, evolution-rate and activity lists,
 * string-keyed MAUI resource dictionaries, and the current choice of type, year and tariff view.
 * The lists and the dictionary stay null until something assigns them. The selections default to
 * MCO, the previous year and CM.
 */
using OTAH_MAUI.BusinessObjects;
using System;
using System.Collections.Generic;
using static OTAH_MAUI.Models.Enums;

namespace OTAH_MAUI.Models
{
    public class GlobalVars
    {
        public static List<TarifSSRPublic> ListTarifSSRPublic { get; set; }
        public static List<TarifSSRPrive> ListTarifSSRPrive { get; set; }
        public static List<TarifMCOPublic> ListTarifMCOPublic { get; set; }
        public static List<TarifMCOPrive> ListTarifMCOPrive { get; set; }
        public static List<TauxEvolMCOPublic> ListTauxEvolMCOPublic { get; set; }
        public static List<TauxEvolMCOPrive> ListTauxEvolMCOPrive { get; set; }
        public static List<Activite> ListActivite { get; set; }
        public static Dictionary<String, Microsoft.Maui.Controls.ResourceDictionary> ResourceDictionary { get; set; }

        /// <summary>
        /// These are plain static backing fields; setting a property raises no change notification,
        /// so bindings are not told of updates.
        /// </summary>
        private static Enums.Types _selectedType = Enums.Types.MCO;
        public static Enums.Types SelectedType 
        {
            get => _selectedType;
            set => _selectedType = value;
        }

        private static Enums.Years _selectedYear = Enums.Years.Annee_Precedente;
        public static Enums.Years SelectedYear 
        {
            get => _selectedYear;
            set => _selectedYear = value;
        }

        private static Enums.TarifType _selectedTarifType = Enums.TarifType.CM;
        public static Enums.TarifType SelectedTarifType
        {
            get => _selectedTarifType;
            set => _selectedTarifType = value;
        }
    }
}
