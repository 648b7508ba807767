/*
 * Converts survey data between the native survey types and the portable model in both directions;
 * enum values are converted by numeric casts, which depend on both enums sharing underlying
 * values. The import options and the update commands are plain field-by-field copies.
 * Survey.ToPortable turns the object graph into flat lists: each case and each code gets an
 * integer id equal to its list index. Document groups and quotations then refer to cases and codes
 * through those ids instead of by object.
 */
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using static RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Survey.Types;
using static RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types;
using static RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Column.Types;
using static RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Update.Types;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using SurveyCase = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Survey.Types.Case;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Internal
{
    public static class SurveyExtensions
    {
        /// <summary>
        /// The header row is assigned and the body rows are appended, so the result holds the same
        /// row order as the source.
        /// </summary>
        public static Contents ToPortable(
            this SurveyColumnContents nativeColumnContents)
        {
            var columnContents = new Contents
            {
                HeaderRowContent = nativeColumnContents.HeaderRowContent
            };
            columnContents.BodyRowContents.AddRange(nativeColumnContents.BodyRowContents);

            return columnContents;
        }
        /// <summary>
        /// The label-to-type map is rebuilt entry by entry. Assigning through the indexer means a
        /// repeated label keeps the last type.
        /// </summary>
        public static BusinessFramework.Text.Surveys.SurveyImportOptions ToNative(
            this Options portableImportOptions)
        {
            var columnTypesByLabel = new Dictionary<string, BusinessFramework.Text.Surveys.SurveyColumnType>();

            foreach (var (portableLabel, portableType) in portableImportOptions.ColumnTypesByLabel)
            {
                columnTypesByLabel[portableLabel] = (BusinessFramework.Text.Surveys.SurveyColumnType)portableType;
            }

            return new BusinessFramework.Text.Surveys.SurveyImportOptions(
                columnTypesByLabel,
                portableImportOptions.HasSecondaryHeaderRow,
                (BusinessFramework.Text.Surveys.SurveyColumnMultipleAnswersSeparator)portableImportOptions.AnswersSeparator);
        }

        /// <summary>
        /// Entries go in through Add on the portable map, and the two scalar options are copied
        /// across with casts.
        /// </summary>
        public static Options ToPortable(
            this BusinessFramework.Text.Surveys.SurveyImportOptions nativeImportOptions)
        {
            var portableOptions = new Options();

            foreach (var (label, type) in nativeImportOptions.ColumnTypesByLabel)
            {
                portableOptions.ColumnTypesByLabel.Add(label, (SurveyImport.Types.Column.Types.Type)type);
            }

            portableOptions.HasSecondaryHeaderRow = nativeImportOptions.HasSecondaryHeaderRow;
            portableOptions.AnswersSeparator = (SurveyImport.Types.Column.Types.MultipleAnswersSeparator)nativeImportOptions.AnswersSeparator;

            return portableOptions;
        }

        /// <summary>
        /// The update commands carry only the field each one changes, with enum fields cast to the
        /// native type.
        /// </summary>
        public static SurveyImportColumnTypeUpdate ToNative(
            this ColumnType portableCommand)
        {
            return new SurveyImportColumnTypeUpdate(
                portableCommand.Label,
                (BusinessFramework.Text.Surveys.SurveyColumnType)portableCommand.Type);
        }

        public static SurveyImportHeaderRowCountUpdate ToNative(
            this HeaderRowCount portableCommand)
        {
            return new SurveyImportHeaderRowCountUpdate(
                portableCommand.HasSecondaryHeaderRow);
        }

        public static SurveyImportAnswersSeparatorUpdate ToNative(
            this AnswersSeparator portableCommand)
        {
            return new SurveyImportAnswersSeparatorUpdate(
                (BusinessFramework.Text.Surveys.SurveyColumnMultipleAnswersSeparator)portableCommand.Separator);
        }

        /// <summary>
        /// Comment is copied only when it is non-null, so a case without a comment keeps the
        /// portable default.
        /// </summary>
        private static SurveyCase ToPortable(
            this BusinessFramework.Text.Surveys.SurveyCase nativeCase)
        {
            var caSe = new SurveyCase {
                    Name = nativeCase.Name,
                    FilePath = nativeCase.FilePath,
                };
            if (nativeCase.Comment != null)
            {
                caSe.Comment = nativeCase.Comment;
            }
            return caSe;
        }

        /// <summary>
        /// Cases are numbered first and codes second. Groups and quotations are built last because
        /// they look up those numbers.
        /// </summary>
        public static Model.Survey ToPortable(this BusinessFramework.Text.Surveys.Survey nativeSurvey)
        {
            var portableSurvey = new Model.Survey();
            var idsByCase = new Dictionary<BusinessFramework.Text.Surveys.SurveyCase, int>();

            var portableCases = portableSurvey.Cases;

            foreach (var nativeCase in nativeSurvey.Cases)
            {
                var currentCase = nativeCase.ToPortable();
                // The id is read from Count before Add, so it equals the list index: the first
                // case gets 0 and the second gets 1.
                var currentCaseId = portableCases.Count;
                portableCases.Add(currentCase);
                idsByCase[nativeCase] = currentCaseId;
            }

            var idsByCode = new Dictionary<BusinessFramework.Text.Interchange.Code, int>();
            var portableCodes = portableSurvey.Codes;

            // Codes come from the keys of CodesToCases; the case side of each entry is not used
            // here.
            foreach (var (code, _) in nativeSurvey.CodesToCases)
            {
                var currentNativeCode = code.ToPortableCode();
                var currentCodeId = portableCodes.Count;
                portableCodes.Add(currentNativeCode);
                idsByCode[code] = currentCodeId;
            }

            // Each group carries the ids of its cases. A case missing from nativeSurvey.Cases
            // would make the dictionary lookup throw KeyNotFoundException.
            foreach (var (documentGroup, cases) in nativeSurvey.DocumentGroupsToCases)
            {
                var portableDocumentGroup = documentGroup.ToPortableDocumentGroup(
                    cases.Select(
                        (currentCase) => idsByCase[currentCase]));
                portableSurvey.DocumentGroups.Add(portableDocumentGroup);
            }

            var portableQuotations = portableSurvey.Quotations;

            // One quotation is produced for each link of each case, tagged with the case id and
            // the code id. A link whose code is not a key of CodesToCases makes idsByCode throw.
            foreach (var (nativeCase, id) in idsByCase)
            {
                var caseId = id;

                foreach (var link in nativeCase.Links)
                {
                    var quotation = link.Quotation.ToPortableQuotation();
                    var codeId = idsByCode[link.Code];

                    quotation.CaseId = caseId;
                    quotation.CodeId = codeId;

                    portableQuotations.Add(quotation);
                }
            }

            return portableSurvey;
        }
    }
}
