/*
 * A developer screen for choosing fake API data per type. LoadContent scans the app assembly's
 * embedded resources under the dynamic fake XML prefix and groups them by the first name segment
 * after it. It builds one FakeDatasetEntry per group, with a placeholder as the first option. Each
 * entry preselects the choice stored in MOSetting.DevFakeData under its type, and SaveFakeData
 * writes a picker's choice back under the picker's Title, where the placeholder clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.TestViewModels
{
    public class DynamicFakeDataViewModel : BaseViewModel
    {
        /// <summary>
        /// The option list and the current choice for one fake data type.
        /// </summary>
        public class FakeDatasetEntry
        {
            public List<string> Entries { get { return _entries; } }
            public string SelectedItem { get; set; }
            public string Type { get { return _type; } }

            private readonly string _type;
            private readonly List<string> _entries;

            public FakeDatasetEntry(string type, List<string> entries)
            {
                _type = type;
                _entries = entries;
                this.SelectedItem = this.DetermineDefaultItem(type);
            }

            /// <summary>
            /// Order of preference: a non-empty saved choice, then the placeholder when there are
            /// entries, else null. Lists built by LoadContent always start with the placeholder, so
            /// null is reached only for an empty list.
            /// </summary>
            private string DetermineDefaultItem(string type)
            {
                var userChoice = (string)MOSetting.DevFakeData[type];
                if (!string.IsNullOrEmpty(userChoice))
                {
                    return userChoice;
                }

                if (_entries.Any())
                {
                    return NO_FAKE_DATA_TEXT;
                }

                return null;
            }
        }
 
        /// <summary>
        /// Shown first in every list; choosing it clears the saved choice, and the resulting empty
        /// string makes DetermineDefaultItem fall back to this text.
        /// </summary>
        private const string NO_FAKE_DATA_TEXT = "(brak)";

        public ObservableCollection<FakeDatasetEntry> Dataset { get { return _dataset; } }

        private ObservableCollection<FakeDatasetEntry> _dataset = new ObservableCollection<FakeDatasetEntry>();

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            this.LoadContent();
        }

        private void LoadContent()
        {
            var pPrefix = "QuareLix.DataModel.Api.FakeXML.Dynamic.";
            var pResources = typeof (App).GetTypeInfo().Assembly.GetManifestResourceNames();
            if (pResources == null)
            {
                return;
            }

            Dictionary<string, List<string>> map = new Dictionary<string, List<string>>();
            foreach (var res in pResources)
            {
                // According to the scheme: QuareLix.DataModel.Api.FakeXML.Dynamic.{FakeFolder}.{FakeName}
                if (!res.StartsWith(pPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // This filter carries out two things:
                // 1. Removes the prefix
                // 2. Finds the first dot in remaining part and takes part before it as a Fake Type
                var name = res.Substring(pPrefix.Length);
                // For example, a resource ending in Dynamic.Folder.Name.xml gives name
                // Folder.Name.xml, type Folder and entry Name.xml; a name with no dot left is
                // skipped.
                var index = name.IndexOf('.');
                if (index < 0)
                {
                    continue;
                }
                var type = name.Substring(0, index);

                if (!map.ContainsKey(type))
                {
                    map.Add(type, new List<string>());
                }
                map[type].Add(name.Substring(index + 1));
            }

            // Cleared so that each appearance rebuilds the list instead of appending duplicate
            // types.
            _dataset.Clear();
            foreach (var type in map.Keys)
            {
                var data = map[type];
                // The placeholder goes at index 0, which SaveFakeData relies on to recognise a
                // clearing choice.
                data.Insert(0, NO_FAKE_DATA_TEXT);
                _dataset.Add(new FakeDatasetEntry(type, data));
            }

            OnPropertyChanged(nameof(Dataset));
        }

        /// <summary>
        /// The picker's Title is used as the settings key, so it has to equal the entry's Type for
        /// DetermineDefaultItem to find the saved choice again.
        /// </summary>
        public void SaveFakeData(object sender)
        {
            var picker = sender as BindablePicker;
            if (picker == null)
            {
                Log.e(this, "Invalid sender passed; ignoring");
                return;
            }

            if (picker.SelectedIndex == 0)
            {
                Log.d(this, "Clearing fake data setting for " + picker.Title);
                MOSetting.DevFakeData[picker.Title] = string.Empty;
            }
            else
            {
                Log.d(this, $"Saving fake data setting: {picker.Title} -> {picker.SelectedItem}");
                // A SelectedItem that is not a string is stored as null by the as cast.
                MOSetting.DevFakeData[picker.Title] = picker.SelectedItem as string;
            }
        }
    }
}
