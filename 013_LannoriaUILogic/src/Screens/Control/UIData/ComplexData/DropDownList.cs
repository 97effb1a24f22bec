using System;
using System.Collections;
using System.Collections.Specialized;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Data of a drop down list: the shown texts in Items and, at the same positions, the objects
    /// they stand for in DataArray.
    /// </summary>
    [Serializable]
    public class DropDownList
    {
        private StringCollection items = new StringCollection();
        private ArrayList dataArray = new ArrayList();
        private int selectedIndex = -1;
        private string selectedItem = string.Empty;

        public DropDownList()
        {
        }

        public StringCollection Items
        {
            get { return items; }
        }

        public ArrayList DataArray
        {
            get { return dataArray; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; }
        }

        /// <summary>
        /// Text of the chosen item as the screen reports it.
        /// </summary>
        public string SelectedItem
        {
            get { return selectedItem; }
            set { selectedItem = value; }
        }

        /// <summary>
        /// Sorts Items by text and moves DataArray along with it, so Items[i] still stands for
        /// DataArray[i]; SelectedIndex follows the item it pointed to.
        /// </summary>
        public void Sort()
        {
            int count = items.Count;
            int[] order = new int[count];
            for (int i = 0; i < count; i++)
            {
                order[i] = i;
            }
            // Insertion sort keeps items with the same text in their order.
            for (int i = 1; i < count; i++)
            {
                int current = order[i];
                int j = i - 1;
                while (j >= 0 && string.Compare(items[order[j]], items[current]) > 0)
                {
                    order[j + 1] = order[j];
                    j--;
                }
                order[j + 1] = current;
            }

            string[] sortedItems = new string[count];
            ArrayList sortedData = new ArrayList();
            int newSelected = selectedIndex;
            for (int i = 0; i < count; i++)
            {
                sortedItems[i] = items[order[i]];
                if (order[i] < dataArray.Count)
                {
                    sortedData.Add(dataArray[order[i]]);
                }
                if (order[i] == selectedIndex)
                {
                    newSelected = i;
                }
            }
            // Data beyond the item count has no text to sort by and stays at the end.
            for (int i = count; i < dataArray.Count; i++)
            {
                sortedData.Add(dataArray[i]);
            }

            items.Clear();
            items.AddRange(sortedItems);
            dataArray = sortedData;
            selectedIndex = newSelected;
        }
    }
}
