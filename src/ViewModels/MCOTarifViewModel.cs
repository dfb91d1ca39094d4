/*
 * Drives the tariff screen for one root code and year: it keeps the selected root and index, loads
 * that root's public tariffs in the background to derive a label, and switches which of four tabs
 * is visible. The constructor sets the root and index before creating the four child view models,
 * each given this instance, so they can read those values. HandleSelectedIndex changes the index
 * and asks every child to refresh; IsLoading is written both here and by StatsViewModel.
 */
namespace OTAH_MAUI.ViewModels;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Models;
using static OTAH_MAUI.Models.Enums;

public class MCOTarifViewModel : INotifyPropertyChanged
{
    public TarifMCOPublic _selectedTarifMCO;
    private bool _isTauxEvolVisible;
    private bool _isTarifPublicVisible;
    private bool _isTarifPriveVisible;
    private bool _isStatsVisible;
    private bool _isLoading;
    private string _libelleRacine;
    private string _selectedTarifMCOIndex;

    public List<TarifMCOPublic> _allTarifsPublic { get; set; }
    /// <summary>
    /// Read live from GlobalVars, unlike selectedYear, which is captured once when the instance is
    /// created.
    /// </summary>
    public bool isCurrentYearSelected => GlobalVars.SelectedYear == Years.Annee_Courante;
    public SortedDictionary<string, List<TarifMCO>> tarifParNiveau = new();
    public string SelectedTarifMCORacine { get; set; }
    public SelectedMCOTab selectedMCOTab { get; set; }
    /// <summary>
    /// Year used for this screen's tariff query and by StatsViewModel; later changes to
    /// GlobalVars.SelectedYear do not reach it.
    /// </summary>
    public int selectedYear = (int)GlobalVars.SelectedYear;
    public TauxEvolViewModel TauxEvolViewModel { get; }
    public TarifPublicViewModel TarifPublicViewModel { get; }
    public TarifPriveViewModel TarifPriveViewModel { get; }
    public StatsViewModel StatsViewModel { get; }

    public bool IsTauxEvolVisible
    {
        get => _isTauxEvolVisible;
        set
        {
            _isTauxEvolVisible = value;
            OnPropertyChanged(nameof(IsTauxEvolVisible));
        }
    }

    public bool IsTarifPublicVisible
    {
        get => _isTarifPublicVisible;
        set
        {
            _isTarifPublicVisible = value;
            OnPropertyChanged(nameof(IsTarifPublicVisible));
        }
    }

    public bool IsTarifPriveVisible
    {
        get => _isTarifPriveVisible;
        set
        {
            _isTarifPriveVisible = value;
            OnPropertyChanged(nameof(IsTarifPriveVisible));
        }
    }

    public bool IsStatsVisible
    {
        get => _isStatsVisible;
        set
        {
            _isStatsVisible = value;
            OnPropertyChanged(nameof(IsStatsVisible));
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
    public string LibelleRacine
    {
        get => _libelleRacine;
        set
        {
            _libelleRacine = value;
            OnPropertyChanged(nameof(LibelleRacine));
        }
    }
    public string SelectedTarifMCOIndex
    {
        get => _selectedTarifMCOIndex;
        set
        {
            // Notifies only on a real change, but HandleSelectedIndex refreshes the children even
            // when the index is unchanged.
            if (_selectedTarifMCOIndex != value)
            {
                _selectedTarifMCOIndex = value;
                OnPropertyChanged(nameof(SelectedTarifMCOIndex));
            }
        }
    }

    public MCOTarifViewModel(
        string selectedTarifMCORacine, string selectedTarifMCOIndex = "1")
    {

        IsLoading = true;
        SelectedTarifMCORacine = selectedTarifMCORacine;
        SelectedTarifMCOIndex = selectedTarifMCOIndex;
        // Children are built after the root and index are set because StatsViewModel starts
        // loading with them at construction.
        TauxEvolViewModel = new TauxEvolViewModel(this);
        TarifPublicViewModel = new TarifPublicViewModel(this);
        TarifPriveViewModel = new TarifPriveViewModel(this);
        StatsViewModel = new StatsViewModel(this);


        // Not awaited: the constructor returns with IsLoading true and LibelleRacine unset until
        // LoadDataAsync ends.
        Task.Run(LoadDataAsync);
    }

    private async Task LoadDataAsync()
    {
        _allTarifsPublic = await Task.Run(() => App.TarifMCOPublicMgr.GetTarifFromGroupe1Racine(SelectedTarifMCORacine, selectedYear).ToList());

        // With no tariffs LibelleRacine stays unset, yet IsLoading is still cleared; otherwise the
        // first tariff's label names the root.
        if (_allTarifsPublic?.Count > 0)
        {
            _selectedTarifMCO = _allTarifsPublic[0];
            LibelleRacine = App.CMDMCOMgr.SupprimerInfoNiveau(_selectedTarifMCO.Libelle);
        }
        IsLoading = false;
    }

    /// <summary>
    /// Called through HandleSelectedIndex so each child re-filters against the new
    /// SelectedTarifMCOIndex.
    /// </summary>
    public void UpdateChildViewModels()
    {
        TauxEvolViewModel.UpdateData();
        TarifPublicViewModel.UpdateData();
        TarifPriveViewModel.UpdateData();
        StatsViewModel.UpdateData();
    }

    public void HandleSelectedIndex(string index)
    {
        SelectedTarifMCOIndex = index;
        UpdateChildViewModels();
    }

    public void HandleSelectedTab(string tab)
    {
        // Every flag is cleared first so at most one tab shows; an unknown name such as "Other"
        // leaves all four hidden.
        IsTauxEvolVisible = false;
        IsTarifPublicVisible = false;
        IsTarifPriveVisible = false;
        IsStatsVisible = false;

        switch (tab)
        {
            case "Evol":
                IsTauxEvolVisible = true;
                break;
            case "Public":
                IsTarifPublicVisible = true;
                break;
            case "Prive":
                IsTarifPriveVisible = true;
                break;
            case "Stats":
                IsStatsVisible = true;
                break;
        }

    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
