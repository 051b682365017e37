/*
 * Shows the browser nodes for one family and filters them by name. Update resets the shared name
 * filter in BrowserNodeFilterManager.Current, asks NodeGenerator for fresh nodes and assigns them
 * to MainNodes. That assignment recomputes MainNodesShown through BrowserNode.filterImpl. OnSearch
 * changes the shared filter and recomputes the same way. Bindings resolve against the control
 * itself, and SelectedNode follows the list view's selection.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.DB;

namespace SectionProperties
{
    /// <summary>
    /// Interaction logic for ListViewControl.xaml
    /// </summary>
    public partial class ListViewControl : UserControl, INotifyPropertyChanged
    {
        /// --- define all local private members --///
        private ObservableCollection<BrowserNode> m_mainNodes = new SortableObservableCollection<BrowserNode>();

        public ListViewControl(BrowserNodeGenerator nodeGenerator)
        {
            InitializeComponent();
            NodeGenerator = nodeGenerator;
            // Makes the control its own binding source, so its XAML can bind to MainNodesShown,
            // SearchText and SelectedNode.
            this.DataContext = this;
        }

        public BrowserNodeGenerator NodeGenerator
        {
            get; set;
        }

        public void Update(Document doc, ElementId familyId) 
        {
            // With no document or an invalid family id, the list view's items are cleared, but
            // MainNodes keeps its old contents.
            if (doc == null || familyId == ElementId.InvalidElementId)
            {
                BrowserListView.ItemsSource = null;
                return;
            }

            // Without a generator, the nodes already shown stay as they are.
            if (NodeGenerator == null)
                return;

            //reset filter
            BrowserNodeFilterManager.Current.UpdateBrowserNodeNameFilter(String.Empty);
            // The filter is reset before this assignment because the setter recomputes the shown
            // nodes, so a new family always starts unfiltered.
            MainNodes = NodeGenerator.Generate(doc, familyId, Resources);
        }

        public ObservableCollection<BrowserNode> MainNodes
        {
            get
            {
                return m_mainNodes;
            }
            // The setter is private, and every assignment immediately rebuilds MainNodesShown from
            // the new nodes.
            private set
            {
                m_mainNodes = value;
                calcMainNodesShown();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        private SortableObservableCollection<BrowserNode> m_mainNodesShown;
        /// <summary>
        /// Created on first access; the same instance is then handed to filterImpl on every
        /// recalculation.
        /// </summary>
        public SortableObservableCollection<BrowserNode> MainNodesShown
        {
            get
            {
                if (null == m_mainNodesShown)
                {
                    m_mainNodesShown = new SortableObservableCollection<BrowserNode>();
                }
                return m_mainNodesShown;
            }
        }
      
        public ObservableCollection<BrowserNode> calcMainNodesShown()
        {
           // PropertyChanged is raised only when filterImpl reports that the shown set changed.
           bool modified = BrowserNode.filterImpl(MainNodes,MainNodesShown);
           if (modified)
           {
               OnPropertyChanged("MainNodesShown");
           }
           return MainNodesShown;
        }

        /// <summary>
        /// The filter lives in the shared manager, so it must be updated before recomputing, or the
        /// old filter would be applied.
        /// </summary>
        public void OnSearch(string searchText)
        {
            BrowserNodeFilterManager.Current.UpdateBrowserNodeNameFilter(searchText);
            calcMainNodesShown();
        }

        #region SearchText Property

        /// <summary>
        /// Defaults to an empty string.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register("SearchText", typeof(string), typeof(ListViewControl), new PropertyMetadata(""));

        public string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }

        #endregion

        #region SelectedNode Property

        public static readonly DependencyProperty SelectedNodeProperty = DependencyProperty.Register("SelectedNode", typeof(BrowserNode), typeof(ListViewControl));
   

        public BrowserNode SelectedNode
        {
            get { return (BrowserNode)GetValue(SelectedNodeProperty); }
            set { SetValue(SelectedNodeProperty, value); }
        }

        #endregion

        #region Event handlers
  
        private void BrowserListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Becomes null when the selection is cleared or the selected item is not a
            // BrowserNode.
            SelectedNode = BrowserListView.SelectedItem as BrowserNode;

        }
        #endregion
    }
}
