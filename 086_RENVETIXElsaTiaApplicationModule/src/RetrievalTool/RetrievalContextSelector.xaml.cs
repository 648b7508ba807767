/*
 * Drop-down selector for the retrieval context, shown between a left text and a right text. The
 * parameterized constructor builds the menu items and picks the selected one. It then makes the
 * control its own DataContext before loading the XAML. Setting SelectedRetrievalContextType runs a
 * change callback that flags only that item as selected and raises RetrievalContextChanged with
 * its type. The callback shows the stored right text only for paragraph, sentence and quotation
 * contexts. RetrievalContexMenuItems must be set before the selection, because the callback
 * iterates it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
    {
    /// <summary>
    /// Interaction logic for RetrievalContextSelector.xaml
    /// </summary>
    public partial class RetrievalContextSelector : UserControl
        {
        public delegate void RetrievalContextSelectedDelagate(RetrievalContextType selectedType);
        public event RetrievalContextSelectedDelagate RetrievalContextChanged;

        public static readonly DependencyProperty LeftPartProperty = DependencyProperty.Register(nameof(LeftPart), typeof(string), typeof(RetrievalContextSelector), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty RightPartProperty = DependencyProperty.Register(nameof(RightPart), typeof(string), typeof(RetrievalContextSelector), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty RetrievalContexMenuItemsProperty = DependencyProperty.Register(nameof(RetrievalContexMenuItems), typeof(List<RetrievalContextViewModel>), typeof(RetrievalContextSelector), new PropertyMetadata(new List<RetrievalContextViewModel>()));
        /// <summary>
        /// Changing this value runs SelectedRetrievalContextChanged; WPF skips the callback when
        /// the new value equals the old one.
        /// </summary>
        public static readonly DependencyProperty SelectedRetrievalContextTypeProperty = DependencyProperty.Register(nameof(SelectedRetrievalContextType), typeof(RetrievalContextViewModel), typeof(RetrievalContextSelector), new PropertyMetadata(null, SelectedRetrievalContextChanged));

        #region Construction
        public RetrievalContextSelector()
            {
            this.InitializeComponent();
            }

        /// <summary>
        /// No handler can be attached to RetrievalContextChanged while this runs, so the selection
        /// made here raises no event.
        /// </summary>
        public RetrievalContextSelector(RetrievalCategory category, RetrievalContextType selected, string left, string right, bool isDocumentScope)
            {
            this.LeftPart = left;
            // RightString keeps the right text for the life of the control, while RightPart is the
            // displayed copy that is emptied for the other context types.
            this.RightString = right;

            this.IsDocumentScope = isDocumentScope;

            // Example: with document scope, category Select and selected Word, RightPart stays
            // empty here. Word is not offered, so the menu falls back to Paragraph, and the change
            // callback then sets RightPart to RightString.
            if (selected == RetrievalContextType.Paragraph || selected == RetrievalContextType.Sentence || selected == RetrievalContextType.Quotation)
                this.RightPart = this.RightString;

            this.SetupDropdownMenu(category, selected);

            this.DataContext = this;
            this.InitializeComponent();
            }

        /// <summary>
        /// Document scope offers Paragraph, the default, and Sentence, plus Word and Exact for
        /// PurposedCoding and PrioritizedSearchItemTask. Any other scope offers only Quotation and
        /// ignores selected.
        /// </summary>
        private void SetupDropdownMenu(RetrievalCategory category, RetrievalContextType selected)
            {
            if (this.IsDocumentScope)
                {
                RetrievalContextViewModel defaultMenuItem = new RetrievalContextViewModel(RetrievalContextType.Paragraph, true, false, true, false);

                List<RetrievalContextViewModel> menuItems = new List<RetrievalContextViewModel>();
                menuItems.Add(defaultMenuItem);
                menuItems.Add(new RetrievalContextViewModel(RetrievalContextType.Sentence, false, false, false, false));

                if (category == RetrievalCategory.PurposedCoding || category == RetrievalCategory.PrioritizedSearchItemTask)
                    {
                    menuItems.Add(new RetrievalContextViewModel(RetrievalContextType.Word, false, false, false, false));
                    menuItems.Add(new RetrievalContextViewModel(RetrievalContextType.Exact, false, false, false, true));
                    }

                // A requested type that is not in the list falls back to the default item, so the
                // selection is never left null.
                var selectedMenuItem = menuItems.FirstOrDefault(m => m.ContextType == selected);
                if (selectedMenuItem == null)
                    selectedMenuItem = defaultMenuItem;

                // Items are assigned first because assigning the selection triggers the change
                // callback, which walks this list.
                this.RetrievalContexMenuItems = menuItems;
                this.SelectedRetrievalContextType = selectedMenuItem;
                }
            else
                {
                RetrievalContextViewModel defaultMenuItem = new RetrievalContextViewModel(RetrievalContextType.Quotation, true, false, true, false);

                List<RetrievalContextViewModel> menuItems = new List<RetrievalContextViewModel>();
                menuItems.Add(defaultMenuItem);

                this.RetrievalContexMenuItems = menuItems;
                this.SelectedRetrievalContextType = defaultMenuItem;
                }
            }

        private bool IsDocumentScope
            {
            get;
            set;
            }

        private string RightString
            {
            get;
            set;
            }

        #endregion Construction

        #region Properites

        public string LeftPart
            {
            get { return (string)GetValue(LeftPartProperty); }
            set { SetValue(LeftPartProperty, value); }
            }

        public string RightPart
            {
            get { return (string)GetValue(RightPartProperty); }
            set { SetValue(RightPartProperty, value); }
            }

        public List<RetrievalContextViewModel> RetrievalContexMenuItems
            {
            get { return (List<RetrievalContextViewModel>)GetValue(RetrievalContexMenuItemsProperty); }
            set { SetValue(RetrievalContexMenuItemsProperty, value); }
            }

        public RetrievalContextViewModel SelectedRetrievalContextType
            {
            get { return (RetrievalContextViewModel)GetValue(SelectedRetrievalContextTypeProperty); }
            set { SetValue(SelectedRetrievalContextTypeProperty, value); }
            }

        #endregion Properties

        #region Events
        /// <summary>
        /// Static dependency-property callback that forwards to the instance method of the control
        /// whose value changed.
        /// </summary>
        private static void SelectedRetrievalContextChanged(DependencyObject d,  DependencyPropertyChangedEventArgs e)
            {
            RetrievalContextSelector rcs = (RetrievalContextSelector)d;

            rcs.SelectedRetrievalContextChanged();
            }

        private void SelectedRetrievalContextChanged()
            {
            // Clearing every item first leaves the new selection as the only listed item flagged
            // IsSelected.
            foreach (var each in this.RetrievalContexMenuItems)
                each.IsSelected = false;

            this.SelectedRetrievalContextType.IsSelected = true;

            // Listeners receive the new type before RightPart is updated.
            if(RetrievalContextChanged != null)
                {
                RetrievalContextChanged(this.SelectedRetrievalContextType.ContextType);
                }
            if (this.SelectedRetrievalContextType.ContextType == RetrievalContextType.Paragraph 
                || this.SelectedRetrievalContextType.ContextType == RetrievalContextType.Sentence
                || this.SelectedRetrievalContextType.ContextType == RetrievalContextType.Quotation)
            {
                this.RightPart = this.RightString;
            }
            else
            {
                this.RightPart = string.Empty;
            }
            }

        #endregion Events
        }
    }
