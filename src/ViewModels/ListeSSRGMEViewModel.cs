/*
 * Lists the entries that getAllGroupe1RacineFromCM returns for the CM row given at construction,
 * as GHMGMEListModel rows with a key and a label. FilterTarifs debounces the search text, and
 * LoadMainList then rebuilds the list. Empty text keeps all entries; other text keeps those whose
 * key, or accent-stripped label, contains it, ignoring case.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using OTAH_MAUI.Models;
using Microsoft.Maui.Controls;

namespace OTAH_MAUI.ViewModels
{
    public class ListeSSRGMEViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<GHMGMEListModel> _gmeListModels;

        /// <summary>
        /// Read on every load to pick which CM's entries to fetch.
        /// </summary>
        public CMListModel SelectedCM {get; set;}

        public ObservableCollection<GHMGMEListModel> GMEListModels
        {
            get => _gmeListModels;
            set
            {
                _gmeListModels = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private string _currentFilter = string.Empty;
        public ListeSSRGMEViewModel(CMListModel selectedCM)
        {
            GMEListModels = new ObservableCollection<GHMGMEListModel>();
            // A null argument makes LoadMainList throw on CMKey.
            SelectedCM = selectedCM;
            LoadMainList();
        }

        private void LoadMainList(string filter = "")
        {
            // Emptying the bound collection in place keeps the same instance for the view.
            GMEListModels.Clear();
            var ListGMESSR = App.CMSSRMgr.getAllGroupe1RacineFromCM(SelectedCM.CMKey);
            // Lowered once here; the blank check follows, so whitespace-only text keeps the whole
            // list.
            filter = filter.ToLower();
            var filteredGMElist = string.IsNullOrWhiteSpace(filter) ? ListGMESSR :
                ListGMESSR.Where(cmlist => 
                    cmlist.Key.ToLower().Contains(filter) || App.CMSSRMgr.RemoveAccent(cmlist.Value.ToLower()).Contains(App.CMSSRMgr.RemoveAccent(filter)));

            foreach (var cmlist in filteredGMElist)
            {
                var r = new GHMGMEListModel
                {
                    CMKey = cmlist.Key,
                    CMValue = cmlist.Value,
                };
                GMEListModels.Add(r);
            }
        }

        public async Task FilterTarifs(string filter)
        {
            filter = filter?.Trim() ?? string.Empty;
            // Null or padded text is normalised first, so "x " after "x" does nothing.
            if (_currentFilter == filter)
                return;

            _currentFilter = filter;
            
            // Ajout d'un délai pour le debounce
            await Task.Delay(100);
            
            if (_currentFilter != filter)
                return;

            // Unlike the CM list, an empty filter needs no special branch here, because
            // LoadMainList treats it as show all.
            LoadMainList(filter);
        }
    }
}
