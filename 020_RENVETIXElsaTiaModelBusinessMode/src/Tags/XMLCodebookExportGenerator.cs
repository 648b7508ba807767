/*
 * Builds a codebook model from a project's tags and tag groups, writes it as a QDA-XML codebook
 * file and checks that file against an embedded XSD. The constructor fills the model at once: tags
 * and their children become codes, memo links can become note references, and tag groups become
 * sets. WriteFoFile then writes the Codes and Sets elements through the shared Writer field and
 * validates the file once it is closed. WriteCodesElement and WriteCodeSetElements can also write
 * into a caller's XmlWriter, which WithTemporaryWriterDo swaps in and then restores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

using static RENVETIX.ElsaTia.Common.ApplicationInformation;

using NLog;
using Tag = RENVETIX.ElsaTia.Model.CoreModel.Tag;
using XmlSchemaValidator = RENVETIX.ElsaTia.Common.XmlSchemaValidator;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public class XMLCodebookExportGenerator
    {
        private readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

        private ExportCodebookParameters Parameters;
        private ProjectSession           Session;
        /// <summary>
        /// Current output target for every Write method; WriteFoFile's using block sets it, and
        /// WithTemporaryWriterDo replaces it for a while.
        /// </summary>
        private XmlWriter                Writer;

        #region Initialization

        /// <summary>
        /// Each option reads as false when no parameters were given.
        /// </summary>
        private bool IncludeSmartCodes => Parameters?.IncludeSmartCodes ?? false;
        private bool IncludeSmartGroups => Parameters?.IncludeSmartGroups ?? false;
        private bool IncludeMemoLinksAsNoteRefs => Parameters?.IncludeMemoLinksAsNoteRefs ?? false;
        private bool WriteEmptyGroups => Parameters?.WriteEmptyGroups ?? false;

        public CodebookModel Codebook { get; private set; }

        public XMLCodebookExportGenerator(ProjectSession session, ExportCodebookParameters parameters)
        {
            Session = session;
            Parameters = parameters;

            PrepareCodebook();
        }

        public void PrepareCodebook()
        {
            // The origin string carries the product name and only the major, minor and build parts
            // of the version.
            var source  = $"{ProductName} Win {ApplicationInformation.Version.ToString(3)}".NlsNeutral();

            // Codes must be consolidated before sets are built, because BuildSetsForGroups walks
            // the codes already registered in this model.
            Codebook = new CodebookModel(source);

            // -----------------------------------------------------
            #region Obtain tag infos

            // group codes / tags into sets, preserve
            // folder path in hierarchical codes
            BuildModelHierarchyForTags();

            #endregion

            // -----------------------------------------------------
            #region Build sets for groups

            BuildSetsForGroups();

            #endregion
        }

        #endregion

        // -----------------------------------------------------
        #region Tags and codes

        /// <summary>
        /// codes have a hierarchical structure
        /// in this application: this is reflected in nested tag folders
        /// 
        /// in qda: folderpaths are reflected in nested codes
        /// i.e. folder "a" having a tag "b" containing a code "c"
        /// will result in a code path a_b_c
        /// </summary>
        private void BuildModelHierarchyForTags()
        {
            // tags (codes)
            var allTags = new List<Tag>(Parameters?.Tags ?? Session.Project.Tags.Where(tag => IncludeSmartCodes || !tag.HasQuery()));

            // An explicit Parameters.Tags list is used as given, with no smart filter; only the
            // fallback to all project tags drops tags that have a query, unless smart codes are
            // included. Each tag is added together with its whole child subtree.
            foreach (Tag tag in allTags)
                ConsolidateCodeModelOnCodebookFor(tag);

            if (!IncludeMemoLinksAsNoteRefs)
                return;

            // For every non-folder code, the ids of memos attached through incoming commenting
            // links become note references; the Memo cast filters out links from other source
            // types.
            Codebook.WithAllCodesDoWhile(
                (codeModel) =>
                {
                    if (codeModel.IsFolder)
                        return true;

                    var linkedMemos =
                        codeModel.Tag.IncomingLinks.Where(link => link.RelationType.Category == RelationCategory.Commenting)
                            .Select(link => link.Source as Memo)
                            .Where(memo => memo != null);

                    foreach (Memo linkedMemo in linkedMemos)
                        codeModel.NoteRefIds.Add(linkedMemo.Id);

                    return true;
                }
            );
        }

        private void BuildSetsForGroups()
        {
            // fetch groups and remember tags that belong to it
            var requestedGroupEntries = new Dictionary<TagGroup, List<CodeModel>>();

            // Collects, for each tag group, the codes whose tag belongs to it. Folder codes,
            // groups that are not tag groups and, unless requested, smart groups are skipped.
            Codebook.WithAllCodesDoWhile(
                (codeModel) =>
                {
                    if (codeModel.IsFolder)
                        return true;

                    foreach (Group group in codeModel.Tag.Groups())
                    {
                        if (!(group is TagGroup tagGroup))
                            continue;

                        if (!IncludeSmartGroups && tagGroup.HasQuery())
                            continue;

                        if (!requestedGroupEntries.TryGetValue(tagGroup, out var entries))
                        {
                            entries = new List<CodeModel>();
                            requestedGroupEntries[tagGroup] = entries;
                        }

                        entries.Add(codeModel);
                    }

                    return true;
                }
            );

            // special case: write empty groups
            if (WriteEmptyGroups)
            {
                // Empty groups are added only when no explicit tag list was given, that is, when
                // it is null or empty.
                if (!(Parameters?.Tags ?? Array.Empty<Tag>()).Any())
                {
                    // A group counts as empty only when it has no entries at all; a group whose
                    // members were merely filtered out does not qualify.
                    var nakedTagGroups = Session.Project.TagGroups.Where(
                            tg =>
                                (IncludeSmartGroups || !tg.HasQuery())
                             && !tg.AllEntries.Any()
                        )
                        .ToArray();

                    foreach (TagGroup nakedTagGroup in nakedTagGroups)
                    {
                        if (!requestedGroupEntries.TryGetValue(nakedTagGroup, out var dummy))
                        {
                            dummy = new List<CodeModel>();
                            requestedGroupEntries[nakedTagGroup] = dummy;
                        }
                    }
                }
            }

            // build up sets + set members
            foreach (var kv in requestedGroupEntries)
            {
                TagGroup tagGroup = kv.Key;
                string   description = GetDescription(tagGroup);
                var      codeEntries = kv.Value;

                // record set itself plus select members
                if (codeEntries.Any())
                {
                    foreach (CodeModel digest in codeEntries)
                    {
                        Codebook.RegisterSetForCode(digest, tagGroup.Id, tagGroup.Name, description);
                    }
                }
                else
                {
                    Codebook.RegisterSetFor(tagGroup.Id, tagGroup.Name, description);
                }
            }
        }

        /// <summary>
        /// Adds this tag and then recurses depth-first into every child tag.
        /// </summary>
        private void ConsolidateCodeModelOnCodebookFor(Tag tag)
        {
            ConsolidateCodeModelOnCodebookFor(tag, out var _);

            foreach (Tag childTag in tag.Children)
            {
                ConsolidateCodeModelOnCodebookFor(childTag);
            }
        }

        private CodeModel ConsolidateCodeModelOnCodebookFor(Tag tag, out bool wasAlreadyThere)
        {
            return Codebook.ConsolidateCodeModel(
                tag,
                Session.Project.TagFolder,
                GetDescription,
                GetColorValue,
                out wasAlreadyThere
            );
        }

        #endregion

        #region Tag Group Description

        private string GetDescription(Entity entity)
        {
            return GetDescription(Session, entity);
        }

        private int GetColorValue(Entity entity)
        {
            // Keeps only the low 24 RGB bits, so a color lies between 0 and 0xFFFFFF and can never
            // equal the int.MinValue marker that means no color.
            return entity.ColorDefinition != null ? (entity.ColorDefinition.ForegroundRgb & 0x00FFFFFF) : int.MinValue;
        }

        /// <summary>
        /// Returns null when there is no session or no comment medium; otherwise it loads the
        /// comment text and normalizes it.
        /// </summary>
        public static string GetDescription(ProjectSession projectSession, Entity entity)
        {
            if (projectSession == null)
                return null;

            Medium commentMedium = entity?.Comment?.Medium;

            if (commentMedium == null)
                return null;

            string description = projectSession.GetTextDocument(commentMedium)?.Text;

            var normalized = TextHelper.NormalizeText(description, false, true);

            return normalized;
        }

        #endregion

        internal void WriteFoFile(string exportFilePath)
        {
            if (string.IsNullOrEmpty(exportFilePath))
                return;

            // An existing file is deleted first because File.OpenWrite does not truncate, and a
            // longer old file would otherwise leave trailing bytes.
            if (File.Exists(exportFilePath))
                File.Delete(exportFilePath);

            // Writes UTF-8 without a byte order mark, indented. Disposing the writer flushes it
            // before the stream closes, so the validation after this block reads the complete
            // file.
            using (FileStream fs = File.OpenWrite(exportFilePath))
            using (Writer = XmlWriter.Create(fs,
                new XmlWriterSettings()
                {
                    Indent = true,
                    Encoding = new UTF8Encoding(false),
                }))
            {
                Writer.WriteStartElement("CodeBook".NlsNeutral(), "urn:QDA-XML:codebook:0:4".NlsNeutral());
                Writer.WriteAttributeString("xmlns".NlsNeutral(), "xsi".NlsNeutral(), null, "http://www.w3.org/2001/XMLSchema-instance".NlsNeutral());
                Writer.WriteAttributeString("xsi".NlsNeutral(), "schemaLocation".NlsNeutral(), null, "urn:QDA-XML:codebook:0:4 Codebook.xsd".NlsNeutral());
                Writer.WriteAttributeString("origin".NlsNeutral(), Codebook.Origin);

                // get all (possibly) nested codes
                WriteCodesElement();

                // write out all sets
                if (Codebook.Sets.Any())
                {
                    // A Sets element with no Set inside is never written; the element appears only
                    // when at least one set was registered.
                    Writer.WriteStartElement("Sets".NlsNeutral());
                    WriteCodeSetElements();
                    Writer.WriteEndElement();
                }

                Writer.WriteEndElement();
            }

            // Validation runs after the file is closed, and if it throws, the written file stays
            // on disk.
            ValidateExport(exportFilePath);
        }

        public void WriteCodesElement(XmlWriter writer = null)
        {
            WithTemporaryWriterDo(writer, () =>
            {
                Writer.WriteStartElement("Codes".NlsNeutral());
                WriteAllCodes(Codebook.Codes);
                Writer.WriteEndElement();
            });
        }

        /// <summary>
        /// A null writer runs the action on the current Writer. Otherwise the given writer is used
        /// for that action only, and the previous one is restored even if the action throws.
        /// </summary>
        public void WithTemporaryWriterDo(XmlWriter writer, Action action)
        {
            if (writer == null)
            {
                action.Invoke();
                return;
            }

            var storeWriter = Writer;
            Writer = writer;

            try
            {
                action.Invoke();
            }
            finally
            {
                Writer = storeWriter;
            }
        }

        public void WriteCodeSetElements(XmlWriter writer = null, Action prepareElementAction = null)
        {
            // Runs before each Set element is started, so callers can emit content ahead of every
            // set.
            prepareElementAction ??= () => { };

            WithTemporaryWriterDo(writer, () =>
            {
                // When UseTargetGUIDOnMember is set, member references use a targetGUID attribute;
                // otherwise null makes WriteGuidAttribute fall back to guid.
                string guidAttributeName = (Parameters?.UseTargetGUIDOnMember ?? false) ? "targetGUID".NlsNeutral() : null;

                foreach (SetModel set in Codebook.Sets)
                {
                    prepareElementAction();

                    Writer.WriteStartElement("Set".NlsNeutral());
                    Writer.WriteAttributeString("name".NlsNeutral(), set.Name);
                    WriteGuidAttribute(set.Id);

                    if (!string.IsNullOrEmpty(set.Description))
                        Writer.WriteElementString("Description".NlsNeutral(), set.Description);

                    foreach (Guid memberId in set.MemberIDs)
                    {
                        Writer.WriteStartElement("MemberCode".NlsNeutral());
                        WriteGuidAttribute(memberId, guidAttributeName);
                        Writer.WriteEndElement();
                    }

                    Writer.WriteEndElement();
                }
            });
        }

        private void WriteAllCodes(IReadOnlyCollection<CodeModel> codes)
        {
            foreach (CodeModel c in codes)
            {
                WriteCode(c);
            }
        }

        private void WriteCode(CodeModel code)
        {
            Writer.WriteStartElement("Code".NlsNeutral());
            WriteGuidAttribute(code.Id);
            Writer.WriteAttributeString("name".NlsNeutral(), code.Name);

            // The color is written as # plus six uppercase hex digits: for example, 0xFF8000
            // becomes #FF8000 and 0x00FF00 becomes #00FF00.
            if (code.Color != int.MinValue)
                Writer.WriteAttributeString("color".NlsNeutral(), string.Format("#{0:X6}".NlsNeutral(), (code.Color & 0x00FFFFFF)));

            Writer.WriteAttributeString("isCodable".NlsNeutral(),
                code.IsCodable ? "true".NlsNeutral() : "false".NlsNeutral());

            if (!string.IsNullOrEmpty(code.Description))
                Writer.WriteElementString("Description".NlsNeutral(), code.Description);

            foreach (Guid noteRefId in code.NoteRefIds)
            {
                Writer.WriteStartElement("NoteRef".NlsNeutral());
                WriteGuidAttribute(noteRefId, "targetGUID".NlsNeutral());
                Writer.WriteEndElement();
            }

            // this code's children / nested codes
            WriteAllCodes(code.Codes);

            // Nested codes are written inside this Code element before it is closed, so the XML
            // nesting mirrors the code hierarchy.
            Writer.WriteEndElement();
        }

        private void WriteGuidAttribute(Guid id, string guidAttributeName = null)
        {
            guidAttributeName = guidAttributeName ?? "guid".NlsNeutral();
            // GUIDs use the hyphenated D format in upper case, for example
            // 3F2504E0-4F89-11D3-9A0C-0305E82C3301.
            Writer.WriteAttributeString(guidAttributeName, id.ToString("D".NlsNeutral()).ToUpper());
        }

        private static XmlSchema _XmlSchema;
        /// <summary>
        /// Loads the embedded schema on first use and reuses it for every later validation.
        /// </summary>
        private static XmlSchema XmlSchema
        {
            get
            {
                if (_XmlSchema == null)
                {
                    _XmlSchema = LoadXmlSchema();
                }

                return _XmlSchema;
            }
        }

        private static XmlSchema LoadXmlSchema()
        {
            Stream xsdResourceStream = Assembly
                                      .GetExecutingAssembly()
                                      .GetManifestResourceStream("RENVETIX.ElsaTia.Model.BusinessModel.Tags.Codebook 0-4.xsd".NlsNeutral());

            // A missing embedded XSD throws at once instead of skipping validation.
            if (xsdResourceStream == null)
                throw new Exception("Implementation Exception: Could not find XSD embedded resource.".NlsNeutral());

            return XmlSchemaValidator.ReadSchema(xsdResourceStream);
        }

        private void ValidateExport(string exportFilePath)
        {
            XmlSchemaValidator xsdValidator = XmlSchemaValidator.OnFile(exportFilePath, XmlSchema);

            XmlSchemaValidationError firstValidationError = xsdValidator.FirstValidationError;

            // Only the first error is reported, with its message, line and position, and it aborts
            // the export with an exception.
            if (firstValidationError != null)
            {
                throw new Exception(string.Format("XSD Validation Failed (Line: {1}, Pos: {2}): {0}".NlsNeutral(),
                                        firstValidationError.Message,
                                        firstValidationError.LineNumber,
                                        firstValidationError.LinePosition));
            }

            // The remaining validation results are only logged as warnings.
            foreach (XmlSchemaValidationResult validationResult in xsdValidator.ValidationResults)
            {
                Log.Warn(String.Format("Warning: {0}".NlsNeutral(), validationResult.Message));
            }
        }
    }
}
