namespace OTAH_MAUI.ViewModels;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Models;

/// <summary>
/// Searches tariff labels for the selected year; the full list is cached for the empty filter.
/// </summary>
public class RechercheMCOLibelleViewModel : INotifyPropertyChanged
{
    private ObservableCollection<TarifMCOPublic> _tarifsLibelleMCO;
    private bool _isLoading;
    private List<TarifMCOPublic> _allTarifs;
    private int selectedYear = (int)GlobalVars.SelectedYear;
    private string _currentFilter = string.Empty;

    public ObservableCollection<TarifMCOPublic> TarifsLibelleMCO
    {
        get => _tarifsLibelleMCO;
        set
        {
            _tarifsLibelleMCO = value;
            OnPropertyChanged(nameof(TarifsLibelleMCO));
        }
    }

    public bool IsLoading
    {
        get => _isLoading;
        set
        {
            _isLoading = value;
            OnPropertyChanged(nameof(IsLoading));
        }
    }

    public RechercheMCOLibelleViewModel()
    {
        IsLoading = true;
        TarifsLibelleMCO = new ObservableCollection<TarifMCOPublic>();
        // Fire-and-forget load; until it ends the list is empty, and so is an emptied filter's.
        Task.Run(LoadDataAsync);
    }

    private async Task LoadDataAsync()
    {
        _allTarifs = await Task.Run(() => App.TarifMCOPublicMgr.GetTarif(selectedYear).ToList());

        // A filter typed during the load keeps its own results.
        if (string.IsNullOrWhiteSpace(_currentFilter))
            TarifsLibelleMCO = await Task.Run(() => new ObservableCollection<TarifMCOPublic>(_allTarifs));

        IsLoading = false;
    }


    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public async Task FilterTarifs(string filter)
    {
        filter = filter?.Trim() ?? string.Empty;

        // Unchanged trimmed input returns without a new query.
        if (_currentFilter == filter)
            return;

        _currentFilter = filter;

        // A call replaced by a newer filter within 100 ms drops its result, so only the latest
        // search fills the list.
        await Task.Delay(100); //debounce- évite le lag lorsque vous rechercher trop vite.

        if (_currentFilter != filter)
            return;

        if (string.IsNullOrWhiteSpace(filter))
        {
            // An empty filter reuses the cached list instead of querying again; the load fills it
            // if it has not ended.
            TarifsLibelleMCO = new ObservableCollection<TarifMCOPublic>(_allTarifs ?? new List<TarifMCOPublic>());
        }
        else
        {
            TarifsLibelleMCO = new ObservableCollection<TarifMCOPublic>(App.TarifMCOPublicMgr.GetTarif(filter, selectedYear).ToList());
        }
    }
}
