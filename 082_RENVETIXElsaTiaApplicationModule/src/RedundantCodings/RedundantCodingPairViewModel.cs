/*
 * Wraps a RedundantCodingPair (a code, a document and two quotations) and shows each quotation as
 * a short text summary for binding. The summaries and the per-quotation search-filter flags are
 * dependency properties. Each change to them is also raised as a PropertyChanged event with the
 * same name, so both dependency-property bindings and INotifyPropertyChanged listeners see it.
 * Summaries are built once in the constructor and rebuilt for one side through
 * UpdateSummaryForQuotation when a quotation changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.RedundantCodings
{
    public class RedundantCodingPairViewModel : DependencyObject, INotifyPropertyChanged
    {
        public RedundantCodingPair RedundantCodingPair { get; }

        public Tag Code => RedundantCodingPair?.Code;

        public Quotation QuotationOne => RedundantCodingPair?.QuotationOne;
        public Quotation QuotationTwo => RedundantCodingPair?.QuotationTwo;

        public Document Document => RedundantCodingPair?.Document;

        public static readonly DependencyProperty QuotationOneSummaryProperty = DependencyProperty.Register("QuotationOneSummary", typeof(string), typeof(RedundantCodingPairViewModel));

        public string QuotationOneSummary
        {
            get { return (string) GetValue(QuotationOneSummaryProperty); }
            set { SetValue(QuotationOneSummaryProperty, value); }
        }


        public static readonly DependencyProperty QuotationTwoSummaryProperty = DependencyProperty.Register("QuotationTwoSummary", typeof(string), typeof(RedundantCodingPairViewModel));

        public string QuotationTwoSummary
        {
            get { return (string)GetValue(QuotationTwoSummaryProperty); }
            set { SetValue(QuotationTwoSummaryProperty, value); }
        }


        /// <summary>
        /// Defaults to true, so a new pair counts as passing the search until a filter sets it
        /// otherwise; the quotation-two flag below has the same default.
        /// </summary>
        public static readonly DependencyProperty QuotationOnePassedSearchFilterProperty = DependencyProperty.Register("QuotationOnePassedSearchFilter", typeof(bool), typeof(RedundantCodingPairViewModel), new PropertyMetadata(true));

        public bool QuotationOnePassedSearchFilter
        {
            get { return (bool) GetValue(QuotationOnePassedSearchFilterProperty); }
            set { SetValue(QuotationOnePassedSearchFilterProperty, value); }
        }

        public static readonly DependencyProperty QuotationTwoPassedSearchFilterProperty = DependencyProperty.Register("QuotationTwoPassedSearchFilter", typeof(bool), typeof(RedundantCodingPairViewModel), new PropertyMetadata(true));

        public bool QuotationTwoPassedSearchFilter
        {
            get { return (bool) GetValue(QuotationTwoPassedSearchFilterProperty); }
            set { SetValue(QuotationTwoPassedSearchFilterProperty, value); }
        }

        /// <summary>
        /// Both summaries are computed here, and GetQuotationSummary reads the quotation's members
        /// directly, so the pair and both of its quotations must be non-null.
        /// </summary>
        public RedundantCodingPairViewModel(RedundantCodingPair redundantCodingPair)
        {
            this.RedundantCodingPair = redundantCodingPair;

            this.QuotationOneSummary = GetQuotationSummary(this.QuotationOne);
            this.QuotationTwoSummary = GetQuotationSummary(this.QuotationTwo);
        }

        /// <summary>
        /// Rebuilds the summary of whichever side holds the given quotation, matched with ==, and
        /// returns true; returns false for null or for a quotation on neither side. If both sides
        /// hold the same quotation, only QuotationOneSummary is refreshed, because the first match
        /// returns.
        /// </summary>
        public bool UpdateSummaryForQuotation(Quotation quotation)
        {
            if (quotation == null)
            {
                return false;
            }

            if (this.QuotationOne == quotation)
            {
                this.QuotationOneSummary = GetQuotationSummary(this.QuotationOne);
                return true;
            }

            if (this.QuotationTwo == quotation)
            {
                this.QuotationTwoSummary = GetQuotationSummary(this.QuotationTwo);
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Builds four lines: the display name, then the counts of incoming coding links, of
        /// hyperlinks in both directions and of incoming memo links, each through a localized
        /// format string. For a quotation with 3 codings, 1 incoming and 2 outgoing hyperlinks and
        /// no memo links, the counts are 3, 3 and 0.
        /// </summary>
        static string GetQuotationSummary(Quotation quotation)
        {
            var sb = new StringBuilder();
            sb.AppendLine(quotation.FullDisplayName);

            IReadOnlyCollection<Link> codings = quotation.IncomingLinks.Where(l => l.RelationType.Category == RelationCategory.CodingRelation).ToArray();
            // Incoming and outgoing hyperlinks are concatenated without removing duplicates, so a
            // link present in both collections is counted twice.
            IReadOnlyCollection<Link> hyperlinks = quotation.IncomingHyperlinks.Concat(quotation.OutgoingHyperlinks).ToArray();
            IReadOnlyCollection<Link> memolinks = quotation.IncomingLinks.Where(l => l.RelationType.Category == RelationCategory.MemoLink).ToArray();

            sb.AppendLine(string.Format(UiStrings.RedundantCodingPairViewModel__Codings〳Colon〵_〳0〵, codings.Count));
            sb.AppendLine(string.Format(UiStrings.RedundantCodingPairViewModel__Hyperlinks〳Colon〵_〳0〵, hyperlinks.Count));
            // Append rather than AppendLine leaves no line break after the last line.
            sb.Append(string.Format(UiStrings.RedundantCodingPairViewModel__Memo_Links〳Colon〵_〳0〵, memolinks.Count));

            return sb.ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Forwards every dependency property change as a PropertyChanged event named after the
        /// registered property, which matches the CLR property name; e.g. a new QuotationOneSummary
        /// raises PropertyChanged with "QuotationOneSummary".
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            this.OnPropertyChanged(e.Property.Name);
        }
    }


}
