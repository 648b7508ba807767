/*
 * Gathers the quotations of one source and groups those whose locations overlap into merged
 * regions, each mapped to the quotations that fall inside it. Callers add quotations with
 * AddQuotation and then call ComuteOverlappings. That method uses MediaType to choose text or PDF
 * locations, keeps only quotations with that location type, sorts them by start and sweeps once,
 * merging while the running end passes the next start. The result replaces QuotationOverlayMap,
 * which stays null until the first computation.
 */
using Newtonsoft.Json.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
    public class TagQuotationRangeCollector
    {
        /// <summary>
        /// Distinct quotations in the order they were added; this is the only input the overlap
        /// computation reads.
        /// </summary>
        List<Quotation> Quotations;
        public Source Source { get; }
        public MediaContentType MediaType { get; }
        /// <summary>
        /// Keys are merged locations and values are the quotations folded into them, in start
        /// order. Each ComuteOverlappings call rebuilds it whole, and it is empty when no quotation
        /// has the matching location type.
        /// </summary>
        public Dictionary<Location, List<Quotation>> QuotationOverlayMap { get; private set; }
        public TagQuotationRangeCollector(Source source)
        {
            this.Source = source;
            // A source with no medium gets Unknown, which IsValid rejects and which
            // ComuteOverlappings sends down the PDF path.
            this.MediaType = source.Medium == null ? MediaContentType.Unknown : source.Medium.MediaType;

            this.Quotations = new List<Quotation>();
        }

        public void AddQuotation(Quotation quotation)
        {
            // Contains uses the quotation's equality, so adding the same quotation twice keeps one
            // entry and it is listed once in its region.
            if (!Quotations.Contains(quotation))
            {
                Quotations.Add(quotation);
            }           
        }

        public bool IsValid
        {
            get
            {
                // True only for Document or Audio. ComuteOverlappings does not check it, and every
                // type other than Document, Audio included, takes the PDF branch.
                return this.MediaType == MediaContentType.Document || this.MediaType == MediaContentType.Audio;
            }
        }

        public void ComuteOverlappings()
        {
            if(this.MediaType == MediaContentType.Document)
            {
                var textRanges = this.GetTextRanges();
                ComputeTextOverlaps(textRanges);
            }
            else
            {
                var pdfRanges = this.GetPDFRanges();
                ColutePDFLocation(pdfRanges);
            }
        }

        Dictionary<TextLocation, Quotation> GetTextRanges()
        {
            var ranges = new Dictionary<TextLocation, Quotation>();
            foreach(var quotation in this.Quotations)
            {
                var loc = quotation.Location as TextLocation;
                if(loc != null)
                {
                    // Assigning through the indexer means quotations whose locations compare equal
                    // as keys collapse to one entry. The last one added wins, and the earlier ones
                    // never reach QuotationOverlayMap.
                    ranges[loc] = quotation;
                }
            }
            return ranges;
        }

        Dictionary<PDFTextLocation, Quotation> GetPDFRanges()
        {
            var ranges = new Dictionary<PDFTextLocation, Quotation>();
            foreach (var quotation in this.Quotations)
            {
                var loc = quotation.Location as PDFTextLocation;
                if (loc != null)
                {
                    ranges[loc] = quotation;
                }
            }
            return ranges;
        }

        void ComputeTextOverlaps(Dictionary<TextLocation, Quotation> ranges)
        {
            Dictionary<TextLocation, List<Quotation>> newRanges = new Dictionary<TextLocation, List<Quotation>>();

            TextLocation current = null;
            List<Quotation> currentReferences = new List<Quotation>();

            // Sorting by start lets one pass find every overlap, since each location only needs
            // comparing with the region built so far.
            foreach (var location in ranges.Keys.OrderBy(i => i.NaturalRange.Start).ToList())
            {
                if(current == null)
                {
                    current = location.CopyLocation();
                    currentReferences.Add(ranges[location]);

                    
                    continue;
                }

                // The strict comparison keeps touching ranges apart. A region ending at 10 and a
                // location starting at 10 give 10 > 10 false, so a new region opens, while a
                // location starting at 5 is merged.
                if(current.NaturalRange.End > location.NaturalRange.Start)
                {
                    var merged = current.Merge(location) as TextLocation;
                    if(merged != null)
                    {
                        current = merged;
                        currentReferences.Add(ranges[location]);
                    }
                    else
                    {
                        // When Merge yields no TextLocation, the overlapping location is not
                        // joined. The region so far is stored and a new one starts from this
                        // location.
                        newRanges[current] = currentReferences;
                        current = location.CopyLocation();
                        currentReferences = new List<Quotation>();
                        currentReferences.Add(ranges[location]);
                    }             
                }
                else
                {
                    newRanges[current] = currentReferences;
                    current = location.CopyLocation();
                    currentReferences = new List<Quotation>();
                    currentReferences.Add(ranges[location]);
                }
            }

            // The loop stores a region only when the next one opens, so the last region is saved
            // here. With no matching locations, current stays null and the map ends empty.
            if(current != null && currentReferences.Any())
            {
                newRanges[current] = currentReferences;
            }

            // Building a new Location-keyed dictionary replaces any map from an earlier call
            // rather than adding to it.
            this.QuotationOverlayMap = new Dictionary<Location, List<Quotation>>();
            foreach (var item in newRanges)
            {
                this.QuotationOverlayMap[item.Key] = item.Value;
            }

        }

        /// <summary>
        /// Same sweep as ComputeTextOverlaps, but ordered by AbsoluteStart and tested against
        /// AbsoluteEnd instead of NaturalRange.
        /// </summary>
        void ColutePDFLocation(Dictionary<PDFTextLocation, Quotation> ranges)
        {
            Dictionary<PDFTextLocation, List<Quotation>> newRanges = new Dictionary<PDFTextLocation, List<Quotation>>();

            PDFTextLocation current = null;
            List<Quotation> currentReferences = new List<Quotation>();

            foreach (var location in ranges.Keys.OrderBy(i => i.AbsoluteStart).ToList())
            {
                if (current == null)
                {
                    // Each region starts as a new PDFTextLocation built from the page and index
                    // fields, so the map key is a separate object from the quotation's own
                    // location.
                    current = new PDFTextLocation(location.FirstPage, location.FirstIndex, location.LastPage, location.LastIndex);
                    currentReferences.Add(ranges[location]);
                    continue;
                }

                if (current.AbsoluteEnd > location.AbsoluteStart)
                {
                    var merged = current.Merge(location) as PDFTextLocation;
                    if (merged != null)
                    {
                        current = merged;
                        currentReferences.Add(ranges[location]);
                    }
                    else
                    {
                        newRanges[current] = currentReferences;
                        current = new PDFTextLocation(location.FirstPage, location.FirstIndex, location.LastPage, location.LastIndex);
                        currentReferences = new List<Quotation>();
                        currentReferences.Add(ranges[location]);
                    }
                }
                else
                {

                    newRanges[current] = currentReferences;
                    current = new PDFTextLocation(location.FirstPage, location.FirstIndex, location.LastPage, location.LastIndex);
                    currentReferences = new List<Quotation>();
                    currentReferences.Add(ranges[location]);
                }
            }

            if (current != null && currentReferences.Any())
            {
                newRanges[current] = currentReferences;
            }

            this.QuotationOverlayMap = new Dictionary<Location, List<Quotation>>();
            foreach (var item in newRanges)
            {
                this.QuotationOverlayMap[item.Key] = item.Value;
            }

        }
    }
}
