/*
 * Carries one EndNote record through the document-adding pipeline, together with the import
 * configuration and a temporary content library, and turns that record into document group
 * definitions and code names. GetDocumentGroupNames reads the Configuration flags to decide which
 * record fields become groups. GetCodeNames hands out the record's keywords. Tags gathers Tag
 * objects added one at a time through AddTag.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
    public class EndnoteDocumentWorkItem : SingleDocumentWorkItem
    {
        public EndnoteImportConfiguration Configuration { get; }
        public EndnoteRecordDescription Record { get; }
        public List<Tag> Tags { get; }
        public Medium ExistingMedia { get; set; }
        /// <summary>
        /// Starts false in both constructors; when set, GetDocumentGroupNames adds an Abstract
        /// group.
        /// </summary>
        public bool ImportedFromAbstract { get; set; }

        public TemporaryContentLibrary TempLibrary { get; }
        

        public EndnoteDocumentWorkItem(EndnoteImportConfiguration configuration, EndnoteRecordDescription record, TemporaryContentLibrary library)
        {
            Configuration = configuration;
            Record = record;
            Tags = new List<Tag>(); 
            ImportedFromAbstract = false;
            TempLibrary = library;
        }

        /// <summary>
        /// Chains to the three-argument constructor first, so every property is set before SetPath
        /// receives the filename.
        /// </summary>
        public EndnoteDocumentWorkItem(EndnoteImportConfiguration configuration, EndnoteRecordDescription record, TemporaryContentLibrary library, string filename) : this(configuration, record, library)
        {
            SetPath(filename);
        }

        public void AddTag(Tag tag)
        {
            Tags.Add(tag);
        }

        /// <summary>
        /// Builds a new list on each call. The RM-Import and RM-LastImport groups always come
        /// first, then the library and Abstract groups when they apply. After those come the field
        /// groups in the fixed order shown, each added only when its configuration flag is on and
        /// the record field is present and non-empty.
        /// </summary>
        public List<GroupDefinition> GetDocumentGroupNames()
        {
            var groups = new List<GroupDefinition>();
            groups.Add(new GroupDefinition("RM-Import".NlsNeutral()));
            groups.Add(new GroupDefinition("RM-LastImport".NlsNeutral()));
            // The library group is named after the database file without folder or extension, e.g.
            // a Database value of refs/thesis.enl gives thesis.
            if (Record.Database != null && !string.IsNullOrEmpty(Record.Database.Value))
                groups.Add(new GroupDefinition("RM-Library".NlsNeutral().UiString(), Path.GetFileNameWithoutExtension(Record.Database.Value)));
            if (ImportedFromAbstract)
                groups.Add(new GroupDefinition("Abstract".NlsNeutral()));
            AuthorDescription firstAuthor = null;
            if (Record.Contributors != null)
            {
                var coAuthors = Record.Contributors.Authors;
                if (coAuthors != null)
                {   
                    // Taking the first author removes it from the record's own Authors list,
                    // whatever the ImportFirstAuthor and ImportCoAuthors flags say, so the list
                    // left behind holds only co-authors. A second call would therefore treat the
                    // former second author as first. With authors A, B and C, the first-author
                    // group gets A and the co-author groups get B and C.
                    firstAuthor = coAuthors.FirstOrDefault();
                    if (firstAuthor != null)
                        coAuthors.Remove(firstAuthor);
                }
               
                if (Configuration.ImportFirstAuthor && firstAuthor != null)
                    groups.Add(new GroupDefinition("Author".NlsNeutral().UiString(), firstAuthor.FullName));
                // Each remaining author gets its own Author group, with no check for empty or
                // repeated names.
                if (Configuration.ImportCoAuthors && coAuthors != null)
                {
                    foreach (var coAuthor in coAuthors)
                    {
                        groups.Add(new GroupDefinition("Author".NlsNeutral().UiString(), coAuthor.FullName));
                    }
                }
            }
            if (Configuration.ImportWorkType && Record.Reference != null && !string.IsNullOrEmpty(Record.Reference.Name))
                groups.Add(new GroupDefinition("Publication Type".NlsNeutral().UiString(), Record.Reference.Name));
            if (Configuration.ImportLanguage && !string.IsNullOrEmpty(Record.Language))
                groups.Add(new GroupDefinition("Language".NlsNeutral().UiString(), Record.Language));
            if (Configuration.ImportApplication && Record.SourceApplication != null)
            {
                var application = Record.SourceApplication.SourceApplicationName;
                if (!string.IsNullOrEmpty(application))
                    groups.Add(new GroupDefinition("RM-Source".NlsNeutral().UiString(), application));
            }
            if (Configuration.ImportPeriodical && Record.Periodical != null && !string.IsNullOrEmpty(Record.Periodical.FullTitle))
                groups.Add(new GroupDefinition("Periodical".NlsNeutral().UiString(), Record.Periodical.FullTitle));
            if (Configuration.ImportYear && Record.Dates != null && !string.IsNullOrEmpty(Record.Dates.PublicationYear))
                groups.Add(new GroupDefinition("Year".NlsNeutral().UiString(), Record.Dates.PublicationYear));
            // Volume, issue, edition and publisher are only looked at when the record has
            // publication information at all.
            if (Record.PublicationInformation != null)
            {
                var publInfo = Record.PublicationInformation;
                if (Configuration.ImportVolume && !string.IsNullOrEmpty(publInfo.Volume))
                    groups.Add(new GroupDefinition("Volume".NlsNeutral().UiString(), publInfo.Volume));
                if (Configuration.ImportIssue && !string.IsNullOrEmpty(publInfo.Issue))
                    groups.Add(new GroupDefinition("Issue".NlsNeutral().UiString(), publInfo.Issue));
                if (Configuration.ImportEdition && !string.IsNullOrEmpty(publInfo.Edition))
                    groups.Add(new GroupDefinition("Edition".NlsNeutral().UiString(), publInfo.Edition));
                if (Configuration.ImportPublisher && !string.IsNullOrEmpty(publInfo.Publisher))
                    groups.Add(new GroupDefinition("Publisher".NlsNeutral().UiString(), publInfo.Publisher));
            }
            
            
            return groups;
        }

        /// <summary>
        /// Returns the record's KeyWords list itself rather than a copy, so a caller's changes
        /// reach the record; when the record has no list, each call yields a fresh empty list.
        /// </summary>
        public List<string> GetCodeNames()
        {
            if (Record.KeyWords == null)
                return new List<string>();
            return Record.KeyWords;
        }
    }
}
