/*
 * Holds the inputs of a code split: the tag, the chosen quotations, the operation, the code names
 * per quotation, the free code names and the copy options.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class SplitTagConfiguration
    {
        public Tag Tag { get; }

        public List<Quotation> Quotations { get; }

        public SplitOperation Operation { get; }

        // mapping of chosen quotations to code names
        public Dictionary<Quotation, List<string>> QuotationTagMapping { get; }

        public List<string> FreeCodeNames { get; set; }

        public bool CopyComments { get; }

        public bool CopyLinks { get; }

        public bool KeepOldTag { get; }

        /// <summary>
        /// It is not assigned in the constructor, so it is null here; the split action reads null
        /// as false.
        /// </summary>
        public bool? ForInterCoderAgreement { get; }

        public SplitTagConfiguration(Tag tag, List<Quotation> quotations, SplitOperation operation, bool copyComments, bool copyLinks)
        {
            // A null tag is rejected, but quotations may be null; the split action's rule check
            // reports that.
            tag.RequiresNotNull(nameof(tag));

            FreeCodeNames = new List<string>();

            CopyComments = copyComments;
            CopyLinks = copyLinks;

            Tag = tag;

            Quotations = quotations;
            Operation = operation;

            // Starts empty and has no setter, so callers fill this same dictionary; left empty,
            // the split fails its rule check.
            QuotationTagMapping = new Dictionary<Quotation, List<string>>();
        }
    }
}
