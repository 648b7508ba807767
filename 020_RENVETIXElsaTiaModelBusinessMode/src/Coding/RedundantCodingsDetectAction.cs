/*
 * Finds places where the same code is attached to two overlapping quotations in a document. It
 * scans every pair of quotations and records one RedundantCodingPair per shared code. The action
 * runs outside a transaction and hands its work unit's async client to the static scan for status
 * text and cancellation. The project and document overloads both delegate to the private
 * per-document scan, which appends to a shared list, and then sort the result by the first
 * quotation's number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class RedundantCodingsDetectActionResult
    {
        /// <summary>
        /// The constructor overwrites this initializer and also turns a null argument into an empty
        /// collection.
        /// </summary>
        public IReadOnlyCollection<RedundantCodingPair> RedundantCodings = Array.Empty<RedundantCodingPair>();

        public RedundantCodingsDetectActionResult(IReadOnlyCollection<RedundantCodingPair> redundantCodings)
        {
            RedundantCodings = redundantCodings ?? Array.Empty<RedundantCodingPair>();
        }
    }

    public class RedundantCodingsDetectAction : ProjectBusinessAction<RedundantCodingsDetectActionResult, NoExecuteParameters>
    {
        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Prohibits; }
        }

        public RedundantCodingsDetectAction(ProjectSession session)
            : base(session)
        {
        }

        protected override RedundantCodingsDetectActionResult InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            return new RedundantCodingsDetectActionResult(
                GetRedundantCodingPairs(base.CurrentProject, (executeParameters.WorkUnit as AsyncWorkUnit)?.AsyncClient));
        }

        public static IReadOnlyCollection<RedundantCodingPair> GetRedundantCodingPairs(
            Project project, IWorkClient workClient = null)
        {
            var redundantCodings = new List<RedundantCodingPair>();
            // A null project yields null rather than an empty list, and the result constructor
            // then turns that into an empty collection.
            if (project == null)
            {
                return null;
            }

            foreach (var document in project.Documents)
            {
                // Cancellation is checked before each document. A cancel inside a document clears
                // the list there, and this check then returns null at the next document.
                if (workClient?.IsCanceled == true)
                {
                    return null;
                }
                GetRedundantCodingPairs(document, redundantCodings, workClient);
            }

            // Pairs are sorted by their lower-numbered quotation, so results from all documents
            // interleave in quotation order.
            redundantCodings.Sort(
                (RedundantCodingPair rc1, RedundantCodingPair rc2)
                    => Quotation.QuotationNumberComparison(rc1.QuotationOne, rc2.QuotationOne)
            );

            return redundantCodings;
        }

        public static IReadOnlyCollection<RedundantCodingPair> GetRedundantCodingPairs(
            Document document, IWorkClient workClient = null)
        {
            var redundantCodings = new List<RedundantCodingPair>();
            if (document == null)
            {
                return null;
            }

            // On cancellation the per-document scan clears the list, so this overload returns an
            // empty list rather than null.
            GetRedundantCodingPairs(document, redundantCodings, workClient);

            redundantCodings.Sort(
                (RedundantCodingPair rc1, RedundantCodingPair rc2)
                    => Quotation.QuotationNumberComparison(rc1.QuotationOne, rc2.QuotationOne)
            );

            return redundantCodings;
        }

        static void GetRedundantCodingPairs(Document document, List<RedundantCodingPair> redundantCodings,
            IWorkClient workClient = null)
        {
            var quotations = ((IQueryContext<Quotation>)document).AllQueryElements;
            var quotCount = quotations.Count;
            // Fewer than two quotations cannot form a pair.
            if (quotCount < 2)
            {
                return;
            }

            if (workClient != null)
            {
                var docDescriptor =
                    string.Format("D {0}: {1}".NlsNeutral(), document.Number, document.Name);
                workClient.StatusText = string.Format(UiStrings.RedundantCodingsDetectAction__Scanning_document_〳QuotOpen〵〳0〵〳QuotClose〵, docDescriptor).UiString();
                if (workClient.IsCancelable)
                {
                    workClient.IsCancelEnabled = true;
                }
            }

            // Each unordered pair is visited once because j starts after i. With n quotations that
            // is n(n-1)/2 comparisons, for example 10 for 5.
            for (var i = 0; i < quotCount; ++i)
            {
                var quotationOne = quotations[i];
                var codingsOne =
                    quotationOne.IncomingLinks
                        .Where((Link l) => l.RelationType.Category == RelationCategory.CodesQuotation).ToArray();

                // Quotations without codings are skipped before the inner loop, and the inner loop
                // likewise skips partners without codings.
                if (codingsOne.Any())
                {
                    for (var j = i + 1; j < quotCount; j++)
                    {
                        if (workClient?.IsCanceled == true)
                        {
                            redundantCodings.Clear();
                            return;
                        }
                        var quotationTwo = quotations[j];
                        var codingsTwo =
                            quotationTwo.IncomingLinks
                                .Where((Link l) => l.RelationType.Category == RelationCategory.CodesQuotation).ToArray();

                        if (codingsTwo.Any())
                        {
                            // Only quotations whose locations overlap can be redundant, so codes
                            // are compared only after this test.
                            if (quotationOne.Location.IntersectsWith(quotationTwo.Location))
                            {
                                // These are the codes shared by both quotations, with non-Tag
                                // sources dropped. For example, codes T1 and T2 on one and T2 and
                                // T3 on the other give just T2.
                                var redundantCodes =
                                    new HashSet<Tag>(
                                        codingsOne.Select((Link c) => c.Source as Tag).Where((Tag c) => c != null)
                                            .Intersect(
                                                codingsTwo.Select((Link c) => c.Source as Tag)
                                                    .Where((Tag c) => c != null)));
                                foreach (Tag redundantCode in redundantCodes)
                                {
                                    // If a code is linked more than once to a quotation, only its
                                    // first link is paired.
                                    Link codingOne = codingsOne.FirstOrDefault((Link c) => c.Source == redundantCode);
                                    Link codingTwo = codingsTwo.FirstOrDefault((Link c) => c.Source == redundantCode);
                                    redundantCodings.Add(new RedundantCodingPair(codingOne, codingTwo));
                                }
                            }
                        }
                    }
                }
            }

            if (workClient != null)
            {
                // Cancel is disabled again only after a full scan, and the early cancel return
                // leaves it as it was.
                if (workClient.IsCancelable)
                {
                    workClient.IsCancelEnabled = false;
                }
            }
        }
    }

}
