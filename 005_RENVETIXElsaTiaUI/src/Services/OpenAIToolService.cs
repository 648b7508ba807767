using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
/// Abstract base class for OpenAI tool services and entry to call the service.
/// </summary>
public abstract class OpenAIToolService : ServiceBase<OpenAIToolService.Parameters>
{
    protected OpenAIToolService( ProjectUiSession session )
    {
        Session = session;
    }

    /// <summary>
    /// The project session used by the service.
    /// </summary>
    public ProjectUiSession Session { get; }

    /// <summary>
    /// Convenient access to the UI service of the project session.
    /// </summary>
    public IUiService Service => Session.UiService;

    /// <summary>
    /// Only the parameters object is checked; empty lists are allowed because Execute always
    /// replaces null lists with empty ones.
    /// </summary>
    protected override void CheckParameters( Parameters parameters )
    {
        Contract.RequiresNotNull( parameters, nameof( parameters ) );
    }

    public class Parameters
    {
        /// <summary>
        /// List of base documents to select, when doing selection by documents.
        /// </summary>
        public List<Document> Documents;

        /// <summary>
        /// List of base document groups to select, when doing selection by documents.
        /// </summary>
        public List<DocumentGroup> DocumentGroups;

        /// <summary>
        /// List of base codes to select, when doing selection by codes.
        /// </summary>
        public List<Tag> Codes;

        /// <summary>
        /// List of code groups to select, when doing selection by codes.
        /// </summary>
        public List<TagGroup> CodeGroups;

        /// <summary>
        /// List of folders to select, when doing selection by folders.
        /// </summary>
        public List<Folder> Folders;

        /// <summary>
        /// Window the tool dialog is owned by; null when the session has no main window.
        /// </summary>
        public System.Windows.Window Owner;

        public OpenAIToolMode Mode;

        public AISourceMode SelectionMode;
    }
}

/// <summary>
/// Abstract generic class for the different implementations of OpenAI services.
/// </summary>
/// <typeparam name="T">Strategy to be used by the tool service.</typeparam>
public abstract class OpenAIToolService<T> : OpenAIToolService where T : AIToolStrategy
{
    protected OpenAIToolService( ProjectUiSession session ) : base( session )
    {
    }

    /// <summary>
    /// Executes the generic tool service.
    /// </summary>
    /// <param name="session">Session to use during execution.</param>
    /// <param name="documents">List of documents to use when doing selection by documents.</param>
    /// <param name="documentGroups">List of document groups to use when doing selection by documents.</param>
    /// <param name="tags">List of codes to use when doing selection by codes.</param>
    /// <param name="tagGroups">List of code groups to use when doing selection by codes.</param>
    /// <param name="folders">List of folders to use when doing selection by folders.</param>
    /// <param name="selectMode">Selection mode to use. For 'Imported News' this will typically set to selection by folders. 
    /// There may be other use cases like this new folder structure that have selection rules which differ from the available modes.</param>
    public static void Execute( ProjectUiSession session, List<Document> documents = null, List<DocumentGroup> documentGroups = null, List<Tag> tags = null, List<TagGroup> tagGroups = null,
        List<Folder> folders = null, AISourceMode selectMode = AISourceMode.Documents
    )
    {
        // Every list is replaced by an empty one when null, so implementations can enumerate them
        // without null checks. Mode is left at its default value.
        var parameters = new Parameters()
        {
            Documents = documents ?? [],
            DocumentGroups = documentGroups ?? [],
            Codes = tags ?? [],
            CodeGroups = tagGroups ?? [],
            Folders = folders ?? [],
            Owner = session.MainWindow?.InternalWindow,
            SelectionMode = selectMode
        };

        // The service is looked up by the closed generic type, so each strategy type needs its own
        // registered implementation.
        session.ExecuteService<OpenAIToolService<T>, OpenAIToolService.Parameters>( parameters );
    }
}
