/*
 * Reads stop-word lists from a set of files and returns them as WordListData objects, together
 * with the names of files that could not be imported. The public static entry point opens a
 * temporary content library, builds a private instance holding that library and the file names,
 * runs ReadStopGoLists and disposes the library on return. Files ending in .txt each become one
 * stop list, named after the file. Every other file is converted into the temporary location by
 * ExcelXMlImporter, and all the converted files go to one XMLStopGoListImporter. In the result,
 * lists from spreadsheets come before lists from text files.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ExcelImporter;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    public class ReadStopGoListsHelper
    {
        #region Constructor

        /// <summary>
        /// Private, so an instance exists only inside the factory's using block, while its
        /// temporary library is still alive.
        /// </summary>
        private ReadStopGoListsHelper(TemporaryContentLibrary tempLib, string[] fileNames)
        {
            TemporaryLibrary = tempLib;
            ImportFileNames = fileNames;
        }
		#endregion

		#region Factory method

        public static IReadOnlyCollection<WordListData> ReadWordListDescriptions(string[] filePathNames,
                                                                                out IReadOnlyCollection<string> notImported)
        {
            // Files converted into this library's location are usable only during the import,
            // because disposal follows the return.
            using (TemporaryContentLibrary tmpLibrary = new TemporaryContentLibrary())
            {
                ReadStopGoListsHelper importer = new ReadStopGoListsHelper(tmpLibrary, filePathNames);
                IReadOnlyCollection<WordListData> res = importer.ReadStopGoLists();
                // Spreadsheet files the list importer rejected end up here, or every file when one
                // fails to read or convert; text files that are missing or empty are dropped silently.
                notImported = importer.NotImported;
                return res;
            }
        }

        public static IReadOnlyCollection<WordListData> ReadWordListDescriptions(string[] filePathNames)
        {
            // The names of files that were not imported are discarded.
            return ReadWordListDescriptions(filePathNames, out IReadOnlyCollection<string> _);
        }
        #endregion

		#region Properties

        private IReadOnlyCollection<string> NotImported { get; set; } = Array.Empty<string>();

        private TemporaryContentLibrary TemporaryLibrary;

        private string[] ImportFileNames;
		#endregion

		#region Methods

		/// <summary>
		/// A file that fails to read or convert fails the whole import: no list is returned and
		/// every file is reported in NotImported.
		/// </summary>
		private IReadOnlyCollection<WordListData> ReadStopGoLists()
        {
            Dictionary<string,string> excelFiles = new Dictionary<string, string>();
            List<WordListData> wordLists = new List<WordListData>();
            try 
            {
                // The comparison is case-insensitive, so "LIST.TXT" counts as a text file; a path
                // with no extension gets "" and goes down the spreadsheet path.
                string[] txtFiles = ImportFileNames.Where(f => Path.GetExtension(f).ToLower() == ".txt").ToArray();
                // Except also removes duplicates, so a repeated spreadsheet path is converted
                // once, while a repeated .txt path is read twice.
                string[] excelXmlFiles = ImportFileNames.Except(txtFiles).ToArray();

                foreach (string f in excelXmlFiles)
                {
                    // Missing spreadsheet files are never converted and never reach the list
                    // importer.
                    if (File.Exists(f))
                    {
                        ExcelXMlImporter importer = new ExcelXMlImporter(f, TemporaryLibrary.ContentBaseLocation);
                        string res = importer.ImportExcelFile();
                        // Keyed by the original path, with the converter's return value as the
                        // entry.
                        excelFiles[f] = res;
                    }
                }

                XMLStopGoListImporter listImporter = new XMLStopGoListImporter(excelFiles);
                wordLists.AddRange(listImporter.Import());

                foreach (string file in txtFiles)
                {
                    string listName = Path.GetFileNameWithoutExtension(file);
                    WordListData wl = ReadWordList(listName, file);
                    if (wl != null)
                    {
                        wordLists.Add(wl);
                    }
                }
                // Set only after all text files are read, and only from the list importer, so text
                // lists are never reported here.
                NotImported = listImporter.NotImported;
            }
            catch (Exception)
            {	
                // Drops any lists already read, so a partial result is never returned.
                wordLists.Clear();
                NotImported = ImportFileNames;
            }
            return wordLists;
        }

        private WordListData ReadWordList(string name, string filePath)
        {
            if (File.Exists(filePath))
            {
                string[] lines = FileHelper.ReadAllLines(filePath);
                if (lines.Length > 0)
                {
                    // Every text list is created as a Stop list, whatever its content.
                    WordListData wordList = new WordListData(name, WordListType.Stop, string.Empty);
                    foreach (string line in lines)
                    {
                        // Each line becomes a word as-is, with no trimming, deduplication or
                        // blank-line filtering.
                        wordList.Words.Add(new WordData(line, true, false, string.Empty));
                    }
                    // The four pattern entries are appended after the file's own words.
                    AddDefaultItems(wordList);

                    return wordList;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Unlike words read from a file, these entries pass true as the third constructor
        /// argument, and each carries a description.
        /// </summary>
        private void AddDefaultItems(WordListData list)
        {
            WordData wd = new WordData(CreateWordListAction.SingleCharacterExpression, true, true,
                "Excludes words consisting of a single character");
            list.Words.Add(wd);
            wd = new WordData(CreateWordListAction.NumberExpression, true, true,
                "Excludes numbers of any length (including e notation 0.234e25)");
            list.Words.Add(wd);
            wd = new WordData(CreateWordListAction.HyphensExpression, true, true,
                "Excludes strings of hyphens of arbitrary size");
            list.Words.Add(wd);
            wd = new WordData(CreateWordListAction.UnderScoreExpression, true, true,
                "Excludes strings of underscores");
            list.Words.Add(wd);
        }
		#endregion
	}
}
