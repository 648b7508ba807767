#region using ------------------------------------------------------------------

using System;
using System.Linq;
using AtlasCommonContract = RENVETIX.ElsaTia.Common.Contract;
using System.Diagnostics;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Legacy;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.ProjectReader;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;

#endregion using

namespace RENVETIX.ElsaTia.Model.BusinessModel {
  /// <summary>
  /// Opens a legacy project file or copy bundle, runs the reader's validation and keeps the
  /// results. The opened resources stay held after execution until ReleaseResources or
  /// CreateMigrateAction is called.
  /// </summary>
  public class ValidateLegacyProjectAction : ApplicationBusinessAction<LegacyProjectValidationResult[], NoExecuteParameters>{

  public string LegacyProjectPath { get; }
  
  private TemporaryContentLibrary TempLibrary;
  private bool HasProjectAccess {
    // True once either source has opened. The two are exclusive because ValidateProjectAccess
    // opens at most one per call.
    get { return LegacyProject != null || CopyBundleProject != null;}
  }
  
  private ProjectTransfer.CopyBundleArchive.CopyBundleProject CopyBundleProject = null;
  private LegacyProject LegacyProject = null;

  private LegacyProjectReader ProjectReader = null;
  private LegacyProjectValidationResult[] LastResults = null;

  public ValidateLegacyProjectAction(ApplicationSession appSession, string legacyProject) : base(appSession) {
    LegacyProjectPath = legacyProject;
  }

  protected override TransactionRequirementEnum TransactionRequirement {
    get { return TransactionRequirementEnum.Neutral; }
  }

  public bool IsProject {
    get { return HasProjectAccess; }
  }

  public bool IsProjectImportable {
    // False before the first execution, and false if any result is unresolved. An empty result
    // array counts as importable.
    get { return LastResults != null && !LastResults.Any(res => res.IsUnresolved); }
  }

  protected override LegacyProjectValidationResult[] InternalExecute(
      BusinessAction<LegacyProjectValidationResult[], NoExecuteParameters>.BusinessActionExecuteParameters
          executeParameters) {
    // On a failed open, validation returns a single failed-to-init result instead of throwing.
    if (!ValidateResources()) {
      LegacyProjectValidationResult[] result = {new LegacyProjectValidationResultFailedToInit()};
      return result;
    }
    // LastResults is only written inside the callback, so it stays unchanged if the reader is
    // missing and the callback is skipped.
    UpateWorkClientOnReaderDuring(executeParameters, () => { LastResults = ProjectReader.ValidateProject(); });
    return LastResults;
  }

  private bool ValidateResources(){
    if (!ValidateProjectAccess()) return false;
    ValidateTempLibrary();
    return ValidateProjectReader();
  }

  private bool ValidateProjectAccess() {
    // Returns early when a source is already open, so repeated executions reuse it and do not
    // reopen the file.
    if (HasProjectAccess) return true;
    if (ProjectImport.ProjectImportHelper.IsA7CopyBundleFilePath(LegacyProjectPath)) {
      try {
        CopyBundleProject = new ProjectTransfer.CopyBundleArchive.CopyBundleProject(LegacyProjectPath);
      } catch (Exception x) {
        Debug.WriteLine(string.Format("Failed to init copy bundle project\n\r{0}".NlsNeutral(), x.Message));
      }
    }
    else if (ProjectImport.ProjectImportHelper.IsA7ProjectFilePath(LegacyProjectPath)) {
      LegacyProject legacyProject = null;
      try {
        legacyProject = new LegacyProject(LegacyProjectPath);
      } catch (Exception x) {
        Debug.WriteLine(string.Format("Failed to init legacy project\n\r{0}".NlsNeutral(), x.Message));
      }
      // A project that opens but reports itself invalid is dropped, so it counts the same as one
      // that failed to open.
      if(legacyProject != null && legacyProject.IsValid)LegacyProject = legacyProject;
    }
    return HasProjectAccess;
  }

  private void ValidateTempLibrary() {
    if (TempLibrary != null) return;
    TempLibrary = new TemporaryContentLibrary(100000);
  }

  private bool ValidateProjectReader() {
    if (ProjectReader == null) {
      // The reader is built once and handed both fields. At most one of them is non-null.
      ProjectReader = new LegacyProjectReader(Session, CopyBundleProject, LegacyProject);
    }
    return ProjectReader != null;
  }

  private void UpateWorkClientOnReaderDuring(
      BusinessAction<LegacyProjectValidationResult[], NoExecuteParameters>.BusinessActionExecuteParameters
          executeParameters, Action action) {
    // Without a reader the action is skipped, and the work client is neither set nor cleared.
    if (ProjectReader == null) return;
    Common.Async.IWorkClient workClient = null;
    AsyncWorkUnit workUnit = executeParameters.WorkUnit as AsyncWorkUnit;
    if (workUnit != null) 
      workClient = workUnit.AsyncClient;
    ProjectReader.Update(workClient);
    try {
      action();
    }
    finally {
      ProjectReader.Update(null);
    }
  }

