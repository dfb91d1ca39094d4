/*
 * Lists the CM entries from App.CMDMCOMgr as CMListModel items, each with a group count, and
 * narrows them by search text. The constructor fills the list once; FilterTarifs debounces typed
 * text and then reloads the same collection through LoadMainList, either whole or filtered.
 */
namespace OTAH_MAUI.ViewModels;

using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using global::OTAH_MAUI.Models;

public class ListeMCOCMDViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// Last filter requested; FilterTarifs compares it before and after its delay to drop repeated
    /// and superseded searches.
    /// </summary>
    private string _currentFilter = string.Empty;

    private ObservableCollection<CMListModel> _cmListModels;

    public ObservableCollection<CMListModel> CMListModels
    {
        get => _cmListModels;
        set
        {
            _cmListModels = value;
            OnPropertyChanged();
        }
    }


    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public ListeMCOCMDViewModel()
    {
        CMListModels = new ObservableCollection<CMListModel>();
        LoadMainList();
    }

    private void LoadMainList(string filter = "")
    {
        // Clears and refills the existing collection so bound views keep the same instance; each
        // kept entry costs one getGroupe1CountFromCM call.
        CMListModels.Clear();
        var ListCMDMCO = App.CMDMCOMgr.getAllCM();
        if (string.IsNullOrWhiteSpace(filter))
        {
            foreach (var cm in ListCMDMCO)
            {
                var item = new CMListModel { CMKey = cm.Key, CMValue = cm.Value, CMCounter = App.CMDMCOMgr.getGroupe1CountFromCM(cm.Key) };
                CMListModels.Add(item);
            }
            return;
        }
        else
        {
            filter = filter.ToLower();
            // Keys match case-insensitively; values also ignore accents because both sides go
            // through RemoveAccent after lowercasing.
            foreach (var cm in ListCMDMCO.Where(cmlist => cmlist.Key.ToLower().Contains(filter) || App.CMDMCOMgr.RemoveAccent(cmlist.Value.ToLower()).Contains(App.CMDMCOMgr.RemoveAccent(filter))))
            {
                var item = new CMListModel { CMKey = cm.Key, CMValue = cm.Value, CMCounter = App.CMDMCOMgr.getGroupe1CountFromCM(cm.Key) };
                CMListModels.Add(item);
            }

        }

    }

    public async Task FilterTarifs(string filter)
    {
        filter = filter?.Trim() ?? string.Empty;

        if (_currentFilter == filter)
            return;

        _currentFilter = filter;

        await Task.Delay(100); //debounce- évite le lag lorsque vous rechercher trop vite.

        // Another call changed the filter during the delay, e.g. "ab" then "abc" within 100 ms, so
        // only the newer call reloads.
        if (_currentFilter != filter)
            return;

        if (string.IsNullOrWhiteSpace(filter))
        {
            LoadMainList();
        }
        else
        {
            LoadMainList(filter);
        }
    }
}
