/*
 * Fetches TarifMCOPublic records for the parent view model's chosen root and year, and publishes
 * the ones whose Groupe1 ends with the chosen index through TarifsMCO for binding. Construction
 * kicks off LoadDataAsync without waiting; it caches the results and then calls UpdateData.
 * UpdateData filters that cache and, for the current year, attaches each entry's previous-year
 * counterpart and a rounded percentage evolution rate. The parent's IsLoading flag is set while
 * the work runs, and HasTarifs reports whether TarifsMCO is non-empty.
 */
using OTAH_MAUI.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace OTAH_MAUI.ViewModels
{
    public class TarifPublicViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Provides the root, year, index and current-year flag used for filtering, and owns the
        /// IsLoading flag shared with the parent; it remains null when the constructor gets a null
        /// parent.
        /// </summary>
        private readonly MCOTarifViewModel _parentViewModel;
        private ObservableCollection<TarifMCO> _tarifsMCO;
        /// <summary>
        /// Holds the raw fetch for the selected year; UpdateData filters it again on each call
        /// instead of fetching again.
        /// </summary>
        public List<TarifMCOPublic> _allTarifsPublic { get; set; }
        /// <summary>
        /// Assigned only when the current year is selected; a null value makes UpdateData skip the
        /// comparison pass.
        /// </summary>
        public List<TarifMCOPublic> _allTarifsPublicPastYear { get; set; }
        private ObservableCollection<TarifMCO> _tarifsMCOPastYear;
        private bool _hasTarifs;
        private bool _displayPastYear;

        public ObservableCollection<TarifMCO> TarifsMCO
        {
            get => _tarifsMCO;
            // Acts only when a different instance is assigned. It unhooks the old collection
            // before hooking the new one, so only the live collection's changes reach HasTarifs.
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
            // Hooks and unhooks like TarifsMCO, yet the HasTarifs check it triggers looks only at
            // TarifsMCO.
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
            // Notifies on every assignment, whether or not the value changed.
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
        /// DisplayPastYear mirrors the parent's current-year flag, matching when previous-year data
        /// gets loaded. The load is started without awaiting, so TarifsMCO is still empty when the
        /// constructor returns.
        /// </summary>
        public TarifPublicViewModel(MCOTarifViewModel parentViewModel)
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
        /// Loads year N for the chosen root and, when the current year is selected, year N − 1 as
        /// well. The two fetches run in sequence on pool threads, and UpdateData is called once
        /// both fields are set.
        /// </summary>
        private async Task LoadDataAsync()
        {
            _parentViewModel.IsLoading = true;
            _allTarifsPublic = await Task.Run(() => App.TarifMCOPublicMgr.GetTarifFromGroupe1Racine( _parentViewModel.SelectedTarifMCORacine, _parentViewModel.selectedYear).ToList());
            if (_parentViewModel.isCurrentYearSelected)
            {
                _allTarifsPublicPastYear = await Task.Run(() => App.TarifMCOPublicMgr.GetTarifFromGroupe1Racine( _parentViewModel.SelectedTarifMCORacine, _parentViewModel.selectedYear - 1).ToList());
            }
            UpdateData();
        }



        /// <summary>
        /// Works only from the cached lists. With _allTarifsPublic still null, TarifsMCO stays
        /// unchanged and only the loading flag toggles.
        /// </summary>
        public async void UpdateData()
        {
            _parentViewModel.IsLoading = true;
            List<TarifMCOPublic> filteredTarifsPublic = new List<TarifMCOPublic>();
            List<TarifMCOPublic> filteredTarifsPublicPastYear = new List<TarifMCOPublic>();

            // Runs on a pool thread; the loading flag below is cleared only after this whole block
            // completes.
            await Task.Run(async() =>
            {
                await Task.Delay(200);


                if (_allTarifsPublic != null)
                {
                    // Keeps entries whose Groupe1 ends with the parent's SelectedTarifMCOIndex;
                    // this list also feeds the loop below.
                    filteredTarifsPublic = _allTarifsPublic.Where(tarif => tarif.Groupe1.EndsWith(_parentViewModel.SelectedTarifMCOIndex)).ToList();
                    TarifsMCO =  new ObservableCollection<TarifMCO>(filteredTarifsPublic);
                }


                // For the current year, the list set just above is replaced by one rebuilt with
                // comparison data, filled before it is shown since this runs off the UI thread.
                if (_parentViewModel.isCurrentYearSelected && _allTarifsPublicPastYear != null)
                {
                    var tarifsMCO = new ObservableCollection<TarifMCO>();
                    foreach (TarifMCOPublic item in filteredTarifsPublic)
                    {
                        // Applies the same suffix filter to the previous-year cache.
                        filteredTarifsPublicPastYear = _allTarifsPublicPastYear.Where(tarif => tarif.Groupe1.EndsWith(_parentViewModel.SelectedTarifMCOIndex)).ToList();
                        // Pairs entries on both Groupe1 and Groupe2. An unmatched entry gets null,
                        // and the first of any duplicates is used.
                        TarifMCOPublic sameTarifPastYear = filteredTarifsPublicPastYear.Where(tarif => tarif.Groupe1 == item.Groupe1 && tarif.Groupe2 == item.Groupe2).FirstOrDefault();
                        // Yields null instead of throwing when no rate record exists.
                        double? dbTauxEvol = App.TauxEvolMCOPublicMgr.GetTauxEvolPublicFromGHM(item.Groupe2, item.Groupe1)?.TauxEvolutionGlobale;

                        // Scales the fraction to a percentage, leaving null as null. For example,
                        // 0.05678 gives 5.678, which is rounded to 5.68 below.
                        double? tauxEvoldouble = dbTauxEvol * 100;

                        // Sets the link on the object shared with the cached _allTarifsPublic
                        // list, not on a copy.
                        item.TarifPublicPastYear = sameTarifPastYear;
                        // With no rate, the earlier TauxEvolGlobal value is left in place.
                        if (tauxEvoldouble != null)
                        {
                            item.TauxEvolGlobal = Math.Round((double)tauxEvoldouble, 2, MidpointRounding.AwayFromZero);
                        }

                        tarifsMCO.Add(item);
                    }
                    TarifsMCO = tarifsMCO;

                }

            });
            // Reached only after the background block finishes, including the comparison pass.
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
