/*
 * Base action for a local library store that works out its name, folder, contents folder and
 * database file from a naming rule and a base directory. It exposes its validation sets through
 * ILibraryAction so shared library checks can record results on it.
 */
using RENVETIX.ElsaTia.Common;
using System.IO;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public abstract class LocalLibraryAction : BusinessAction<Data.LocalLibrary, NoExecuteParameters>, LibraryExtensions.ILibraryAction
    {
        System.Collections.Generic.HashSet<ValidationError> LibraryExtensions.ILibraryAction.ValidationErrors { get => ValidationErrors; }
        System.Collections.Generic.HashSet<ValidationWarning> LibraryExtensions.ILibraryAction.ValidationWarnings { get => ValidationWarnings; }

        protected LibraryNamingRule Rule { get; set; }

        /// <summary>
        /// Name of the store
        /// </summary>
        public string Name { get; }

        public string BaseDirectoryPath { get; }

        /// <summary>
        /// Path to the store contents
        /// </summary>
        public string ContentsDirectoryPath { get; }


        /// <summary>
        /// Directory of the store
        /// </summary>
        public string DirectoryPath { get; }

        /// <summary>
        /// Database filename of store
        /// </summary>
        public string DatabaseFilename { get; }
        public LocalLibraryAction(string baseDirectoryPath)
        {
            // Rejects a null, empty or whitespace base directory before any path is built from it.
            RENVETIX.ElsaTia.Common.Contract.RequiresNotEmptyOrWhiteSpace(baseDirectoryPath, nameof(baseDirectoryPath));

            BaseDirectoryPath = baseDirectoryPath;

            // The rule is set before the dependent values are computed; each path comes from its
            // names.
            Rule = new LocalLibraryNamingRule();

            Name = Rule.ConformingName;

            DirectoryPath = Path.Combine(BaseDirectoryPath, Rule.DirectoryName);
            ContentsDirectoryPath = Path.Combine(DirectoryPath, Rule.ContentsDirectoryName);

            DatabaseFilename = Path.Combine(DirectoryPath, Rule.DatabaseName);
        }


        /// <inheritdoc/>
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            // The base rules run first, then the shared base-directory check runs against this
            // action.
            LibraryExtensions.CheckBaseDirectoryPath(this);
        }
    }
}
