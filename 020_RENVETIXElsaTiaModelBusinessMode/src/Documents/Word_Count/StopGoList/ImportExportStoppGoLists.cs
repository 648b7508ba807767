/*
 * Writes the default stop lists to a word list folder as Excel files. Definitions are read from a
 * resource holding one definition per line. CheckIfWordsListsArePresentAndInstallMissing first
 * builds each missing target from a plain-text fallback file, then InstallMissingStopLists fills
 * the remaining gaps from resource strings. Fallback files take priority because the resource pass
 * skips any target that now exists. Both paths build a WordList with CreateWordList, starting with
 * the disabled default patterns, and export it through WriteWordList.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using RENVETIX.ElsaTia.Model.BusinessModel.Properties;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    // The word of a stop or go list, not the word of a word count (Documents.Word).
    using Word = RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word;

    public class ImportExportStoppGoLists
    {
	    public static string[] DefaultStopListsNames = new string[] { "English", "Portuguese", "German", "Spanish", "Chinese", "Dutch", "Russian" };

	    /// <summary>
	    /// Parses each resource line into a definition and drops lines that are not valid. The
	    /// result is keyed by list name, so a later line with the same name replaces an earlier
	    /// one.
	    /// </summary>
	    public static Dictionary<string, StopListDefinition> ReadStopListDefinitions()
	    {
		    var result = new Dictionary<string, StopListDefinition>();

		    using (var stringReader = new StringReader(Resources.StopWordLists))
		    {
			    string line = stringReader.ReadLine();
			    while (line != null)
			    {
				    var stopListDefinition = new StopListDefinition(line);
				    if (stopListDefinition.IsValid)
				    {
					    result[stopListDefinition.StopListName] = stopListDefinition;
				    }
				    line = stringReader.ReadLine();
			    }
		    }
			return result;
	    }

        public void CheckIfWordsListsArePresentAndInstallMissing(string fallbackWordListFolder, String targetWordListFolder)
        {
            Dictionary<string, StopListDefinition> stopListsDefinitions = ReadStopListDefinitions();

            foreach (var stopListsDefinition in stopListsDefinitions)
            {
                String fallbackFileName = Path.Combine(fallbackWordListFolder, stopListsDefinition.Value.StopListResourceName);
                // The key equals StopListName, so this path matches the one used in
                // InstallMissingStopLists.
                String targetFileName = Path.Combine(targetWordListFolder, stopListsDefinition.Key + ".xlsx");

                // An existing target file is never overwritten. A definition with no fallback file
                // is left for the resource pass.
                if (File.Exists(fallbackFileName) && !File.Exists(targetFileName))
                {
					// The words arrive as an array, which selects the overload that filters each
					// word through the naming rule.
					string[] wordText = FileHelper.ReadAllLines(fallbackFileName);
                    WordList list = this.CreateWordList(stopListsDefinition.Value, wordText);
                    this.WriteWordList(list, targetFileName);
                }
            }

            // The definitions already read are passed on so the resource is not parsed a second
            // time.
            InstallMissingStopLists(targetWordListFolder, stopListsDefinitions);
        }

        private void InstallMissingStopLists(String documentsWordListFolder, Dictionary<string, StopListDefinition> stopListsDefinitions = null)
        {
			if (stopListsDefinitions == null)
				stopListsDefinitions = ReadStopListDefinitions();

			ResourceManager resourceSet = Resources.ResourceManager;

            foreach (var stopListsDefinition in stopListsDefinitions)
            {
                String targetFileName = Path.Combine(documentsWordListFolder, stopListsDefinition.Value.StopListName + ".xlsx");

                if (!File.Exists(targetFileName))
                {
                    // The list text is looked up in the current UI culture. A null or empty result
                    // writes no file for that list.
                    string text = resourceSet.GetString(stopListsDefinition.Value.StopListResourceName, CultureInfo.CurrentUICulture);
                    if (!string.IsNullOrEmpty(text))
                    {
                        WordList list = this.CreateWordList(stopListsDefinition.Value, text);
                        this.WriteWordList(list, targetFileName);
                    }
                }
            }
        }

        private void WriteWordList(WordList list, String fileName)
        {
            // The target folder is created first so the export does not fail on a missing
            // directory.
            String dir = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // The list is turned into XML and then exported to an Excel file at fileName.
            XMLStopGoListExportGenerator gen = new XMLStopGoListExportGenerator(list, true);
            AsposeExporter.AsposeExcelExporter exporter = new AsposeExporter.AsposeExcelExporter(gen.CreateXML(), fileName);
            exporter.Export();
        }

        private WordList CreateWordList(StopListDefinition stopListDefinition, string wordText)
        {
            WordList wordList = WordList.Recreate(stopListDefinition.StopListGuid, WordListType.StopList, stopListDefinition.StopListName, null);
            new WordNamingRule(wordList, false);

            this.AddDefaultItems(wordList);

            using (var stringReader = new StringReader(wordText))
            {
                // Peek stays above -1 until the end of the text, so ReadLine never returns null
                // inside the loop. For example, " the \n\nand" yields the entries "the" and "and",
                // because lines are trimmed and blank ones dropped. Unlike the array overload, no
                // naming rule is applied here.
                while (stringReader.Peek() > -1)
                {
                    var line = stringReader.ReadLine().Trim();

                    if (!string.IsNullOrEmpty(line))
                        wordList.Contents.Add(new Word(line));
                }
            }

            return wordList;
        }

        private WordList CreateWordList(StopListDefinition stopListDefinition, string[] words)
        {
            WordList wordList = WordList.Recreate(stopListDefinition.StopListGuid, WordListType.StopList, stopListDefinition.StopListName, null);
            WordNamingRule wordRule = new WordNamingRule(wordList, false);

            this.AddDefaultItems(wordList);

            foreach (String wordText in words)
            {
                // One rule object is reused by setting its Name for each word. Words that the rule
                // rejects are left out, and lines are not trimmed in this overload.
                wordRule.Name = wordText;
                if (wordRule.IsNameValid())
                {
                    wordList.Contents.Add(new Word(wordText));
                }
            }

            return wordList;
        }

        /// <summary>
        /// Adds four pattern entries ahead of the listed words. All four are disabled, so they
        /// exclude nothing until switched on, for example through EnableDisableWordsAction.
        /// </summary>
        private void AddDefaultItems(WordList list)
        {
            Word word;

            word = new Word(CreateWordListAction.SingleCharacterExpression, true);
            word.Comment = "Excludes words consisting of a single character";
            word.IsEnabled = false;
            list.Contents.Add(word);

            word = new Word(CreateWordListAction.NumberExpression, true);
            word.Comment = "Excludes numbers of any length (including e notation 0.234e25)";
            word.IsEnabled = false;
            list.Contents.Add(word);

            word = new Word(CreateWordListAction.HyphensExpression, true);
            word.Comment = "Excludes strings of hyphens of arbitrary size";
            word.IsEnabled = false;
            list.Contents.Add(word);

            word = new Word(CreateWordListAction.UnderScoreExpression, true);
            word.Comment = "Excludes strings of underscores";
            word.IsEnabled = false;
            list.Contents.Add(word);
        }
    }
}
