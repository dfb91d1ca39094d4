/*
 * Builds the activity list for the parent's selected root: it fetches the root's public tariffs,
 * looks up one Activite per tariff, then keeps those whose GHM ends with the parent's selected
 * index. UpdateData reruns only that last filter, so the parent calls it when the index changes,
 * and HasActivite follows the count of whatever collection Activites holds.
 */
namespace OTAH_MAUI.ViewModels;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using OTAH_MAUI.Models;
using OTAH_MAUI.BusinessObjects;

public class StatsViewModel : INotifyPropertyChanged
{
    private readonly MCOTarifViewModel _parentViewModel;
    private ObservableCollection<Activite> _activites;
    private bool _hasActivite;


    public List<TarifMCOPublic> _allTarifsPublic { get; set; }
    public List<Activite> _allActivites { get; set; }

    public ObservableCollection<Activite> Activites
    {
        get => _activites;
        set
        {
            // Moves the CollectionChanged handler from the old collection to the new one so
            // HasActivite also tracks in-place adds and removes.
            if (_activites != value)
            {
                if (_activites != null)
                    _activites.CollectionChanged -= OnActiviteCollectionChanged;

                _activites = value;

                if (_activites != null)
                    _activites.CollectionChanged += OnActiviteCollectionChanged;

                OnPropertyChanged(nameof(Activites));
                UpdateHasActivite();
            }
        }
    }

    public bool HasActivite
    {
        get => _hasActivite;
        set
        {
            _hasActivite = value;
            OnPropertyChanged(nameof(HasActivite));
        }
    }

    /// <summary>
    /// Constructeur pour StatsViewModel
    /// </summary>
    public StatsViewModel(MCOTarifViewModel parentViewModel)
    {
        // With a null parent no load starts and _parentViewModel stays null.
        if (parentViewModel is null) return;
        _parentViewModel = parentViewModel;

        Task.Run(LoadDataAsync);
    }

    private async Task LoadDataAsync()
    {
        _parentViewModel.IsLoading = true;

        _allTarifsPublic = await Task.Run(() => App.TarifMCOPublicMgr.GetTarifFromGroupe1Racine(_parentViewModel.SelectedTarifMCORacine, _parentViewModel.selectedYear).ToList());

        _allActivites = new List<Activite>();

        foreach (var item in _allTarifsPublic)
        {
            // One lookup per tariff, awaited in turn; tariffs with no matching Activite are
            // skipped.
            var t = await Task.Run(() => App.ActiviteMgr.GetActivite(item.Groupe2, item.Groupe1));
            if (t != null) _allActivites.Add(t);
        }


        UpdateData();
    }

    /// <summary>
    /// Méthode pour mettre à jour les données
    /// </summary>
    public async void UpdateData()
    {
        // async void, so callers cannot await it; IsLoading goes back to false only once the
        // filter below completes.
        _parentViewModel.IsLoading = true;

        List<Activite> filteredActivites = new();

        await Task.Run(async () =>
        {
            await Task.Delay(200);

            // Before LoadDataAsync has built _allActivites, e.g. when the parent changes index
            // early, nothing is filtered and Activites keeps its value.
            if (_allActivites is not null)
            {
                // For index "1", an activity whose GHM ends in 1 is kept and one ending in 2 is
                // dropped; the assignment runs on the thread pool, so its notifications are raised
                // there.
                filteredActivites = _allActivites.Where(tarif => tarif.GHM.EndsWith(_parentViewModel.SelectedTarifMCOIndex)).ToList();
                Activites = new ObservableCollection<Activite>(filteredActivites);
            }
        });

        _parentViewModel.IsLoading = false;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void OnActiviteCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        UpdateHasActivite();
    }

    private void UpdateHasActivite()
    {
        HasActivite = Activites != null && Activites.Count > 0;
    }
}
