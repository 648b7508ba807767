/*
 * Declares the abstract service that imports a project file, and the format descriptions used to
 * match file names and build file-dialog filters. Execute wraps the file name, session, open flag
 * and optional UI service into Parameters and runs the service through the application UI session.
 * ProjectImportFormat holds a name, priority, primary flag and extension list, and turns the
 * extensions into a filter string or matches a file name against them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.Services
{
    public abstract class ProjectImportService : ServiceBase<ProjectImportService.Parameters>
    {
        protected override void CheckParameters(Parameters parameters)
        {
            if (parameters.Session == null)
            {
                throw new ArgumentNullException("Session");
            }
        }

        /// <summary>
        /// Open defaults to true and uiService to null; both are passed on to Parameters unchanged.
        /// </summary>
        public static void Execute(ApplicationUiSession session, string filename, bool open = true, IUiService uiService = null)
        {
            Contract.RequiresNotNull<string>(filename, "filename");
            var parameters = new Parameters(filename, session, open, uiService);
            session.ExecuteService<ProjectImportService, Parameters>(parameters);
        }

        public class Parameters
        {
            /// <summary>
            /// Not set by the constructor, so it stays null unless a caller assigns it.
            /// </summary>
            public string DefaultPath { get; set; }
            public string Filename { get; }
            public IUiService UiService { get; }
            public ApplicationUiSession Session { get; }
            public bool OpenAfterImport { get; }

            public Parameters(string filename, ApplicationUiSession session, bool open = true, IUiService uiService = null)
            {
                Contract.RequiresNotNull(filename, "filename");
                Contract.RequiresNotNull(session, "session");
                this.Filename = filename;
                this.Session = session;
                this.UiService = uiService;
                this.OpenAfterImport = open;
            }
        }
    }

    public class ProjectImportFormat
    {
        public ProjectImportFormat(string name, List<string> extensions, int priority, bool primaryFormat = true)
        {
            Contract.RequiresNotNull<string>(name, "name");
            this.Name = name;
            this.Priority = priority;
            this.IsPrimaryFormat = primaryFormat;

            // A null extension list becomes an empty read-only list, so ExtensionList is never
            // null.
            if (extensions == null)
            {
                this.ExtensionList = new List<string>().AsReadOnly();
                return;
            }
            // AsReadOnly wraps the caller's list without copying it, so later changes to that list
            // show through.
            this.ExtensionList = extensions.AsReadOnly();
        }

        /// <summary>
        /// Copies the extensions into a new list, so the format does not share the caller's array.
        /// </summary>
        public static ProjectImportFormat GetFormat(string name, int priority, bool primary, params string[] extensions)
        {
            List<string> extensions2 = new List<string>();
            foreach (string each in extensions)
            {
                extensions2.Add(each);
            }
            return new ProjectImportFormat(name, extensions2, priority, primary);
        }

        /// <summary>
        /// This overload always marks the format as primary.
        /// </summary>
        public static ProjectImportFormat GetFormat(string name, int priority, params string[] extensions)
        {
            return ProjectImportFormat.GetFormat(name, priority, true, extensions);
        }

        public IReadOnlyList<string> ExtensionList { get; }

        public string Name { get; }

        public int Priority { get; }

        public bool IsPrimaryFormat { get; }

        /// <summary>
        /// Drops the trailing semicolon and repeats the list as the pattern. With Name Proj and
        /// extensions .abc and .def, GetExtensions gives *.abc;*.def;, which is trimmed to
        /// *.abc;*.def, so the filter is Proj (*.abc;*.def)|*.abc;*.def. With no extensions both
        /// parts are empty.
        /// </summary>
        public string GetFilter()
        {
            string exts = this.GetExtensions();

            if (exts.Length > 0)
            {
                exts = exts.Substring(0, exts.Length - 1);
            }

            return string.Format("{0} ({1})|{1}".NlsNeutral(), Name, exts);
        }

        /// <summary>
        /// Prefixes each extension with * and ends each with a semicolon, including the last; an
        /// empty list gives an empty string.
        /// </summary>
        public string GetExtensions()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in ExtensionList)
            {
                sb.AppendFormat("*{0};".NlsNeutral(), item);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Compares only the extension part, ignoring case, so Data.ABC matches an entry .abc or
        /// *.abc. A file name without an extension gives an empty string and matches only entries
        /// that have none.
        /// </summary>
        public bool IsMatchingFormat(string filename)
        {
            string ext = Path.GetExtension(filename).ToLowerInvariant();
            return ExtensionList.Any(each => Path.GetExtension(each).ToLowerInvariant() == ext);
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }
}
