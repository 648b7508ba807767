/*
 * Builds the full description of one exported record from its XML element and decides whether the
 * record holds enough to import. The constructor hands the same element to the publication,
 * library and custom-data definitions and to one factory per nested block. Keywords and foreign
 * keys always get a list, which may be empty. CanBeImported then inspects Urls: any usable file
 * path or web address accepts the record, and otherwise it falls back to HasAbstract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class EndnoteRecordDescription : AbstractEndnoteDescription
    {
        #region Properties
        public DatabaseDescription Database { get; }
        public SourceApplicationDescription SourceApplication { get; }
        public int RecordNumber { get; }
        public List<FreignKeyDescription> ForeignKeys { get; private set; }
        public ReferenceTypeDescription Reference { get; }
        public ContributorsDescription Contributors { get; }
        public AuthorAddressDescription AuthorAddress { get; }
        public TitlesDescription Titles { get; }
        public PeriodicalDescription Periodical { get; set; }
        public DatesDescription Dates { get; }
        public List<string> KeyWords { get; private set; }
        public ImageDescription Image { get; }
        public StylesDescription Notes { get; }
        public StylesDescription ResearchNotes { get; }
        public StylesDescription Abstract { get; }
        public string Label { get; }
        public string Caption { get; }
        public string WorkType { get; }
        public UrlsDescriptions Urls { get; }

        public PublicationRecordDefinition PublicationInformation { get; }
        public LibraryDefinition LibraryInformation { get; }
        public CustomDataDefinition CustomData { get; }

        public string AccessDate { get; }
        public string ModificationDate { get; }
        public string Language { get; }
        #endregion
        public EndnoteRecordDescription(SSDXElement redordData)
        {
            this.PublicationInformation = new PublicationRecordDefinition(redordData);
            this.LibraryInformation = new LibraryDefinition(redordData);
            this.CustomData = new CustomDataDefinition(redordData);

            this.Database = DatabaseDescription.CreateDescription(redordData.GetChildNamed("database"));
            this.SourceApplication = SourceApplicationDescription.CreateDescription(redordData.GetChildNamed("source-app"));
            this.Reference = ReferenceTypeDescription.CreateDescription(redordData.GetChildNamed("ref-type"));
            this.Contributors = ContributorsDescription.CreateDescription(redordData.GetChildNamed("contributors"));
            this.AuthorAddress = AuthorAddressDescription.CreateDescription(redordData.GetChildNamed("auth-address"));
            this.Titles = TitlesDescription.CreateDescription(redordData.GetChildNamed("titles"));
            this.Periodical = PeriodicalDescription.CreateDescription(redordData.GetChildNamed("periodical"));
            this.Dates = DatesDescription.CreateDescription(redordData.GetChildNamed("dates"));
            this.Image = ImageDescription.CreateDescription(redordData.GetChildNamed("image"));
            this.Notes = StylesDescription.CreateDescription(redordData.GetChildNamed("notes"));
            this.ResearchNotes = StylesDescription.CreateDescription(redordData.GetChildNamed("research-notes"));
            this.Abstract = StylesDescription.CreateDescription(redordData.GetChildNamed("abstract"));

            this.ReadKeyWords(redordData.GetChildNamed("keywords"));
            this.ReadForeignKeys(redordData.GetChildNamed("foreign-keys"));
            this.RecordNumber = ReadNumber(redordData.GetChildNamed("rec-number"));

            this.Label = PlainText(redordData.GetChildNamed("label"));
            this.WorkType = PlainText(redordData.GetChildNamed("work-type"));
            this.Urls = UrlsDescriptions.CreateDescription(redordData.GetChildNamed("urls"));
            this.AccessDate = PlainText(redordData.GetChildNamed("access-date"));
            this.ModificationDate = PlainText(redordData.GetChildNamed("modified-date"));
            this.Language = PlainText(redordData.GetChildNamed("language"));
        }

        /// <summary>
        /// Checks the URL groups in the order PDF, image, text, related, web and stops at the first
        /// usable entry. A record with no urls element, or one whose urls content is empty so the
        /// factory returned null, still qualifies when it has non-empty abstract text.
        /// </summary>
        public bool CanBeImported
        {
            get
            {
                if (Urls == null) return HasAbstract();

                if (HasValidPathes(this.Urls.PdfURLs)) return true;
                if (HasValidPathes(this.Urls.ImageURLs)) return true;
                if (HasValidPathes(this.Urls.TextURLs)) return true;
                if (HasValidPathes(this.Urls.RelatedURLs)) return true;
                // Web addresses only need to parse as absolute URIs, which is a looser test than
                // the one HasValidPath applies to the other groups.
                if (HasValidWebPathes(this.Urls.WebURLs)) return true;


                return HasAbstract();
            }
        }

        private bool HasValidPathes(List<UrlDescription> urls)
        {
            if (urls == null || urls.Count == 0) return false;

            foreach (var url in urls)
            {
                if (HasValidPath(url)) return true;
            }

            return false;
        }

        private bool HasValidWebPathes(List<UrlDescription> urls)
        {
            if (urls == null || urls.Count == 0) return false;

            foreach (var url in urls)
            {
                if (Uri.TryCreate(url.URL, UriKind.Absolute, out Uri e)) return true;                
            }

            return false;
        }

        private bool HasValidPath(UrlDescription url)
        {
            //để xem có url không,
            string filePath;
            if (url.URL.StartsWith("http") && Uri.IsWellFormedUriString(url.URL, UriKind.Absolute))
            {
                return true;
            }

            //nhưng có thể đường dẫn link.pdf, chỉ chứa filename

            var index = url.URL.IndexOf("://");
            if (index == -1)
            {
                // The relative sample path .\Books\Approval vs Authorization.pdf fails here
                // because the pattern needs a drive letter or a leading backslash, while
                // C:\Books\a.pdf passes.
                return isAbsolutePath(url.URL);
            }

            filePath = url.URL.Substring(index + 3);

            if (IsValidPath(filePath)) return true;

            return false;
        }

        internal bool isAbsolutePath(string url)
        {
            // Requires a drive letter with a colon or a leading backslash, one or more
            // backslash-separated segments, and a final extension of three or four characters.
            // Paths written with forward slashes do not match.
            string pattern = @"^(([a-zA-Z]{1}:|\\)(\\[^\\/<>:\|\*\?\""]+)+\.[^\\/<>:\|]{3,4})$";

            return System.Text.RegularExpressions.Regex.Match(url, pattern).Success;
        }


        /// <summary>
        /// Rejects empty strings and any character from FileHelper.PathNameReservedCharacters.
        /// Slash, backslash, comma and colon are removed from that set first, so they never cause
        /// rejection.
        /// </summary>
        private bool IsValidPath(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;

            var invalidChar = FileHelper.PathNameReservedCharacters;
            invalidChar = invalidChar.Where(c =>
            {
                if (c == '/' || c == '\\' || c == ',' || c == ':') return false;
                return true;
            }).ToArray();

            int index = path.IndexOfAny(invalidChar);
            if (index >= 0) return false;
            return true;
        }



        public bool HasAbstract()
        {
            return this.Abstract != null && !string.IsNullOrEmpty(this.Abstract.PlainTextContent);
        }

        /// <summary>
        /// A missing element and text that Int32.TryParse rejects both give 0, so 0 also stands for
        /// an unreadable record number. For example, "12" gives 12 and "abc" gives 0.
        /// </summary>
        private int ReadNumber(SSDXElement element)
        {
            if (element == null) return 0;
            int number = 0;
            if (Int32.TryParse(element.GetStringContent(), out number)) return number;
            return 0;
        }

        /// <summary>
        /// The list is created before the null check, so ForeignKeys is never null after
        /// construction. Each direct child becomes one entry, in document order.
        /// </summary>
        private void ReadForeignKeys(SSDXElement keysData)
        {
            this.ForeignKeys = new List<FreignKeyDescription>();
            if (keysData == null) return;

            keysData.WithAllChildElementsDo(child =>
            {
                this.ForeignKeys.Add(new FreignKeyDescription(child));
            });
        }

        /// <summary>
        /// Follows the same pattern as ReadForeignKeys: the list stays empty when keywords is
        /// absent, and otherwise holds one PlainText string per child element.
        /// </summary>
        private void ReadKeyWords(SSDXElement keywordsData)
        {
            this.KeyWords = new List<string>();
            if (keywordsData == null) return;

            keywordsData.WithAllChildElementsDo(child =>
            {
                this.KeyWords.Add(this.PlainText(child));
            });
        }
    }
}
