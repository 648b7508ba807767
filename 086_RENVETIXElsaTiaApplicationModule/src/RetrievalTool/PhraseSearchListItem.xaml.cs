/*
 * Holds the item models for a synonym list. SynonymViewModel wraps one synonym with a checked
 * state, a margin taken from an indent, and an optional Category and SubCategory. Its command
 * hands the item back to the owning PhraseSearchListItem through MenuItemSelected. SynonymCategory
 * is a header entry whose margin depends on whether it is a language category.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    internal class SynonymViewModel : DependencyObject
    {
        /// <summary>
        /// Set to true only through the constructor that takes the bool argument; every other
        /// constructor leaves it false.
        /// </summary>
        public bool IsSelectAll = false;
        private PhraseSearchListItem ParentControl;
        public Thickness MarginBinding { get; set; }
        public SynonymCategory? Category { get; set; }
        public SynonymCategory? SubCategory { get; set; }
        /// <summary>
        /// Base constructor that all other constructors chain to. The indent becomes the left
        /// margin, so intend 24 gives Thickness(24, 2, 16, 2).
        /// </summary>
        public SynonymViewModel(PhraseSearchListItem parent, string synonym, int intend)
        {
            ParentControl = parent;
            Synonym = synonym;
            MarginBinding = new Thickness(intend, 2, 16, 2);
            SelectItemCommand = new GenericCommand(SelectItem_Execute);
        }

        /// <summary>
        /// The SynonymCategory passed as language is stored in Category, which is what Language
        /// reads.
        /// </summary>
        public SynonymViewModel(PhraseSearchListItem parent, string synonym, int intend, SynonymCategory language) : this(parent, synonym, intend)
        {
            Category = language;
        }
        
        /// <summary>
        /// Chains through the language constructor, so both Category and SubCategory are set.
        /// </summary>
        public SynonymViewModel(PhraseSearchListItem parent, string synonym, int intend, SynonymCategory language, SynonymCategory category) : this(parent, synonym, intend, language)
        {
            SubCategory = category;
        }

        /// <summary>
        /// Chains straight to the base constructor, so SubCategory stays null here.
        /// </summary>
        public SynonymViewModel(PhraseSearchListItem parent, string synonym, int intend, SynonymCategory language, bool isSelectAll) : this(parent, synonym, intend)
        {
            Category = language;
            IsSelectAll = isSelectAll;
        }
        
        /// <summary>
        /// Identifies the <see cref="Synonym"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SynonymProperty = DependencyProperty.Register(
            nameof(Synonym),
            typeof(string),
            typeof(SynonymViewModel),
            new PropertyMetadata(string.Empty)
        );

        public string Synonym
        {
            get => (string)GetValue(SynonymProperty); 
            set => SetValue(SynonymProperty, value);
        }

        /// <summary>
        /// Identifies the IsChecked dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            nameof(IsChecked),
            typeof(bool),
            typeof(SynonymViewModel)
        );

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }
        
        /// <summary>
        /// Returns an empty string when no Category is set, otherwise that category's Category
        /// text.
        /// </summary>
        public string Language { 
            get =>  Category == null? string.Empty : Category.Category; }

        /// <summary>
        /// Keeps the left indent and raises the bottom margin from 2 to 8. MarginBinding is a plain
        /// auto-property, so this class raises no change notice for it.
        /// </summary>
        public void SetLast()
        {
            MarginBinding = new Thickness(MarginBinding.Left, 2, 16, 8);
        }

        /// <summary>
        /// Identifies the SelectItemCommand dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectItemCommandProperty = DependencyProperty.Register(
            nameof(SelectItemCommand),
            typeof(GenericCommand),
            typeof(SynonymViewModel)
        );

        /// <summary>
        /// Gets or sets the <see cref="GenericCommand"/> that gets invoked when the synonym item is selected.
        /// </summary>
        public GenericCommand SelectItemCommand
        {
            get => (GenericCommand)GetValue(SelectItemCommandProperty);
            set => SetValue(SelectItemCommandProperty, value);
        }

        /// <summary>
        /// Selection handling lives in the parent control; the item only passes itself along.
        /// </summary>
        private void SelectItem_Execute()
        {
            ParentControl.MenuItemSelected(this);
        }
    }

    internal class SynonymCategory
    {
        public string Category { get; set; }
        public Thickness MarginBinding { get; set; }
        public bool IsLanguageCategory { get; set; }

        /// <summary>
        /// Both kinds get a top margin of 8, against 2 for synonym items. Language categories get a
        /// right margin of 0 and other categories 16, so intend 12 with isLanguage false gives
        /// Thickness(12, 8, 16, 2).
        /// </summary>
        public SynonymCategory(string category, int intend, bool isLanguage)
        {
            Category = category;
            IsLanguageCategory = isLanguage;
            if (IsLanguageCategory)
            {
                MarginBinding = new Thickness(intend, 8, 0, 2);
            }
            else
            {
                MarginBinding = new Thickness(intend, 8, 16, 2);
            }
        }
    }
}
