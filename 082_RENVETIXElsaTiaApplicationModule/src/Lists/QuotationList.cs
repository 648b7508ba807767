/*
 * A list view for Quotation items that hands the default item action and drag-and-drop to project
 * services, puts plain-text and RTF versions of dragged quotations on the drag data, and filters
 * its items by a text search. When SearchMode is None, an external search control supplies the
 * search text, and SetFilter intersects that search with the view's custom Filter. The static
 * comparers sort quotations of Document sources before those of Memo sources, using CompareSource,
 * and only then compare a single field. CompareByLocation also orders by source before comparing
 * locations.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.Model.Filters;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    public partial class QuotationList : GenericListView
    {
        public QuotationList()
        {
            InitializeComponent();
        }

        public override Type ItemType
        {
            get { return typeof(Quotation); }
        }

        /// <summary>
        /// Runs on the session cast to ProjectSession, so this list only works inside a project
        /// session.
        /// </summary>
        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            DefaultQuotationActionService.Execute((ProjectSession) Session,
                new DefaultQuotationActionService.Parameters
                {
                    Quotation = (Quotation) item,
                    UiService = UiService,
                    WasMouseInitiated = wasMouseInitiated
                });
        }

        /// <summary>
        /// Query phase: passing true asks the drag-drop service only to evaluate the drop, and its
        /// nullable result is returned as-is. An item that is not a Quotation is passed on as null.
        /// </summary>
        protected override System.Windows.DragDropEffects? DefaultOnQueryDrop(
            System.Windows.DragEventArgs e, int itemIndex, object item)
        {
            var quotation = item as Quotation;
            return QuotationDragDropService.Execute(
                (ProjectSession) Session, new DragDropService<Quotation>.Parameters(
                    UiService,
                    quotation,
                    e,
                    true,
                    this)).Result;
        }

        /// <summary>
        /// Perform phase: passing false makes the service carry out the drop, and a null result is
        /// reported as DragDropEffects.None.
        /// </summary>
        protected override System.Windows.DragDropEffects DefaultOnPerformDrop(System.Windows.DragEventArgs e,
            int itemIndex, object item)
        {
            var quotation = item as Quotation;
            return QuotationDragDropService.Execute(
                (ProjectSession) Session, new DragDropService<Quotation>.Parameters(
                    UiService,
                    quotation,
                    e,
                    false,
                    this)).Result ?? System.Windows.DragDropEffects.None;
        }

        protected override System.Windows.DataObject GetDragDataObject(System.Collections.Generic.IEnumerable<object> selection, System.Windows.DataObject dataObject, UI.DragAndDrop.DragDropData data)
        {
            // Extra formats are added only when the base class produced a data object; when it
            // returns null, null is passed through.
            var dataObjectBase = base.GetDragDataObject(selection, dataObject, data);

            if (dataObjectBase != null)
            {
                // One text line per Quotation in the selection, joined with CRLF; items of other
                // types are skipped, so a selection without quotations yields an empty string.
                var text =
                    string.Join(
                        "\r\n".NlsNeutral(),
                        selection.OfType<Quotation>().Select(item => QuotationDragDropDataProvider.GetTextRepresentation(item, (ProjectSession) Session)));
                // Unicode text is set only if some representation has visible content.
                if (!string.IsNullOrWhiteSpace(text))
                {
                    dataObjectBase.SetData(System.Windows.DataFormats.UnicodeText, text);
                }

                // RTF is built from every selected quotation at once, not line by line like the
                // plain text.
                var rtfText =
                    QuotationDragDropDataProvider.GetRichTextRepresentation(selection.OfType<Quotation>().ToArray(),
                        Session);
                if (!string.IsNullOrWhiteSpace(rtfText))
                {
                    dataObjectBase.SetData(System.Windows.DataFormats.Rtf, rtfText);
                    // The QuotationData marker is set only together with RTF, so drop targets see
                    // it only when rich text is present.
                    dataObjectBase.SetData(UI.DragAndDrop.DragDropFormats.QuotationData, true);
                }
            }

            return dataObjectBase;
        }

        protected override Predicate<object> GetSimpleSearchFilter(string text)
        {
            // Matches a Quotation when text appears anywhere in its SearchCriteriaContent,
            // compared case-insensitively under the current culture; all other objects are
            // rejected. An empty text would match every quotation, which is why SetFilter never
            // passes one.
            return obj =>
            {
                var quotation = obj as Quotation;
                if (quotation == null)
                {
                    return false;
                }

                if (quotation.SearchCriteriaContent.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1)
                {
                    return true;
                }

                return false;
            };
        }

        public override void OnApplyTemplate()
        {
            // With a built-in search mode the base template handles search; otherwise the external
            // control drives filtering.
            if (SearchMode != SearchMode.None)
            {
                base.OnApplyTemplate();
            }
            else
            {
                if (ExternalSearchControl != null)
                {
                    // Removing before adding keeps exactly one handler attached when the template
                    // is applied more than once.
                    ExternalSearchControl.Search -= ExternalSearchControl_Search;
                    ExternalSearchControl.Search += ExternalSearchControl_Search;
                }
            }
        }

        /// <summary>
        /// Used only when SearchMode is None; it is read in OnApplyTemplate, so it must be set
        /// before the template is applied for its Search event to be wired.
        /// </summary>
        public RENVETIX.ElsaTia.UI.Controls.SearchControl ExternalSearchControl { get; set; }

        void ExternalSearchControl_Search(object sender, System.Windows.RoutedEventArgs e)
        {
            SetFilter();
        }
        
        private void SetFilter()
        {
            // Search text counts only in SearchMode None; in other modes searchFilter stays null
            // and only the custom Filter applies.
            Predicate<object> searchFilter = null;
            if (SearchMode == SearchMode.None)
            {
                // A missing control or whitespace-only text means no search filter, so all items
                // pass unless Filter rejects them.
                var text = (ExternalSearchControl?.Text ?? string.Empty).Trim();
                if (text.Length == 0)
                {
                    searchFilter = null;
                }
                else
                {
                    searchFilter = GetSimpleSearchFilter(text);
                }
            }

            var customFilter = Filter;
            if (searchFilter != null && customFilter != null)
            {
                // Intersect the custom filter and the search filter
                Items.Filter = item => searchFilter(item) && customFilter(item);
            }
            else if (searchFilter != null)
            {
                Items.Filter = searchFilter;
            }
            else if (customFilter != null)
            {
                Items.Filter = customFilter;
            }
            else
            {
                Items.Filter = null;
            }
        }

        /// <summary>
        /// A non-Quotation a sorts first regardless of b; after that, a non-Quotation b sorts after
        /// a.
        /// </summary>
        public static int CompareQuotationID(Entity a, Entity b)
        {
            var quotationA = a as Quotation;
            if (quotationA == null)
            {
                return -1;
            }

            var quotationB = b as Quotation;
            if (quotationB == null)
            {
                return 1;
            }

            return Quotation.ReferenceComparer.Compare(quotationA, quotationB);
        }

        public static int CompareQuotationName(Entity a, Entity b)
        {
            var compare = CompareSource(a, b);
            if (compare.Result == 0)
            {
                // Null names compare as empty strings, so a quotation without a name sorts before
                // one named "A".
                return (compare.QuotationA.Name ?? string.Empty).CompareTo(compare.QuotationB.Name ?? string.Empty);
            }
            else
            {
                return compare.Result;
            }
        }

        public static int ComparePlainText(Entity a, Entity b)
        {
            var compare = CompareSource(a, b);
            if (compare.Result == 0)
            {
                return (compare.QuotationA.PlainText ?? string.Empty).CompareTo(compare.QuotationB.PlainText ?? string.Empty);
            }
            else
            {
                return compare.Result;
            }
        }

        public static int CompareSourceName(Entity a, Entity b)
        {
            var compare = CompareSource(a, b);
            if (compare.Result == 0)
            {
                // Layer, Source and their Name are dereferenced without null checks, so they must
                // be set for quotations from sources of the same kind.
                return compare.QuotationA.Layer.Source.Name.CompareTo(compare.QuotationB.Layer.Source.Name);
            }
            else
            {
                return compare.Result;
            }
        }

        public static int CompareDensity(Entity a, Entity b)
        {
            var compare = CompareSource(a, b);
            if (compare.Result == 0)
            {
                return compare.QuotationA.Density.CompareTo(compare.QuotationB.Density);
            }
            else
            {
                return compare.Result;
            }
        }

        public static int CompareLocationStart(Entity a, Entity b)
        {
            // Earlier start sorts first: if A starts before B the result is -1, if B starts before
            // A it is 1, else 0.
            return CompareByLocation(a, b, (locationA, locationB) => locationA.StartsBefore(locationB));
        }

        public static int CompareLocationEnd(Entity a, Entity b)
        {
            // Uses EndsAfter, so a quotation that ends later than another sorts before it.
            return CompareByLocation(a, b, (locationA, locationB) => locationA.EndsAfter(locationB));
        }

        public static int CompareQuotationContentLength(Entity a, Entity b)
        {
            return CompareByLocation(a, b, (locationA, locationB) => locationA.LocationContentBiggerAs(locationB));
        }

        public static int CompareAuthorName(Entity a, Entity b)
        {
            var compare = CompareSource(a, b);
            if (compare.Result == 0)
            {
                // Author and its Name are dereferenced without null checks; the same holds for
                // Creator in CompareCreatorName.
                return compare.QuotationA.Author.Name.CompareTo(compare.QuotationB.Author.Name);
            }
            else
            {
                return compare.Result;
            }
        }

        public static int CompareCreatorName(Entity a, Entity b)
        {
            var compare = CompareSource(a, b);
            if (compare.Result == 0)
            {
                return compare.QuotationA.Creator.Name.CompareTo(compare.QuotationB.Creator.Name);
            }
            else
            {
                return compare.Result;
            }
        }

        public static int CompareCreationDate(Entity a, Entity b)
        {
            var compare = CompareSource(a, b);
            if (compare.Result == 0)
            {
                return compare.QuotationA.CreationTimestamp.CompareTo(compare.QuotationB.CreationTimestamp);
            }
            else
            {
                return compare.Result;
            }
        }

        public static int CompareModificationDate(Entity a, Entity b)
        {
            var compare = CompareSource(a, b);
            if (compare.Result == 0)
            {
                    return compare.QuotationA.CreationOrModificationTimestamp.CompareTo(
                        compare.QuotationB.CreationOrModificationTimestamp);
            }
            else
            {
                return compare.Result;
            }
        }

        public static int CompareQuotationTagList(Entity a, Entity b)
        {
            var compare = CompareSource(a, b);
            if (compare.Result == 0)
            {
                // Each quotation's tags are reduced to one sort term, and the terms are compared
                // as values.
                var aText = QuotationTagSortExpression.CreateSortTerm(compare.QuotationA);
                var bText = QuotationTagSortExpression.CreateSortTerm(compare.QuotationB);
                return aText.CompareTo(bText);
            }
            else
            {
                return compare.Result;
            }
        }

        /// <summary>
        /// Carries the source-kind ordering and the cast quotations. When Result is 0, both
        /// quotations are set. Callers read the quotations only in that case, since a non-Quotation
        /// input leaves both null.
        /// </summary>
        private struct CompareResult
        {
            public int Result;
            public Quotation QuotationA;
            public Quotation QuotationB;

            public CompareResult(int result, Quotation quotationA, Quotation quotationB)
            {
                Result = result;
                QuotationA = quotationA;
                QuotationB = quotationB;
            }
        }
        
        /// <summary>
        /// Orders by source kind: Document before Memo. Two Documents or two Memos give 0, so the
        /// caller's field comparison decides. Any other mix, including sources that are neither
        /// kind, yields 1.
        /// </summary>
        private static CompareResult CompareSource(Entity a, Entity b)
        {
            var quotationA = a as Quotation;
            if (quotationA == null)
            {
                return new CompareResult(-1, null, null);
            }

            var quotationB = b as Quotation;
            if (quotationB == null)
            {
                return new CompareResult(1, null, null);
            }

            // Example: a Document quotation against a Memo quotation returns -1, and the reverse
            // pair hits the Memo check below and returns 1.
            if (quotationA.Source is Document && quotationB.Source is Document)
            {
                return new CompareResult(0, quotationA, quotationB);
            }

            if (quotationA.Source is Memo && quotationB.Source is Memo)
            {
                return new CompareResult(0, quotationA, quotationB);
            }

            if (quotationA.Source is Document && quotationB.Source is Memo)
            {
                return new CompareResult(-1, quotationA, quotationB);
            }

            if (quotationA.Source is Memo)
            {
                return new CompareResult(1, quotationA, quotationB);
            }

            return new CompareResult(1, quotationA, quotationB);
        }

        /// <summary>
        /// Returns null when both quotations share a source, so locations are comparable. Otherwise
        /// it returns the result of Quotation.SourceComparer, since locations in different sources
        /// are not compared.
        /// </summary>
        private static int? CompareAcrossSources(CompareResult compare)
        {
            if (compare.QuotationA.Source == compare.QuotationB.Source)
            {
                return null;
            }

            return Quotation.SourceComparer.Compare(compare.QuotationA, compare.QuotationB);
        }

        /// <summary>
        /// comesFirst is a strict "A precedes B" test. It is called in both directions, so the
        /// result is antisymmetric as long as the predicate is strict.
        /// </summary>
        private static int CompareByLocation(Entity a, Entity b, Func<RENVETIX.ElsaTia.Model.QuotationLocation.Location, RENVETIX.ElsaTia.Model.QuotationLocation.Location, bool> comesFirst)
        {
            var compare = CompareSource(a, b);
            if (compare.Result != 0)
            {
                return compare.Result;
            }

            var acrossSources = CompareAcrossSources(compare);
            if (acrossSources != null)
            {
                return acrossSources.Value;
            }

            var locationA = compare.QuotationA.Location;
            var locationB = compare.QuotationB.Location;
            // A missing location sorts before a present one, and two missing locations are equal.
            if (locationA == null || locationB == null)
            {
                return (locationA == locationB ? 0 : (locationA == null ? -1 : 1));
            }

            if (comesFirst(locationA, locationB))
            {
                return -1;
            }

            if (comesFirst(locationB, locationA))
            {
                return 1;
            }

            // Neither location precedes the other under comesFirst, so they are treated as equal
            // for this key.
            return 0;
        }
    }
}
