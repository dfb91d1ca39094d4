/*
 * Shows public SSR tariffs for the year in GlobalVars.SelectedYear and narrows them by search
 * text. The constructor sets IsLoading and starts LoadDataAsync in the background. LoadDataAsync
 * caches the full list in _allTarifs and shows it unless a filter is already active. FilterTarifs
 * debounces input: empty text restores the cached list, and other text runs a fresh
 * GetTarif(filter, year) query. Each change replaces TarifsLibelleSSR with a new collection rather
 * than editing it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using OTAH_MAUI.BusinessObjects;
using Microsoft.Maui.Controls;
using OTAH_MAUI.Models;

namespace OTAH_MAUI.ViewModels
{
    public class RechercheSSRLibelleViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<TarifSSRPublic> _tarifsLibelleSSR;
        private bool _isLoading;
        private List<TarifSSRPublic> _allTarifs;
        /// <summary>
        /// Read once when the view model is built; later changes to GlobalVars.SelectedYear are not
        /// picked up.
        /// </summary>
        private int selectedYear = (int)GlobalVars.SelectedYear;
        public ObservableCollection<TarifSSRPublic> TarifsLibelleSSR
        {
            get => _tarifsLibelleSSR;
            set
            {
                _tarifsLibelleSSR = value;
                OnPropertyChanged(nameof(TarifsLibelleSSR));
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

        private string _currentFilter = string.Empty;
        public RechercheSSRLibelleViewModel()
        {
            IsLoading = true;
            TarifsLibelleSSR = new ObservableCollection<TarifSSRPublic>();
            // The constructor returns before data arrives; IsLoading stays true until
            // LoadDataAsync ends.
            Task.Run(LoadDataAsync);
        }

        private async Task LoadDataAsync()
        {
            _allTarifs = await Task.Run(() => App.TarifSSRPublicMgr.GetTarif(selectedYear).ToList());
            // A filter typed during the load keeps its own results.
            if (string.IsNullOrWhiteSpace(_currentFilter))
                TarifsLibelleSSR = await Task.Run(() => new ObservableCollection<TarifSSRPublic>(_allTarifs));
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
            // Trimmed text equal to the current filter is ignored, so repeats do not requery.
            if (_currentFilter == filter)
                return;

            _currentFilter = filter;
            
            // Ajout d'un délai pour le debounce
            await Task.Delay(100);
            
            if (_currentFilter != filter)
                return;

            if (string.IsNullOrWhiteSpace(filter))
            {
                // If this runs before loading finishes, the list stays empty until the load fills it.
                TarifsLibelleSSR = new ObservableCollection<TarifSSRPublic>(_allTarifs ?? new List<TarifSSRPublic>());
            }
            else
                TarifsLibelleSSR = new ObservableCollection<TarifSSRPublic>(App.TarifSSRPublicMgr.GetTarif(filter, selectedYear).ToList());
        }
    }
}
