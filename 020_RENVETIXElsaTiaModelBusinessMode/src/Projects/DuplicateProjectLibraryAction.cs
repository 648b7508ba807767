using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.LibraryLocation;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Core.Licensing;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.Security;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using static System.Guid;
#if __ANDROID__ || __IOS__ || __CATALYST__
using Path = System.IO.Path;
#else
using System.Runtime.InteropServices.JavaScript;
using System;
using System.IO;
#endif

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects;

public class DuplicateProjectLibraryAction : ProjectLibraryAction<Guid>
{
    public DuplicateReason DuplicateReason { get; set; }
    public bool UpdateProjectId { get; set; }
    protected readonly EntityNamingRule ProjectNamingRule = new();

    private ProjectSession ProjectSession;
    private readonly ProjectLibrary Library;
    private readonly WorkCopyInfo WorkCopy;

    private byte[] CodedPassword;

    private bool HasPassword
    {
        get
        {
            if (this.CodedPassword == null)
                return false;

            return !PasswordHelper.ProjectPasswordIsEmpty(this.Library.Project.Id, this.CodedPassword);
        }
    }


    public string NewProjectName
    {
        get => ProjectNamingRule.Name;
        set
        {
            ProjectNamingRule.Name = value;
            ClearValidationResults();
        }
    }

    private string _Password = string.Empty;
    public string Password
    {
        get { return _Password; }
        set
        {
            _Password = value;
            ClearValidationResults();
        }
    }

    private bool _SaveWithoutPassword;
    public bool SaveWithoutPassword
    {
        get => this._SaveWithoutPassword;
        set
        {
            this._SaveWithoutPassword = value;
            ClearValidationResults();
        }
    }

    public DuplicateProjectLibraryAction(ProjectSession session, bool updateProjectID)
        : base(session.ApplicationSession, new LibraryNamingRule())
    {
        ProjectSession = session;
        UpdateProjectId = updateProjectID;
        this.Library = session.CurrentLibrary;
        this.WorkCopy = Library.WorkCopyInfo;

        GetPasswordFromProject();
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

    protected override Guid InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        string sourceDB;
        // create needed stuff
        var libraryUuid     = NewGuid();
        var projectUuid     = NewGuid();

        var file            = new FileInfo(Library.DatabaseLocation);
        var dir01           = file.Directory;
        var parentDir       = Path.GetDirectoryName(dir01!.ToString());
        var dbDirectoryPath = dir01.ToString();
        if (this.WorkCopy == null)
            sourceDB = Library.DatabaseLocation;
        else
            sourceDB = WorkCopy.WorkCopyPath;

        var sourceContents = Path.Combine(dbDirectoryPath, Rule.ContentsDirectoryName);

        var targetDirectoryPath = Path.Combine(parentDir, libraryUuid.ToString("N"));
        var targetDB            = Path.Combine(targetDirectoryPath, $"{libraryUuid.ToString("N")}.{Rule.FileExtension}");
        var targetContents      = Path.Combine(targetDirectoryPath, Rule.ContentsDirectoryName);

        Directory.CreateDirectory(targetDirectoryPath);
        Directory.CreateDirectory(targetContents);

        // after that try and perform the real stuff
        try
        {
            if (Session.License.IsInRestrictedMode)
                DemoLicenceHelper.ResetStatus(Session, Library.Project, sourceDB, executeParameters.WorkUnit);

            var oldProjectUuid = Library.Project.Id;

            CopyContent(sourceContents, targetContents);

            if (SaveProjectLibraryAction.RetryAction(4, () => CloneLibrary(sourceDB, targetDB))
                && PostCloneAction(libraryUuid, oldProjectUuid, projectUuid, NewProjectName, targetDB))
            {
                var oldProjectInfo = LocalLibrary.GetProjectInfo(Library);

                UpdateProjectInfoOnDuplicate(executeParameters.WorkUnit, libraryUuid, oldProjectInfo);
            }
            else
                throw new InvalidOperationException("The project library could not be duplicated.");

            if (Session.License.IsInRestrictedMode && WorkCopy != null)
                DemoLicenceHelper.SetStatus(Session, Library.Project, sourceDB, executeParameters.WorkUnit);
        }
        catch (Exception)
        {
            throw;
        }

        return libraryUuid;
    }

