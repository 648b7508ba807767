namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text
{
    using System;
    using System.Collections.Generic;
    using Common.Text;
    using Common.Text.Versioning;
    using Core;

    /// <summary>
    /// Represents the raw contents of a document.
    /// </summary>
    public interface IDocumentContents
    {
        /// <summary>
        /// Retrieves the document text contents.
        /// </summary>
        /// <returns>The document text together with the document text mappings.</returns>
        ValueTuple<ISource, IEnumerable<ContentMapping>> GetContents(ProjectSession session, WorkUnit workUnit);
    }
}
