/*
 * Prepares and runs the import of a project exchange bundle file into the session's project
 * library. Setting the bundle path opens a ProjectBundle. That rebuilds the model mapper, clears
 * validation results and seeds the desired project name from the bundle, whose setter then
 * re-checks the name. The path, bundle and name setters stop early on an unchanged value. Rule
 * checking reports an unusable bundle, name problems and missing external content as validation
 * errors, while execution feeds the bundle through a ProjectBuilder and BundleModelProcessor,
 * records warnings and missing media, disposes the bundle and returns a session for the new
 * project.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Schema;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{
  public class MigrateQDAProjectExchangeBundleAction : ApplicationBusinessAction<ProjectSession, NoExecuteParameters>
  {
    private string _BundleFilePath;

    private BundleModelMapper BundleModelMapper;

    public string BundleFilePath {
      get { return _BundleFilePath; }
      set {
        if(value == _BundleFilePath) {
          return;
        }

        _BundleFilePath = value;
        OnBundleFilePathChanged();
      }
    }


    /// <summary>
    /// A path that is null, empty or names no existing file yields a null bundle, so a bad path
    /// drops the previous bundle rather than keeping it.
    /// </summary>
    private void OnBundleFilePathChanged()
    {
      ProjectBundle newBundle = null;
      if(!string.IsNullOrEmpty(_BundleFilePath)) {
        FileInfo fileInfo = new FileInfo(_BundleFilePath);
        if(fileInfo.Exists) {
          // The bundle resolves the XML schema for whatever version it declares through
          // XmlSchemaAccessor.
          newBundle= new ProjectBundle(new QDCExchangeProjectBundleSpecification(), fileInfo, (ver) => XmlSchemaAccessor.GetXmlSchema(ver));
        }
      }

      ProjectInfo = newBundle;
    }

    public ProjectBundle _ProjectInfo;
    public ProjectBundle ProjectInfo
    {
      get { return _ProjectInfo; }
      private set {
        if(value==_ProjectInfo) {
          return;
        }

        ProjectBundle old = _ProjectInfo;
        _ProjectInfo = value;
        OnProjectInfoChanged(old);
      }
    }

    /// <summary>
    /// The old bundle is aborted before it is replaced, and validation results are cleared so
    /// errors about it vanish. Assigning DesiredProjectName re-runs the name check only if the name
    /// actually changes; an equal name leaves the cleared name errors absent until
    /// InternalCheckRules runs.
    /// </summary>
    private void OnProjectInfoChanged(ProjectBundle oldValue = null)
    {
      if(oldValue!=null) {
        oldValue.Abort();
      }
      BundleModelMapper = ProjectInfo == null ? null :new BundleModelMapper(ProjectInfo);
      MyClearValidationResults();

      // A bundle without info or project name gives an empty name rather than null, so
      // ValidatedDesiredProjectName does not skip it.
      DesiredProjectName = ProjectInfo?.Info?.ProjectName ?? string.Empty;
    }

    private string _DesiredProjectName;
    public string DesiredProjectName
    {
      get { return _DesiredProjectName; }
      set{
        if(value==_DesiredProjectName) {
          return;
        }
        _DesiredProjectName = value;
        OnDesiredProjectNameChanged();
      }
    }

    private void OnDesiredProjectNameChanged()
    {
        ValidatedDesiredProjectName();
    }

    /// <summary>
    /// The directory of the origianl bundle. Can be <see langword="null"/>.
    /// </summary>
    public string BundleDirectoryPath
    {
      // Null or empty paths are returned unchanged; otherwise only the directory part is kept,
      // e.g. "data/study.qdpx" gives "data".
      get {
        string path = _BundleFilePath;
        if(!string.IsNullOrEmpty(path)) {
          path = Path.GetDirectoryName(path);
        }
        return path;
      }
    }
    /// <summary>
    /// The path to search for media files.
    /// </summary>
    public string ExternalContentPath
    {
      get {
        return ProjectInfo?.ExternalContentPath;
      }
      set {
        if(ProjectInfo == null) {
          return;
        }
        ProjectInfo.ExternalContentPath=value;
        // The same bundle is not aborted and the desired name is kept; the mapper is rebuilt
        // and validation results cleared so the content check sees the new search path.
        BundleModelMapper = new BundleModelMapper(ProjectInfo);
        MyClearValidationResults();
        ValidatedDesiredProjectName();
      }
    }



    /// <summary>
    /// If <paramref name="bundleFilePath"/> is not <see langword="null"/> it will be passed to <see cref="BundleFilePath"/> after construction is finished.
    /// </summary>
    public MigrateQDAProjectExchangeBundleAction(ApplicationSession appSession, string bundleFilePath = null) : base(appSession) {
      // A null path equals the initial field value, so the setter returns at once and ProjectInfo
      // and DesiredProjectName stay null; InternalCheckRules then reports
      // NoValidBundleHasBeenChoosen.
      BundleFilePath=bundleFilePath;
    }

   
    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.IndependentAction;

    void MyClearValidationResults()
    {
      base.ClearValidationResults();
    }

    /// <summary>
    /// Name errors are collected first and kept even when the bundle is unusable. With no bundle or
    /// an invalid one, exactly one bundle error is added and the content check is skipped: version
    /// problems map to BundleVersionNotSupported, an invalid payload to SchemaValidationFailed, and
    /// a missing bundle or any other integrity state to NoValidBundleHasBeenChoosen.
    /// </summary>
    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();
      ValidatedDesiredProjectName();
      if((ProjectInfo == null)||(!ProjectInfo.IsValid)) {
        ValidationError error = null;
        if(ProjectInfo!=null) {
          switch(ProjectInfo.Integrity) {
            case BundleIntegrity.NotSupportedVersion:
            case BundleIntegrity.TooNewVersion:
              error = new BundleVersionNotSupported();
              break;
            case BundleIntegrity.InvalidPayload:
              error=new SchemaValidationFailed();
              break;
          }

        }

        ValidationErrors.Add(error ?? new NoValidBundleHasBeenChoosen());
        return;
      }
      CheckIfContentIsAvalaible();
    }

    private void CheckIfContentIsAvalaible()
    {
      // The mapper is rebuilt whenever the bundle or the external content path changes, so these
      // locations follow the current search path.
      var locations = this.BundleModelMapper.ExternalDataSourceLocations;
      if(!locations.Any()) {
        return;
      }

      var failedLocations = ProjectInfo.ContentProvider.CheckAbsentExternalDataSources(locations, 1);
      // Missing content is an error only while ContinueOnMissingContent is false; the builder
      // receives the same flag at execute time.
      if(failedLocations.Any()&&!ContinueOnMissingContent) {
        ValidationErrors.Add(new ExternalContentFileIsNotAvailable(failedLocations));
      }
    }

    private void ValidatedDesiredProjectName()
    {
      if(DesiredProjectName==null) {
        return;
      }
      string designatedName = DesiredProjectName;

      // Only name errors are removed before re-checking, so bundle and content errors survive a
      // name edit and repeated checks do not pile up stale name errors.
      ValidationErrors.RemoveWhere(e => e is InvalidNameError || e is NameNotUniqueError);

      EntityNamingRule rule = new EntityNamingRule()
      {
        Name = designatedName
      };

      var results = rule.ValidateName();
      // A name that breaks the naming rule returns here, so the uniqueness check only runs for
      // names the rule accepts.
      if(results.Any()) {
        ValidationErrors.UnionWith(results.OfType<ValidationError>());
        return;
      }

      // Uniqueness is checked against the conformed name, which is also what the builder receives
      // in InternalExecute; a blank conforming name falls back to the typed name.
      string conformingName = rule.ConformingName;
      if(!string.IsNullOrWhiteSpace(conformingName)) {
        designatedName = conformingName;
      }

      // This query is lazy and is evaluated again by each Any call below.
      IEnumerable<ProjectInfo> infosOfExsitingProjects = Session.LocalLibrary.ProjectInfos
        .Where(pi => ProjectCountsAsExisting(designatedName, pi));
      infosOfExsitingProjects = infosOfExsitingProjects.Where(pi => !pi.IsArchived);

      // A clash is reported only when no active project session has its current library among the
      // clashing projects. For example, two non-archived projects named "Study" with one open in
      // an active session give no error; with neither open, a NameNotUniqueError for "Study" is
      // added.
      if(infosOfExsitingProjects.Any()
        && !Session.ProjectSessions.Where(ps => ps.State == SessionState.Active && infosOfExsitingProjects.Any(pi => pi.LibraryUuid.Equals(ps.CurrentLibrary.Uuid))).Any()) {
        results = new List<ValidationResult>(new NameNotUniqueError[] { new NameNotUniqueError(designatedName) }).AsReadOnly();
        ValidationErrors.UnionWith(results.OfType<ValidationError>());
      }
    }
    /// <summary>
    /// Invalid library entries are ignored unless their cloud status is Error, so projects in that
    /// state still block the name. Two empty names match; otherwise string.Equals compares
    /// ordinally and case-sensitively, so "Study" and "study" do not clash.
    /// </summary>
    private bool ProjectCountsAsExisting(string name, ProjectInfo projectInfo)
    {
      if(!projectInfo.IsValid&&(projectInfo.CloudStatus!=CloudStatusType.Error)) {
        return false;
      }
      if(string.IsNullOrEmpty(projectInfo.Name) && string.IsNullOrEmpty(name)) {
        return true;
      }
      if(string.IsNullOrEmpty(projectInfo.Name)||string.IsNullOrEmpty(name)) {
        return false;
      }

      return projectInfo.Name.Equals(name);
    }

    /// <summary>
    /// Continue import even if external media files are missing. May hurt Quality!
    /// </summary>
    public bool ContinueOnMissingContent { get; set; } = false;

    public ProjectImportExceptionHandlerResult LastProjectImportExceptionHandlerResult { get; private set; }

    #region override _InternalExecute
    protected override ProjectSession InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
      ProjectSession retVal = null;
      IWorkClient asyncClient = null;

      // Only an asynchronous work unit supplies a client. Without one, a failed import throws
      // instead of returning null.
      if(executeParameters.WorkUnit is AsyncWorkUnit wu) {
        asyncClient = wu.AsyncClient;
      }

      EntityNamingRule rule = new EntityNamingRule()
      {
        Name = DesiredProjectName
      };

      Project importedProject = null;
      bool canceled = false;

      using(ProjectInfo) {//the as of the import will use its own library it needs to be cleard no matter what
        using(new TemporaryContentLibrary(100_000)) {
          // The nested usings dispose the builder first, then the temporary content library, and
          // the bundle last.
          using(ProjectBuilder manager = new ProjectBuilder(Session, ProjectInfo, rule.ConformingName)) {
            manager.ContinueOnMissingContent = ContinueOnMissingContent;
            var msp = new BundleModelProcessor(base.Session, asyncClient, ProjectInfo, manager);

            importedProject = msp.ProcessProject();
            // These results are copied while the builder is still alive, so they are filled
            // whether the import succeeds, fails or is canceled.
            LastProjectImportExceptionHandlerResult = manager.LastProjectImportExceptionHandlerResult;
            canceled = msp.Canceled;
            ExecuteWarnings = manager.Logger.Warnings.ToArray();
            MissingMediaDescriptions =  manager.MissingMediaDescriptions.ToArray();
          }

        }
        if(RememberDirectoryPathWhenFinished) {
          var dirpath= BundleDirectoryPath;
        }
      }

      // Cancellation is checked before the failure check, so a canceled run returns null and never
      // throws.
      if(canceled) {
        return null;
      }
      if(importedProject == null) {
        if(asyncClient != null) {
          return null;
        } else {
          throw new InvalidDataException("failed to load project".NlsNeutral());
        }
      }
      retVal = Session.GetProjectSession(importedProject);

      if(RegisterProject) {
        var action = new UpdateProjectInfoAction(Session, retVal);
        // Registration runs a nested UpdateProjectInfoAction inside the ambient transaction of the
        // current execution.
        action.Execute(WorkUnit.FromAmbientTransaction());
      }

      return retVal;
    }
  #endregion

  public bool UseLocalLibrary { get; set; } = true;
  public bool RegisterProject = true;
  public bool RememberDirectoryPathWhenFinished = true;

  /// <summary>
  /// This is filled during execute up on success or not. You can check for Warnings and Warnings noted to have problems importing.
  /// </summary>
  public QDPXImportWarning[] ExecuteWarnings { get; private set; } = Array.Empty<QDPXImportWarning>();
  /// <summary>
  /// This is filled during execute up on success or not with Descriptions of valid <see cref="MediaFile"/>'s not installed or failed media versions.
  /// </summary>
  public IReadOnlyList<string> MissingMediaDescriptions { get; private set; } = Array.Empty<string>();
}
  /// <summary>
  /// Added when the bundle's integrity is InvalidPayload.
  /// </summary>
  public class SchemaValidationFailed : ValidationError
  {
    public override UiString DefaultErrorText =>
      UiStrings.MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed__The_project_model_does_not_comform_to_the_the.UiString();
  }
  /// <summary>
  /// Added when the bundle's integrity is NotSupportedVersion or TooNewVersion.
  /// </summary>
  public class BundleVersionNotSupported : ValidationError
  {
    public override UiString DefaultErrorText =>
      UiStrings.MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported__The_bundle_version_is_not_supported〳Period〵.UiString();
  }
  /// <summary>
  /// Added when there is no bundle, or when an invalid bundle has any other integrity state.
  /// </summary>
  public class NoValidBundleHasBeenChoosen : ValidationError
  {
    public override UiString DefaultErrorText =>
      UiStrings.MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported_NoValidBundleHasBeenChoosen__The_chosen_bundle_is_not_usable〳Period〵.UiString();
  }
  public class ExternalContentFileIsNotAvailable : ValidationError
  {
    IEnumerable<string> Locations;

    public ExternalContentFileIsNotAvailable(IEnumerable<string> locations)
    {
      Locations = locations;
    }

    /// <summary>
    /// Only the first missing location is shown. In this file the error is only created after the
    /// location set was found non-empty.
    /// </summary>
    public override UiString DefaultErrorText =>
      (UiString)string.Format(UiStrings.MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported_NoValidBundleHasBeenChoosen_ExternalContentFileIsNotAvailable__Referenced_content_is_missing_〳Hyphen〵_first〳Colon〵_〳0〵〳Period〵, Locations.First());
  }
}
