/*
 * Business rule that stores a term and a sequence of library objects given at construction; it
 * adds no checking logic of its own.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    internal class TermRule<T> : BusinessRule where T: ProjectLibraryObject
    {
        private IEnumerable<ProjectLibraryObject> Items;
        private TermComponent<T> Term;

        public TermRule(TermComponent<T> term, IEnumerable<ProjectLibraryObject> items)
        {
            Term = term;
            // The sequence is stored by reference, so later changes to it are seen through this
            // field.
            Items = items;
        }
    }
}
