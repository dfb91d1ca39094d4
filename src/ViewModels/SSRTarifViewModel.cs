/*
 * Shows SSR tariffs for one Groupe1 root and year, split between a public list and a private list.
 * The constructor starts LoadDataAsync, which loads both lists, takes the root label from the
 * first private row and shows the public rows for the starting index. FilterTarifsByLastDigit
 * reads those cached lists, so it depends on the load having filled them. It picks public rows for
 * a button name containing "DAF" and private rows for one containing "OQN". Replacing TarifsSSR
 * moves the CollectionChanged handler to the new collection and recomputes HasTarifs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Models;
using SQLite;

namespace OTAH_MAUI.ViewModels
{
    public class SSRTarifViewModel : INotifyPropertyChanged
    {
        private List<TarifSSRPublic> _allTarifsPublic;
        private List<TarifSSRPrive> _allTarifsPrive;
        private ObservableCollection<TarifSSR> _tarifsSSR;
        private bool _hasTarifs;
        private bool _isLoading;
        private string _tarifCellBoldTitle;
        private string _libelleRacine;

        public string SelectedTarifSSRRacine { get; set; }
        /// <summary>
        /// Digit that the kept Groupe1 codes must end with on the first display; the constructor
        /// defaults it to 1.
        /// </summary>
        public int SelectedTarifSSRIndex { get; set; }
        public ObservableCollection<TarifSSR> TarifsSSR
        {
            get => _tarifsSSR;
            set
            {
                // Assigning the same instance is a no-op: no handler change and no notification.
                if (_tarifsSSR != value)
                {
                    if (_tarifsSSR != null)
                    {
                        // Detached so that edits to a discarded collection no longer change
                        // HasTarifs.
                        _tarifsSSR.CollectionChanged -= OnTarifsSSRCollectionChanged;
                    }
                    _tarifsSSR = value;
                    if (_tarifsSSR != null)
                    {
                        _tarifsSSR.CollectionChanged += OnTarifsSSRCollectionChanged;
                    }
                    OnPropertyChanged(nameof(TarifsSSR));
                    UpdateHasTarifs();
                }
            }
        }

        public bool HasTarifs
        {
            get => _hasTarifs;
            set
            {
                _hasTarifs = value;
                OnPropertyChanged(nameof(HasTarifs));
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

        public string TarifCellBoldTitle
        {
            get => _tarifCellBoldTitle;
            set
            {
                _tarifCellBoldTitle = value;
                OnPropertyChanged(nameof(TarifCellBoldTitle));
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
        private int selectedYear = (int)GlobalVars.SelectedYear;

        public SSRTarifViewModel(string selectedTarifSSRRacine, int selectedTarifSSRIndex = 1)
        {
            IsLoading = true;
            SelectedTarifSSRRacine = selectedTarifSSRRacine;
            SelectedTarifSSRIndex = selectedTarifSSRIndex;
            _ = Task.Run(LoadDataAsync);
        }

        private async Task LoadDataAsync()
        {   
            // The two loads run one after the other, private first.
            _allTarifsPrive = await Task.Run(() => App.TarifSSRPriveMgr.GetTarifFromGroupe1Racine(SelectedTarifSSRRacine, selectedYear).ToList());
            _allTarifsPublic = await Task.Run(() => App.TarifSSRPublicMgr.GetTarifFromGroupe1Racine(SelectedTarifSSRRacine, selectedYear).ToList());
            // With no private rows, LibelleRacine keeps its previous value, which is null on a
            // fresh instance.
            if (_allTarifsPrive?.Count > 0)
            {
                LibelleRacine = _allTarifsPrive[0].LibelleRacine;
            }
            // The first display always uses the public (DAF) list.
            FilterTarifsByLastDigit(SelectedTarifSSRIndex, "ButtonTarifsDAF");
            IsLoading = false;
        }

        /// <summary>
        /// This is async void, so callers cannot await it. IsLoading is raised here and cleared
        /// when filtering ends, including when LoadDataAsync calls it.
        /// </summary>
        public async void FilterTarifsByLastDigit(int digit, string selectedTarifButton)
        {
            IsLoading = true;
            var stopwatch = Stopwatch.StartNew();
            List<TarifSSRPublic> filteredTarifsPublic = new List<TarifSSRPublic>();
            List<TarifSSRPrive> filteredTarifsPrive = new List<TarifSSRPrive>();
            await Task.Run(() => {
            // "DAF" is checked first, so a name containing both goes to the public list. A name
            // with neither leaves TarifsSSR and the title unchanged.
            if (selectedTarifButton.Contains("DAF"))
            {   
                // The match is by string suffix: digit 3 keeps a code ending in "3", and 13 would
                // keep one ending in "13".
                filteredTarifsPublic = _allTarifsPublic.Where(tarif => tarif.Groupe1.EndsWith(digit.ToString())).ToList();
                TarifsSSR = new ObservableCollection<TarifSSR>(filteredTarifsPublic);
                TarifCellBoldTitle = $"Tarifs DAF {((int)GlobalVars.SelectedYear)}";
            }
            else if (selectedTarifButton.Contains("OQN"))
            {
                filteredTarifsPrive = _allTarifsPrive.Where(tarif => tarif.Groupe1.EndsWith(digit.ToString())).ToList();
                TarifsSSR = new ObservableCollection<TarifSSR>(filteredTarifsPrive);
                TarifCellBoldTitle = $"Tarifs OQN {((int)GlobalVars.SelectedYear)}";
            }
            });
            stopwatch.Stop();
            // The elapsed time covers only the filtering task and is written to the console.
            System.Console.WriteLine($"Time elapsed for loading Tarif Details: {stopwatch.ElapsedMilliseconds} ms");
            IsLoading = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnTarifsSSRCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateHasTarifs();
        }

        private void UpdateHasTarifs()
        {
            // True only for a non-null, non-empty collection.
            HasTarifs = TarifsSSR != null && TarifsSSR.Count > 0;
        }
    }
}
