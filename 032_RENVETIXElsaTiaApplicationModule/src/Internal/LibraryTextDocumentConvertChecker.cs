using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal
{
	/// <summary>Check documents that have been generated stand-alone to contain content</summary>
	internal class LibraryTextDocumentConvertChecker
	{
		/// <summary>
		/// Subfolder names under BasePath; each holds P_* project folders with D_* document folders
		/// inside.
		/// </summary>
		public static readonly string V8FolderName = "v8";
		public static readonly string V8UiFolderName = "v8UI";
		public static readonly string V9FolderName = "v9";
		public static readonly string V9UiFolderName = "v9UI";

		/// <summary>
		/// Labels of the current source and target side; set at the start of each comparison run
		/// and written into every text difference line.
		/// </summary>
		private string CurrentSourceId;
		private string CurrentTargetId;

		/// <summary>
		/// One mismatch: IndexA/LengthA is the span in the source text and IndexB/LengthB the span
		/// in the target text; a length of 0 means the text exists only on the other side.
		/// </summary>
		private class Difference
		{
			public int IndexA, IndexB, LengthA, LengthB;

			public Difference(int indexA, int indexB, int lengthA, int lengthB)
			{
				IndexA = indexA;
				IndexB = indexB;
				LengthA = lengthA;
				LengthB = lengthB;
			}

			/// <summary>
			/// Strictly smaller combined length wins, so on a tie the difference already chosen is
			/// kept.
			/// </summary>
			internal bool IsBetter(Difference other)
			{
				return LengthA + LengthB < other.LengthA + other.LengthB;
			}
		}

		/// <summary>
		/// Selects the comparison mode; For sets exactly one of the two flags.
		/// </summary>
		private class CheckParameters
		{
			public bool CompareV8WithV9 { get; private set; } = false;
			public bool CompareV9WithV9Ui { get; private set; } = false;

			/// <summary>
			/// forUiPart true gives v9 vs v9UI, false gives v8 vs v9.
			/// </summary>
			public static CheckParameters For(bool forUiPart)
			{
				return new CheckParameters
				{
					CompareV8WithV9 = !forUiPart,
					CompareV9WithV9Ui = forUiPart
				};
			}
		}

		public string BasePath {get;}
		public IUiService UiService {get;}
		private CheckParameters Parameters { get; }

		/// <summary>
		/// Set by each comparison run before its folder checks, so it holds a value even when the
		/// run returns null.
		/// </summary>
		public string DesiredReportFilePathName { get; private set; }

		/// <summary>
		/// BasePath must be assigned before InitializeProjectNames, which builds its paths from it;
		/// the ProjectNames dictionary is already created by its field initializer.
		/// </summary>
		public LibraryTextDocumentConvertChecker(string basePath,IUiService uiService, bool forUiPart)
		{
			this.BasePath = basePath;
			this.UiService = uiService;
			InitializeProjectNames(forUiPart);
			this.Parameters = CheckParameters.For(forUiPart);
		}

		/// <summary>
		/// Reads Projects.log from the source-side folder (v9 for the UI part, v8 otherwise) line
		/// by line; a missing folder or file leaves ProjectNames empty, and reports then show only
		/// folder names.
		/// </summary>
		private void InitializeProjectNames(bool forUiPart)
		{
			var versionFolderName = forUiPart ? V9FolderName : V8FolderName;
			var versionBasePath = Path.Combine(BasePath, versionFolderName);
			if (!Directory.Exists(versionBasePath)) {
				return;
			}
			var logFilePathName = Path.Combine(versionBasePath, "Projects.log");
			if (!File.Exists(logFilePathName)) {
				return;
			}
			var projectNamesFileContent = FileHelper.ReadAllText(logFilePathName);
			var lineReader = new StringReader(projectNamesFileContent);
			var line = lineReader.ReadLine();
			while (line != null)
			{
				InitializeProjectName(line);
				line = lineReader.ReadLine();
			}
		}

		/// <summary>
		/// Parses one log line into a folder-name key and a file-name value. Example: "Project: 12
		/// file: \"A.ap\"" gives the text after the first ": " up to the next space, "12", which
		/// becomes "P_12"; the text after the next ": " is trimmed and unquoted to "A.ap". Empty
		/// lines and lines without ": " are skipped.
		/// </summary>
		private void InitializeProjectName(string projectsFileLine)
		{
			if (string.IsNullOrEmpty(projectsFileLine))
			{
				return;
			}
			var partStartMarker = ": ";
			var qualifierIndex = projectsFileLine.IndexOf(partStartMarker);
			if (qualifierIndex < 0)
			{
				return;
			}
			qualifierIndex += partStartMarker.Length;
			var nextSpaceIndex = projectsFileLine.IndexOf(' ', qualifierIndex);
			var projectName = projectsFileLine.Substring(qualifierIndex, nextSpaceIndex - qualifierIndex);
			if (!projectName.StartsWith("P_"))
			{
				projectName = "P_" + projectName;
			}
			var fileNameIndex = projectsFileLine.IndexOf(partStartMarker, nextSpaceIndex);
			if (fileNameIndex < 0)
			{
				return;
			}
			fileNameIndex += partStartMarker.Length;
			var fileName = projectsFileLine.Substring(fileNameIndex).Trim();
			// A leading quote is taken to mean the name is quoted at both ends, so the first and
			// last characters are both removed.
			if (fileName.First() == '"')
			{
				fileName = fileName.Substring(1, fileName.Length - 2);
			}
			ProjectNames[projectName] = fileName;
		}

		/// <summary>
		/// Runs the comparison for the mode chosen in the constructor and returns the report text
		/// with its header, or null when the folders are missing, do not match, or show no
		/// difference worth reporting.
		/// </summary>
		public string CompareLibrayTextDocuments()
		{
			if (Parameters.CompareV8WithV9)
			{
				return CompareLibrayTextDocuments("v8", V8FolderName, "v9", V9FolderName, true);
			}
			else if (Parameters.CompareV9WithV9Ui)
			{
				return CompareLibrayTextDocuments("v9", V9FolderName, "v9Ui", V9UiFolderName, false);
			}
			else
			{
				return null;
			}
		}

		public string GetDesiredReportFilePathName()
		{
			if (Parameters.CompareV8WithV9)
			{
				return GetDesiredReportFilePathName("v8", V8FolderName, "v9", V9FolderName, true);
			}
			else if (Parameters.CompareV9WithV9Ui)
			{
				return GetDesiredReportFilePathName("v9", V9FolderName, "v9Ui", V9UiFolderName, false);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// The path depends only on the folder names, e.g. BasePath\v8_vs_v9-Report.txt.
		/// </summary>
		private string GetDesiredReportFilePathName(string sourceId, string sourceFolderName, string targetId, string targetFolderName, bool crossVersions)
		{
			return Path.Combine(BasePath, $"{sourceFolderName}_vs_{targetFolderName}-Report.txt");
		}

		/// <summary>
		/// crossVersions only picks the report header wording; both modes use the same folder
		/// checks and text comparison.
		/// </summary>
		private string CompareLibrayTextDocuments(string sourceId, string sourceFolderName, string targetId, string targetFolderName, bool crossVersions)
		{
			CurrentSourceId = sourceId;
			CurrentTargetId = targetId;

			var basePath = BasePath;
			var sourcePath = Path.Combine(basePath, sourceFolderName);
			var targetPath = Path.Combine(basePath, targetFolderName);
			// Assigned before the folder checks so callers can read the intended report path even
			// after a warning.
			DesiredReportFilePathName = GetDesiredReportFilePathName();

			if (!Directory.Exists(sourcePath) || !Directory.Exists(targetPath))
			{
				UiService.Warn($"As well \"{sourceId}\" as \"{targetId}\" folder have to be there.".UiString(), "Compare Libray Text Documents".UiString());
				return null;
			}
			if (!CheckIfRelevantFilesExistInBothFolders(sourcePath, targetPath))
			{
				UiService.Warn($"The given \"{sourceId}\" and \"{targetId}\" folders are not comparable (relevant files differ).".UiString(), "Compare Libray Text Documents".UiString());
				return null;
			}
			var report = CompareLibrayTextDocumentsIn(sourcePath, targetPath);
			// CompareLibrayTextDocumentsIn returns null rather than an empty string when nothing
			// was reported, and no header is added in that case.
			if (string.IsNullOrEmpty(report))
			{
				return report;
			}
			var header = new StringBuilder();
			header.AppendLine($"+=========================================================================================================");
			if (crossVersions)
			{
				header.AppendLine($"+ This report offers differences between text in original AHtml2(v8) and converted AText3(v9) format.");
				header.AppendLine($"+ Two folders haven been compared -based on the same projects/documents-");
				header.AppendLine($"+ one contained infos (texts & more) of documents and quotations in AHtml2 format - the other in AText3 format.");
				header.AppendLine($"+");
				header.AppendLine($"+ If given, quotation text have been compared - if absent, the complete text of the document.");
				header.AppendLine($"+");
				header.AppendLine($"+ A9 uses <PS>[Paragraph Separator] instead of <LF> - this is not listed here.");
				header.AppendLine($"+ A8 used (numbered/ordered)list styles - A9 uses explicit <bullet><tab> or <number>.<tab> - this is not listed here.");
				header.AppendLine($"+ Also ignored here is if a sequence of non-printable chars is replaced by another sequence of this kind.");
			}
			else
			{
				header.AppendLine($"+ This report offers differences between text extracted from model ({sourceId}) and from UI ({targetId}).");
				header.AppendLine($"+ Two folders haven been compared -based on the same projects/documents-.");
				header.AppendLine($"+");
				header.AppendLine($"+ If given, quotation text have been compared - if absent, the complete text of the document.");
				header.AppendLine($"+");
				header.AppendLine($"+ Ignored is if a sequence of non-printable chars is replaced by another sequence of this kind.");
			}
			header.AppendLine($"+=========================================================================================================");
			header.AppendLine();
			report = header.ToString() + report;
			return report;
		}

		/// <summary>
		/// Pairs each source document folder with the target folder at the same relative path. Only
		/// source folders drive the walk, so extra target folders are ignored. The first missing
		/// target project or document calls absentAction and ends the whole walk.
		/// </summary>
		private void WithDocumentFolderPairsDo(string sourcePath, string targetPath, Action<DirectoryInfo,DirectoryInfo> docAction, Action absentAction = null)
		{
			var sourceParent = new DirectoryInfo(sourcePath);
			foreach (var sourceProjectDir in sourceParent.EnumerateDirectories("P_*"))
			{
				var targetParentPath = Path.Combine(targetPath, sourceProjectDir.Name);
				var targetParent = new DirectoryInfo(targetParentPath);
				if (!targetParent.Exists)
				{
					// absentAction defaults to null, so callers that omit it depend on every
					// target folder existing.
					absentAction();
					return;
				}
				foreach (var sourceDocumentDir in sourceProjectDir.EnumerateDirectories("D_*"))
				{
					var targetDocumentPath = Path.Combine(targetParent.FullName, sourceDocumentDir.Name);
					var targetDocumentDir = new DirectoryInfo(targetDocumentPath);
					if (!targetDocumentDir.Exists)
					{
						absentAction();
						return;
					}
					docAction(sourceDocumentDir, targetDocumentDir);
				}
			}
		}

		/// <summary>
		/// Walks the folders with a no-op document action, only to find out whether any target
		/// counterpart is missing.
		/// </summary>
		private bool CheckIfRelevantFilesExistInBothFolders(string sourcePath, string targetPath)
		{
			var failed = false;
			WithDocumentFolderPairsDo(sourcePath, targetPath, (d1, d2) => { }, () => failed = true);
			return !failed;
		}

		/// <summary>
		/// Must run after CheckIfRelevantFilesExistInBothFolders has succeeded, because this walk
		/// passes no absentAction; it starts a fresh Report, which ReportDocumentIssue writes into.
		/// </summary>
		private string CompareLibrayTextDocumentsIn(string sourcePath, string targetPath)
		{
			Report = new StringBuilder();
			WithDocumentFolderPairsDo(sourcePath, targetPath, (sourceDocumentDir, targetDocumentDir) => CompareLibrayTextDocument(sourceDocumentDir, targetDocumentDir));
			var report = Report.ToString();
			if (!string.IsNullOrEmpty(report))
			{
				return report;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Number of characters of source context shown before and after each reported difference.
		/// </summary>
		private int SurroundingWidth = 10;
		/// <summary>
		/// Accumulates all issues of the current run.
		/// </summary>
		private StringBuilder Report;

		/// <summary>
		/// The TLT.info lengths only act as a precondition: if either side's file is missing or
		/// incomplete, that is reported and the text comparison for the document is skipped. The
		/// mode is picked from the source folder: quotations if it has any Q_*.txt, otherwise
		/// TLT.txt.
		/// </summary>
		private void CompareLibrayTextDocument(DirectoryInfo sourceDocumentDir, DirectoryInfo targetDocumentDir)
		{
			// compare infos
			if (!RetrieveTLTInfos(sourceDocumentDir, out int sourceCodeUnitLength, out int sourceNaturalLength))
			{
				ReportDocumentIssue(sourceDocumentDir, "failed to retrieve TLT infos");
				return;
			}
			if (!RetrieveTLTInfos(targetDocumentDir, out int targetCodeUnitLength, out int targetNaturalLength))
			{
				ReportDocumentIssue(targetDocumentDir, "failed to retrieve TLT infos");
				return;
			}
			// compare texts
			if (ContainsQuotationSamples(sourceDocumentDir))
			{
				CompareContentOfQuotations(sourceDocumentDir, targetDocumentDir);
			}
			else {
				CompareTLTContent(sourceDocumentDir, targetDocumentDir);
			}
		}

		/// <summary>
		/// Checks only the given folder, so the source side alone decides whether quotations are
		/// compared.
		/// </summary>
		private bool ContainsQuotationSamples(DirectoryInfo documentDir)
		{
			var quotationFiles = documentDir.EnumerateFiles("Q_*.txt");
			return quotationFiles.Any();
		}

		/// <returns>`true` if infos of both kind can be retrieves - `false` if either or both are absent</returns>
		private bool RetrieveTLTInfos(DirectoryInfo documentDir, out int codeUnitLength, out int naturalLength)
		{
			// int.MinValue marks a value that was not found, which makes the method return false.
			codeUnitLength = int.MinValue;
			naturalLength = int.MinValue;
			var infoFileInfo = new FileInfo(Path.Combine(documentDir.FullName, "TLT.info"));
			if (!infoFileInfo.Exists)
			{
				return false;
			}
			using (var infoFileReader = new StreamReader(infoFileInfo.FullName))
			{
				var nextLine = infoFileReader.ReadLine();
				// Reading stops at the first empty line or at end of file, so values after a blank
				// line are never seen.
				while (!string.IsNullOrEmpty(nextLine))
				{
					ParseIntLineStartingWith(nextLine, "Code unit length:", ref codeUnitLength);
					ParseIntLineStartingWith(nextLine, "Natural length:", ref naturalLength);
					nextLine = infoFileReader.ReadLine();
				}
			}
			return (codeUnitLength != int.MinValue && naturalLength != int.MinValue);
		}

		/// <summary>
		/// For "Code unit length: 42" with that prefix, value becomes 42; other lines leave value
		/// unchanged, and a non-numeric remainder makes int.Parse throw.
		/// </summary>
		private void ParseIntLineStartingWith(string line, string prefix, ref int value)
		{
			if (!line.StartsWith(prefix))
			{
				return;
			}
			value = int.Parse(line.Substring(prefix.Length).Trim());
		}

		/// <summary>
		/// Used when the source document has no quotation files; both TLT.txt files are read whole
		/// and compared under the context "TLT Text".
		/// </summary>
		private void CompareTLTContent(DirectoryInfo sourceDocumentDir, DirectoryInfo targetDocumentDir)
		{
			// compare texts
			var fileName = "TLT.txt";
			var sourceText = FileHelper.ReadAllText(Path.Combine(sourceDocumentDir.FullName, fileName));
			var targetText = FileHelper.ReadAllText(Path.Combine(targetDocumentDir.FullName, fileName));
			CompareText(sourceText, targetText, sourceDocumentDir, "TLT Text");
		}

		private void CompareContentOfQuotations(DirectoryInfo sourceDocumentDir, DirectoryInfo targetDocumentDir)
		{
			// compare texts
			foreach (var sourceQuotationFile in sourceDocumentDir.EnumerateFiles("Q_*.txt"))
			{
				var fileName = sourceQuotationFile.Name;
				var targetQuotationPathName = Path.Combine(targetDocumentDir.FullName, fileName);
				var quotationId = QuotationId(sourceQuotationFile);
				var context = $"Quotation(text): \"{quotationId}\"";
				// A quotation present only in the source is reported and skipped; quotation files
				// present only in the target are never looked at.
				if (!File.Exists(targetQuotationPathName))
				{
					ReportDocumentIssue(sourceDocumentDir, $"File absent for {context}");
					continue;
				}
				var sourceText = FileHelper.ReadAllText(Path.Combine(sourceDocumentDir.FullName, fileName));
				var targetText = FileHelper.ReadAllText(targetQuotationPathName);
				CompareText(sourceText, targetText, sourceDocumentDir, context);
			}
		}

		/// <summary>
		/// The quotation file name without its extension, e.g. "Q_7.txt" gives "Q_7".
		/// </summary>
		private string QuotationId(FileInfo quotationFile)
		{
			return Path.GetFileNameWithoutExtension(quotationFile.Name);
		}

		/// <summary>
		/// Single-character bullets accepted as a list prefix by IsProbablyListPrefix.
		/// </summary>
		private readonly char[] KnownBulletChars = new [] { '•', '▪' };
		/// <summary>
		/// Any character from this set is treated as equal to any other from it by
		/// CharactersAreCompatible.
		/// </summary>
		private char[] Spaces = new [] { ' ', '\u00A0' }; // ' ' hasSpace, '\u00A0' nbsp

		/// <summary>
		/// Calls GetNextDifference repeatedly; the ref indexes carry the position forward past each
		/// difference until both texts are used up and null comes back.
		/// </summary>
		private void CompareText(string sourceText, string targetText, DirectoryInfo sourceDocumentDir, string context)
		{
			var sourceIndex = 0;
			var targetIndex = 0;
			Difference nextDifference = null;
			var differences = new List<Difference>();
			do
			{
				nextDifference = GetNextDifference(sourceText, targetText, ref sourceIndex, ref targetIndex);
				if (nextDifference != null)
				{
					differences.Add(nextDifference);
				}
			} while (nextDifference != null);
			if (differences.Any())
			{
				ReportTextDifferences(sourceDocumentDir, sourceText, targetText, differences, context);
			}
		}

		/// <summary>
		/// Filtering happens here, after all differences are found, so an irrelevant difference
		/// still moved the indexes and kept both texts in step.
		/// </summary>
		private void ReportTextDifferences(DirectoryInfo documentDir, string sourceText, string targetText, IReadOnlyCollection<Difference> differences, string context)
		{
			// weed out "none issues" - those that actually should be there
			differences = differences.Where(diff => IsDifferenceRelevant(sourceText, targetText, diff)).ToArray();
			if (!differences.Any())
			{
				return;
			}
			// report
			var report = new StringBuilder();
			// The count is taken after filtering, so it matches the entries listed below.
			report.AppendLine($"Text differences ({differences.Count}) on: {context} [ length {CurrentSourceId}: {sourceText.Length} - {CurrentTargetId}: {targetText.Length} ]");
			foreach (var diff in differences)
			{
				// Context before and after is taken from the source text only; the target side
				// shows just its differing span.
				var nextPartDescription = DescribePreDifference(sourceText, diff.IndexA, diff.LengthA);
				if (!string.IsNullOrEmpty(nextPartDescription))
				{
					report.AppendLine($" {nextPartDescription}");
				}
				var partADescription = DescribeDifferenceA(sourceText, diff);
				report.AppendLine($"  {CurrentSourceId}  {partADescription} @{diff.IndexA}({diff.LengthA})");
				var partBDescription = DescribeDifferenceB(targetText, diff);
				report.AppendLine($"  >{CurrentTargetId} {partBDescription} @{diff.IndexB}({diff.LengthB})");
				nextPartDescription = DescribePostDifference(sourceText, diff.IndexA, diff.LengthA);
				if (!string.IsNullOrEmpty(nextPartDescription))
				{
					report.AppendLine($" {nextPartDescription}");
				}
				report.AppendLine();
			}
			ReportDocumentIssue(documentDir, report.ToString());
		}

		private string DescribeDifferenceA(string textA, Difference difference)
		{
			return DescribeDifference(textA, difference.IndexA, difference.LengthA);
		}

		private string DescribeDifferenceB(string textB, Difference difference)
		{
			return DescribeDifference(textB, difference.IndexB, difference.LengthB);
		}

		private string DescribePreDifference(string text, int partIndex, int partLength)
		{
			// Takes up to SurroundingWidth characters ending at partIndex: for partIndex 4 it
			// takes 0..4, for partIndex 25 it takes 15..25; at index 0 the result is an empty
			// quoted string.
			var startIndex = Math.Max(0, partIndex - SurroundingWidth);
			var endIndex = Math.Min(startIndex + SurroundingWidth, partIndex);
			var prefix = text.Substring(startIndex, endIndex - startIndex);
			var description = DescribeText(prefix);
			return $"»\"{description}\"»";
		}

		private string DescribePostDifference(string text, int partIndex, int partLength)
		{
			var description = string.Empty;
			var startIndex = partIndex + partLength;
			// Returns null when the source span runs to the end of the text, so no trailing
			// context line is written.
			if (startIndex >= text.Length)
			{
				return null;
			}
			var endIndex = Math.Min(text.Length, startIndex + SurroundingWidth);
			var postfix = text.Substring(startIndex, endIndex - startIndex);
			description = DescribeText(postfix);
			return $"«\"{description}\"«";
		}

		private string DescribeDifference(string text, int partIndex, int partLength)
		{
			var difference = text.Substring(partIndex, partLength);
			var description = DescribeText(difference);
			return $"\"{description}\"";
		}

		/// <summary>
		/// Returns true only if one side contains a visible character, i.e. one that is neither
		/// control, separator nor whitespace. List prefixes and a swap between ￼ and "\r" count as
		/// irrelevant even so.
		/// </summary>
		private bool IsDifferenceRelevant(string textA, string textB, Difference difference)
		{
			var partA = textA.Substring(difference.IndexA, difference.LengthA);
			var partB = textB.Substring(difference.IndexB, difference.LengthB);
			if (IsProbablyListDifference(partA, partB))
			{
				return false;
			}
			// This exact single-character pair is ignored in either direction.
			if ((partA == "￼" && partB == "\r") || (partB == "￼" && partA == "\r"))
				return false;
			if (partA.Any())
			{
				if (partA.Any(ch => !char.IsControl(ch) && !char.IsSeparator(ch) && !char.IsWhiteSpace(ch)))
				{
					return true;
				}
			}
			if (partB.Any())
			{
				if (partB.Any(ch => !char.IsControl(ch) && !char.IsSeparator(ch) && !char.IsWhiteSpace(ch)))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Only a pure insertion or deletion can count as a list prefix; a span with text on both
		/// sides never does.
		/// </summary>
		private bool IsProbablyListDifference(string partA, string partB)
		{
			if (!partA.Any() && !partB.Any())
			{
				return false;
			}
			// Swaps the arguments so that the non-empty span is always partB.
			if (!partB.Any() && partA.Any())
			{
				return IsProbablyListDifference(partB, partA);
			}
			// One trailing tab is stripped; without it, a prefix is accepted only in v9 vs v9UI
			// mode.
			if (partB.Last() == '\t')
			{
				partB = partB.Substring(0, partB.Length - 1);
			}
			else if (!Parameters.CompareV9WithV9Ui)
			{
				return false;
			}
			// Rejects a span that consisted only of the tab, e.g. "\t" becomes "" and fails.
			if (partA.Any() || !partB.Any())
			{
				return false;
			}
			return IsProbablyListPrefix(partA, partB);
		}

		/// <summary>
		/// "•" or "▪" alone, or one or more digits followed by a dot, counts: "12." and "3." pass,
		/// "." and "a." fail.
		/// </summary>
		private bool IsProbablyListPrefix(string partA, string partB)
		{
			var lastCharOfB = partB.Last();
			if (partB.Length == 1 && KnownBulletChars.Contains(lastCharOfB))
			{
				return true;
			}
			if (lastCharOfB == '.')
			{
				var numbers = partB.Substring(0, partB.Length - 1);
				if (numbers.Any())
				{
					if (numbers.All(ch => char.IsDigit(ch)))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// DescribeChar returns the index of the last character it used, and the loop's increment
		/// moves past it; that is how a surrogate pair is taken as one step.
		/// </summary>
		private string DescribeText(string sourceText)
		{
			var sb = new StringBuilder();
			for (var sourceIndex = 0; sourceIndex < sourceText.Length; sourceIndex++)
			{
				sourceIndex = DescribeChar(sourceText, sourceIndex, sb);
			}
			return sb.ToString();
		}

		private int DescribeChar(string sourceText, int startIndex, StringBuilder sb)
		{
			var nextChar = sourceText[startIndex];
			if (char.IsHighSurrogate(nextChar))
			{
				return DescribeSurrogateChars(sourceText, startIndex, sb);
			}
			if (char.IsControl(nextChar))
			{
				if (nextChar == '\t')
				{
					sb.Append("\\t");
				}
				else if (nextChar == '\n')
				{
					sb.Append("\\n");
				}
				else if (nextChar == '\r')
				{
					sb.Append("\\r");
				}
				else
				{
					DescribeCharInHex(nextChar, sb);
				}
			}
			else if (char.IsSeparator(nextChar) && !char.IsWhiteSpace(nextChar))
			{
				DescribeCharInHex(nextChar, sb); // ␉ does not show very good
			}
			else if (nextChar == '\u2029')
			{
				sb.Append(@"\p");
			}
			else
			{
				sb.Append(nextChar);
			}
			return startIndex;
		}

		private void DescribeCharInHex(char nextChar, StringBuilder sb)
		{
			var bytes = Encoding.Unicode.GetBytes(new [] { nextChar });
			sb.Append(@"\u");
			var b = bytes[1];
			sb.Append(b.ToString("x2".NlsNeutral()).ToUpper());
			b = bytes[0];
			sb.Append(b.ToString("x2".NlsNeutral()).ToUpper());
		}

		/// <summary>
		/// Writes both halves of the pair in hex joined by 'ɸ' and returns the index of the low
		/// half, so the caller skips it.
		/// </summary>
		private int DescribeSurrogateChars(string sourceText, int startIndex, StringBuilder sb)
		{
			DescribeCharInHex(sourceText[startIndex], sb);
			sb.Append('ɸ');
			DescribeCharInHex(sourceText[startIndex + 1], sb);
			return startIndex + 1;
		}

		/// <summary>
		/// Moves both indexes forward while the characters are compatible. It returns the first
		/// Difference, with the indexes already past it, or null when both texts end together.
		/// </summary>
		private Difference GetNextDifference(string textA, string textB, ref int indexA, ref int indexB)
		{
			while (indexA < textA.Length && indexB < textB.Length)
			{
				if (!CharactersAreCompatible(textA, textB, ref indexA, ref indexB))
				{
					return DetectDifference(textA, textB, ref indexA, ref indexB);
				}
				// CharactersAreCompatible may have moved each index onto the last character of a
				// line separator, so this step moves past the whole separator.
				indexA++;
				indexB++;
			}
			// One text ended first, so the rest of the other one becomes a difference.
			if (indexA < textA.Length || indexB < textB.Length)
			{
				return DetectDifference(textA, textB, ref indexA, ref indexB);
			}
			return null;
		}

		private static string[] LineSeparators = new [] { "\n", "\r\n", "\u2028", "\u2029" }; // ␊\n␍\r␤\u2028␞\u2029&#8232;&#8233; ... Paragraph&&Line Separators

		/// <summary>
		/// On a match, index is moved to the last character of the separator: for "x\r\ny" at index
		/// 1 it becomes 2. Candidates are tried in array order.
		/// </summary>
		internal static bool IsLineSeparator(string text, ref int index)
		{
			foreach (var lineSeparator in LineSeparators)
			{
				var currentIndex = index;
				// The lambda advances currentIndex as it checks each character and fails instead
				// of reading past the end of the text.
				var matchesLineSeparator = lineSeparator.All(ch => { if (currentIndex >= text.Length) return false; var ok = ch == text[currentIndex]; currentIndex++; return ok; });
				if (matchesLineSeparator)
				{
					index = currentIndex - 1;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Indexes change only when both texts have a line separator at their position, so a
		/// one-sided match leaves them untouched.
		/// </summary>
		private bool NextIsLineSeparatorOnEach(string textA, string textB, ref int indexA, ref int indexB)
		{
			var currentIndexA = indexA;
			var isLineSeparatorA = IsLineSeparator(textA, ref currentIndexA);
			if (!isLineSeparatorA)
			{
				return false;
			}
			var currentIndexB = indexB;
			var isLineSeparatorB = IsLineSeparator(textB, ref currentIndexB);
			if (!isLineSeparatorB)
			{
				return false;
			}
			indexA = currentIndexA;
			indexB = currentIndexB;
			return true;
		}

		/// <summary>
		/// Equal characters, two space-like characters, or two line separators all count as a
		/// match; only the separator case moves the indexes.
		/// </summary>
		private bool CharactersAreCompatible(string textA, string textB, ref int indexA, ref int indexB)
		{
			var charA = textA[indexA];
			var charB = textB[indexB];
			if (charA == charB)
			{
				return true;
			}
			if (Spaces.Contains(charA) && Spaces.Contains(charB))
			{
				return true;
			}
			return NextIsLineSeparatorOnEach(textA, textB, ref indexA, ref indexB);
		}

		/// <summary>
		/// Tries a list-prefix insertion in the target first, then resync candidates. Example:
		/// "abXcd" against "abcd" at 2/2 gives no match for shiftA 0, Difference(2,2,1,0) for
		/// shiftA 1 and Difference(2,2,2,1) for shiftA 2. The first one has the smallest total, so
		/// the indexes move to 3 and 2.
		/// </summary>
		private Difference DetectDifference(string textA, string textB, ref int indexA, ref int indexB)
		{
			Difference result = null;
			result = DetectListEntryDifferenceInB(textA, textB, ref indexA, ref indexB);
			if (result != null)
			{
				return result;
			}
			var alternatives = new List<Difference>();
			// Each candidate skips shiftA characters of the source and searches the next
			// MaxInsertionSize target positions for a compatible character.
			for (var shiftA = 0; shiftA < MaxInsertionSize; shiftA++)
			{
				var diffB = DetectSyncPositionInBAndGetDifference(textA, indexA, textB, indexB, shiftA);
				if (diffB != null)
				{
					alternatives.Add(diffB);
				}
			}
			if (alternatives.Any())
			{
				// The earliest candidate is kept unless a later one is strictly shorter, so ties
				// favour a smaller skip in the source.
				result = alternatives.First();
				foreach (var diffB in alternatives.Skip(1))
				{
					if (diffB.IsBetter(result))
					{
						result = diffB;
					}
				}
			}
			if (result == null)
			{
				// Without a resync point inside the window, everything left in both texts becomes
				// one difference.
				result = new Difference(indexA, indexB, textA.Length - indexA, textB.Length - indexB);
			}
			// move indexes following difference
			indexA = indexA + result.LengthA;
			indexB = indexB + result.LengthB;
			return result;
		}

		/// <summary>
		/// Detects a list prefix that ends with a tab and appears only in the target. Example:
		/// "\nHello" against "\n•\tHello" at 1/1 finds the tab at offset 1. Because "Hel" matches
		/// after the tab, it gives Difference(1,1,0,2), and the indexes move to 1 and 3.
		/// </summary>
		private Difference DetectListEntryDifferenceInB(string textA, string textB, ref int indexA, ref int indexB)
		{
			const char prefixSeparator = '\t';
			var lengthB = textB.Length - indexB;
			// The tab must lie within the next 15 target characters, or this is not treated as a
			// list entry.
			var prefixSeparatorIndexInB = textB.Substring(indexB, Math.Min(15, lengthB)).IndexOf(prefixSeparator);
			if (prefixSeparatorIndexInB < 0)
			{
				return null;
			}
			// weird: the \r\n may have different position than in A (which should be the one text indexB is from)
			var lineStartIndexA = Math.Max(0, indexA - 10);
			var lookForLineStart = true;
			var chars = new List<char>();
			// Collects the source characters on the current line before indexA, looking back fewer
			// than 10 positions and stopping at CR or LF; these are taken to belong to the list
			// entry text.
			for (var moveBackIndexA = indexA - 1; lookForLineStart && moveBackIndexA > lineStartIndexA; moveBackIndexA--)
			{
				var nextChar = textA[moveBackIndexA];
				lookForLineStart = !new [] { '\r', '\n' }.Contains(nextChar);
				if (lookForLineStart)
				{
					chars.Insert(0, nextChar);
				}
			}
			var lengthA = textA.Length - indexA;
			// True whenever characters were collected or the source still has characters at
			// indexA.
			var isCaseBullet = (new string(chars.ToArray()) + textA.Substring(indexA, Math.Min(3, lengthA))).Length > 0;
			if (!isCaseBullet)
			{
				return null;
			}
			var startIndexA = indexA - chars.Count;
			var startIndexB = indexB - chars.Count;
			var endIndexBPrefix = indexB + prefixSeparatorIndexInB +/*behind*/1/*separator*/;

			var moveInBAfterPrefix = endIndexBPrefix;
			var moveInAAfterPrefix = startIndexA;
			var nextLine = true;
			// Up to three source characters from the line start must match the target characters
			// after the tab; running out of either text rejects the case.
			for (var step = 0; nextLine && step < 3; step++)
			{
				nextLine = moveInAAfterPrefix < textA.Length && moveInBAfterPrefix < textB.Length
					&& CharactersAreCompatible(textA, textB, ref moveInAAfterPrefix, ref moveInBAfterPrefix);
				moveInAAfterPrefix++;
				moveInBAfterPrefix++;
			}
			if (!nextLine)
			{
				return null;
			}
			var difference = new Difference(startIndexA, startIndexB, 0, endIndexBPrefix - startIndexB);
			// move indexes following difference
			indexA = indexA + difference.LengthA;
			indexB = indexB + difference.LengthB;
			return difference;
		}

		/// <summary>
		/// Size of the search window used by DetectDifference for its source skips and for the
		/// target scan.
		/// </summary>
		private const int MaxInsertionSize = 12;
		/// <summary>
		/// Returns the first target position within MaxInsertionSize that is compatible with the
		/// source character offsetA ahead, or null. The lengths are the skipped distances and
		/// exclude the sync character itself.
		/// </summary>
		private Difference DetectSyncPositionInBAndGetDifference(string textA, int indexA, string textB, int indexB, int offsetA = 0)
		{
			if (indexA + offsetA >= textA.Length)
			{
				return null;
			}
			var lastIndexB = Math.Min(indexB + MaxInsertionSize, textB.Length);
			for (var shiftB = indexB; shiftB < lastIndexB; shiftB++)
			{
				var currentIndexA = indexA + offsetA;
				var currentIndexB = shiftB;
				if (CharactersAreCompatible(textA, textB, ref currentIndexA, ref currentIndexB))
				{
					// If the sync character begins a line separator, the recorded lengths reach up
					// to that separator's last character.
					return new Difference(indexA, indexB, currentIndexA - indexA, currentIndexB - indexB);
				}
			}
			return null;
		}

		private Difference DetectDifferenceA(string textA, string textB, ref int indexA, ref int indexB)
		{
			Difference result = null;
			if (textB.Length - indexB > textA.Length - indexA)
			{
				result = DetectNextSyncPointAndDifferenceForAinB(textA, ref indexA, textB, ref indexB, /*no shift in B:*/indexB + 1);
				if (result != null)
				{
					return result;
				}
				result = DetectNextSyncPointAndDifferenceForBinA(textA, ref indexA, textB, ref indexB, /*no shift in A:*/indexA + 1);
				if (result != null)
				{
					return result;
				}
			}
			else
			{
				result = DetectNextSyncPointAndDifferenceForBinA(textA, ref indexA, textB, ref indexB, /*no shift in A:*/indexA + 1);
				if (result != null)
				{
					return result;
				}
				result = DetectNextSyncPointAndDifferenceForAinB(textA, ref indexA, textB, ref indexB, /*no shift in B:*/indexB + 1);
				if (result != null)
				{
					return result;
				}
			}
			return CreatDifferenceForSync(textA, ref indexA, textA.Length, textB, ref indexB, textB.Length);
		}

		private Difference DetectNextSyncPointAndDifferenceForAinB(string textA, ref int indexA, string textB, ref int indexB, int nextIndexB, int offsetA = 0)
		{
			if (nextIndexB >= textB.Length)
			{
				return null;
			}
			var currentIndexA = indexA + offsetA;
			var charA = textA[currentIndexA];
			var currentIndexB = nextIndexB;
			var charB = textB[currentIndexB];
			if (charA == charB)
			{
				return CreatDifferenceForSync(textA, ref indexA, currentIndexA, textB, ref indexB, currentIndexB);
			}
			nextIndexB++;
			if (nextIndexB - indexB <= MaxInsertionSize)
			{
				var result = DetectNextSyncPointAndDifferenceForAinB(textA, ref indexA, textB, ref indexB, nextIndexB, /*no shift in A:*/0);
				if (result != null)
				{
					return result;
				}
			}
			nextIndexB = currentIndexB;
			offsetA++;
			if (offsetA > MaxInsertionSize)
			{
				return null;
			}
			return DetectNextSyncPointAndDifferenceForAinB(textA, ref indexA, textB, ref indexB, nextIndexB, offsetA);
		}

		private Difference CreatDifferenceForSync(string textA, ref int indexA, int currentIndexA, string textB, ref int indexB, int currentIndexB)
		{
			var difference = new Difference(indexA, indexB, currentIndexA - indexA, currentIndexB - indexB);
			indexA = currentIndexA;
			indexB = currentIndexB;
			return difference;
		}

		private Difference DetectNextSyncPointAndDifferenceForBinA(string textA, ref int indexA, string textB, ref int indexB, int nextIndexA, int offsetB = 0)
		{
			if (nextIndexA >= textA.Length)
			{
				return null;
			}
			var currentIndexA = nextIndexA;
			var charA = textA[currentIndexA];
			var currentIndexB = indexB + offsetB;
			var charB = textB[currentIndexB];
			if (charA == charB)
			{
				return CreatDifferenceForSync(textA, ref indexA, currentIndexA, textB, ref indexB, currentIndexB);
			}
			nextIndexA++;
			if (nextIndexA - indexA <= MaxInsertionSize)
			{
				var result = DetectNextSyncPointAndDifferenceForBinA(textA, ref indexA, textB, ref indexB, nextIndexA, /*no shift in B:*/0);
				if (result != null)
				{
					return result;
				}
			}
			nextIndexA = currentIndexA;
			offsetB++;
			if (offsetB > MaxInsertionSize)
			{
				return null;
			}
			return DetectNextSyncPointAndDifferenceForBinA(textA, ref indexA, textB, ref indexB, nextIndexA, offsetB);
		}

		/// <summary>
		/// Maps a project folder name such as "P_12" to the file name read from Projects.log.
		/// </summary>
		private Dictionary<string, string> ProjectNames = new Dictionary<string, string>();

		/// <summary>
		/// Looks up the project folder name; with no entry only the folder name is shown, e.g.
		/// "Project: P_12", otherwise "Project: P_12 - \"A.ap\"".
		/// </summary>
		private string ProjectId(string fileName)
		{
			var projectName = string.Empty;
			ProjectNames.TryGetValue(fileName, out projectName);
			var projectId = $"Project: {fileName}";
			if (!string.IsNullOrEmpty(projectName))
			{
				projectId = $"{projectId} - \"{projectName}\"";
			}
			return projectId;
		}

		/// <summary>
		/// Remember which project and document headers were already written, so each appears once
		/// no matter how many issues follow.
		/// </summary>
		private HashSet<string> ReportedProjects = new HashSet<string>();
		private HashSet<string> ReportedDocuments = new HashSet<string>();

		/// <summary>
		/// documentDir.Parent is taken to be the project folder. Source and target folders share
		/// names, so issues from either side go under the same headers. The message is written on a
		/// line of its own inside quotes.
		/// </summary>
		private void ReportDocumentIssue(DirectoryInfo documentDir, string message)
		{
			var projectFolderName = documentDir.Parent.Name;
			if (!ReportedProjects.Contains(projectFolderName))
			{
				Report.AppendLine();
				Report.AppendLine("#############################################################");
				var projectId = ProjectId(projectFolderName);
				Report.AppendLine($"## {projectId}");
				ReportedProjects.Add(projectFolderName);
			}
			var documentName = documentDir.Name;
			var documentRefId = documentName + "@" + projectFolderName;
			if (!ReportedDocuments.Contains(documentRefId))
			{
				Report.AppendLine();
				Report.AppendLine($" - Document: \"{documentName}\"");
				ReportedDocuments.Add(documentRefId);
			}
			Report.AppendLine($" ** \"{message}\"");
		}
	}
}
