/*
 * Fills an observable list of CM rows from App.CMSSRMgr.getAllCM, each row carrying the count that
 * getGroupe1CountFromCM returns for its key, and rebuilds the list when the search text changes.
 * FilterTarifs debounces the input and then calls LoadMainList. LoadMainList matches the key
 * ignoring case, or the label ignoring case and, through RemoveAccent on both sides, accents.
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
    public class ListeSSRCMViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<CMListModel> _cmListModels;

        public ObservableCollection<CMListModel> CMListModels
        {
            get => _cmListModels;
            set
            {
                _cmListModels = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Last filter accepted by FilterTarifs; it is read again after the delay to tell whether a
        /// newer call has superseded this one.
        /// </summary>
        private string _currentFilter = string.Empty;
        public ListeSSRCMViewModel()
        {
            CMListModels = new ObservableCollection<CMListModel>();
            LoadMainList();
        }

        private void LoadMainList(string filter = "")
        {
            // The same collection instance is emptied and refilled, so bindings keep it and see
            // one change per Add.
            CMListModels.Clear();
            var ListCMSSR = App.CMSSRMgr.getAllCM();
            if(string.IsNullOrWhiteSpace(filter))
            {
                foreach (var cmlist in ListCMSSR)
                {
                    // Each row costs one extra getGroupe1CountFromCM call, in both branches.
                    var r = new CMListModel
                    {
                        CMKey = cmlist.Key,
                        CMValue = cmlist.Value,
                        CMCounter = App.CMSSRMgr.getGroupe1CountFromCM(cmlist.Key)
                    };
                    CMListModels.Add(r);
                }
            }
            else
            {
                var filterLower = filter.ToLower();
                // Where is lazy, so the match runs while the loop below adds rows.
                var filteredCMlist = ListCMSSR.Where(cmlist =>
                    cmlist.Key.ToLower().Contains(filterLower) || App.CMSSRMgr.RemoveAccent(cmlist.Value.ToLower()).Contains(App.CMSSRMgr.RemoveAccent(filterLower)));

                foreach (var cmlist in filteredCMlist)
                {
                    var r = new CMListModel
                    {
                        CMKey = cmlist.Key,
                        CMValue = cmlist.Value,
                        CMCounter = App.CMSSRMgr.getGroupe1CountFromCM(cmlist.Key)
                    };
                    CMListModels.Add(r);
                }
            }
            
        }

        public async Task FilterTarifs(string filter)
        {
            filter = filter?.Trim() ?? string.Empty;
            if (_currentFilter == filter)
                return;

            _currentFilter = filter;
            
            // Ajout d'un délai pour le debounce
            await Task.Delay(100);
            
            // Debounce: typing "a" then "ab" within 100 ms makes the first call find "ab" here and
            // return, so only "ab" reloads.
            if (_currentFilter != filter)
                return;

            if (string.IsNullOrWhiteSpace(filter))
            {
                LoadMainList();
            }
            else
                LoadMainList(filter);
        }
    }
}
