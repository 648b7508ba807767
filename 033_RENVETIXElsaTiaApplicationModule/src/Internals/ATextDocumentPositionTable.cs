/*
 * Builds a position table for documents loaded without a tag lookup table. The public factory
 * checks the document, then passes the run mappings to the base class's static FromMappings
 * together with a lambda that creates this type from the three arrays the base prepares. All
 * mapping behaviour comes from DocumentPositionTable, because this class adds no overrides.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Text.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    internal class ATextDocumentPositionTable : DocumentPositionTable
    {
        /// <summary>
        /// Private, so instances come only from the factory below.
        /// </summary>
        ATextDocumentPositionTable(RunPositionMapping[] mappings, PositionRunMapping[] startMappings, PositionRunMapping[] endMappings,
            Document document, IDocumentPositionTableOwner owner) : 
            base(mappings, startMappings, endMappings, document, owner)
        {
        }

        public static DocumentPositionTable FromMappings(IReadOnlyCollection<RunPositionMapping> mappings, Document document,
            IDocumentPositionTableOwner owner)
        {
            Contract.RequiresNotNull(document, nameof(document));

            return FromMappings(mappings, (mappingsArray, startMappings, endMappings) => new ATextDocumentPositionTable(mappingsArray, startMappings, endMappings, document, owner));
        }
    }
}
