/*
 * Gathers project import formats from several providers and turns them into a list of supported
 * formats and a file-dialog filter. Execute hands one Parameters object to the providers of the
 * multiple-provider service, each adds its formats through AddFormat, and GetResult then wraps the
 * collected formats ordered by descending priority. The filter puts an all-project-files entry for
 * the primary formats first, followed by one entry per format.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.Services
{
    public class QueryProjectImportFormatServiceResult
    {
        /// <summary>
        /// A deferred LINQ ordering over the Parameters list, so it is sorted again from that list
        /// each time it is enumerated.
        /// </summary>
        private readonly IOrderedEnumerable<ProjectImportFormat> Formats;

        public QueryProjectImportFormatServiceResult(IOrderedEnumerable<ProjectImportFormat> formats)
        {
            this.Formats = formats;
        }

        /// <summary>
        /// Orders again by descending priority; since the sort is stable, formats with equal
        /// priority keep the order they were added in.
        /// </summary>
        public IReadOnlyCollection<ProjectImportFormat> GetSupportedFormats()
        {
            return this.Formats.OrderByDescending(each => each.Priority).ToList().AsReadOnly();
        }

        /// <summary>
        /// Each part is followed by a pipe, and the last pipe is removed. With primary formats A
        /// (.abc) and B (.def), where A has the higher priority, the result reads All
        /// (*.abc;*.def)|*.abc;*.def|A (*.abc)|*.abc|B (*.def)|*.def, where All is the localized
        /// all-project-files label.
        /// </summary>
        public string GetFilter()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}|".NlsNeutral(), GetMainFilter());

            foreach (var item in Formats)
            {
                sb.AppendFormat("{0}|".NlsNeutral(), item.GetFilter());
            }
            sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }

        /// <summary>
        /// Joins the extensions of all primary formats. If no primary format has any extension, the
        /// buffer is empty and no last character is removed.
        /// </summary>
        private string GetMainFilter()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in Formats.Where(f => f.IsPrimaryFormat))
            {
                sb.AppendFormat(item.GetExtensions());
            }
            if (sb.Length > 0)
                sb.Remove(sb.Length - 1, 1);
            string exts = sb.ToString();
            return string.Format("{0} ({1})|{1}".NlsNeutral(), UiStrings.ProjectImportFormat_QueryProjectImportFormatServiceResult__All_Project_Files, exts);
        }
    }

    public abstract class QueryProjectImportFormatService : MultipleProviderServiceBase<QueryProjectImportFormatService.Parameters>
    {
        public class Parameters
        {
            /// <summary>
            /// Filled by the providers through AddFormat; duplicates are kept as added.
            /// </summary>
            private List<ProjectImportFormat> Formats { get; set; } = new List<ProjectImportFormat>();

            public void AddFormat(ProjectImportFormat format)
            {
                this.Formats.Add(format);
            }

            public void AddFormat(string name, List<string> extensions, int priority)
            {
                this.AddFormat(new ProjectImportFormat(name, extensions, priority));
            }

            public void AddFormat(string name, int priority, params string[] extensions)
            {
                this.AddFormat(ProjectImportFormat.GetFormat(name, priority, extensions));
            }

            public QueryProjectImportFormatServiceResult GetResult()
            {
                QueryProjectImportFormatServiceResult result = new QueryProjectImportFormatServiceResult(this.Formats.OrderByDescending(each => each.Priority));
                return result;
            }

            public IReadOnlyCollection<ProjectImportFormat> GetSupportedFormats()
            {
                return this.Formats.OrderByDescending(each => each.Priority).ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// The result is built after the multiple-provider call returns, from whatever formats the
        /// providers added to the shared parameters.
        /// </summary>
        public static QueryProjectImportFormatServiceResult Execute(Session session)
        {
            Parameters parameters = new Parameters();
            session.ExecuteMultipleProviderService<QueryProjectImportFormatService, Parameters>(parameters);
            return parameters.GetResult();
        }

        protected override void CheckParameters(Parameters parameters)
        {
        }
    }
}
