using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Security;
using System.Diagnostics.CodeAnalysis;
#if __ANDROID__ || __IOS__ || __CATALYST__
using Path = System.IO.Path;
#else
using System.Runtime.InteropServices.JavaScript;
using System.Linq;
using System;
#endif

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects;

public class DirectRenameProjectAction : ApplicationBusinessAction<bool, NoExecuteParameters>
{
    public ProjectInfo ProjectInfo { get; }

    private string _ProjectName;
    public string ProjectName
    {
        get => _ProjectName;
        set
        {
            _ProjectName = (value ?? string.Empty).Trim();
            ClearValidationResults();
        }
    }


    [SuppressMessage("Usage", "UsageSupressionRules:Use Trim() when checking arguments for white space",        Justification = "Ok, because of Unicode")]
    public DirectRenameProjectAction(ApplicationSession applicationSession, ProjectInfo projectInfo)
        : base(applicationSession)
    {
        Contract.RequiresNotNull(projectInfo, nameof(projectInfo));
        ProjectInfo = projectInfo;
        ProjectFolder = LibraryRepository.GetProjectFolder(applicationSession.BaseDirectoryPath, projectInfo.LibraryUuid);
    }

    protected override void InternalCheckRules()
    {
        if (string.IsNullOrWhiteSpace(ProjectName))
            ValidationErrors.Add(new InvalidNameError());

        if (Session.LocalLibrary.ProjectInfos.Any(p => string.Equals(p.Name, ProjectName, StringComparison.CurrentCultureIgnoreCase)))
            ValidationErrors.Add(new InvalidNameError());

        base.InternalCheckRules();
    }

    protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        if (!RenameProject())
            return false;

        ProjectInfo.Name = ProjectName;
        Session.LocalLibrary.SaveProjectInfo(ProjectInfo);

        return true;
    }

    private string ProjectLibraryFilePath => ProjectFolder?.ProjectLibraries.FirstOrDefault()?.LibraryPath;

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

    private LibraryRepository.IProjectFolder ProjectFolder;

    public bool? ProjectArchiveFlag;

    public PasswordInfo GetProjectPasswordInfo()
    {
        return PasswordInfo.For(Session, ProjectLibraryFilePath);
    }

    private bool RenameProject()
    {
        var result = true;
        foreach (var pl in ProjectFolder.ProjectLibraries)
        {
            var renameAction = new ChangeProjectNameAction(pl.LibraryPath, Session);
            var actionResult = renameAction.Execute(WorkUnit.CreateTransactionless(), new ChangeProjectNameAction.Parameters { Name = ProjectName });
            result &= actionResult;
        }

        foreach (var pl in ProjectFolder.Workcopies)
        {
            var renameAction = new ChangeProjectNameAction(pl.LibraryPath, Session);
            var actionResult = renameAction.Execute(WorkUnit.CreateTransactionless(), new ChangeProjectNameAction.Parameters { Name = ProjectName });
            result &= actionResult;
        }
        return result;
    }
}