    protected override void InternalCheckRules()
    {
        base.InternalCheckRules();

        CheckAvailabeSpace();

        CheckProjectName();

        CheckLicense();

        CheckPassword();
    }

    private void CheckProjectName()
    {
        if (!ProjectNamingRule.IsNameValid())
            ValidationErrors.Add(new InvalidNameError());

        if (NewProjectName == Library.Project.Name)
            ValidationErrors.Add(new ProjectNameNotUniqueError(NewProjectName));

        if (WorkCopy == null)
        {
            if (!File.Exists(Library.DatabaseLocation))
                ValidationErrors.Add(new InvalidLibraryDirectoryStructureError());
        }
        else if (!File.Exists(WorkCopy.WorkCopyPath))
            ValidationErrors.Add(new InvalidLibraryDirectoryStructureError());
    }

    private void CheckLicense()
    {
        var result = Session.License.ValidateSave(Library.Project);

        if (!result.Succeeded)
            ValidationErrors.Add(new DemoVersionExceededError(result.GetExplanation()));
    }

    private void CheckPassword()
    {
        if (DuplicateReason == DuplicateReason.Duplicate && HasPassword && !SaveWithoutPassword
            && !PasswordHelper.IsValidProjectPassword(Library.Project.Id, Password, CodedPassword))
            ValidationErrors.Add(new InValidPasswordError());
    }

    private void CheckAvailabeSpace()
    {
        try
        {
            long dbSize = 0;

            if (File.Exists(Library.DatabaseLocation))
            {
                var file = new FileInfo(Library.DatabaseLocation);
                dbSize = file.Length;
            }

            dbSize = (long)Math.Round(dbSize * 3.5);

            var fileSystemFreeSpace = NativeApi.GetFreeSpace(BaseDirectoryPath);
            if (fileSystemFreeSpace < dbSize)
                ValidationErrors.Add(new NotEnoughValidationSpaceError(new DirectoryInfo(Library.DatabaseLocation).Root.FullName, dbSize));
        }
        catch (Exception)
        {
            // ignored
        }
    }

    private void GetPasswordFromProject()
    {
        var info = LoadProjectAttributesAction.FromLibrary(Library);
        if (info.Password == null)
            info.Password = Array.Empty<byte>();

        this.CodedPassword = info.Password;
    }

    private void CopyContent(string sourceContentDirectory, string targetContentDirectory)
    {
        if (!Directory.Exists(sourceContentDirectory))
            return;

        var files = Directory.GetFiles(sourceContentDirectory);
        foreach (var file in files)
        {
            var targetPath = Path.Combine(targetContentDirectory, new FileInfo(file).Name);
            File.Copy(file, targetPath);
        }
    }

    private bool CloneLibrary(string sourceDB, string targetDB)
    {
        var factory = new DBFactory();
        return factory.CloneProjectLibrary(sourceDB, targetDB);
    }

    private bool PostCloneAction(Guid libraryUuid, Guid oldProjectUUid, Guid newProjectUuid, string databasePath, string target)
    {
        var pd = new ProjectLibraryDuplicateProcessor(oldProjectUUid, newProjectUuid, NewProjectName);

        if (DuplicateReason == DuplicateReason.Duplicate)
            pd.Password = PasswordHelper.GetProjectPasswordHash(newProjectUuid, Password);

        return
            UpdateProjectId
                ? pd.UpdateProject(target)
                : pd.UpdateProjectName(target);
    }

    private ProjectLibrary LoadLibrary(WorkUnit workUnit, Guid libraryUuid)
    {
        var loadProjectLibraryAction = new LoadProjectLibraryAction(libraryUuid, Session);
        var newProject = loadProjectLibraryAction.Execute(workUnit);
        return newProject;
    }

    private void UpdateProjectInfoOnDuplicate(WorkUnit workUnit, Guid newLibraryUuid, ProjectInfo info)
    {
        using var newLib = LoadProjectLibraryAction.LoadForRead(newLibraryUuid, Session);
        var infoUpdateAction = new UpdateProjectInfoAction(Session, newLib, info)
            {RegisterAsOpened = true};
        infoUpdateAction.Execute(workUnit);
    }

}
