/*
 * Defines the shared flow for turning a source's quotations into exchange selections.
 * GetSelections copies the quotations and sorts them by number. It then places the per-quotation
 * GetSelection calls between the StartingConvertion and ConvertionFinished hooks, which subclasses
 * override to prepare shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter
{
    public abstract class QuotationToSelectionConverter
    {
        protected abstract QDPXSelection GetSelection(Quotation quotation);
        
        public ProjectSession ProjectSession { get; }
        public QDPXSource Source { get; }

        public QuotationToSelectionConverter(ProjectSession projectSession, QDPXSource source)
        {
            ProjectSession = projectSession;
            Source = source;
        }

        public virtual IEnumerable<QDPXSelection> GetSelections()
        {
            var list = new List<Quotation>(Source.DocumentQuotations);

            // With no quotations, neither hook is called.
            if (!list.Any())
            {
                return Array.Empty<QDPXSelection>();
            }

            // Sorting a copy leaves the source's own sequence untouched.
            list.Sort((q1, q2) => q1.Number.CompareTo(q2.Number));

            StartingConvertion();

            // The selections are materialized here, so GetSelection runs before
            // ConvertionFinished is called.
            var result = list.Select((quotation) => GetSelection(quotation)).ToList();

            ConvertionFinished();
            
            return result;
        }

        /// <summary>
        /// Both hooks do nothing in this class.
        /// </summary>
        internal virtual void StartingConvertion()
        {
        }

        internal virtual void ConvertionFinished()
        {
        }
    }
}
