/*
 * Collects the inputs and shared state for one run of the document-adding pipeline: session, work
 * unit, linking rule, target folder and acting user. It also holds a table of supported extensions
 * and a property bag that steps fill in during the run.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;

public class AddDocumentsParameters
{
    public readonly ProjectSession Session;
    public readonly WorkUnit WorkUnit;
    public readonly LinkedMediaSupportRule? LinkingRule;
    public TemporaryPDFFolder TemporaryDocumentsDirectory;
    public readonly Dictionary<string, List<MediaContentType>> SupportedFileTypes = new Dictionary<string, List<MediaContentType>>();
    public readonly Dictionary<object, object> CustomProperties = new Dictionary<object, object>();

    public bool CreateDocument { get; set; } = true;
        
    public AddDocumentsParameters(ProjectSession session, WorkUnit workUnit, LinkedMediaSupportRule? linkingRule = null )
    {
        Contract.RequiresNotNull(session, nameof(session));
        Contract.RequiresNotNull(workUnit, nameof(workUnit));

        Session = session;
        WorkUnit = workUnit;
        // A null rule is replaced by LinkedMediaSupportRule.DefaultForNotLinked(), so callers that
        // pass only a session and a work unit get the not-linked default.
        LinkingRule = linkingRule ?? LinkedMediaSupportRule.DefaultForNotLinked();
    }
        
    public Folder? TargetFolder { get; set; }
    public User? ActingPrincipal { get; set; }
}
