/*
 * Tree node for one quotation under a co-occurring tag. It is always a leaf: it loads no children
 * and offers no expand options. It sorts by a Version built from the document number and the
 * quotation number.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public class CooccurrenceQuotationTreeViewModel : BaseQuotationTreeViewModel
    {
        public CooccurrenceQuotationTreeViewModel(ObjectExplorerTreeViewModel parent, Entity enity) : base(parent, enity)
        {
            var quotation = Entity as Quotation;

            if (quotation == null)
            {
                SortValue = new Version(0, 0);
            }
            else
            {
                // Version compares major before minor, so document 2 quotation 5 sorts before
                // document 3 quotation 1. An entity that is not a Quotation gets 0.0 and sorts
                // first.
                SortValue = new Version(quotation.Document.Number, quotation.Number);
            }
        }

        public override bool HasReferencesForChildren => false;

        public Version SortValue { get; }

        public override void LoadChildren()
        {
            //do nothing
        }

        public override string SortParameter => "SortValue";

        public override List<string> CreateExpandMenu()
        {
            return new List<string>();
        }
    }
}
