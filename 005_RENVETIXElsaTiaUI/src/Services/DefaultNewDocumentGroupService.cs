/*
 * Describes and validates a request to create a document group, which yields a DocumentGroup.
 * Parameters can be built from a UI service alone or from a UI service plus a set of documents.
 * Name and GenerateName can be set after construction. The constructor takes no session, so a
 * subclass must assign the protected Session itself.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.UI.Services;

internal abstract class DefaultNewDocumentGroupService : ServiceBase<DefaultNewDocumentGroupService.Parameters, DocumentGroup>
{
    protected ProjectUiSession Session { get; set; }

    protected override void CheckParameters(Parameters parameters)
    {
        // Parameters is a class here, so unlike the struct-based services this check can actually
        // fail.
        parameters.RequiresNotNull(nameof(parameters));
        IUiService uiService = parameters.UiService;
        // The Parameters constructor also rejects a null UI service, so this only fails if that
        // constructor was bypassed.
        uiService.RequiresNotNull(nameof(parameters.UiService));

        var name = parameters.Name;

        if(name != null)
        {
            var trimmedLenght = name.Trim().Length;
        }
    }

    protected DefaultNewDocumentGroupService()
    {
    }

    internal class Parameters
    {
        #region properties

        /// <summary>
        /// Null when the constructor taking only a UI service was used.
        /// </summary>
        public IEnumerable<Document>? Documents { get;  }
        public IUiService UiService { get; }

        public string? Name { get; set; }

        public bool GenerateName { get; set; }

        #endregion

        #region constructors

        public Parameters(IUiService uiService)
        {
            uiService.RequiresNotNull(nameof(uiService));
            this.UiService = uiService;
        }

        /// <summary>
        /// Chains to the UI service constructor first, so UiService is validated before documents.
        /// </summary>
        public Parameters(IEnumerable<Document> documents, IUiService uiService) : this(uiService)
        {
            documents.RequiresNotNull(nameof(documents));
            this.Documents = documents;
        }

        #endregion

    }
}
