/*
 * Drives a survey import: the spreadsheet parser reads every sheet, then each sheet's first row
 * becomes the headers and each later row becomes a SurveyCase that writes its own document into
 * WorkDirectory. The resulting Cases list feeds two lookups, one from codes to the cases that link
 * them and one from document groups to the cases that hold them. Both lookups read Cases, which
 * only Process sets, so they need Process to have run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys.Interchange;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys {
    public class SurveyImporter {
        private readonly SpreadsheetParser SpreadsheetParser;
        public IList<SurveyCase> Cases;
        private string _WorkDirectory;
        public string WorkDirectory {
            // Unless set beforehand, a new GUID-named folder under the temp path is chosen on
            // first read and then kept.
            get => this._WorkDirectory ?? (this._WorkDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            set => this._WorkDirectory = value;
        }

        public SurveyImporter(string originalFileName, char cellSeparator = ';')
            => this.SpreadsheetParser = new SpreadsheetParser(originalFileName, cellSeparator);

        public IList<SurveyCase> Process() {
            this.SpreadsheetParser.Process();

            var cases = new List<SurveyCase>();

            string directoryName = this.WorkDirectory;
            if (!Directory.Exists(directoryName)) {
                Directory.CreateDirectory(directoryName);
            }

            int sheetNumber = 1;

            foreach (IList<IList<string>> sheet in this.SpreadsheetParser.PlainTextContents) {
                if (sheet.Count == 0) {
                    // Empty sheets still advance the count, so file names follow each sheet's
                    // position in the workbook.
                    sheetNumber++;
                    continue;
                }

                IList<string> headerRow = sheet[0];
                // Removing the header from the parser's data leaves only answer rows in the sheet.
                sheet.Remove(headerRow);

                List<SurveyFieldType> headerCells = headerRow.Select(cellContents => new SurveyFieldType(cellContents)).ToList();

                int rowNumber = 1;
                IEnumerable<SurveyCase> sheetCases = sheet
                    .Select(rowContents => new SurveyCase(Path.Combine(directoryName, $"Sheet#{sheetNumber}_Case#{rowNumber++}.atext3"), headerCells, rowContents, rowNumber));
                cases.AddRange(sheetCases);

                sheetNumber++;
            }

            this.Cases = cases;

            return this.Cases;
        }

        public IDictionary<Code, IList<SurveyCase>> CodesToCases {
            get {
                var dictionary = new Dictionary<Code , IList<SurveyCase>>();
                foreach (SurveyCase surveyCase in this.Cases) {
                    foreach (Code code in surveyCase.Links.Select(link => link.Code)) {
                        var duplicateNumber = 1;
                        // A code whose name matches a different key already stored gets a counter
                        // appended to its current name: "Q" becomes "Q1", and if "Q1" is also
                        // taken, "Q12". This renames the Code objects themselves.
                        while (dictionary.Keys.Any(existingCode => existingCode != code && existingCode.Name == code.Name)) {
                            code.Name = $"{code.Name}{duplicateNumber++}";
                        }

                        IList<SurveyCase> value = dictionary.ContainsKey(code) ? dictionary[code] : new List<SurveyCase>();
                        value.Add(surveyCase);
                        dictionary[code] = value;
                    }
                }

                return dictionary;
            }
        }

        public IDictionary<DocumentGroup, IList<SurveyCase>> DocumentGroupsToCases {
            get {
                var dictionary = new Dictionary<DocumentGroup, IList<SurveyCase>>();
                foreach (SurveyCase surveyCase in this.Cases) {
                    foreach (DocumentGroup documentGroup in surveyCase.DocumentGroups) {
                        IList<SurveyCase> value;

                        // Groups are matched by DocumentGroup's own equality, so each distinct
                        // group lists every case that holds it.
                        if (dictionary.ContainsKey(documentGroup)) {
                            value = dictionary[documentGroup];
                        } else {
                            value = new List<SurveyCase>();
                            dictionary[documentGroup] = value;
                        }

                        value.Add(surveyCase);
                    }
                }

                return dictionary;
            }
        }
    }
}
