/*
 * Runs Krippendorff alpha calculations to capture their printed matrices and steps. Each document
 * or semantic-domain calculation writes headed sections into its own DebugInfo buffer. On
 * Complete, it appends a framed block to the one StringBuilder that the owning instance hands to
 * every calculation it creates. Items whose document has no continuum get no calculation.
 * CalculateCoefficient returns a constant 0, and the assembled text in StringBuilder carries the
 * results.
 */
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations
{
    internal sealed class DebugKrippendorffMatricesCalculation : CalculationBase
    {
        /// <summary>
        /// Gathers the blocks of all calculations in the order their Complete methods run; the same
        /// instance is passed to every nested calculation.
        /// </summary>
        public readonly StringBuilder StringBuilder = new StringBuilder();

        /// <summary>
        /// The nested classes reuse the base type names, so the namespace-qualified name is needed
        /// here to refer to the base types rather than the nested ones.
        /// </summary>
        protected override Icr.ViewModel.Calculations.DocumentCalculation GetDocumentCalculation(DocumentWithContinuum document, Tag[] codes, TagGroup[] groups)
        {
            // Without a continuum there is nothing to intersect, so null is returned in place of a
            // calculation.
            if (document.Continuum == null)
            {
                return null;
            }
            return new DocumentCalculation(document, document.Continuum, Users, codes, groups, StringBuilder);
        }

        /// <summary>
        /// Same rule as for documents: a domain is checked through its document's continuum, and
        /// null is returned when that is missing.
        /// </summary>
        protected override Icr.ViewModel.Calculations.SemanticDomainCalculation GetSemanticDomainCalculation(SemanticDomain semanticDomain, Tag[] codes, TagGroup[] groups)
        {
            if (semanticDomain.Document.Continuum == null)
            {
                return null;
            }
            return new SemanticDomainCalculation(semanticDomain, semanticDomain.Document.Continuum, Users, codes, groups, StringBuilder);
        }

        private class DocumentCalculation : Icr.ViewModel.Calculations.DocumentCalculation
        {
            private readonly StringBuilder StringBuilder;
            /// <summary>
            /// Per-calculation buffer that CalculateCoefficient fills and Complete copies into the
            /// shared builder.
            /// </summary>
            private readonly StringBuilder DebugInfo = new StringBuilder();

            public DocumentCalculation(DocumentWithContinuum document, Continuum continuum, User[] users, Tag[] codes, TagGroup[] groups, StringBuilder sb)
                : base(document, continuum, users, codes, groups)
            {
                StringBuilder = sb;
            }

            /// <summary>
            /// DebugInfo is only filled by CalculateCoefficient, which Calculate calls only when a
            /// relevant intersection exists; an empty buffer therefore means nothing coded to
            /// compare, and the note is written instead.
            /// </summary>
            public override void Complete()
            {
                StringBuilder.AppendLine(ProgressText);
                StringBuilder.AppendLine("----------------------------------------------------------------".NlsNeutral());
                if (DebugInfo.Length == 0)
                {
                    StringBuilder.AppendLine(" - Coefficient not calculated because items is not coded".NlsNeutral());
                }
                else
                {
                    StringBuilder.AppendLine(DebugInfo.ToString());
                }

                StringBuilder.AppendLine("================================================================".NlsNeutral());

            }

            public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
            {
                // Multi-value variant: its coincidences, relevant coincidences and cu-alpha steps,
                // then the binary matrix and c-alpha binary steps, each go under a heading.
                var calculations = intersectedContinuum.GetKrippendorffMultiValueCAlpha();
                DebugInfo.AppendLine("Cu-Alpha-Nominal Coincidences:".NlsNeutral());
                DebugInfo.AppendLine(calculations.PrintStringCoincidences);
                DebugInfo.AppendLine("Cu-Alpha-Nominal Relevant Coincidences:".NlsNeutral());
                DebugInfo.AppendLine(calculations.PrintStringRelevantCoincidences);
                DebugInfo.AppendLine();
                DebugInfo.Append("Cu-Alpha-Nominal: ".NlsNeutral());
                DebugInfo.AppendLine(calculations.PrintStringCuAlphaCalculations);
                DebugInfo.AppendLine();
                DebugInfo.AppendLine("C-Alpha-Nominal Binary Matrix:".NlsNeutral());
                DebugInfo.AppendLine(calculations.PrintStringBinaryMatrix);
                DebugInfo.AppendLine();
                DebugInfo.Append("C-Alpha-Binary: ".NlsNeutral());
                DebugInfo.AppendLine(calculations.PrintStringCAlphaBinaryCalculation);

                // Complete never reads Coefficient, so this value only fills the field.
                return 0d;
            }
        }

        private class SemanticDomainCalculation : Icr.ViewModel.Calculations.SemanticDomainCalculation
        {
            private readonly StringBuilder StringBuilder;
            private readonly StringBuilder DebugInfo = new StringBuilder();

            public SemanticDomainCalculation(SemanticDomain domain, Continuum continuum, User[] users, Tag[] codes, TagGroup[] groups, StringBuilder sb)
                : base(domain, continuum, users, codes, groups)
            {
                StringBuilder = sb;
            }

            /// <summary>
            /// Produces the same framed block as the document level; a caught multiple-code note
            /// also counts as content here.
            /// </summary>
            public override void Complete()
            {
                StringBuilder.AppendLine(ProgressText);
                StringBuilder.AppendLine("----------------------------------------------------------------".NlsNeutral());
                if (DebugInfo.Length == 0)
                {
                    StringBuilder.AppendLine(" - Coefficient not calculated because items is not coded".NlsNeutral());
                }
                else
                {
                    StringBuilder.AppendLine(DebugInfo.ToString());
                }

                StringBuilder.AppendLine("================================================================".NlsNeutral());

            }

            public override double CalculateCoefficient(IntersectedContinuum intersectedContinuum)
            {
                UAlphaNominal calculations;
                try
                {
                    // The single-value variant throws when a segment carries more than one code,
                    // so that case is caught instead of ending the run.
                    calculations = intersectedContinuum.GetKrippendorffSingleValueCAlpha(true);
                }
                catch (BusinessFramework.Analysis.CalculationExtensions.KrippendorffMultipleCodesException)
                {
                    // Writing the note makes DebugInfo non-empty, so Complete prints it rather
                    // than the not-coded message.
                    DebugInfo.AppendLine(" *** Cannot calculate c-Alpha-nominal because a segment in the semantic domain has been coded with more than one code ***".NlsNeutral());
                    return 0d;
                }

                // Observed and expected sub-coincidences come first, then the cu-alpha steps
                // derived from them.
                DebugInfo.AppendLine("cu-Alpha-Nominal Observed Sub-Coincidences:".NlsNeutral());
                DebugInfo.AppendLine(calculations.PrintStringObservedSubCoincidences);
                DebugInfo.AppendLine("Cu-Alpha-Nominal Expected Sub-Coincidences:".NlsNeutral());
                DebugInfo.AppendLine(calculations.PrintStringExpectedSubCoincidences);
                DebugInfo.AppendLine();
                DebugInfo.Append("cu-Alpha-Nominal: ".NlsNeutral());
                DebugInfo.AppendLine(calculations.PrintStringCUAlphaCalculations);

                return 0d;
            }
        }
    }
}
