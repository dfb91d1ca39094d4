/*
 * Builds the evolution table for the MCO tariff chosen in a parent MCOTarifViewModel.
 * LoadDataAsync loads the public tariffs for the parent's root and year. UpdateData keeps those
 * whose Groupe1 ends with the parent's SelectedTarifMCOIndex and builds one row for each from
 * further tariff and rate lookups. DisplayPastYear, copied from the parent's
 * isCurrentYearSelected, chooses between a one-year row and a two-year row with evolution rates.
 * The parent's IsLoading is set while rows build and cleared once they are published, after which
 * HasEvols is recomputed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Models;

namespace OTAH_MAUI.ViewModels
{
    public class TauxEvolViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Source of the root, year, index and display mode, and owner of the IsLoading flag that
        /// this class drives.
        /// </summary>
        private readonly MCOTarifViewModel _parentViewModel;
        private ObservableCollection<TauxEvolDetailModel> _tauxEvols;
        public List<TarifMCOPublic> _allTarifsPublic { get; set; }
        public ObservableCollection<BarData> Bars { get; set; }
        private bool _hasEvols;
        private bool _displayPastYear;
        private double _screenWidth;

        public ObservableCollection<TauxEvolDetailModel> TauxEvols
        {
            get => _tauxEvols;
            set
            {
                if (_tauxEvols != value)
                {
                    if (_tauxEvols != null)
                    {
                        _tauxEvols.CollectionChanged -= OnTauxEvolsCollectionChanged;
                    }
                    _tauxEvols = value;
                    if (_tauxEvols != null)
                    {
                        _tauxEvols.CollectionChanged += OnTauxEvolsCollectionChanged;
                    }
                    OnPropertyChanged(nameof(TauxEvols));
                }
            }
        }
        
        public bool HasEvols
        {
            get => _hasEvols;
            set
            {
                _hasEvols = value;
                OnPropertyChanged(nameof(HasEvols));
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

        public double ScreenWidth
        {
            get => _screenWidth;
            set
            {
                _screenWidth = value;
                OnPropertyChanged(nameof(ScreenWidth));
            }
        }

        public TauxEvolViewModel(MCOTarifViewModel parentViewModel)
        {   
            // A null parent leaves the instance with no parent, no Bars and no load started.
            if (parentViewModel == null)
            {
                return;
            }
            _parentViewModel = parentViewModel;
            // True here selects the two-year branch in UpdateData.
            DisplayPastYear = _parentViewModel.isCurrentYearSelected;
            Bars = new ObservableCollection<BarData>
            {
                new BarData{Category = "Public", CurrentValue = 4038.19, PreviousValue = 3775.12, PercentageChange = "6.97%", YearRange = "2022/2023", Info = "i"},
                new BarData{Category = "Privé", CurrentValue = 1779.30, PreviousValue = 1690.98, PercentageChange = "5.22%", YearRange = "2022/2023", Info = "i"},
            };
            // Fire and forget; the constructor returns before any rows exist.
            _ = Task.Run(LoadDataAsync);
        }

        private async Task LoadDataAsync()
        {
            // Raised before the query so the parent shows loading during it.
            _parentViewModel.IsLoading = true;
            _allTarifsPublic = await Task.Run(() => App.TarifMCOPublicMgr.GetTarifFromGroupe1Racine(_parentViewModel.SelectedTarifMCORacine, _parentViewModel.selectedYear).ToList());
            // UpdateData is async void, so LoadDataAsync ends once UpdateData reaches its first
            // await, before any rows are built.
            UpdateData();
        }

        /// <summary>
        /// Each call rebuilds the rows from the cached _allTarifsPublic without reloading it,
        /// reading the parent's current index and year.
        /// </summary>
        public async void UpdateData()
        {
            _parentViewModel.IsLoading = true;
            var filteredTarifs = new List<TarifMCOPublic>();
            // Set to an empty collection first, so the old rows disappear while new ones are
            // built.
            TauxEvols = new ObservableCollection<TauxEvolDetailModel>();
            // Rows are built on a worker thread in a collection that is shown only once filled.
            await Task.Run(async () => {
                await Task.Delay(300);
                var tauxEvols = new ObservableCollection<TauxEvolDetailModel>();
                // Before the load finishes the list is null, which leaves no rows.
                if (_allTarifsPublic != null)
                {
                    // String suffix match: an index of "2" keeps every code ending in "2".
                    filteredTarifs = _allTarifsPublic.Where(tarif => tarif.Groupe1.EndsWith(_parentViewModel.SelectedTarifMCOIndex)).ToList();
                }

                foreach (var tarif in filteredTarifs)
                {
                    if(!DisplayPastYear)
                    {
                        // Only the selected year is shown, in the past-year fields.
                        var pastTarif = App.TarifMCOPublicMgr.GetTarifFromGroupe1(tarif.Groupe2, tarif.Groupe1, _parentViewModel.selectedYear);
                        var pastTarifPrive = App.TarifMCOPriveMgr.GetTarifFromGroupe1(tarif.Groupe2, tarif.Groupe1, _parentViewModel.selectedYear);
                        // Worked case: selectedYear 2023 gives CurrentYear 2024 and PastYear 2023.
                        // Both past-year tariffs are read for 2023, and the current tariffs are
                        // not assigned.
                        var tauxEvol = new TauxEvolDetailModel
                        {
                            GHM = tarif.Groupe1,
                            GHS = tarif.Groupe2,
                            CurrentYear = _parentViewModel.selectedYear + 1,
                            PastYear = _parentViewModel.selectedYear,
                            TarifPublicPastYear = pastTarif?.TarifEuro ?? 0,
                            TarifPrivePastYear = pastTarifPrive?.TarifEuro ?? 0,
                            DisplayingCurrentYear = false
                        };
                        tauxEvols.Add(tauxEvol);
                    }
                    else
                    {
                        // Each row costs five lookups; a code missing from a table leaves its
                        // fields empty, and a missing past-year tariff at 0, shown as "-".
                        var actualTarifPrive = App.TarifMCOPriveMgr.GetTarifFromGroupe1(tarif.Groupe2, tarif.Groupe1, (int)GlobalVars.SelectedYear);
                        var tauxEvolPublic = App.TauxEvolMCOPublicMgr.GetTauxEvolPublicFromGHM(tarif.Groupe2, tarif.Groupe1);
                        var tauxEvolPrive = App.TauxEvolMCOPriveMgr.GetTauxEvolPriveFromGHM(tarif.Groupe2, tarif.Groupe1);
                        // Worked case: selectedYear 2024 reads the past tariffs for 2023 and
                        // labels the row 2024 against 2023.
                        var pastTarif = App.TarifMCOPublicMgr.GetTarifFromGroupe1(tarif.Groupe2, tarif.Groupe1, _parentViewModel.selectedYear - 1);
                        var pastTarifPrive = App.TarifMCOPriveMgr.GetTarifFromGroupe1(tarif.Groupe2, tarif.Groupe1, _parentViewModel.selectedYear - 1);
                        // The current private tariff and all the rates stay null when their lookup
                        // finds nothing, unlike the past-year tariffs.
                        var tauxEvol = new TauxEvolDetailModel
                        {
                            GHM = tarif.Groupe1,
                            GHS = tarif.Groupe2,
                            CurrentYear = _parentViewModel.selectedYear,
                            PastYear = _parentViewModel.selectedYear - 1,
                            TarifPublic = tarif.TarifEuro,
                            TarifPublicPastYear = pastTarif?.TarifEuro ?? 0,
                            TarifPrive = actualTarifPrive?.TarifEuro,
                            TarifPrivePastYear = pastTarifPrive?.TarifEuro ?? 0,
                            TauxEvolutionGlobalePublic = tauxEvolPublic?.TauxEvolutionGlobale,
                            ReintegrationListeSusPublic = tauxEvolPublic?.ReintegrationListeSus,
                            MesuresSoutienSpePublic = tauxEvolPublic?.MesuresSoutienSpe,
                            AutresMesuresPublic = tauxEvolPublic?.AutresMesures,
                            TauxEvolutionGlobalePrive = tauxEvolPrive?.TauxEvolutionGlobale,
                            ReintegrationListeSusPrive = tauxEvolPrive?.ReintegrationListeSus,
                            MesuresSoutienSpePrive = tauxEvolPrive?.MesuresSoutienSpe,
                            AutresMesuresPrive = tauxEvolPrive?.AutresMesures,
                            DisplayingCurrentYear = true
                        };
                        tauxEvols.Add(tauxEvol);
                    }
                }
                // Published only once complete; the setter moves the CollectionChanged handler to
                // this collection.
                TauxEvols = tauxEvols;
            });
            // Runs after the task, so HasEvols reflects the new rows.
            UpdateHasTauxEvols();
            _parentViewModel.IsLoading = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnTauxEvolsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        private void UpdateHasTauxEvols()
        {
            // True only for a non-null, non-empty collection.
            HasEvols = TauxEvols != null && TauxEvols.Count > 0;
        }
    }
}
