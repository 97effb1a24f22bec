/*
 * Tracks, for each UI page, whether it has been visited, keyed by the page's Name string, so two
 * pages with the same Name share one flag. The page-based indexer is the public way to read or
 * write flags; Add, Remove and the page-based Contains are private, and only the name-based
 * Contains is public.
 */
using System;
using System.Collections.Generic;

using Lannoria.Collection;

namespace Lannoria.Project.Interviewer
{
    [Serializable]
    public class VisitedUIPages : DictionaryEventBase
    {
        /// <summary>
        /// Get or set the Boolean denoting whether the UIPage was visited
        /// </summary>
        public bool this[IUIPage uiPage]
        {
            get
            {
                // Reading an unknown page inserts it as false, so even a read changes the
                // collection and later Contains(name) returns true for that page.
                if (!Contains(uiPage))
                {
                    Add(uiPage, false);
                }

                return (bool)Dictionary[uiPage.Name];
            }

            set
            {
                // Either branch ends with the page's Name mapped to value, whether or not it was
                // present before.
                if (!Contains(uiPage))
                {
                    Add(uiPage, value);
                }
                else
                {
                    Dictionary[uiPage.Name] = value;
                }
            }
        }

        private void Add(IUIPage uiPage, bool visited)
        {
            Dictionary.Add(uiPage.Name, visited);
        }

        /// <summary>
        /// Remove the UIPage from the visited pages
        /// </summary>
        private void Remove(IUIPage uiPage)
        {
            Dictionary.Remove(uiPage.Name);
        }

        private bool Contains(IUIPage uiPage)
        {
            return Dictionary.Contains(uiPage.Name);
        }
        public bool Contains(string Name)
        {
            return Dictionary.Contains(Name);
        }
    }
}
