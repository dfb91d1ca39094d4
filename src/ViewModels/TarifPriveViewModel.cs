/*
 * Fetches TarifMCOPrive records for the parent view model's selected root and year, and exposes
 * those whose Groupe1 ends with the selected index as a bindable TarifsMCO collection. The
 * constructor starts LoadDataAsync in the background; it fills the cached lists and then hands off
 * to UpdateData. UpdateData filters the cache and, when the current year is selected, links each
 * entry to its previous-year match and a percentage evolution rate. The parent's IsLoading flag is
 * raised during this work, and HasTarifs follows whether TarifsMCO holds any items.
 */
using OTAH_MAUI.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace OTAH_MAUI.ViewModels
{
    public class TarifPriveViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Supplies every filter input (root, year, index, current-year flag) and owns the shared
        /// IsLoading flag; it stays null if the constructor received a null parent.
        /// </summary>
        private readonly MCOTarifViewModel _parentViewModel;
        private ObservableCollection<TarifMCO> _tarifsMCO;
        /// <summary>
        /// Unfiltered result of the last fetch for the selected year; UpdateData filters this cache
        /// instead of fetching again.
        /// </summary>
        public List<TarifMCOPrive> _allTarifsPrive { get; set; }
        /// <summary>
        /// Filled only when the current year is selected; while it is null, UpdateData skips the
        /// comparison pass.
        /// </summary>
        public List<TarifMCOPrive> _allTarifsPrivePastYear { get; set; }
        private ObservableCollection<TarifMCO> _tarifsMCOPastYear;
        private bool _hasTarifs;
        private bool _displayPastYear;

        public ObservableCollection<TarifMCO> TarifsMCO
        {
            get => _tarifsMCO;
            // Uses reference comparison, so assigning the same instance does nothing. Otherwise
            // the handler moves from the old collection to the new one, so changes to a replaced
            // collection no longer update HasTarifs.
            set
            {
                if (_tarifsMCO != value)
                {
                    if (_tarifsMCO != null)
                    {
                        _tarifsMCO.CollectionChanged -= OnTarifsMCOCollectionChanged;
                    }
                    _tarifsMCO = value;
                    if (_tarifsMCO != null)
                    {
                        _tarifsMCO.CollectionChanged += OnTarifsMCOCollectionChanged;
                    }
                    OnPropertyChanged(nameof(TarifsMCO));
                    UpdateHasTarifs();
                }
            }
        }

        public ObservableCollection<TarifMCO> TarifsMCOPastYear
        {
            get => _tarifsMCOPastYear;
            // Swaps the handler the same way as TarifsMCO. Changes here also rerun
            // UpdateHasTarifs, but that check reads only TarifsMCO.
            set
            {
                if (_tarifsMCOPastYear != value)
                {
                    if (_tarifsMCOPastYear != null)
                    {
                        _tarifsMCOPastYear.CollectionChanged -= OnTarifsMCOCollectionChanged;
                    }
                    _tarifsMCOPastYear = value;
                    if (_tarifsMCOPastYear != null)
                    {
                        _tarifsMCOPastYear.CollectionChanged += OnTarifsMCOCollectionChanged;
                    }
                    OnPropertyChanged(nameof(TarifsMCOPastYear));
                    UpdateHasTarifs();
                }
            }
        }

        public bool HasTarifs
        {
            get => _hasTarifs;
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set
            {
                _hasTarifs = value;
                OnPropertyChanged(nameof(HasTarifs));
            }
        }

        public bool DisplayPastYear
        {
            get => _displayPastYear;
            set
            {
                _displayPastYear = value;
                OnPropertyChanged(nameof(DisplayPastYear));
            }
        }

        /// <summary>
        /// DisplayPastYear copies the parent's current-year flag, because previous-year data is
        /// loaded only in that case. Loading is started without awaiting, so the constructor
        /// returns before TarifsMCO is filled.
        /// </summary>
        public TarifPriveViewModel(MCOTarifViewModel parentViewModel)
        {
            if (parentViewModel == null)
            {
                return; // Retournez immédiatement si parentViewModel est null
            }
            _parentViewModel = parentViewModel;
            if (parentViewModel.isCurrentYearSelected)
            {
                DisplayPastYear = true;
            }
            else
            {
                DisplayPastYear = false;
            }

            Task.Run(LoadDataAsync); // Exécuter la tâche de manière non bloquante
        }

        /// <summary>
        /// Fetches year N for the selected root and, when the current year is selected, year N − 1
        /// for the same root. The two fetches run one after the other on pool threads, and
        /// UpdateData runs only once both lists are assigned.
        /// </summary>
        private async Task LoadDataAsync()
        {

            _parentViewModel.IsLoading = true;
            _allTarifsPrive = await Task.Run(() =>App.TarifMCOPriveMgr.GetTarifFromGroupe1Racine( _parentViewModel.SelectedTarifMCORacine, _parentViewModel.selectedYear).ToList());

            if (_parentViewModel.isCurrentYearSelected)
            {
                _allTarifsPrivePastYear = await Task.Run(() => App.TarifMCOPriveMgr.GetTarifFromGroupe1Racine( _parentViewModel.SelectedTarifMCORacine, _parentViewModel.selectedYear - 1).ToList());
            }
            UpdateData();
        }



        /// <summary>
        /// Rebuilds TarifsMCO from the cached lists and does not fetch. If _allTarifsPrive is still
        /// null, TarifsMCO is left as it was and only the loading flag toggles.
        /// </summary>
        public async void UpdateData()
        {
            _parentViewModel.IsLoading = true;
            List<TarifMCOPrive> filteredTarifsPrive = new List<TarifMCOPrive>();
            List<TarifMCOPrive> filteredTarifsPrivePastYear = new List<TarifMCOPrive>();

            // The rebuild runs off the UI thread; TarifsMCO is replaced there, and
            // IsLoading is cleared only after the whole rebuild has finished.
            await Task.Run(async () =>
            {
                await Task.Delay(200);


                if(_allTarifsPrive != null) 
                { 
                    // Keeps entries whose Groupe1 ends with the parent's SelectedTarifMCOIndex;
                    // the same filtered list drives the comparison loop below.
                    filteredTarifsPrive = _allTarifsPrive.Where(tarif => tarif.Groupe1.EndsWith(_parentViewModel.SelectedTarifMCOIndex)).ToList();
                    TarifsMCO = new ObservableCollection<TarifMCO>(filteredTarifsPrive);
                }

                // When the current year is chosen, the list built just above is replaced by a new
                // one, filled item by item before it is shown, so bindings see one change.
                if (_parentViewModel.isCurrentYearSelected && _allTarifsPrivePastYear != null)
                {
                    var tarifsMCO = new ObservableCollection<TarifMCO>();
                    foreach (TarifMCOPrive item in filteredTarifsPrive)
                    {
                        // Previous-year entries are filtered by the same suffix rule as the
                        // current ones.
                        filteredTarifsPrivePastYear = _allTarifsPrivePastYear.Where(tarif => tarif.Groupe1.EndsWith(_parentViewModel.SelectedTarifMCOIndex)).ToList();
                        // Matches on both Groupe1 and Groupe2. No match gives null, and when there
                        // are duplicates the first one wins.
                        TarifMCOPrive sameTarifPastYear = filteredTarifsPrivePastYear.Where(tarif => tarif.Groupe1 == item.Groupe1 && tarif.Groupe2 == item.Groupe2).FirstOrDefault();
                        // The ?. turns a missing rate record into null instead of throwing.
                        double? dbTauxEvol = App.TauxEvolMCOPriveMgr.GetTauxEvolPriveFromGHM(item.Groupe2, item.Groupe1)?.TauxEvolutionGlobale;

                        // Converts the fraction to a percentage, and null stays null. For example,
                        // 0.05678 becomes 5.678, which the rounding below turns into 5.68.
                        double? tauxEvoldouble = dbTauxEvol * 100;

                        // This is written onto the same object held in the cached _allTarifsPrive
                        // list, so the cached entry carries the link too.
                        item.TarifPrivePastYear = sameTarifPastYear;
                        // When there is no rate, TauxEvolGlobal keeps whatever value it held
                        // before.
                        if (tauxEvoldouble != null)
                        {
                            item.TauxEvolGlobal = Math.Round((double)tauxEvoldouble, 2, MidpointRounding.AwayFromZero);
                        }

                        tarifsMCO.Add(item);
                    }
                    TarifsMCO = tarifsMCO;
                }

            });
            // Runs only after the await resumes, so the flag drops once the whole rebuild,
            // including the comparison pass, is done.
            _parentViewModel.IsLoading = false;

        }



        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnTarifsMCOCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateHasTarifs();
        }

        private void UpdateHasTarifs()
        {
            HasTarifs = TarifsMCO != null && TarifsMCO.Count > 0;
        }
    }


}
