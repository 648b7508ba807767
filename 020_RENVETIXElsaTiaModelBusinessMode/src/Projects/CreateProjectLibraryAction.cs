/*
 * Creates a new project library from nothing: it builds the library folder and its contents
 * folder, creates an empty database with the project schema, then wraps it in a ProjectLibrary
 * object. The object is registered as a release and gets a root user before it is returned.
 * Execution requires a transaction.
 */
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using static System.Guid;
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects;

public class CreateProjectLibraryAction : ProjectLibraryAction<ProjectLibrary>
{
    public Guid LibraryId           { get; private set; }
    private readonly LibraryCreationType ImportType;

    public CreateProjectLibraryAction(ApplicationSession appSession, LibraryCreationType importType) : base(appSession, new LibraryNamingRule())
    {
        ImportType = importType;
        // The library id comes from the naming rule when the action is built, so it is fixed
        // before execution.
        LibraryId = Rule.Uuid;
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    protected override ProjectLibrary InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        // The folders are created before the database is written to DatabaseFilename.
        CreateFileStructure();
        WorkCopyInfo workCopyInfo = null;       //no workcopies for new projects
        var databasePath = DatabaseFilename;
        var databaseFactory = new DBFactory();
        var userId = BusinessDefaults.RootUserId;

        databaseFactory.CreateDatabase(databasePath, new ProjectDatabaseSchema());     //creates DB from scratch
 
        var library = ProjectLibrary.Create(this.LibraryId, DatabaseFilename, ContentsDirectoryPath, workCopyInfo, userId);
        ReleaseProjectAction.RegisterRelease(Session, library);

        // Create rootuser
        var user = new User(userId, BusinessDefaults.RootUserName);
        // The root user is recorded as its own creator, using the default timestamp.
        user.RecordCreation(user, BusinessDefaults.DefaultDateTime);
        library.AddUser(user);
        // The same user is added to the user list and also set as RootUser.
        library.RootUser = user;
        
        return library;
    }

    public void CreateFileStructure()
    {
        this.CreateDirectory();
        this.CreateContentsDirectory();
    }
}
