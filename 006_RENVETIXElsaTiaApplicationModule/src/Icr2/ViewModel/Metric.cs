/*
 * View-model base for one agreement metric over a document, holding the displayed coefficient, its
 * text forms, matrices and per-coder codings as WPF dependency properties. Subclasses decide which
 * virtual codes the metric covers and where its quotations come from, while this class builds
 * CoderCodings with one entry per coder, each filled by CoderCodings.CalculateCodings. Coder add
 * and remove notifications and post-calculation notifications arrive through IEventListener and
 * keep CoderCodings and HasOverlappingCodings in step. Accept lets a visitor walk the coder
 * codings after the subclass has visited the metric itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
    public abstract class Metric : ModelBase, IEventListener
    {
        public static readonly DependencyProperty CoefficientProperty
            = DependencyProperty.Register(nameof(Coefficient), typeof(double), typeof(Metric),
                                          new PropertyMetadata(0d));

        public static readonly DependencyProperty CoefficientTextProperty
            = DependencyProperty.Register(nameof(CoefficientText), typeof(Inline), typeof(Metric),
                                          new PropertyMetadata(null));

        public static readonly DependencyProperty CoefficientShortTextProperty
            = DependencyProperty.Register(nameof(CoefficientShortText), typeof(Inline), typeof(Metric),
                                          new PropertyMetadata(null));

        /// <summary>
        /// The coercion callback runs on every set, so an empty array is stored as null.
        /// </summary>
        public static readonly DependencyProperty MatricesProperty
            = DependencyProperty.Register(nameof(Matrices), typeof(IMatrix[]), typeof(Metric),
                                          new PropertyMetadata(null, propertyChangedCallback: null, CoerceMatrices));

        public static readonly DependencyProperty HasOverlappingCodingsProperty
            = DependencyProperty.Register(nameof(HasOverlappingCodings), typeof(bool), typeof(Metric),
                                          new PropertyMetadata(false));

        public static readonly DependencyProperty CoderCodingsProperty
            = DependencyProperty.Register(nameof(CoderCodings), typeof(IReadOnlyList<CoderCodings>), typeof(Metric),
                                          new PropertyMetadata(null));

        public Metric(DocumentBase document)
        {
            // Document is required because the bring-into-view, coder-codings and virtual-code
            // members all dereference Document or Document.MainModel.
            Contract.RequiresNotNull(document, nameof(document));
            Document = document;
            // CoderCodings starts as an empty list rather than null, so the Concat, Where and Any
            // calls in the listener methods work before CalculateCoderCodings has run.
            CoderCodings = Array.Empty<CoderCodings>();
        }

        public DocumentBase Document { get; }


        /// <summary>Occurs when this metric should be brought into view.</summary>
        public event EventHandler? BringIntoView;

        /// <summary>Called when this metric should be brought into view.</summary>
        public virtual void OnBringIntoView()
        {
            Document.IsExpanded = true;
            // The event is queued at Background priority, so handlers run only after the
            // dispatcher has handled higher-priority work such as the layout caused by expanding
            // the document. Subclasses set their own expansion and selection before calling this.
            Dispatcher.InvokeAsync(() => BringIntoView?.Invoke(this, EventArgs.Empty), DispatcherPriority.Background);
        }

        public double Coefficient
        {
            get { return (double) GetValue(CoefficientProperty); }
            set { SetValue(CoefficientProperty, value); }
        }

        public Inline CoefficientText
        {
            get { return (Inline) GetValue(CoefficientTextProperty); }
            set { SetValue(CoefficientTextProperty, value); }
        }

        public Inline CoefficientShortText
        {
            get { return (Inline) GetValue(CoefficientShortTextProperty); }
            set { SetValue(CoefficientShortTextProperty, value); }
        }

        public string? DiagnosticText { get; set; }

        public IMatrix[]? Matrices
        {
            get { return (IMatrix[]?) GetValue(MatricesProperty); }
            set { SetValue(MatricesProperty, value); }
        }

        private static object? CoerceMatrices(DependencyObject d, object? baseValue)
        {
            // Non-arrays, null and zero-length arrays all become null, while a two-element array
            // passes through unchanged, so consumers need only test for null.
            return baseValue is not IMatrix[] {Length: > 0} matrices
                ? null
                : matrices;
        }

        /// <summary>
        /// This is the default for subclasses; the semantic domain coding metric overrides it to
        /// false.
        /// </summary>
        public virtual bool AllowDuplicateCodings => true;

        public bool HasOverlappingCodings
        {
            get { return (bool) GetValue(HasOverlappingCodingsProperty); }
            set { SetValue(HasOverlappingCodingsProperty, value); }
        }


        /// <summary>
        /// This is the default for subclasses; the semantic domain identification metric overrides
        /// it to false.
        /// </summary>
        public virtual bool ShowNonOverlappingCodingsOnSingleLine => true;

        public IReadOnlyList<CoderCodings> CoderCodings
        {
            get { return (IReadOnlyList<CoderCodings>) GetValue(CoderCodingsProperty); }
            set { SetValue(CoderCodingsProperty, value); }
        }

        /// <seealso cref="IModelVisitor.Visit(IEventListener)" />
        void IEventListener.OnCodersAdded(IReadOnlyList<Coder> coders)
        {
            // Expensive but very rare event, so a full recalculation is allowed.
            CoderCodings = CoderCodings.Concat(CalculateCoderCodings(coders)).ToList();
            // Only the added coders get fresh codings; existing entries are kept, and the flag is
            // recomputed from the combined list.
            SetHasOverlappingCodings();
        }

        /// <seealso cref="IModelVisitor.Visit(IEventListener)" />
        void IEventListener.OnCoderRemoved(Coder coder)
        {
            // Expensive but very rare event, so a full recalculation is allowed.
            CoderCodings = CoderCodings.Where(codings => codings.Coder != coder).ToList();
            // Entries are dropped by comparing each coder with the removed one. The flag is
            // recomputed because the removed coder may have been the only one with overlaps.
            SetHasOverlappingCodings();
        }

        /// <seealso cref="IModelVisitor.Visit(IEventListener)" />
        void IEventListener.OnAfterCalculate(CalculationMethod calculationMethod)
        {
            // The flag depends on the calculation method as well as on the codings, and the method
            // may have changed.
            SetHasOverlappingCodings();
        }

        /// <summary>
        ///     Creates <see cref="Metric.CoderCodings" />.
        /// </summary>
        internal void CalculateCoderCodings()
        {
            // Replaces the whole list with codings for every coder in the main model, whereas the
            // listener methods only patch the existing list.
            CoderCodings = CalculateCoderCodings(Document.MainModel.Coders);
            SetHasOverlappingCodings();
        }

        private void SetHasOverlappingCodings()
        {
            // True only under Krippendorff's alpha and only when at least one coder has an
            // overlapping coding range; any other calculation method gives false even when
            // overlaps exist.
            HasOverlappingCodings = Document.MainModel.CalculationMethod == CalculationMethod.KrippendorffAlpha &&
                                    CoderCodings.Any(c => c.OverlappingCodingRanges.Count > 0);
        }

        private List<CoderCodings> CalculateCoderCodings(IEnumerable<Coder> coders)
        {
            var result = new List<CoderCodings>();

            foreach (Coder coder in coders)
            {
                // Codings are calculated eagerly, one coder at a time, in the order the coders are
                // enumerated.
                var codings = new CoderCodings(this, coder);
                codings.CalculateCodings();
                result.Add(codings);
            }

            return result;
        }

        /// <summary>
        ///     Returns <see cref="GetVirtualCodesOverride" /> as an array, or an empty array when
        ///     <see cref="Document.Continuum" /> is <see langword="null" />.
        /// </summary>
        internal VirtualCode[] GetVirtualCodes() =>
            Document.Continuum is null
                ? Array.Empty<VirtualCode>()
                : GetVirtualCodesOverride()?.ToArray() ?? Array.Empty<VirtualCode>();

        /// <summary>
        /// Subclass implementations are iterators that read Document.Continuum.Codes.
        /// GetVirtualCodes is the guarded entry point: it checks Continuum for null first and
        /// materializes the result with ToArray.
        /// </summary>
        internal abstract IEnumerable<VirtualCode>? GetVirtualCodesOverride();

        /// <summary>
        ///     Returns the quotations from <see cref="Document" /> constrained by the <paramref name="predicate" />.
        /// </summary>
        internal abstract IEnumerable<Quotation> GetQuotations(Func<Quotation, Tag, User, bool> predicate);

        /// <summary>
        ///     Visitor pattern, traverse depth-first.
        /// </summary>
        internal virtual void Accept(IModelVisitor visitor)
        {
            // Only the coder codings are visited here; subclasses visit the metric first and then
            // call this, giving metric-then-codings order.
            foreach (CoderCodings c in CoderCodings)
            {
                c.Accept(visitor);
            }
        }
    }
}
