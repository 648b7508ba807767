using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using System.IO;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Data.Sqlite;
using static RENVETIX.ElsaTia.Model.BusinessModel.BusinessAction;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>Contains shared functionality of actions on the project creation / load / save process.</summary> 
    public abstract class ProjectAttributesAction<TResult, TExecuteParams> : ApplicationBusinessAction<TResult, TExecuteParams> where TExecuteParams : struct
    {
        #region Dependent types

        #endregion

        #region Properties

        /// <summary>The filename of the library. Either this property is not null or the <see cref="ProjectLibrary"/> property.</summary>
        public readonly string LibraryFilename;
        /// <summary>The library the action is executed on. Either this property is not null or the <see cref="LibraryFilename"/> property.</summary>
        /// <remarks>If this instance is not disposed then property is not null.</remarks>
        public readonly ProjectLibrary ProjectLibrary;

        /// <summary><see cref="BusinessAction.TransactionRequirement"/></summary>
        protected override TransactionRequirementEnum TransactionRequirement
        {
            // The action supports running inside an existing transaction but does not require one.
            get { return TransactionRequirementEnum.Supports; }
        }
        #endregion

        #region Construction and Disposal


        /// <summary>Constructor.</summary>
        /// <param name="projectLibrary">Library to refer on the action.</param>
        /// <param name="appSession">The application session.</param>
        public ProjectAttributesAction(ProjectLibrary projectLibrary, ApplicationSession appSession) :
            base(appSession)
        {
            // Exactly one of ProjectLibrary and LibraryFilename is set, depending on which
            // constructor was used.
            Contract.RequiresNotNull(projectLibrary, "projectLibrary");
            ProjectLibrary = projectLibrary;
        }

        /// <summary>Constructor.</summary>
        /// <param name="libraryFilename">File name of the library to refer on the action.</param>
        /// <param name="appSession">The application session.</param>
        public ProjectAttributesAction(string libraryFilename, ApplicationSession appSession)
            : base(appSession)
        {
            Contract.RequiresNotNull(libraryFilename, "libraryFilename");
            LibraryFilename = libraryFilename;
        }

        #endregion

        #region Rules

        /// <summary><see cref="BusinessAction.InternalCheckRules"/></summary>
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            // Only the source that was set is checked: a library must not be disposed, and a file
            // name must point to an existing file.
            if (ProjectLibrary != null)
            {
                if (ProjectLibrary.IsDisposed) ValidationErrors.Add(new LibraryDisposedError());
            }
            else
            {
                // A missing file is reported as a directory-structure error; no separate
                // file-not-found error is raised here.
                if (!File.Exists(LibraryFilename))
                    ValidationErrors.Add(new InvalidLibraryDirectoryStructureError());
            }
        }

        #endregion
    }

    /// <summary>Invokes business logic loading a project's version and id.</summary>
    public class LoadProjectAttributesAction : ProjectAttributesAction<ProjectAttributes, NoExecuteParameters>
    {

        #region Business Logic

        /// <summary><see cref="BusinessAction.InternalExecute"/></summary> 
        protected override ProjectAttributes InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // This reads only from the file name, so the action is only built through the
            // file-name constructor.
            var attributes = ProjectDatabaseSchema.LoadProjectAttributes(LibraryFilename);
            // The result is copied field by field into a new ProjectAttributes rather than
            // returning the schema object.
            return new ProjectAttributes
            {
                Loaded = attributes.Loaded,
                Id = attributes.Id,
                Status = attributes.Status,
                Password = attributes.Password
            };
           
        }
        #endregion

        #region Construction and Disposal

        /// <summary><see cref="ProjectAttributesAction{TResult,TExecuteParams}"/></summary>
        public LoadProjectAttributesAction(string libraryFilename, ApplicationSession appSession)
            : base(libraryFilename, appSession)
        {
        }

        /// <summary>Loads the project properties for the title bar of the application.</summary>
        /// <param name="library">Opened library of a project.</param>
        /// <returns>The attributes stored in the project.</returns>
        public static ProjectAttributes FromLibrary(ProjectLibrary library)
        {
            Contract.RequiresNotNull(library, "library");
            // This uses the library's open database connection instead of reopening the file.
            var attributes = ((IDbLibrary)library).AccessDbConnection(connection => ProjectDatabaseSchema.LoadProjectAttributes(connection));
            return new ProjectAttributes
            {
                Loaded = attributes.Loaded,
                Id = attributes.Id,
                Status = attributes.Status,
                Password = attributes.Password
            };
        }

        #endregion
    }
}
