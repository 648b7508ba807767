/*
 * A development view that splits a document's text into chapters, paragraphs, sentences or words,
 * as chosen by radio buttons, and lists the segments in a sortable grid. Each checked handler
 * calls the enumeration service for its type, wraps every segment in a TextSegmentItem and assigns
 * a new list to TextSegmentItems. The change callback on that property then pushes the list into
 * the Segments list view. Clicking a column header sets one sort description on the view and draws
 * a direction adorner on that header.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Services.Text;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using TextEnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Development
{
    /// <summary>
    /// Interaction logic for TextEnumerationTestControl.xaml
    /// </summary>
    public partial class TextEnumerationTestControl
    {
        /// <summary>
        /// The default empty list is one instance shared by every control of this type. Because
        /// assigning a new list fires the callback, GetTextSements builds a fresh list each time
        /// rather than filling the existing one.
        /// </summary>
        public static readonly DependencyProperty TextSegmentItemsProperty = DependencyProperty.Register(
            "TextSegmentItems", typeof(IEnumerable<TextSegmentItem>), typeof(TextEnumerationTestControl),
            new PropertyMetadata(new List<TextSegmentItem>(), TextSegmentItemsChanged));

        /// <summary>
        /// Document and Session are set only by the two-argument constructor and are read by
        /// GetTextSements.
        /// </summary>
        private readonly Document Document;

        private readonly ProjectSession Session;

        /// <summary>
        /// SortColumn, SortOrder and CurAdorner together hold the current sort, so a second click
        /// on the same header can reverse it and the old arrow can be removed.
        /// </summary>
        private GridViewColumnHeader SortColumn;

        private ListSortDirection SortOrder;
        private SortAdorner? CurAdorner;

        public List<TextSegmentItem> TextSegmentItems
        {
            get => (List<TextSegmentItem>)GetValue(TextSegmentItemsProperty);
            set => SetValue(TextSegmentItemsProperty, value);
        }

        private static void TextSegmentItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            ((TextEnumerationTestControl)d).ShowItems();

        private void ShowItems()
        {
            // Segments is created by InitializeComponent, so a change that arrives before then is
            // skipped here and applied again in Control_Loaded.
            if (Segments != null) Segments.ItemsSource = TextSegmentItems;
        }

        public TextEnumerationTestControl() => InitializeComponent();

        public TextEnumerationTestControl(Document doc, ProjectSession session)
        {
            Document = doc;
            Session = session;
            InitializeComponent();
        }

        private void MultiParagraph_Checked(object sender, RoutedEventArgs e)
        {
            // Each radio button maps to one enumeration type, and the handler acts only when its
            // button ends up checked.
            if (((RadioButton)sender).IsChecked!.Value) GetTextSements(TextEnumerationType.Chapter);
        }

        private void Paragraph_Checked(object sender, RoutedEventArgs e)
        {
            if (((RadioButton)sender).IsChecked!.Value) GetTextSements(TextEnumerationType.Paragraph);
        }

        private void Sentence_Checked(object sender, RoutedEventArgs e)
        {
            if (((RadioButton)sender).IsChecked!.Value) GetTextSements(TextEnumerationType.Sentence);
        }

        private void Word_Checked(object sender, RoutedEventArgs e)
        {
            if (((RadioButton)sender).IsChecked!.Value) GetTextSements(TextEnumerationType.Word);
        }

        private void GetTextSements(TextEnumerationType type)
        {
            var segs = new List<TextSegmentItem>();
            var contentResult = TextualContentIteratorService.Execute(Session, new TextualContentIteratorService.Parameters
            {
                Medium = Document.Medium
            });
            var content = contentResult.Result;

            // Segments are requested with trimming enabled, from the medium of the document given
            // at construction.
            var result = TextEnumerationService.Execute(Session, new TextEnumerationService.Parameters
                {
                    Medium = Document.Medium,
                    EnumerationType = type,
                    Trim = true
                }
            );

            foreach (var seg in result.Result)
                segs.Add(new TextSegmentItem(seg));
            TextSegmentItems = segs;
        }

        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
            if (Segments != null && TextSegmentItems != null) Segments.ItemsSource = TextSegmentItems;
        }

        private void SortClick(object sender, RoutedEventArgs e)
        {
            var col = sender as GridViewColumnHeader;
            // The header's Tag holds the property path used for sorting, such as the name of a
            // TextSegmentItem property.
            var sortString = col.Tag as string;
            if (SortColumn != null) Segments.Items.SortDescriptions.Clear();
            // The previous arrow is removed before a new one is created for the clicked header.
            if (CurAdorner != null) AdornerLayer.GetAdornerLayer(col).Remove(CurAdorner);
            ListSortDirection dir;
            // Clicking the current column again flips the direction, while a new column starts
            // ascending. For example, clicking Text, Text, then Length gives Text ascending, Text
            // descending, then Length ascending.
            if (SortColumn == col)
            {
                if (SortOrder == ListSortDirection.Descending)
                    dir = ListSortDirection.Ascending;
                else
                    dir = ListSortDirection.Descending;
            }
            else
            {
                SortColumn = col;
                dir = ListSortDirection.Ascending;
            }

            SortOrder = dir;
            CurAdorner = new SortAdorner(col, dir);
            AdornerLayer.GetAdornerLayer(col).Add(CurAdorner);
            Segments.Items.SortDescriptions.Add(new SortDescription(sortString, dir));
        }
    }
}
