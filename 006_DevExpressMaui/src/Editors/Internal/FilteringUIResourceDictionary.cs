using DevExpress.Data.Filtering;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls.Xaml;
using System.Runtime.CompilerServices;

namespace DevExpress.Maui.Editors.Internal {
    public partial class FilteringUIResourceDictionary : Microsoft.Maui.Controls.ResourceDictionary {
        /// <summary>
        /// Styles and templates exist only after InitializeComponent loads the markup into this
        /// dictionary.
        /// </summary>
        public FilteringUIResourceDictionary() {
            // Must run in the constructor, before any merge or lookup uses this dictionary's
            // resources.
            InitializeComponent();
        }
    }
}
