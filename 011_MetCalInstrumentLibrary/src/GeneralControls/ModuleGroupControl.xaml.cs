/*
 * Lets a user pick up to eight items from a shared list, each in its own combo box with an
 * asset-number field, and turns those choices into an integer-keyed dictionary and back. Assigning
 * DropdownData gives every slot its own sorted copy of the list, resets every selection to the
 * localized none text and collapses the grid to the first row. Assigning AssetData after that
 * fills free slots from key pairs and reveals rows as it goes. Unless AllowDuplicates is set,
 * DropDown_SelectionChanged keeps the lists apart: a deselected item goes back to the other slots
 * and a newly chosen one is withdrawn from them. GetData writes the choices back out, and each
 * selection change made through the SelectedDropDownOption properties raises ItemConfiguredEvent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Metcal.i18n;
using System.Collections;

namespace MetCalInstrumentLibrary.GeneralControls
{
    /// <summary>
    /// Interaction logic for ModuleGroupControl.xaml
    /// </summary>
    public partial class ModuleGroupControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Sizes the per-slot arrays and bounds the loops that reset, fill and read the slots;
        /// InitializeGroupControlGrid hides rows 2 through this value, so mainGrid needs at least
        /// MAX_DROPDOWNS + 1 row definitions.
        /// </summary>
        private const int MAX_DROPDOWNS = 8;
        /// <summary>
        /// Private copy of the full option list; AddItem(string, ...) rebuilds similar items from
        /// it, so it stays whole while the per-slot lists shrink.
        /// </summary>
        private List<string> _dropDownData;
        /// <summary>
        /// Private copy of the last AssetData dictionary; starting at AssetDataStartKey, its keys
        /// come in pairs of item name, then asset number.
        /// </summary>
        private Dictionary<int, string> _assetData;
        /// <summary>
        /// One option list per slot, so each combo box can drop items chosen in other slots without
        /// touching the master list or its own selection.
        /// </summary>
        private ObservableCollection<string>[] _availableDropDownOptions = new ObservableCollection<string>[MAX_DROPDOWNS];
        /// <summary>
        /// Current selection per slot; once DropdownData is set, unconfigured slots hold _noneText
        /// rather than null, because the setters replace null with it.
        /// </summary>
        private string[] _selectedDropDownOptions = new string[MAX_DROPDOWNS];
        /// <summary>
        /// Index of the next grid row to reveal; it starts at 2 with only the first slot's row
        /// visible, so the number of visible slots is _rowsShown - 1.
        /// </summary>
        private int _rowsShown = 2;
        /// <summary>
        /// Localized text for an empty slot; it is compared case-insensitively when testing whether
        /// a slot is configured, but exactly in the sort comparer.
        /// </summary>
        private string _noneText;        
        /// <summary>
        /// Height given to a row when AddItem() reveals it; hidden rows get height 0.
        /// </summary>
        private const int GRID_ROW_HEIGHT = 30;

        /// <summary>
        /// Key to obtain selected asset asset data.
        /// </summary>
        public int AssetDataStartKey { get; set; } = 1;

        /// <summary>
        /// Maximum number of items that can be configured.
        /// </summary>
        public uint MaxItemsToShow { get; set; } = MAX_DROPDOWNS;
        public ModuleGroupControl()
        {
            InitializeComponent();
            // L.Instance.__ supplies the localized none text, and the English "None" is used when
            // it returns null; every none comparison in the control depends on this one value.
            _noneText = L.Instance.__("M_CE_LB_NONE") ?? "None";
            // Makes the control its own binding source, so bindings in its XAML resolve against
            // these properties and receive the PropertyChanged notifications raised here.
            this.DataContext = this;
        }

        /// <summary>
        /// Item Configured EventHandler
        /// </summary>
        public event EventHandler ItemConfiguredEvent;


        /// <summary>
        /// Group Control drop down label.
        /// </summary>
        public string GroupLabel { get; set; }

        /// <summary>
        /// Allow duplicate entries in the drop down list.
        /// </summary>
        public bool AllowDuplicates { get; set; } = false;

        /// <summary>
        /// Number of drop down items configured.
        /// </summary>
        public int ItemsConfigured
        {
            get
            {
                int num = 0;
                // Every slot is counted, visible or hidden, whose selection differs from the none
                // text ignoring case; RemoveItem() resets hidden slots to none, so they normally
                // add nothing. If _noneText is "None", selections "A", "None", "B" and five more
                // "None" give 2.
                foreach (string option in _selectedDropDownOptions)
                {
                    if (!string.Equals(option, _noneText, StringComparison.OrdinalIgnoreCase))
                    {
                        ++num;
                    }
                }

                return num;
            }
        }

        /// <summary>
        /// Remove similar items that are in the control's  drop down list
        /// </summary>
        /// <example>
        /// Example of similar items -> Manual Transfer (TC2 - TC15) and Manual Transfer.
        /// </example>
        public bool RemoveSimilarItems { get; set; } = false;

        /// <summary>
        /// Exposed property for setting up module asset information.
        /// </summary>
        public Dictionary<int, string> AssetData
        {
            set
            {
                // The dictionary is copied, so later changes by the caller do not reach the
                // control, and a null value makes the copy constructor throw. DropdownData must be
                // assigned first: before that, the selections are null and the slot test in
                // SetDropDownItemAndAssetValue cannot run.
                _assetData = new Dictionary<int, string>(value);
                PopulateControls();
            }
            get
            {
                return _assetData;
            }
        }

        /// <summary>
        /// Module group control drop down list data property.
        /// </summary>
        public List<string> DropdownData
        {
            set
            {
                // Copied like AssetData; assigning it rebuilds every slot's list, clears every
                // selection to the none text and collapses the grid, discarding any earlier
                // configuration.
                _dropDownData = new List<string>(value);
                InitializeGroupControlGrid();
            }
            get { return _dropDownData; }
        }

        #region Observable Collections
        /// <summary>
        /// Drop-down options (column)
        /// </summary>
        public ObservableCollection<string> AvailableDropDownOption1
        {
            // Each AvailableDropDownOptionN property exposes one slot of _availableDropDownOptions
            // for binding; SetComboBoxDropDownData fills the array directly and announces all of
            // them at once with an empty property name.
            get
            {
                return _availableDropDownOptions[0];
            }
            private set
            {
                _availableDropDownOptions[0] = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<string> AvailableDropDownOption2
        {
            get
            {
                return _availableDropDownOptions[1];
            }
            private set
            {
                _availableDropDownOptions[1] = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<string> AvailableDropDownOption3
        {
            get
            {
                return _availableDropDownOptions[2];
            }
            private set
            {
                _availableDropDownOptions[2] = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<string> AvailableDropDownOption4
        {
            get
            {
                return _availableDropDownOptions[3];
            }
            private set
            {
                _availableDropDownOptions[3] = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<string> AvailableDropDownOption5
        {
            get
            {
                return _availableDropDownOptions[4];
            }
            private set
            {
                _availableDropDownOptions[4] = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<string> AvailableDropDownOption6
        {
            get
            {
                return _availableDropDownOptions[5];
            }
            private set
            {
                _availableDropDownOptions[5] = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<string> AvailableDropDownOption7
        {
            get
            {
                return _availableDropDownOptions[6];
            }
            private set
            {
                _availableDropDownOptions[6] = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<string> AvailableDropDownOption8
        {
            get
            {
                return _availableDropDownOptions[7];
            }
            private set
            {
                _availableDropDownOptions[7] = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Selected drop-down options 
        /// </summary>
        public string SelectedDropDownOption1
        {
            get
            {
                return _selectedDropDownOptions[0];
            }
            set
            {
                // All eight selection properties follow this pattern: the comparison is ordinal
                // and case-sensitive, null is stored as the none text, and only a real change
                // notifies bindings and raises ItemConfiguredEvent. Assigning null to a slot
                // already showing none still counts as a change, because null differs from the
                // stored text.
                if (_selectedDropDownOptions[0] != value)
                {
                    _selectedDropDownOptions[0] = value ?? _noneText;
                    NotifyPropertyChanged();
                    RaiseInstrumentUpdateEvent();
                }
            }
        }

        /// <summary>
        /// Selected drop-down options
        /// 2nd selectable drop-down option
        /// </summary>
        public string SelectedDropDownOption2
        {
            get
            {
                return _selectedDropDownOptions[1];
            }
            set
            {
                if (_selectedDropDownOptions[1] != value)
                {
                    _selectedDropDownOptions[1] = value ?? _noneText;
                    NotifyPropertyChanged();
                    RaiseInstrumentUpdateEvent();
                }
            }
        }

        /// <summary>
        /// Selected drop-down options
        /// 3rd selectable drop-down option
        /// </summary>
        public string SelectedDropDownOption3
        {
            get
            {
                return _selectedDropDownOptions[2];
            }
            set
            {
                if (_selectedDropDownOptions[2] != value)
                {
                    _selectedDropDownOptions[2] = value ?? _noneText;
                    NotifyPropertyChanged();
                    RaiseInstrumentUpdateEvent();
                }
            }
        }

        /// <summary>
        /// Selected drop-down options
        /// 4th selectable drop-down option
        /// </summary>
        public string SelectedDropDownOption4
        {
            get
            {
                return _selectedDropDownOptions[3];
            }
            set
            {
                if (_selectedDropDownOptions[3] != value)
                {
                    _selectedDropDownOptions[3] = value ?? _noneText;
                    NotifyPropertyChanged();
                    RaiseInstrumentUpdateEvent();
                }
            }
        }


        /// <summary>
        /// Selected drop-down options
        /// 5th selectable drop-down option
        /// </summary>
        public string SelectedDropDownOption5
        {
            get
            {
                return _selectedDropDownOptions[4];
            }
            set
            {
                if (_selectedDropDownOptions[4] != value)
                {
                    _selectedDropDownOptions[4] = value ?? _noneText;
                    NotifyPropertyChanged();
                    RaiseInstrumentUpdateEvent();
                }
            }
        }

        /// <summary>
        /// Selected drop-down options
        /// 6th selectable drop-down option
        /// </summary>
        public string SelectedDropDownOption6
        {
            get
            {
                return _selectedDropDownOptions[5];
            }
            set
            {
                if (_selectedDropDownOptions[5] != value)
                {
                    _selectedDropDownOptions[5] = value ?? _noneText;
                    NotifyPropertyChanged();
                    RaiseInstrumentUpdateEvent();
                }
            }
        }

        /// <summary>
        /// Selected drop-down options
        /// 7th selectable drop-down option
        /// </summary>
        public string SelectedDropDownOption7
        {
            get
            {
                return _selectedDropDownOptions[6];
            }
            set
            {
                if (_selectedDropDownOptions[6] != value)
                {
                    _selectedDropDownOptions[6] = value ?? _noneText;
                    NotifyPropertyChanged();
                    RaiseInstrumentUpdateEvent();
                }
            }
        }

        /// <summary>
        /// Selected drop-down options
        /// 8th selectable drop-down option
        /// </summary>
        public string SelectedDropDownOption8
        {
            get
            {
                return _selectedDropDownOptions[7];
            }
            set
            {
                if (_selectedDropDownOptions[7] != value)
                {
                    _selectedDropDownOptions[7] = value ?? _noneText;
                    NotifyPropertyChanged();
                    RaiseInstrumentUpdateEvent();
                }
            }
        }
        #endregion

        /// <summary>
        /// Reset the item count and reset the drop down option
        /// Used with the asset dialog for this control
        /// </summary>
        public void ResetViewableItems()
        {
            // RemoveItem() hides one row per call and stops at two rows, so eight calls collapse
            // any number of visible rows, clearing each hidden slot to none on the way.
            for (int i = 0; i < MAX_DROPDOWNS; ++i)
            {
                RemoveItem();
            }

            // Row 1 is never hidden, so its slot is cleared separately here.
            UpdateDropDown(0);
        }

        /// <summary>
        /// Lock un-configured drop down items.
        /// Disables unconfigured drop down items from being changed.
        /// </summary>
        public void EnableUnconfiguredItems(bool enabled)
        {
            // A slot stays enabled when enabled is true or when it already holds a real item, so
            // passing false locks only the slots showing the none text. Every selection must be
            // non-null, meaning DropdownData has been set, or Equals throws.
            option1.IsEnabled = enabled || !_selectedDropDownOptions[0].Equals(_noneText, StringComparison.OrdinalIgnoreCase);

            option2.IsEnabled = enabled || !_selectedDropDownOptions[1].Equals(_noneText, StringComparison.OrdinalIgnoreCase);

            option3.IsEnabled = enabled || !_selectedDropDownOptions[2].Equals(_noneText, StringComparison.OrdinalIgnoreCase);

            option4.IsEnabled = enabled || !_selectedDropDownOptions[3].Equals(_noneText, StringComparison.OrdinalIgnoreCase);

            option5.IsEnabled = enabled || !_selectedDropDownOptions[4].Equals(_noneText, StringComparison.OrdinalIgnoreCase);

            option6.IsEnabled = enabled || !_selectedDropDownOptions[5].Equals(_noneText, StringComparison.OrdinalIgnoreCase);

            option7.IsEnabled = enabled || !_selectedDropDownOptions[6].Equals(_noneText, StringComparison.OrdinalIgnoreCase);

            option8.IsEnabled = enabled || !_selectedDropDownOptions[7].Equals(_noneText, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Obtains and formats data into a single dictionary.
        /// </summary>
        public void GetData(ref Dictionary<int, string> data, int startKeyValue)
        {
            int key = startKeyValue;

            // Each slot uses two keys, item then asset, so slot i writes startKeyValue + 2(i - 1)
            // and the key after it; with startKeyValue 1, slot 3 uses keys 5 and 6. Empty slots
            // still use up their keys, which leaves gaps instead of shifting later slots down. The
            // switch handles 1 to 8 only, so a MaxItemsToShow above 8 adds nothing more.
            for (int i = 1; i <= MaxItemsToShow; key += 2, ++i)
            {
                switch (i)
                {
                    case 1:
                        SetItemData(ref data, key, SelectedDropDownOption1, option1Asset);
                        break;

                    case 2:
                        SetItemData(ref data, key, SelectedDropDownOption2, option2Asset);
                        break;

                    case 3:
                        SetItemData(ref data, key, SelectedDropDownOption3, option3Asset);
                        break;

                    case 4:
                        SetItemData(ref data, key, SelectedDropDownOption4, option4Asset);
                        break;

                    case 5:
                        SetItemData(ref data, key, SelectedDropDownOption5, option5Asset);
                        break;

                    case 6:
                        SetItemData(ref data, key, SelectedDropDownOption6, option6Asset);
                        break;

                    case 7:
                        SetItemData(ref data, key, SelectedDropDownOption7, option7Asset);
                        break;

                    case 8:
                        SetItemData(ref data, key, SelectedDropDownOption8, option8Asset);
                        break;
                }
            }
        }

        /// <summary>
        /// Notifies the instrument that one of the drop-down items has changed.
        /// </summary>
        private void RaiseInstrumentUpdateEvent()
        {
            // Handlers receive null as EventArgs and must read the new state from the control, for
            // example through GetData or ItemsConfigured.
            ItemConfiguredEvent?.Invoke(this, null);            
        }

        /// <summary>
        /// Sets the data for a configured drop down item and asset
        /// </summary>
        private void SetItemData(ref Dictionary<int, string> data, int key, string selectedValue, AssetInfoControl assetInfoCtrl)
        {
            // Slots that are blank or show the none text write nothing, not even their asset
            // number.
            if (!string.IsNullOrWhiteSpace(selectedValue) && !selectedValue.Equals(_noneText, StringComparison.OrdinalIgnoreCase))
            {
                // Dictionary.Add throws if the key already exists, so the caller's dictionary must
                // not already hold keys in the range GetData writes; the post-increment moves the
                // local key on to the asset key.
                data.Add(key++, selectedValue);

                // The asset number is stored trimmed, and only when something is left after
                // trimming; the null-conditional skips a null AssetNumber.
                if (!string.IsNullOrWhiteSpace(assetInfoCtrl.AssetNumber?.Trim()))
                {
                    data.Add(key, assetInfoCtrl.AssetNumber.Trim());
                }
            }
        }

        /// <summary>
        /// Populate the drop-down items sent from the instrument.
        /// </summary>
        private void PopulateControls()
        {
            if(_assetData != null)
            {
                // Slot n reads its item from AssetDataStartKey + 2(n - 1) and its asset number
                // from the next key; with the default start of 1, the second pair is keys 3 and 4.
                int key = AssetDataStartKey;

                for (int i = 0; i < MAX_DROPDOWNS; ++i)
                {
                    // TryGetValue leaves the out value null for a missing key, and a null item is
                    // ignored further on, so missing pairs are skipped and later entries move up.
                    // For example, if keys 1 and 2 are absent but 3 and 4 exist, that pair fills
                    // slot 1.
                    _assetData.TryGetValue(key, out string optionValue);
                    _assetData.TryGetValue(key + 1, out string assetValue);

                    SetDropDownItemAndAssetValue(optionValue, assetValue);

                    key += 2;
                }
            }
        }        


        /// <summary>
        /// Sets the drop-down item and the asset value for each available item that is displayed.
        /// </summary>
        private void SetDropDownItemAndAssetValue(string itemValue, string assetNumber)
        {
            // Fills the first slot, checked in order 1 to 8, whose selection is the none text; a
            // blank item, or one arriving when all eight slots are taken, changes nothing.
            if (!string.IsNullOrWhiteSpace(itemValue))
            {
                // Slot 1's row is always visible, so only the later branches call AddItem() to
                // reveal a row.
                if (SelectedDropDownOption1.Equals(_noneText, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedDropDownOption1 = itemValue;

                    if(!string.IsNullOrWhiteSpace(assetNumber))
                    {
                        // A blank asset number leaves the asset control's current value in place.
                        option1Asset.AssetNumber = assetNumber;
                    }
                }
                else if (SelectedDropDownOption2.Equals(_noneText, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedDropDownOption2 = itemValue;
                    // AddItem() reveals the next hidden row, which lines up with this slot when
                    // slots are filled in order from a collapsed grid; it does nothing once
                    // _rowsShown exceeds MaxItemsToShow.
                    AddItem();

                    if (!string.IsNullOrWhiteSpace(assetNumber))
                    {
                        option2Asset.AssetNumber = assetNumber;
                    }
                }
                else if (SelectedDropDownOption3.Equals(_noneText, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedDropDownOption3 = itemValue;
                    AddItem();

                    if (!string.IsNullOrWhiteSpace(assetNumber))
                    {
                        option3Asset.AssetNumber = assetNumber;
                    }
                }
                else if (SelectedDropDownOption4.Equals(_noneText, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedDropDownOption4 = itemValue;
                    AddItem();

                    if (!string.IsNullOrWhiteSpace(assetNumber))
                    {
                        option4Asset.AssetNumber = assetNumber;
                    }
                }
                else if (SelectedDropDownOption5.Equals(_noneText, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedDropDownOption5 = itemValue;
                    AddItem();

                    if (!string.IsNullOrWhiteSpace(assetNumber))
                    {
                        option5Asset.AssetNumber = assetNumber;
                    }
                }
                else if (SelectedDropDownOption6.Equals(_noneText, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedDropDownOption6 = itemValue;
                    AddItem();

                    if (!string.IsNullOrWhiteSpace(assetNumber))
                    {
                        option6Asset.AssetNumber = assetNumber;
                    }
                }
                else if (SelectedDropDownOption7.Equals(_noneText, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedDropDownOption7 = itemValue;
                    AddItem();

                    if (!string.IsNullOrWhiteSpace(assetNumber))
                    {
                        option7Asset.AssetNumber = assetNumber;
                    }
                }
                else if (SelectedDropDownOption8.Equals(_noneText, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedDropDownOption8 = itemValue;
                    AddItem();

                    if (!string.IsNullOrWhiteSpace(assetNumber))
                    {
                        option8Asset.AssetNumber = assetNumber;
                    }
                }                
            }
        }

        /// <summary>
        /// Set up available drop-down item list
        /// </summary>
        private void SetComboBoxDropDownData()
        {
            // Nothing happens while DropdownData has never been assigned.
            if (_dropDownData != null)
            {
                for (int i = 0; i < MAX_DROPDOWNS; ++i)
                {
                    // Fresh copies discard any pruning done by earlier selections.
                    _availableDropDownOptions[i] = new ObservableCollection<string>(_dropDownData);
                    // Writing the array directly skips the setters, so this reset raises neither
                    // per-property notifications nor ItemConfiguredEvent.
                    _selectedDropDownOptions[i] = _noneText;
                    ((ListCollectionView)CollectionViewSource.GetDefaultView(_availableDropDownOptions[i])).CustomSort =
                        Comparer<string>.Create((a, b) =>
                        {
                            // The sort keeps the none text at the top and orders the rest
                            // case-insensitively in the current culture; because the view does the
                            // sorting, items that AddItem appends later still show in order.
                            if (a == _noneText) return (-1);
                            if (b == _noneText) return (1);
                            return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
                        });
                }

                // An empty property name tells WPF bindings that every property may have changed,
                // which covers the eight lists and eight selections written above without their
                // setters.
                NotifyPropertyChanged(string.Empty);
            }
        }
        /// <summary>
        /// Update the drop-down option for the index
        /// </summary>
        private void UpdateDropDown(int idx)
        {
            // Indexes outside 0 to 7 are ignored. Going through the setters means clearing a slot
            // notifies its binding and raises ItemConfiguredEvent if the slot held something.
            switch (idx)
            {
                case 0:
                    SelectedDropDownOption1 = _noneText;
                    break;

                case 1:
                    SelectedDropDownOption2 = _noneText;
                    break;

                case 2:
                    SelectedDropDownOption3 = _noneText;
                    break;

                case 3:
                    SelectedDropDownOption4 = _noneText;
                    break;

                case 4:
                    SelectedDropDownOption5 = _noneText;
                    break;

                case 5:
                    SelectedDropDownOption6 = _noneText;
                    break;

                case 6:
                    SelectedDropDownOption7 = _noneText;
                    break;

                case 7:
                    SelectedDropDownOption8 = _noneText;
                    break;
            }
        }

        #region Observable & PropertyChanged
        /// <summary>
        /// Implements interface to notify about changes in available options for drop-down menu (GUI update). 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Provides notification to connected clients (GUI) that property has been changed.
        /// </summary>
        /// <param name="propertyName">Name of the property that has changed and is used to search for data update.</param>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // CallerMemberName fills in the calling property's name, so setters can call this with
            // no arguments.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region IndexOf Methods

        /// <summary>
        /// Obtain the last index for a value
        /// </summary>
        int IndexOfVal(string value)
        {
            // Number of spaces has to be > 1 
            // Item may have digits or may have the power serial number.
            // e.g 4/Precision Power Sensor Models 80701A and 80718A - S/N 3707300;
            char [] indexchar;
            // With more than one space, the cut point is the last hyphen or space; otherwise only
            // the last hyphen counts, and -1 means none was found. For "Power Sensor - S/N 12"
            // (four spaces) the result is the space before "12", so callers keep "Power Sensor -
            // S/N". For "Manual Transfer" (one space, no hyphen) the result is -1, so callers keep
            // the whole text.
            if(value.Count(x => x == ' ') > 1)
            {
                indexchar = new char[] { '-', ' ' };
            }
            else
            {
                indexchar = new char[] { '-' };
            }

            return value.LastIndexOfAny(indexchar);
        }
        #endregion

        #region Observable collections Add/Remove Item(s)

        /// <summary>
        /// Remove a selected value from an observable collection
        /// </summary>
        private void RemoveItem(string value, ObservableCollection<string> items)
        {
            // Blank values are ignored, including the empty string the selection handler uses for
            // "no item".
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }
            else if (RemoveSimilarItems)
            { 
                string removedItemValue;
                // With RemoveSimilarItems, the text before IndexOfVal's cut point is used as a
                // search key, and every item containing it (ordinal, case-sensitive) is removed,
                // so one choice can withdraw several related entries.
                int lastIndex = IndexOfVal(value);

                if (lastIndex >= 0)
                {
                    removedItemValue = value.Substring(0, lastIndex);
                }
                else
                {
                    removedItemValue = value;
                }

                // Iterating a ToList() snapshot lets the loop remove from the collection; removing
                // while enumerating the ObservableCollection itself would throw.
                foreach (string item in items.ToList())
                {
                    if (item.Contains(removedItemValue))
                    {
                        items.Remove(item);
                    }
                }
            }
            else
            {
                // Without RemoveSimilarItems, only the first exact match is removed, and a value
                // not in the list changes nothing.
                items.Remove(value);
            }            
        }

        /// <summary>
        /// Add a selected value from an observable collection
        /// </summary>
        private void AddItem(string value, ObservableCollection<string> items)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }
            else if (RemoveSimilarItems)
            { 
                string valueToAdd;
                // Items come from the full _dropDownData rather than from another slot, so the
                // related entries that RemoveItem withdrew for the same text come back.
                int lastIndex = IndexOfVal(value);

                if (lastIndex >= 0)
                {
                    valueToAdd = value.Substring(0, lastIndex);
                }
                else
                {
                    valueToAdd = value;
                }

                foreach (string item in _dropDownData)
                {
                    if (item.Contains(valueToAdd))
                    {
                        items.Add(item);
                    }
                }
            }
            else
            { 
                // Appended at the end; the sorted view places it.
                items.Add(value);
            }
        }
        #endregion

        #region UI Event Handlers

        private void DropDown_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With duplicates allowed, every slot keeps the full list, so no list upkeep is
            // needed.
            if (AllowDuplicates)
            {
                return;
            }

            // Empty strings stand for "no item" and are filtered out by the blank checks below.
            string addedItem = string.Empty;
            string removedItem = string.Empty;

            // A combo box selects one item at a time, so only the first added and removed entries
            // matter.
            if (e.AddedItems?.Count > 0)
            {
                addedItem = e.AddedItems[0].ToString();
            }

            if (e.RemovedItems?.Count > 0)
            {
                removedItem = e.RemovedItems[0].ToString();
            }

            // The item the sender just gave up goes back to the other seven lists; the sender's
            // own list still holds it, since it was never withdrawn there. The none text is never
            // moved, so every list keeps it.
            if (!string.IsNullOrWhiteSpace(removedItem) && !removedItem.Equals(_noneText, StringComparison.OrdinalIgnoreCase))
            {
                if (sender != option1)
                {
                    AddItem(removedItem, AvailableDropDownOption1);
                }

                if (sender != option2)
                {
                    AddItem(removedItem, AvailableDropDownOption2);
                }

                if (sender != option3)
                {
                    AddItem(removedItem, AvailableDropDownOption3);
                }

                if (sender != option4)
                {
                    AddItem(removedItem, AvailableDropDownOption4);
                }

                if (sender != option5)
                {
                    AddItem(removedItem, AvailableDropDownOption5);
                }

                if (sender != option6)
                {
                    AddItem(removedItem, AvailableDropDownOption6);
                }

                if (sender != option7)
                {
                    AddItem(removedItem, AvailableDropDownOption7);
                }

                if (sender != option8)
                {
                    AddItem(removedItem, AvailableDropDownOption8);
                }
            }

            // The newly chosen item is withdrawn from the other seven lists so no two slots can
            // hold it. Because the old item is returned first, the withdrawal wins when both share
            // the same similar-item text.
            if (!string.IsNullOrWhiteSpace(addedItem) && !addedItem.Equals(_noneText, StringComparison.OrdinalIgnoreCase))
            {
                if (sender != option1)
                {
                    RemoveItem(addedItem, AvailableDropDownOption1);
                }

                if (sender != option2)
                {
                    RemoveItem(addedItem, AvailableDropDownOption2);
                }

                if (sender != option3)
                {
                    RemoveItem(addedItem, AvailableDropDownOption3);
                }

                if (sender != option4)
                {
                    RemoveItem(addedItem, AvailableDropDownOption4);
                }

                if (sender != option5)
                {
                    RemoveItem(addedItem, AvailableDropDownOption5);
                }

                if (sender != option6)
                {
                    RemoveItem(addedItem, AvailableDropDownOption6);
                }

                if (sender != option7)
                {
                    RemoveItem(addedItem, AvailableDropDownOption7);
                }

                if (sender != option8)
                {
                    RemoveItem(addedItem, AvailableDropDownOption8);
                }
            }
        }

        private void InitializeGroupControlGrid()
        {            
            // Lists and selections are rebuilt before the grid collapses; afterwards only the
            // first slot's row is visible.
            SetComboBoxDropDownData();

            removePowerSensor.IsEnabled = false;
            _rowsShown = 2;
            // Adding stays possible only while a second slot is allowed, so a MaxItemsToShow of 0
            // or 1 disables the add button from the start.
            addPowerSensor.IsEnabled = _rowsShown <= MaxItemsToShow;

            // Rows 2 to 8 collapse, and their slots keep the none text SetComboBoxDropDownData
            // just gave them.
            for (int i = 2; i < MAX_DROPDOWNS + 1; ++i)
            {
                mainGrid.RowDefinitions[i].Height = new GridLength(0);
            }
        }

        private void AddItem()
        {
            // A row is revealed only while _rowsShown is at most MaxItemsToShow. With
            // MaxItemsToShow 3: at 2 it reveals row 2 and becomes 3; at 3 it reveals row 3 and
            // becomes 4, which equals MaxItemsToShow + 1, so the add button is disabled with three
            // slots visible.
            if (_rowsShown <= MaxItemsToShow)
            {
                removePowerSensor.IsEnabled = true;
                mainGrid.RowDefinitions[_rowsShown].Height = new GridLength(GRID_ROW_HEIGHT);
                ++_rowsShown;

                if (_rowsShown == (MaxItemsToShow + 1))
                {
                    addPowerSensor.IsEnabled = false;
                }
            }
        }

        private void RemoveItem()
        {
            // The count never drops below two, so the first slot's row stays visible.
            if (_rowsShown > 2)
            {
                addPowerSensor.IsEnabled = true;
                // The decrement comes first: from 4 it becomes 3, slot index 2
                // (SelectedDropDownOption3) is cleared to none and row 3 is collapsed, so the
                // cleared slot stays paired with the hidden row.
                --_rowsShown;
                UpdateDropDown(_rowsShown - 1);
                mainGrid.RowDefinitions[_rowsShown].Height = new GridLength(0);

                // With only the first row left there is nothing more to remove.
                if (_rowsShown == 2)
                {
                    removePowerSensor.IsEnabled = false;
                }
            }
        }

        private void AddItem_Click(object sender, RoutedEventArgs e)
        {
            // The buttons use the same row bookkeeping that AssetData population uses.
            AddItem();
        }

        private void RemoveItem_Click(object sender, RoutedEventArgs e)
        {
            RemoveItem();
        }
        #endregion
    }
}
