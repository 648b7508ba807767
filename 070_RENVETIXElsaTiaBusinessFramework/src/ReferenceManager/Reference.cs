/*
 * Collects the fields of one bibtex entry into a Reference and writes them out as an XML record
 * element. Callers set the type and name once through SetType, then pass each field through
 * SetProperty. Later calls overwrite single-valued fields, while list fields keep appending. File
 * and local-url fields become UrlDefinition objects, which split colon-separated strings into a
 * name, a path and a MIME type, and which turn markdown files into PDFs in a temporary folder.
 * ToXml then writes the collected fields as child elements of a record, mostly skipping empty
 * ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

using Aspose.Words;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.ReferenceManager
{
	/// <summary>
	/// A data class for parsing bibtex.
	/// </summary>
	public class Reference
	{
		const string DelimiterString = "\u2029";

		public ReferenceType ReferenceType { get; private set; }

		public string Abstract { get; private set; } = string.Empty;

		public string Annotation { get; private set; } = string.Empty;

		/// <summary>
		/// The name of the authors of the reference.  There may be more than one.  Split at each ';' encountered.
		/// </summary>
		public List<string> Authors { get; private set; } = new List<string>();

		public List<string> BookTitles { get; private set; } = new List<string>();

		public string Email { get; private set; } = string.Empty;

		public string Chapter { get; private set; } = string.Empty;

		public string Day { get; private set; } = string.Empty;

		public List<string> CrossReferences { get; private set; } = new List<string>();

		public string DigitalObjectIdentifiers { get; private set; } = string.Empty;

		public string Edition { get; private set; } = string.Empty;

		/// <summary>
		/// The name of the editors of the reference.  There may be more than one.  Split at each ';' encountered.
		/// </summary>
		public List<string> Editors { get; private set; } = new List<string>();

		public string HowPublished { get; private set; } = string.Empty;

		public List<string> Institutions { get; private set; } = new List<string>();

		public string ISBN { get; private set; } = string.Empty;

		public string ISSN { get; private set; } = string.Empty;

		public string Journal { get; private set; } = string.Empty;

		public List<string> KeyWords { get; private set; } = new List<string>();	// This is from MS, not an official bibtex field, which uses "keyword"

		public string Location { get; private set; } = string.Empty;

		public string Month { get; private set; } = string.Empty;

		public List<string> Notes { get; private set; } = new List<string>();

		public string Number { get; private set; } = string.Empty;

		public List<string> Organizations { get; private set; } = new List<string>();

		public string Pages { get; private set; } = string.Empty;

		public string PubMedID { get; private set; } = string.Empty;      // This is from MS not an official bibtex field

		public string PubMedCentralID { get; private set; } = string.Empty;	// From MS, not an official bibtex ID

		public List<string> Publishers { get; private set; } = new List<string>();

		public string PublisherAddress { get; private set; } = string.Empty;

		/// <summary>
		/// The reference's name.  This is the text after the opening tag, and prior to the first comma.
		///  @article{Smith2000,.   The refence name is set by SetType, which means that ReferenceName is never null, but might be and empty string.
		/// </summary>
		public string ReferenceName { get; private set; } = string.Empty;  // Set by SetType

		public List<string> Schools { get; private set; } = new List<string>();
		public List<string> Series { get; private set; } = new List<string>();

		public List<string> Titles { get; private set; } = new List<string>();

		public string Volume { get; private set; } = string.Empty;

		public string Year { get; private set; } = string.Empty;

		/// <summary>
		/// Holds both file and local-url entries. ToXml sorts them into pdf and image lists by MIME
		/// type.
		/// </summary>
		public List<UrlDefinition> FileUrls { get; private set; } = new List<UrlDefinition>();

		public List<string> WebUrls { get; private set; } = new List<string>();

		public string BaseDirectory { get; internal set; } = string.Empty;

		public string InputFileName { get; internal set; } = string.Empty;

		/// <summary>
		/// The argument is a file path rather than a folder: for C:\refs\lib.bib, InputFileName
		/// becomes lib and BaseDirectory becomes C:\refs.
		/// </summary>
		public Reference(string baseDirectory)
		{
			this.InputFileName = Path.GetFileNameWithoutExtension(baseDirectory);
			this.BaseDirectory = Path.GetDirectoryName(baseDirectory);
		}

		/// <summary>
		/// Matching is case-sensitive, and any unknown type, including "Article" in capitals, falls
		/// back to Misc. Several bibtex types share one ReferenceType, such as manual, report and
		/// techreport. The name is stored even when the type is not recognised.
		/// </summary>
		internal void SetType(string referenceTpe, string name)
		{
			this.ReferenceName = name;
			switch (referenceTpe)
			{
				case "article": this.ReferenceType = ReferenceType.Article; break;
				case "book": this.ReferenceType = ReferenceType.Book; break;
				case "bookinbook": this.ReferenceType = ReferenceType.Inbook; break;
				case "booklet": this.ReferenceType = ReferenceType.Booklet; break;
				case "conference": this.ReferenceType = ReferenceType.Conference; break;
				case "ebook": this.ReferenceType = ReferenceType.EBook; break;
				case "inbook": this.ReferenceType = ReferenceType.Inbook; break;
				case "incollection": this.ReferenceType = ReferenceType.Incollection; break;
				case "inproceedings": this.ReferenceType = ReferenceType.Inproceedings; break;
				case "manual": this.ReferenceType = ReferenceType.TechnicalDocumentation; break;
				case "mastersthesis": this.ReferenceType = ReferenceType.Mastersthesis; break;
				case "misc": this.ReferenceType = ReferenceType.Misc; break;
				case "patent": this.ReferenceType = ReferenceType.Patent; break;
				case "periodical": this.ReferenceType = ReferenceType.Periodical; break;
				case "phdthesis": this.ReferenceType = ReferenceType.Phdthesis; break;
				case "proceedings": this.ReferenceType = ReferenceType.Proceedings; break;
				case "superperiodical": this.ReferenceType = ReferenceType.Periodical; break;
				case "suppbook": this.ReferenceType = ReferenceType.Inbook; break;
				case "report": this.ReferenceType = ReferenceType.TechnicalDocumentation; break;
				case "techreport": this.ReferenceType = ReferenceType.TechnicalDocumentation; break;
				case "unpublished": this.ReferenceType = ReferenceType.Unpublished; break;
				default: this.ReferenceType = ReferenceType.Misc; break;
			}
		}

		/// <summary>
		/// Keys are matched case-sensitively and unknown keys are ignored. Single-valued fields are
		/// trimmed and replaced by later calls. List fields append the entries of every call, so
		/// author and bookauthor both add to Authors. The doi value is stored untrimmed, and
		/// organization is split on commas without trimming the parts.
		/// </summary>
		internal void SetProperty(string key, string value, string baseDirectory = "")
		{
			switch (key)
			{
				case "abstract": this.Abstract = value.Trim(); break;
				case "address": this.PublisherAddress = value.Trim(); break;
				case "annote": this.Annotation = value.Trim(); break;
				case "author": this.Authors.AddRange(this.ParseListData(value)); break;
				case "bookauthor": this.Authors.AddRange(this.ParseListData(value)); break;
				case "booktitle": this.BookTitles.AddRange(this.ParseListData(value)); break;
				case "chapter": this.Chapter = value.Trim(); break;
				case "day": this.Day = value.Trim(); break;
				case "crossref": this.CrossReferences.AddRange(this.ParseListData(value)); break;
				case "doi": this.DigitalObjectIdentifiers = value; break; // 10.1186/1743-8462-9-15
				case "edition": this.Edition = value.Trim(); break;
				case "editor": this.Editors.AddRange(ParseListData(value)); break;
				case "email": this.Email = value.Trim(); break;
				case "howpublished": this.HowPublished = value.Trim(); break;
				case "institution": this.Institutions.AddRange(ParseListData(value)); break;
				case "isbn": this.ISBN = value.Trim(); break;
				case "issn": this.ISSN = value.Trim(); break;
				case "journal": this.Journal = value.Trim(); break;
				case "keywords": KeyWords.AddRange(ParseKeywords(value)); break;
				case "location": this.Location = value.Trim(); break;
				case "month": this.Month = value.Trim(); break;
				case "note": this.Notes.AddRange(ParseListData(value)); break;
				case "number": this.Number = value.Trim(); break;
				case "organization": this.Organizations.AddRange(value.Split(',')); break;
				case "pages": this.Pages = value.Trim(); break;
				case "pmid": this.PubMedID = value.Trim(); break;
				case "PMC": this.PubMedCentralID = value.Trim(); break;
				case "publisher": this.Publishers.AddRange(ParseListData(value)); break;
				case "school": this.Schools.AddRange(ParseListData(value)); break;
				case "series": this.Series.AddRange(ParseListData(value)); break;
				case "title": this.Titles.AddRange(ParseListData(value)); break;
				case "volume": this.Volume = value.Trim(); break;
				case "year": this.Year = value.Trim(); break;
				case "url": this.WebUrls.AddRange(ParseListData(value)); break;
				// Only file entries receive baseDirectory, which is needed to locate markdown
				// files for PDF conversion.
				case "file": SetFileUrls(ParseListData(value), baseDirectory); break;
				case "local-url": SetLocalUrls(ParseListData(value)); break;
				default:
					break;
			}
		}

		/// <summary>
		/// Splits on semicolons, trims each part and drops empty ones. "Smith, J; ; Doe, A" gives
		/// Smith, J and Doe, A, keeping the comma inside each name.
		/// </summary>
		private string[] ParseListData(string value)
		{
			return value.Split(';').Select(l => l.Trim()).Where(l => !string.IsNullOrEmpty(l)).ToArray();
		}

		/// <summary>
		/// Also splits on commas, so "a, b; c" gives three keywords: a, b and c.
		/// </summary>
		private string[] ParseKeywords(string value)
		{
			return value.Split(';', ',').Select(l => l.Trim()).Where(l => !string.IsNullOrEmpty(l)).ToArray();
		}

		/// <summary>
		/// Each entry is first tried as a Windows drive path and is otherwise parsed by the
		/// UrlDefinition constructor. Markdown entries are converted to PDF here. FileUrls
		/// therefore holds the PDF copy when the conversion succeeds, and the original entry when
		/// it fails or when no base directory is given.
		/// </summary>
		private void SetFileUrls(string[] urls, string baseDirectory)
		{
			foreach (string item in urls)
			{
				UrlDefinition url = UrlDefinition.DetermineAbsoluteUrl(item);
				if (url == null)
				{
                    url = new UrlDefinition(item);
                }

				if(url.MimeType == "text/markdown")
				{
                    url.CreatePDF(baseDirectory);
				}

                this.FileUrls.Add(url);
			}
		}

		private void SetLocalUrls(string[] urls)
		{
			foreach (string item in urls)
			{
				string itemCopy = item;
				if (item.StartsWith("file://localhost/"))
				{
					itemCopy = item.Substring("file://localhost/".Length);
				}

				UrlDefinition url = UrlDefinition.DetermineAbsoluteUrl(itemCopy);
				if (url == null)
				{
					string[] parts = itemCopy.Split(':');
					if (parts.Length == 1)
					{
						url = new UrlDefinition(itemCopy);
					}
					else
					{
						// Keeps only the second-to-last segment and repeats it. For
						// foo:bar.pdf:application/pdf this builds local:bar.pdf:bar.pdf, giving
						// DefinitionName local with bar.pdf as both FileUrl and MimeType. ToXml
						// then lists that entry under pdf-urls because the type does not start
						// with image.
						itemCopy = parts[parts.Length - 2];
                        itemCopy = string.Format("local:{0}:{0}", itemCopy);
                        url = new UrlDefinition(itemCopy);
					}
				}
				this.FileUrls.Add(url);
			}
		}

		/// <summary>
		/// Produces a three-line summary: the type and name, then the first author and the first
		/// title, each on a tab-indented line. An empty list prints nothing after its tab.
		/// </summary>
		public override string ToString()
		{
			StringWriter sw = new StringWriter();
			sw.Write(this.ReferenceType.ToString());
			sw.Write(':');
			sw.WriteLine(this.ReferenceName);
			sw.Write('\t');
			sw.WriteLine(this.Authors.FirstOrDefault());
			sw.Write('\t');
			sw.WriteLine(this.Titles.FirstOrDefault());

			return sw.ToString();
		}

		/// <summary>
		/// Writes one record element for the reference. Most child elements appear only when their
		/// source field is non-empty, but ref-type and urls are always written, and urls may be
		/// empty. The ref-type value comes from referenceMapping and falls back to 31 when the type
		/// has no entry.
		/// </summary>
		internal void ToXml(XmlWriter xmlWriter, Dictionary<ReferenceType, BibTeXParser.EndnoteReferenceType> referenceMapping)
		{
			xmlWriter.WriteStartElement("record");

			int mappedReference = 31;
			if (referenceMapping.ContainsKey(this.ReferenceType))
			{
				mappedReference = (int)referenceMapping[this.ReferenceType];
			}
			xmlWriter.WriteStartElement("ref-type");
			// The reference name is written as an attribute only when present, so an unnamed entry
			// yields a bare number.
			if (!string.IsNullOrEmpty(this.ReferenceName))
			{
				xmlWriter.WriteAttributeString("name", this.ReferenceName);
			}
			xmlWriter.WriteString(mappedReference.ToString());
			xmlWriter.WriteEndElement();

			if (this.Authors.Any() || this.Editors.Any())
			{
				xmlWriter.WriteStartElement("contributors");
				if (this.Authors.Any())
				{
					xmlWriter.WriteStartElement("authors");
					foreach (string author in this.Authors)
					{
						xmlWriter.WriteStartElement("author");
						xmlWriter.WriteString(author);
						xmlWriter.WriteEndElement();
					}
					xmlWriter.WriteEndElement();
				}
				if (this.Editors.Any())
				{
					// Editors are written as secondary-authors, but each name still uses the
					// author element.
					xmlWriter.WriteStartElement("secondary-authors");
					foreach (string editor in this.Editors)
					{
						xmlWriter.WriteStartElement("author");
						xmlWriter.WriteString(editor);
						xmlWriter.WriteEndElement();
					}
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteEndElement();
			}

			if (this.Titles.Any())
			{
				xmlWriter.WriteStartElement("titles");
				foreach (string title in this.Titles)
				{
					xmlWriter.WriteStartElement("title");
					xmlWriter.WriteString(title);
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteEndElement();
			}

			if (!string.IsNullOrEmpty(this.Pages))
			{
				xmlWriter.WriteStartElement("pages");
				// Bibtex range dashes become an em dash, so 12--34 is written as 12—34. Year gets
				// the same replacement below.
				string pages1 = this.Pages.Replace("--", "—");
				xmlWriter.WriteString(pages1);
				xmlWriter.WriteEndElement();
			}

			if (!string.IsNullOrEmpty(this.Volume))
			{
				xmlWriter.WriteStartElement("volume");
				xmlWriter.WriteString(this.Volume);
				xmlWriter.WriteEndElement();
			}

			if (!string.IsNullOrEmpty(this.Number))
			{
				xmlWriter.WriteStartElement("issue");
				xmlWriter.WriteString(this.Number);
				xmlWriter.WriteEndElement();
			}

			if (this.KeyWords.Any())
			{
				xmlWriter.WriteStartElement("keywords");
				foreach (string keyWord in this.KeyWords)
				{
					xmlWriter.WriteStartElement("keyword");
					xmlWriter.WriteString(keyWord);
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteEndElement();
			}

			// Month and Day are nested inside dates, so they are written only when Year is
			// present.
			if (!string.IsNullOrEmpty(this.Year))
			{
				// Dates
				xmlWriter.WriteStartElement("dates");
				//  Year
				xmlWriter.WriteStartElement("year");
				xmlWriter.WriteString(this.Year.Replace("--", "—"));
				xmlWriter.WriteEndElement();
				// month
				if (!string.IsNullOrEmpty(this.Month))
				{
					xmlWriter.WriteStartElement("month");
					xmlWriter.WriteString(this.Month);
					xmlWriter.WriteEndElement();
				}
				// day
				if (!string.IsNullOrEmpty(this.Day))
				{
					xmlWriter.WriteStartElement("day");
					xmlWriter.WriteString(this.Day);
					xmlWriter.WriteEndElement();
				}

				xmlWriter.WriteEndElement();
			}

			if (!string.IsNullOrEmpty(this.ISBN))
			{
				xmlWriter.WriteStartElement("isbn");
				xmlWriter.WriteString(this.ISBN);
				xmlWriter.WriteEndElement();
			}

			// The publisher element carries PublisherAddress, which is filled from the address
			// key.
			if (!string.IsNullOrEmpty(this.PublisherAddress))
			{
				xmlWriter.WriteStartElement("publisher");
				xmlWriter.WriteString(this.PublisherAddress);
				xmlWriter.WriteEndElement();
			}

			if (!string.IsNullOrEmpty(this.PubMedID))
			{
				xmlWriter.WriteStartElement("accession-num");
				xmlWriter.WriteString(this.PubMedID);
				xmlWriter.WriteEndElement();
			}

			if (!string.IsNullOrEmpty(this.DigitalObjectIdentifiers))
			{
				xmlWriter.WriteStartElement("electronic-resource-num");
				xmlWriter.WriteString(this.DigitalObjectIdentifiers);
				xmlWriter.WriteEndElement();
			}

			// Notes
			string note = string.Empty;
			// Notes are joined one per line, and Annotation is appended after a line break before
			// the result is trimmed. Notes a and b with Annotation c give a, b, an empty line,
			// then c. With no notes, only the annotation remains after trimming. Without an
			// annotation, the joined notes keep their trailing line break because no trim is
			// applied.
			if (this.Notes.Any())
			{
				note = ToElement(this.Notes);
			}
			if (!string.IsNullOrEmpty(this.Annotation))
			{
				StringWriter sw = new StringWriter();
				sw.WriteLine(note);
				sw.WriteLine(this.Annotation);
				note = sw.ToString().Trim();
			}
			if (!string.IsNullOrEmpty(note)) // note is filled above if the annotation string is not empty
			{
				xmlWriter.WriteStartElement("notes");
				xmlWriter.WriteString(note);
				xmlWriter.WriteEndElement();
			}
			xmlWriter.WriteStartElement("urls");
			if (FileUrls.Any() || WebUrls.Any())
			{
				if (FileUrls.Any())
				{
					List<string> images = new List<string>();
					List<string> files = new List<string>();
					foreach (UrlDefinition url in FileUrls)
					{
						// File URLs with an empty MimeType, such as those from the two-part
						// UrlName:path form, are skipped. Image types go to image-urls, and every
						// other type, not only PDFs, goes to pdf-urls.
						if (!string.IsNullOrEmpty(url.MimeType))
						{
							if (url.MimeType.StartsWith("image"))
							{
								images.Add(url.FileUrl);
							}
							else
							{
								files.Add(url.FileUrl);
							}
						}
					}
					if (files.Any())
					{
						xmlWriter.WriteStartElement("pdf-urls");
						foreach (string url in files)
						{
							xmlWriter.WriteStartElement("url");
							// File paths get a scheme prefix here, while web URLs below are
							// written unchanged.
							xmlWriter.WriteString("internal-PDF://" + url);
							xmlWriter.WriteEndElement();
						}
						xmlWriter.WriteEndElement();
					}
					if (images.Any())
					{
						xmlWriter.WriteStartElement("image-urls");
						foreach (string url in images)
						{
							xmlWriter.WriteStartElement("url");
							xmlWriter.WriteString("internal-image://" + url);
							xmlWriter.WriteEndElement();
						}
						xmlWriter.WriteEndElement();
					}
				}
				if (this.WebUrls.Any())
				{
					xmlWriter.WriteStartElement("web-urls");
					foreach (string url in this.WebUrls)
					{
						xmlWriter.WriteStartElement("url");
						xmlWriter.WriteString(url);
						xmlWriter.WriteEndElement();
					}
					xmlWriter.WriteEndElement();
				}
			}
			xmlWriter.WriteEndElement();

			if (!string.IsNullOrEmpty(this.Abstract))
			{
				xmlWriter.WriteStartElement("abstract");
				xmlWriter.WriteString(this.Abstract);
				xmlWriter.WriteEndElement();
			}

			xmlWriter.WriteEndElement();

		}

		/// <summary>
		/// Each item is followed by a line break, so the result ends with one. An empty list gives
		/// an empty string.
		/// </summary>
		private string ToElement(List<string> items)
		{
			StringWriter sw = new StringWriter();
			foreach (string item in items)
			{
				sw.WriteLine(item);
			}
			return sw.ToString();
		}
	}

	/// <summary>
	/// See the UrlDefinition constructor for a description of the format.
	/// </summary>
	public class UrlDefinition
	{
		/// <summary>
		/// The first portion of the string up to the colon.  The Endnote file stores these as $#013 separated values where the colon is used here.  
		/// </summary>
		public string DefinitionName { get; private set; } = string.Empty;

		/// <summary>
		/// The full path to the file
		/// </summary>
        public string FileUrl { get; private set; } = string.Empty;

		/// <summary>
		/// The MIME type for the file or empty string if the type is unknown
		/// </summary>
        public string MimeType { get; private set; } = string.Empty;

		/// <summary>
		/// Default constructor used by the create method
		/// </summary>
		public UrlDefinition()
		{ }

		/// <summary>
		/// Creates a URL definition from the url string using the following formats.
		/// {PathSymbol}:{AbsolutePathToFile}:{MimeType}
		/// {AbsolutePathToFile}
		/// {UrlName}:{AbsolutePathToFile}
		/// {PathSymbol}:/{AbsolutePathToFile}:{MimeType}
		/// {PathSymbol}:{DistributorPathToFile}:{MimeType}
		/// {PathSymbol}:{LocalPathToFile}:{MimeType}
		/// </summary>
		public UrlDefinition(string url)
		{
			// Doubled backslashes are collapsed and \:\ becomes :\ before the string is split on
			// every colon, so the number of tokens selects the format.
			string[] tokens = url.Replace(@"\\", @"\").Replace(@"\:\", @":\").Split(":");
			// FileUrl is the original input, not the normalised string, and the MIME type is
			// guessed from the extension.
			if (tokens.Length == 1)
			{
				this.FileUrl = url;
				this.MimeType = DetermineMimeType(url);
			}
			else if(tokens.Length == 2)
			{
				// Two tokens leave MimeType empty, so ToXml skips these entries. An empty first
				// token, as in :docs/a.pdf, marks a rooted path, and a missing leading slash is
				// added, giving /docs/a.pdf.
				if (string.IsNullOrEmpty(tokens[0]))
				{
					// {PathSymbol}:/{AbsolutePathToFile}
					string path = tokens[1];
					if (!path.StartsWith("/"))
					{
						path = "/" + path;
					}
					this.FileUrl = path;

				}
				else
				{
					// {UrlName}:{AbsolutePathToFile}
					this.FileUrl = tokens[1];
				}
			}
			else if(tokens.Length == 3)
			{
				// {UrlName}:{AbsolutePathToFile}:{MimeType}
				this.DefinitionName = tokens[0];
				// With three tokens the parts map directly: n:a.pdf:application/pdf gives name n,
				// path a.pdf and type application/pdf.
				this.FileUrl = tokens[1];
				this.MimeType = tokens[2];
			}
			else
			{
				// {UrlName}:{DriveLetter}:{AbsolutePathToFile}:{MimeType}
				// {UrlName}:{DriveLetter}:/{AbsolutePathToFile}:{MimeType}
				Regex driveReGex = new Regex(@"[a-zA-Z]\\");
				// With four or more tokens, the drive branch is taken only when the second token
				// contains a letter followed by a backslash. There, a path without forward slashes
				// is rebuilt from the first character of that token, a colon and the path, while a
				// path with forward slashes is kept as it is.
				if (driveReGex.Match(tokens[1]).Success)
				{
					string path = tokens[2];
					if (path.IndexOf('/') == -1)
					{
						// Windows style path
						path = path.Replace(@"\\", @"\");
						path = string.Format("{0}:{1}", tokens[1].First(), path);
						this.DefinitionName = tokens[0];
						this.FileUrl = path;
						this.MimeType = tokens[3];
					}
					else
					{
						// Else this must be a distributor compatible url.  Leave it as is
						this.DefinitionName = tokens[0];
						this.FileUrl = path;
						this.MimeType = tokens[3];
					}
				}
				else
				{
					// {UrlName}:{LocalPathToFile}:{MimeType}
					this.DefinitionName = tokens[0];
					// Otherwise the first three tokens are used as in the three-token case, and
					// any further tokens are dropped.
					this.FileUrl = tokens[1];
					this.MimeType = tokens[2];
				}
			}
		}

		/// <summary>
		/// Converts a markdown file to PDF in a new folder under the system temp path, named by a
		/// fresh GUID so that repeated conversions do not collide. Without a base directory the
		/// source cannot be resolved, so nothing happens.
		/// </summary>
		internal void CreatePDF(string baseDirectory)
		{
			if (string.IsNullOrEmpty(baseDirectory))
			{
				return;
			}

            try
            {
                var sourceFile = BibTeXParser.ResolveUrlPath(this.FileUrl, baseDirectory, "");
                // The PDF keeps the source's file name stem, so notes.md becomes notes.pdf.
                string destName = Path.GetFileNameWithoutExtension(this.FileUrl) + ".pdf";
                var tempDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(tempDir);
                string destinationFile = Path.Combine(tempDir, destName);

                // Aspose.Words picks the output format from the .pdf extension of the destination
                // path.
                var document = new Document(sourceFile);
                document.Save(destinationFile);

                // These are assigned only after Save returns, so any exception leaves the
                // definition pointing at the original markdown file with its original type.
                this.MimeType = "application/pdf";
                this.FileUrl = destinationFile;
            }
            catch (Exception)
            {
            	return;
            }
		}

		/// <summary>
		/// The extension check is case-sensitive: only lowercase .jpg and .png count as images.
		/// Everything else, including no extension or .JPG, is treated as application/pdf.
		/// </summary>
		private string DetermineMimeType(string url)
		{
			string mimeType = string.Empty;
			string extension = Path.GetExtension(url);
			if (string.IsNullOrEmpty(extension))
			{
				mimeType = "application/pdf";
			}
			else
			{
				switch (extension)
				{
					case ".jpg": mimeType = "image/jpg"; break;
					case ".png": mimeType = "image/png"; break;
					default: mimeType = "application/pdf"; break;
				}
			}
			return mimeType;
		}
	
		/// <summary>
		/// Determines if the url is an absolute path.  This requires testing the url for a first token containing an absolute path with a windows drive letter, for example /D:\\foo\\bar\\bas.pdf
		/// If found, returns a url definition, if not found, returns null.
		/// </summary>
		/// <param name="url">The file url to test for an absolute path.</param>
		internal static UrlDefinition DetermineAbsoluteUrl(string url)
		{
			// Windows style path
			string parsedUrl = url.Replace(@"\\", @"\");
			parsedUrl = parsedUrl.Replace(@"\:\", @":\");
			// Matches a drive letter, a colon and a backslash, followed by backslash-separated
			// segments that exclude colons and forward slashes, so the match stops at the next
			// colon. For PDF:C:\docs\a.pdf:application/pdf, the match is C:\docs\a.pdf,
			// DefinitionName is PDF: including its colon, and MimeType is application/pdf after
			// colons are trimmed.
			Regex driveReGex = new Regex(@"[a-zA-Z]:\\(?:[^\\\/:*?""<>|\r\n]+\\)*[^\\\/:*?""<>|\r\n]+");
			var driveMatch = driveReGex.Match(parsedUrl);
			if (driveMatch.Success)
			{
				return new UrlDefinition
				{
					DefinitionName = parsedUrl.Substring(0, driveMatch.Index),
					FileUrl = parsedUrl.Substring(driveMatch.Index, driveMatch.Length), // Substring(startIndex, length)
					MimeType = parsedUrl.Substring(driveMatch.Index + driveMatch.Length).Trim(':')
				};
			}
			// A null result tells callers to fall back to other parsing of the entry.
			return null;
		}
	}

}
