/*
 * Decides which shape nodes are shown. A single shared BrowserNodeFilterManager holds a list of
 * pre-filters and a list of main filters, and a node is shown only if every non-null filter in
 * both lists passes it, pre-filters first. The search keyword lives in one BrowserNodeNameFilter
 * that the manager creates on first use, updates in place and detaches when the keyword is empty.
 * The name filter remembers which nodes matched, which lets the dialog detect a search with no
 * results.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SectionProperties
{
    /// <summary>
    /// Revit API object represented node filter manager for section properties browser
    /// </summary>
    internal class BrowserNodeFilterManager
    {
        private BrowserNodeNameFilter browserNodeNameFilter;
        private IList<IBrowerNodeFilter> browserNodeFilters = new List<IBrowerNodeFilter>();
        private IList<IBrowerNodeFilter> browserNodePreFilters = new List<IBrowerNodeFilter>();
        /// <summary>
        /// This is a static instance;
        /// </summary>
        public static BrowserNodeFilterManager Current
        {
            get
            {
                // Always returns an instance: the static field is initialised eagerly, and if it
                // is ever null a new manager is created and stored.
                BrowserNodeFilterManager manager = null;
                if (null == nodeFilterManager)
                {
                    manager = new BrowserNodeFilterManager();
                    nodeFilterManager = manager;
                }
                else
                {
                    manager = nodeFilterManager;
                }
                return manager;
            }
        }
        /// <summary>
        /// Returns true if the node passed all filters
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool PassFilters(BrowserNode node)
        {
            // Pre-filters are checked before the main filters, and a failure at either stage
            // returns at once; with no filters at all, every node passes.
            if(!PassPreFilters(node))
            {
                return false;
            }
            foreach (var item in browserNodeFilters)
            {
                if (null != item && !item.PassesFilter(node))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true if the node passed all 'pre' filters
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool PassPreFilters(BrowserNode node)
        {
            foreach (var item in browserNodePreFilters)
            {
                if (null != item && !item.PassesFilter(node))
                {
                    return false;
                }
            }
            return true;
        }
        public void UpdateBrowserNodeNameFilter(string name)
        {
            // A null or empty name only detaches the name filter; the object is kept, so a later
            // keyword reuses it through Update. Removing before the filter exists does nothing.
            bool isNameNullOrEmpty = String.IsNullOrEmpty(name);
            if (!isNameNullOrEmpty)
            {
                if (null == browserNodeNameFilter)
                {
                    browserNodeNameFilter = new BrowserNodeNameFilter(name);
                    browserNodeFilters.Add(browserNodeNameFilter);
                }
                else
                {
                    // Update clears the filter's record of matches, so HasNodePassed is false
                    // again until nodes are tested against the new keyword.
                    browserNodeNameFilter.Update(name);
                    if (!browserNodeFilters.Contains(browserNodeNameFilter))
                    {
                        browserNodeFilters.Add(browserNodeNameFilter);
                    }
                }
            }
            else
            {
                browserNodeFilters.Remove(browserNodeNameFilter);
            }
        }

        public bool HasNodePassed
        {
            get
            {
                // True only while the name filter is attached and has matched at least one node
                // since its keyword last changed.
                if (null != browserNodeNameFilter && browserNodeFilters.Contains(browserNodeNameFilter))
                {
                    return browserNodeNameFilter.HasNodePassed;
                }
                return false;
            }
        }

        private static BrowserNodeFilterManager nodeFilterManager = new BrowserNodeFilterManager();
    }

    /// <summary>
    /// Used for name filtering
    /// </summary>
    public class BrowserNodeNameFilter : IBrowerNodeFilter
    {
        /// <summary>
        /// Nodes already matched for the current keyword; this set is checked first, so repeat
        /// tests skip the string comparison.
        /// </summary>
        private HashSet<BrowserNode> passedNodes = new HashSet<BrowserNode>();

        private string keyword;

        /// <summary>
        /// Ctor, providing the main filter
        /// </summary>
        /// <param name="keyword">The filtering keyword</param>
        public BrowserNodeNameFilter(string keyword)
        {
            this.keyword = keyword;
        }

        /// <summary>
        /// Detects if a node passes the filter. Null nodes are not allowed
        /// </summary>
        /// <param name="node">The node to be tested</param>
        /// <returns></returns>
        public bool PassesFilter(BrowserNode node)
        {
            // An empty keyword passes every node without recording it, so HasNodePassed stays
            // false for an empty search.
            if (String.IsNullOrEmpty(keyword) || passedNodes.Contains(node))
            {
                return true;
            }
            else if (node.Name.ToLower().Contains(keyword.ToLower()))
            {
                passedNodes.Add(node);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates the keyword, can be called casually.
        /// </summary>
        /// <param name="newKeyword">new keyword string</param>
        public void Update(string newKeyword)
        {
            keyword = newKeyword;
            passedNodes.Clear();
        }

        /// <summary>
        /// Gets the keyword
        /// </summary>
        public string Keyword
        {
            get
            {
                return keyword;
            }
        }

        /// <summary>
        /// Returns true if some nodes has passed the filter.
        /// </summary>
        public bool HasNodePassed
        {
            get
            {
                return passedNodes.Count > 0;
            }
        }
    }
}
