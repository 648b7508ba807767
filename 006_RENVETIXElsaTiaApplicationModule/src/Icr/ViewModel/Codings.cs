/*
 * Per-coder result for one code: the ranges that coder applied in the document's continuum, with
 * the apply count, unit count and coverage derived from them. For an aggregated continuum it also
 * holds the cumulative unit boundaries of the contained continua. Clicking it selects it and picks
 * the quotation under the click position. Exporting adds one coding model with the coder as
 * observer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1;
using ExportCodeModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportCodeModel;
using ExportCodingModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportCodingModel;
using ExportObserverModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportObserverModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class Codings : ModelBase, ISelectableItem
    {
        public Code Code { get; }
        
        public Coder Coder { get; }
        
        public IReadOnlyList<Range> Ranges { get; }
        
        public int ApplyCount { get; }
        
        public int UnitCount { get; }

        public double DocumentCoverage { get; }

        /// <summary>
        /// Stays null unless the document's continuum is an AggregatedContinuum.
        /// </summary>
        public IEnumerable<int> DocumentRanges { get; }
        
        public Codings(Code code, Coder coder, BusinessFramework.Analysis.Codings codings)
        {
            Contract.RequiresNotNull(code, nameof(code));
            Contract.RequiresNotNull(coder, nameof(coder));
            
            Code = code;
            Coder = coder;
            
            SelectItemCommand = new GenericCommand<MouseButtonEventArgs>(SelectItem_Execute);

            // Null codings, as produced for coders without an observer or when there is no
            // continuum code, give empty ranges and zero counts.
            if (codings == null)
            {
                Ranges = new List<Range>();
                ApplyCount = 0;
                UnitCount = 0;
                DocumentCoverage = 0;
            }
            else
            {
                Ranges = codings.Ranges;
                ApplyCount = codings.ApplyCount;
                // Total length of all ranges, e.g. ranges of length 3 and 5 give 8.
                UnitCount = Ranges.Sum(range => range.Length);

                var nrOfUnits = Code.SemanticDomain.Document.Continuum.UnitCount;
                // Fraction of the continuum covered, e.g. 8 units of 40 gives 0.2; an empty
                // continuum yields 0 instead of dividing by zero.
                DocumentCoverage = nrOfUnits > 0 
                    ? UnitCount / (double) nrOfUnits
                    : 0;

            }
            
            if (code.SemanticDomain.Document.Continuum is AggregatedContinuum aggregatedContinuum)
            {
                int sum = 0;
                // The running sum gives each contained continuum's end position, e.g. sizes 10, 5
                // and 20 give 10, 15 and 35. ToArray runs the side-effecting sum once, so later
                // enumerations do not keep adding to it.
                DocumentRanges = aggregatedContinuum.Continua
                    .Select(continuum => sum += continuum.UnitCount)
                    .ToArray();
            }
        }

        private Main MainModel => Code.SemanticDomain.Document.MainModel;
        
        public ICommand SelectItemCommand { get; }
        
        private void SelectItem_Execute(MouseButtonEventArgs e)
        {
            // Selection happens first, so it applies even when the click cannot be mapped to a
            // position.
            MainModel.SelectItem(this);
            
            if (e.Source is not CodingView codingView) return;
            
            double codingWith = codingView.RenderSize.Width;
            // Views narrower than one unit are skipped, avoiding a division by zero or a
            // meaningless fraction.
            if (codingWith < 1) return;
            
            double x = e.GetPosition(codingView).X;
            // Clicks outside the view's horizontal bounds select no quotation.
            if (x < 0 || x > codingWith) return;
            
            // Position as a fraction of the width, e.g. x of 50 in a width of 200 gives 0.25.
            double positionRelative = x / codingWith;
            var quotations = ((ISelectableItem)this).GetQuotations();
            quotations = Code.SemanticDomain.Document.GetQuotationsAtPosition(positionRelative, quotations);

            // Becomes null when no quotation lies at that position.
            MainModel.SelectedQuotation = quotations.FirstOrDefault();
        }
        
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(Codings));

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        IEnumerable<Quotation> ISelectableItem.GetQuotations()
        {
            return Code.InternalGetQuotations(Coder);
        }

        DocumentWithContinuum ISelectableItem.Document => Code.SemanticDomain.Document;

        internal void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);
        }

        internal void Export(ExportCodeModel codeModel)
        {
            User user = Coder.User;
            RgbColorValue observerColor = RgbColorValue.FromRgb(Coder.Color.R, Coder.Color.G, Coder.Color.B);
            // Passes the continuum's total unit count alongside this coder's apply count, unit
            // count and coverage; as in the coder export, the alpha channel is dropped.
            ExportCodingModel codingModel = new ExportCodingModel(new ExportObserverModel(user.Name, observerColor), ApplyCount, UnitCount, Code.SemanticDomain.Document.Continuum.UnitCount, DocumentCoverage);

            codeModel.AddCoding(codingModel);
        }
    }
}
