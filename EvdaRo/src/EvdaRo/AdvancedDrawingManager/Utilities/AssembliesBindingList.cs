/*
 * Extends BindingList with lookup by property value, sorting by one property, and filtering on one
 * property equal to a value. Sorting reads the property values, orders them and swaps items into
 * place; the chosen field and direction are stored in ADM.Default so RestoreSort can apply them
 * again. Filtering keeps the rows in a separate unfiltered list and replaces the visible rows with
 * the matches; setting the filter to null brings that list back. While rows are moved,
 * list-changed events are off, and a single Reset follows so bound controls redraw once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Reflection;


namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    public class AssembliesBindingList<T> : BindingList<T>, IBindingListView
    {
        public AssembliesBindingList()
        {
            // The handler adds each newly added row to the unfiltered list as well. That is why
            // the bulk refills below switch events off: otherwise every refilled row would be
            // added to it a second time.
            ListChanged += FilteredListView_ListChanged;
        }

        protected override bool SupportsSearchingCore { get { return true; } }

        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            return FindCore(0, prop, key);
        }


        /// <summary>
        /// Linear scan from startIndex using Equals on each item's property value. A null key
        /// finds the first item whose value is null.
        /// </summary>
        protected int FindCore(int startIndex, PropertyDescriptor prop, object key)
        {
            // The descriptor only supplies the name; the value is read by reflection, so the name
            // must match a public property of T.
            PropertyInfo propInfo = typeof(T).GetProperty(prop.Name);

            T item;
            for (int i = startIndex; i < Count; ++i)
            {
                item = Items[i];
                if (Equals(propInfo.GetValue(item, null), key))
                    return i;
            }
            return -1;
        }

        public int Find(int startIndex, string property, object key)
        {
            PropertyDescriptorCollection PropCol = TypeDescriptor.GetProperties(typeof(T));

            // The name is matched ignoring case, so "mark" finds Mark; an unknown name returns -1
            // instead of throwing.
            PropertyDescriptor Pro = PropCol.Find(property, true);
            if (Pro == null)        
                return -1;
            
            // A start index of zero or below scans from the first row.
            if (startIndex <= 0)
                return FindCore(Pro, key);
            else
                return FindCore(startIndex, Pro, key);
        }


        protected override bool SupportsSortingCore { get { return true; } }

        private bool isSortedValue;
        protected override bool IsSortedCore { get { return isSortedValue; } }

        private PropertyDescriptor sortPropertyValue;
        protected override PropertyDescriptor SortPropertyCore { get { return sortPropertyValue; } }

        private ListSortDirection sortDirectionValue;
        protected override ListSortDirection SortDirectionCore { get { return sortDirectionValue; } }

        ArrayList sortedList;
        ArrayList unsortedItems;

        public void RestoreSort()
        {
            // An empty saved field means no sort was chosen, so nothing is applied.
            if(ADM.Default.SortField != "")
            {
                if (ADM.Default.Asc)
                    ApplySort(ADM.Default.SortField, ListSortDirection.Ascending);
                else
                    ApplySort(ADM.Default.SortField, ListSortDirection.Descending);
            }
        }

        public void ApplySort(string propertyName, ListSortDirection direction)
        {
            // Unlike Find, an unknown property name throws ArgumentException here.
            PropertyDescriptor Pro = TypeDescriptor.GetProperties(typeof(T))[propertyName];
            if (Pro == null)
                throw new ArgumentException(propertyName + " is not a valid property for type:" + typeof(T).Name);

            ApplySortCore(Pro, direction);
        }

        /// <summary>
        /// Sorts only the property values, then moves items so their values follow that order. The
        /// chosen field and direction are saved to settings on every call that can sort. List
        /// events stay off during the swaps, and one Reset is raised at the end.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // The interface is looked up by name on the property's type. A type without it makes
            // the call throw NotSupportedException before anything is changed or saved.
            Type InterfaceType = prop.PropertyType.GetInterface("IComparable");

            if (InterfaceType != null)
            {
                RaiseListChangedEvents = false;
                sortedList = new ArrayList();

                // Stored before the sort runs, so a later RestoreSort applies the same field and
                // direction.
                ADM.Default.SortField = prop.Name;
                ADM.Default.Asc = direction == ListSortDirection.Ascending;
                ADM.Default.Save();

                sortPropertyValue = prop;
                sortDirectionValue = direction;
                // The current order is kept so RemoveSortCore can put the rows back.
                unsortedItems = new ArrayList(Count);

                foreach(T item in Items)
                {
                    sortedList.Add(prop.GetValue(item));
                    unsortedItems.Add(item);
                }

                // The Mark property is ordered by MarkComparer; every other property uses the
                // values' own comparison.
                if(prop.Name == "Mark")
                {
                    IComparer comparer = new MarkComparer();
                    sortedList.Sort(comparer);
                }
                else
                sortedList.Sort();

                // Descending order is the ascending result reversed.
                if (direction == ListSortDirection.Descending)
                    sortedList.Reverse();

                int position, i; T temp;
                // For each slot i, Find searches from i for a row whose value equals the i-th
                // sorted value and swaps it in; rows before i are already placed. Values 3, 1, 2
                // sort to 1, 2, 3: at i=0 the 1 at index 1 swaps in (1, 3, 2), at i=1 the 2 at
                // index 2 swaps in (1, 2, 3), and at i=2 nothing moves. Equal values work because
                // the search starts at i.
                for(i = 0; i < Count; i++)
                {
                    position = Find(i, prop.Name, sortedList[i]);
                    if (position != i)
                    {
                        temp = this[i];
                        this[i] = this[position];
                        this[position] = temp;
                    }

                }

                // Events come back on only after all swaps; the one Reset then tells bound
                // controls to reload.
                RaiseListChangedEvents = true;
                isSortedValue = true;
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
            else
                throw new NotSupportedException("Cannot sort by " + prop.Name + ". This" + prop.PropertyType.ToString() + " does not implement IComparable");
        }


        /// <summary>
        /// Puts items back in their saved order by looking up each saved item. Saved items that are
        /// no longer in the list are dropped from the saved order. Does nothing if no sort was ever
        /// applied.
        /// </summary>
        protected override void RemoveSortCore()
        {
            int position = 0;

            if(unsortedItems != null)
            {
                RaiseListChangedEvents = false;
                T temp;
                int i = 0;

                // i advances only once slot i holds its saved row. After RemoveAt, the next saved
                // row takes the same index, so i stays.
                while(i < unsortedItems.Count)
                {
                    // The item itself is looked up, so items with equal values keep their order.
                    position = IndexOf((T)unsortedItems[i]);
                    if (position >= 0 && position != i)
                    {
                        temp = this[i];
                        this[i] = this[position];
                        this[position] = temp;
                        i++;
                    }
                    else if (position == i)
                        i++;
                    else
                        unsortedItems.RemoveAt(i);


                   
                }

                isSortedValue = false;
                sortPropertyValue = null;
                RaiseListChangedEvents = true;
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }

        }

        

        public void RemoveSort()
        {
            RemoveSortCore();
        }

        public override void EndNew(int itemIndex)
        {
	// When a sort is active and the committed row is the last one, the list is sorted again so the
	// new row moves into place, and the sort settings are saved again. A list holding only the new
	// row is left as it is.
	if (sortPropertyValue != null && itemIndex > 0 && itemIndex == (Count - 1))
		this.ApplySortCore(this.sortPropertyValue,
   		this.sortDirectionValue);
	base.EndNew(itemIndex);
        }

        //Advanced sorting

        public bool SupportsAdvancedSorting { get { return false; } }

        // IBindingListView sortDescriptions
        public ListSortDescriptionCollection SortDescriptions { get { return null; } }

        public void ApplySort(ListSortDescriptionCollection sorts)
        {
            // Only the single-property ApplySort is supported; this overload always throws.
            throw new NotSupportedException("Advanced sorting is not supported.");
        }

        /// <summary>
        /// Holds the rows behind an active filter. It is refilled from the visible rows whenever a
        /// filter is applied, and the Filter setter restores the rows from it when the filter is
        /// cleared.
        /// </summary>
        List<T> unfilteredListValue = new List<T>();
        public List<T> UnfilteredList
        {
            get { return unfilteredListValue; }
        }

        public bool SupportsFiltering { get { return true; } }

        string filterValue = null;
        object filterCompareValue;
        string filterPropertyNameValue;

        public void RemoveFilter()
        {
            // Goes through the Filter setter, so clearing restores the rows and raises Reset; with
            // no filter set it does nothing.
            if (Filter != null)
                Filter = null;
        }

        public string FilterPropertyName { get { return filterPropertyNameValue; } }

        public object FilterCompare { get { return filterCompareValue; } }

        public string Filter
        {
            get { return filterValue; }
            set
            {

                // Setting the same text again changes nothing and raises no event.
                if(filterValue != value)
                {
                    if(value == null)
                    {
                        // Events stay off while the rows are refilled from the unfiltered list, so
                        // the ItemAdded handler does not add them there again.
                        RaiseListChangedEvents = false;
                        base.ClearItems();
                        foreach (var item in unfilteredListValue)
                            base.Add(item);

                        filterValue = value;
                    }
                    else
                    {
                        // if the value is empty nothing to do
                        if (value.Equals(""))
                        {
                            //no action;
                        }
                        else if (Regex.Matches(value, @"[?[\w ]+]? ?[=] ?'?[\w|/: ]+'?", RegexOptions.Singleline).Count == 1 && value != "")
                        {

                            // A filter that names no property or a value that cannot be converted
                            // throws here and leaves the filter and the items as they were.
                            string oldFilter = filterValue;
                            // Exactly one match, such as "Mark = 'B1'" or "[Mark]='B1'", is a
                            // single-column filter. The text is stored first because
                            // GetFilterParts reads it back from Filter.
                            filterValue = value;
                            try { GetFilterParts(); }
                            catch { filterValue = oldFilter; throw; }
                            // The current visible rows become the unfiltered set, then ApplyFilter
                            // narrows the visible rows to the matches.
                            RaiseListChangedEvents = false;
                            unfilteredListValue.Clear();
                            unfilteredListValue.AddRange(this.Items);
                            ApplyFilter();
                        }
                        else if (Regex.Matches(value, @"[?[\w ]+]? ?[=] ?'?[\w|/: ]+'?", RegexOptions.Singleline).Count > 1)
                        {
                            // More than one name-value match, e.g. "Mark = 'B1' Name = 'X'", is
                            // rejected.
                            throw new ArgumentException("Multi-columnfiltering is not implemented.");
                        }
                        else
                        {
                            // Text with no match at all, e.g. "Mark" with no equals sign, is
                            // rejected.
                            throw new ArgumentException("Filter is notin the format: propName = 'value'.");
                        }
                        
                            
                        
                    }
                    // Every branch that does not throw reaches here. That includes the empty text,
                    // which leaves the filter and rows unchanged but still raises Reset.
                    RaiseListChangedEvents = true;
                    OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
            }
        }


        /// <summary>
        /// Rows added while a filter is active also join the unfiltered set, so clearing the filter
        /// keeps them.
        /// </summary>
        void FilteredListView_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
                unfilteredListValue.Add(base[e.NewIndex]);
        }

        /// <summary>
        /// A removed row also leaves the unfiltered set, so clearing the filter does not bring it
        /// back. The list's index of a filtered row is not its index there, so the row itself is
        /// removed.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            unfilteredListValue.Remove(this[index]);
            base.RemoveItem(index);
        }


        private void ApplyFilter()
        {
            // The unfiltered set is taken again from the current rows, the same rows the Filter
            // setter has just stored.
            unfilteredListValue.Clear();
            unfilteredListValue.AddRange(this.Items);

            List<T> matches = new List<T>();

            PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T))[FilterPropertyName];
            if (prop != null)
            {
                int position = -1;

                // FindCore is called again from just after each hit, collecting every match in
                // list order; -1 ends the loop.
                do
                {
                    position = this.FindCore(position + 1, prop, this.FilterCompare);
                    if(position != -1)
                        matches.Add(this[position]);
                } while (position != -1);
            }

            // base.ClearItems and base.Add run with events off, as set by the Filter setter, so
            // the ItemAdded handler leaves the unfiltered set as it was just refilled.
            base.ClearItems();

            if (matches != null && matches.Count > 0)
            {
                foreach(var n in matches)
                    base.Add(n);
            }

        }


        public void GetFilterParts()
        {
            // "[Mark] = 'B1'" splits into "[Mark] " and " 'B1'", giving the property name Mark and
            // the text B1; only the first two pieces are used.
            string[] filterParts = Filter.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);

            filterPropertyNameValue = filterParts[0].Replace("[", "").Replace("]", "").Trim();

            PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T))[filterPropertyNameValue];

            if (prop != null)
            {
                try
                {
                    // The text is converted to the property's own type, so an int property holds a
                    // boxed int that Equals in FindCore can match, e.g. "Count = '5'" gives 5.
                    TypeConverter converter = TypeDescriptor.GetConverter(prop.PropertyType);
                    filterCompareValue = converter.ConvertFromString(filterParts[1].Replace("'", "").Trim());
                }
                catch (NotSupportedException)
                {
                    // Only NotSupportedException is rewrapped; other conversion errors pass
                    // through unchanged.
                    throw new ArgumentException("Specified filter value " + filterParts[1] + " can not be converted from string..."+
                        "Implement a type converter for " + prop.PropertyType.ToString());
                }
            }
            else
                throw new ArgumentException("Specified property '" + FilterPropertyName + "' is not found on type " + typeof(T).Name + ".");
        }


    }
}
