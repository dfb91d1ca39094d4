/*
 * Plain row for the CM list: a key, its label and a count.
 */
namespace OTAH_MAUI.Models
{
    public class CMListModel
    {
        public string? CMKey { get; set; }
        public string? CMValue { get; set; }
        public int CMCounter { get; set; }
    }
}