  public void ReleaseResources() {
    if (ProjectReader != null) {
      // The reader is only dropped here and not released. The project objects it was built from
      // are disposed below.
      ProjectReader = null; 
    }
    if (TempLibrary != null) {
      TempLibrary.Dispose();
      TempLibrary = null;
    }
    if (!HasProjectAccess) return;
    if (CopyBundleProject != null) {
      CopyBundleProject.Dispose();
      CopyBundleProject = null;
    }
    if (LegacyProject != null) {
      LegacyProject.Dispose();
      LegacyProject = null;
    }
  }

  /// <summary>
  /// Hands the reader and temp library over to the migrate action, then clears every field. A later
  /// ReleaseResources therefore disposes nothing that the migrate action now uses. Call this after
  /// a successful validation: a null reader makes the constructor's null check fail.
  /// </summary>
  public MigrateLegacyProjectAction CreateMigrateAction() {
    var migrateAction = new MigrateLegacyProjectAction(Session, ProjectReader, TempLibrary);
    ProjectReader = null;
    TempLibrary = null;
    // The project objects are cleared without being disposed, because the handed-over reader may
    // still read from them.
    CopyBundleProject = null;
    LegacyProject = null;
    return migrateAction;
  }

  protected override void InternalCheckRules() {
    base.InternalCheckRules();
    CheckProjectBase();
  }

  private void CheckProjectBase() {
    if (!Directory.Exists(Session.BaseDirectoryPath))
      ValidationErrors.Add(new BaseDirectoryDoesNotExistError(Session.BaseDirectoryPath));
  }
}

#if LEGACY_MIGRATE_ACTION_110 // duplicate: MigrateLegacyProjectAction built from 019_RENVETIXElsaTia/src/ProjectTransfer/Legacy/Import/MigrateLegacyProjectAction.cs
/// <summary>
/// Builds a current-format project from a reader that already passed validation. Failures are
/// recorded in the public Failed fields instead of being thrown.
/// </summary>
public class MigrateLegacyProjectAction : ApplicationBusinessAction<ProjectSession, NoExecuteParameters> {

  public ISegmentedTextLocationConverter SegmentedTextLocationConverter { get; }
  public LegacyProjectReader LegacyProjectReader { get; private set; }

  private TemporaryContentLibrary TempLibrary;

  public Boolean Failed = false;
  public String FailureMessage = null;
  public String FailureStackTrace = null;


  public MigrateLegacyProjectAction(ApplicationSession appSession, LegacyProjectReader legacyProjectReader, TemporaryContentLibrary tempLibrary, 
    ISegmentedTextLocationConverter segmentedTextLocationConverter)
    : base(appSession) {
    AtlasCommonContract.RequiresNotNull(legacyProjectReader, "legacyProjectReader");
    LegacyProjectReader = legacyProjectReader;
    TempLibrary = tempLibrary;
    SegmentedTextLocationConverter = segmentedTextLocationConverter;
  }

  protected override TransactionRequirementEnum TransactionRequirement {
    get { return TransactionRequirementEnum.Neutral; }
  }

  protected override ProjectSession InternalExecute(
    BusinessAction<ProjectSession, NoExecuteParameters>.BusinessActionExecuteParameters executeParameters) {
    Common.Async.IWorkClient workClient = null;
    AsyncWorkUnit workUnit = executeParameters.WorkUnit as AsyncWorkUnit;
    if (workUnit != null) 
      workClient = workUnit.AsyncClient;
    Project metaProject = null;
    Boolean cancelled = false;
    // Falls back to a fresh library when none was handed over. Either way the library is disposed
    // when the block ends, so this action can run only once with a library it received.
    using (TemporaryContentLibrary tempLibrary = TempLibrary ?? new TemporaryContentLibrary(100000))
    {
      using (LegacyProjectBuilder builder = new LegacyProjectBuilder(Session, tempLibrary, LegacyProjectReader.CurrentEncoding)){
        try {
          LegacyProjectReader.UpdateForBuilding(workClient, builder, SegmentedTextLocationConverter);          
          metaProject = LegacyProjectReader.ReadProject();
          // Cancellation is recorded locally but not reported. A cancelled read that still returns
          // a project goes on to create a session.
          cancelled = LegacyProjectReader.Canceled;
        }
        catch (Exception x) {
          Debug.WriteLine(string.Format("Legacy import failed:\n--> {0}".NlsNeutral(), x.Message));
          Failed = true;
          FailureMessage = x.Message;
          FailureStackTrace = x.StackTrace;
        }
      }
    }
    if (metaProject == null) return null;
    var result = Session.GetProjectSession(metaProject);
    UpdateProjectInfoAction updateProjectInfoAction =
        new UpdateProjectInfoAction(Session, result);
    // Uses the ambient transaction, so the info update joins whatever transaction the caller runs
    // this action in.
    updateProjectInfoAction.Execute(WorkUnit.FromAmbientTransaction());
    return result;
  }

  protected override void InternalCheckRules() {
    base.InternalCheckRules();
    CheckProjectBase();
  }

  private void CheckProjectBase() {
    if (!Directory.Exists(Session.BaseDirectoryPath))
      ValidationErrors.Add(new BaseDirectoryDoesNotExistError(Session.BaseDirectoryPath));
  }

  public void ReleaseResources() {
    if (LegacyProjectReader != null) {
      LegacyProjectReader.ReleaseResources();
      LegacyProjectReader = null;
    }
  }
}
#endif

}
