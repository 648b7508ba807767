using System;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// Interaction logic for MissingContentEntryList.xaml
    /// </summary>
    public partial class MissingContentEntryList : GenericListView
    {
        #region CTOR
        /// <summary>
        /// Default ctor required for WPF/XAML.
        /// </summary>
        public MissingContentEntryList()
            : base()
        {
            this.InitializeComponent();
        }
        #endregion
        
        #region Overrides
        /// <summary>
        /// Gets the type of the used (handled) MissingDocumentListItems
        /// </summary>
        public override Type ItemType
        {
            // The list only handles MissingContentEntryViewModel items, and the search filter
            // below relies on that same type.
            get { return typeof(MissingContentEntryViewModel); }
        }

        /// <summary>
        /// Gets the simple search filter.
        /// </summary>
        /// <param name="text">The text.</param>
        protected override Predicate<object> GetSimpleSearchFilter(string text)
        {
            return delegate(object obj)
            {
                var item = obj as MissingContentEntryViewModel;
                // Items of any other type and entries without a document name never match, so the
                // filter does not throw on them; matching is a culture-aware, case-insensitive
                // substring test.
                return item != null && item.DocumentName != null && item.DocumentName.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
            };
        }
        #endregion

    }
}
