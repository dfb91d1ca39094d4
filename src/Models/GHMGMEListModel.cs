/*
 * Key and value pair for one CM entry, shaped for list display.
 */
namespace OTAH_MAUI.Models
    {
        public class GHMGMEListModel
        {
            public string CMKey { get; set; }
            public string CMValue { get; set; }
        }
    }
