/*
 * Lists the entries App.CMDMCOMgr returns for one selected CM as GHMGMEListModel items and narrows
 * them by search text. The constructor stores the CM and loads the full list; FilterTarifs
 * debounces typed text, then LoadMainList clears and refills the same collection, whole or
 * filtered.
 */
namespace OTAH_MAUI.ViewModels;

using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using global::OTAH_MAUI.Models;

public class ListeMCOGHMViewModel : INotifyPropertyChanged
{
    private string _currentFilter = string.Empty;
    public CMListModel SelectedCM { get; set; }

    private ObservableCollection<GHMGMEListModel> _gHMGMEListModels;
    public ObservableCollection<GHMGMEListModel> GHMGMEListModels
    {
        get => _gHMGMEListModels;
        set
        {
            _gHMGMEListModels = value;
            OnPropertyChanged();
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public ListeMCOGHMViewModel(CMListModel selectedCM)
    {
        GHMGMEListModels = new ObservableCollection<GHMGMEListModel>();
        // Assigned before the first load because LoadMainList reads SelectedCM.CMKey; a null
        // selectedCM makes that read throw.
        SelectedCM = selectedCM;
        LoadMainList();
    }

    private void LoadMainList(string filter = "")
    {
        GHMGMEListModels.Clear();
        // Queried again on every load, so each filter change reflects the manager's current data
        // for SelectedCM.
        var ListGHMGMEMCO = App.CMDMCOMgr.getAllGroupe1RacineFromCM(SelectedCM.CMKey);
        if (string.IsNullOrWhiteSpace(filter))
        {
            foreach (var cm in ListGHMGMEMCO)
            {
                var item = new GHMGMEListModel { CMKey = cm.Key, CMValue = cm.Value };
                GHMGMEListModels.Add(item);
            }
            return;
        }
        else
        {
            filter = filter.ToLower();
            // Keys match case-insensitively, values case- and accent-insensitively through
            // RemoveAccent on both sides.
            foreach (var cm in ListGHMGMEMCO.Where(ghmlist => ghmlist.Key.ToLower().Contains(filter) || App.CMDMCOMgr.RemoveAccent(ghmlist.Value.ToLower()).Contains(App.CMDMCOMgr.RemoveAccent(filter))))
            {
                var item = new GHMGMEListModel { CMKey = cm.Key, CMValue = cm.Value };
                GHMGMEListModels.Add(item);
            }

        }

    }

    public async Task FilterTarifs(string filter)
    {
        filter = filter?.Trim() ?? string.Empty;

        // A repeated filter, including whitespace-only text trimmed to empty, returns before any
        // delay or reload.
        if (_currentFilter == filter)
            return;

        _currentFilter = filter;

        await Task.Delay(100); //debounce- évite le lag lorsque vous rechercher trop vite.

        // A newer call replaced _currentFilter during the 100 ms wait, so this one stops and only
        // the latest text is loaded.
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
