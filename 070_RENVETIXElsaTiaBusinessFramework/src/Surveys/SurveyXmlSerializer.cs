/*
 * Converts survey data to and from an XML document. The root is SurveyDataTable with a Version
 * attribute, a Questions section that describes each column, and a Participants section that holds
 * one Answer per question. Two models are handled: a DataTable whose columns keep survey metadata
 * in ExtendedProperties, and the typed SurveyTable built from Question, Participant and Answer
 * objects. Each model has its own write and read path, and the two share the name, type and
 * distinct-value helpers. Writers first derive unique question names and then emit questions
 * before participants, so the Question attribute of each Answer matches a Question Name. ReadShape
 * and ReadColumnTypes stream through an XmlReader instead of loading the whole document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

/// <summary>
/// Holds no mutable state; the only shared data are the static lookup dictionaries at the end of
/// the class, which are filled once during type initialization.
/// </summary>
public static class SurveyXmlSerializer
{
    /// <summary>
    /// Fallback for any .NET type or SurveyCellDataType that has no entry in the maps. It is also
    /// the entry for SurveyCellDataType.String, so String and unmapped types look the same in the
    /// file.
    /// </summary>
    private const string DefaultXsdType = "xs:string";
    private const string SurveyTableName = "Survey";
    /// <summary>
    /// Written as the root Version attribute. ReadSurveyTable, ReadShape and ReadColumnTypes reject
    /// any other value, and a missing attribute counts as a mismatch. Read(string) into a DataTable
    /// does not check it.
    /// </summary>
    private const string SupportedVersion = "1";

    public static void Write(DataTable table, string filePath)
    {

        // Names are made unique across every column, including those IsWritableColumn later skips,
        // so columnNames[i] always lines up with table.Columns[i]. For example, an ignored column
        // "Age" followed by a written column "Age" writes the second one as "Age (2)".
        string[] columnNames = UniqueColumnNames(table);

        var settings = new XmlWriterSettings
        {
            Encoding = Encoding.UTF8,
            Indent = true,
            IndentChars = "    "
        };

        using (XmlWriter writer = XmlWriter.Create(filePath, settings))
        {
            writer.WriteStartDocument();
            writer.WriteStartElement("SurveyDataTable");
            // Declares the xsi and xs prefixes on the root, so the xsi:nil attributes on Answer
            // elements resolve and the xs: names in Type attributes have a declared prefix.
            writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            writer.WriteAttributeString("xmlns", "xs", null, "http://www.w3.org/2001/XMLSchema");
            writer.WriteAttributeString("Version", SupportedVersion);

            // Questions must precede participants, because Read builds the columns from Questions
            // before it maps each Answer onto them.
            WriteQuestions(writer, table, columnNames);
            WriteParticipants(writer, table, columnNames);

            writer.WriteEndElement();
            writer.WriteEndDocument();
        }
    }

    public static DataTable Read(string filePath)
    {

        XDocument doc = XDocument.Load(filePath);
        // The nil attribute lives in the XML Schema instance namespace, so it is looked up as xsi
        // + "nil". A plain "nil" name would not match it.
        XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
        var table = new DataTable(SurveyTableName);

        // If the document has no root, an empty table named Survey is returned without columns or
        // rows.
        XElement? root = doc.Root;
        if (root == null)
            return table;

        // The map lets ReadParticipants find a column by an Answer's Question attribute, so
        // answers are matched by name and not by position.
        Dictionary<string, DataColumn> columnsByQuestionName = ReadQuestions(root, table);
        ReadParticipants(root, table, columnsByQuestionName, xsi);

        return table;
    }

    /// <summary>
    /// Reads a survey XML file for its shape only: the number of participants and questions.
    /// </summary>
    public static SurveyShape ReadShape(string filePath)
    {
        using XmlReader reader = XmlReader.Create(filePath);
        // Delegates to the streaming overload. The using declaration disposes the reader, and with
        // it the file handle, when the method returns.
        return ReadShape(reader);
    }

    /// <summary>
    /// Reads a survey XML file and returns the column types of all questions.
    /// </summary>
    /// <exception cref="InvalidDataException">The file does not have the <c>SurveyDataTable</c> root element.</exception>
    /// <exception cref="InvalidDataException">The file version is unsupported.</exception>
    public static IReadOnlyList<SurveyColumnType> ReadColumnTypes(string filePath)
    {
        using XmlReader reader = XmlReader.Create(filePath);
        return ReadColumnTypes(reader);
    }

    /// <summary>
    /// Serializes an <see cref="RENVETIX.ATLASti.BusinessFramework.Text.Interchange.SurveyTable"/> to the survey
    /// XML format at the given path. Repeated question names are made unique with a numeric suffix.
    /// </summary>
    public static void Write(RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyTable table, string filePath)
    {
        using XmlWriter writer = XmlWriter.Create(filePath, CreateWriterSettings());
        // The writer is flushed and closed by the using declaration after the nested Write
        // finishes the document.
        Write(table, writer);
    }

    /// <summary>
    /// Writes the survey XML to an existing <see cref="XmlWriter"/>. Every participant must have one answer
    /// per question, in question order.
    /// </summary>
    public static void Write(RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyTable table, XmlWriter writer)
    {
        ArgumentNullException.ThrowIfNull(table, nameof(table));
        ArgumentNullException.ThrowIfNull(writer, nameof(writer));

        // Index-aligned with table.Questions, and compared ordinally, so names that differ only in
        // case stay as they are.
        string[] questionNames = UniqueQuestionNames(table.Questions);

        // All participants are checked before anything is written, so a mismatched answer count
        // fails without emitting any element to the writer.
        foreach (Participant participant in table.Participants)
        {
            if (participant.Answers.Count != table.Questions.Count)
                throw new InvalidOperationException(
                    $"A participant has {participant.Answers.Count} answers but the table has {table.Questions.Count} questions; answers must be index-aligned with questions.");
        }

        writer.WriteStartDocument();
        writer.WriteStartElement(XmlNames.RootElement);
        writer.WriteAttributeString("xmlns", XmlNames.XsiPrefix, null, XmlNames.XsiNamespace);
        writer.WriteAttributeString("xmlns", XmlNames.XsdPrefix, null, XmlNames.XsdNamespace);
        writer.WriteAttributeString(XmlNames.VersionAttr, SupportedVersion);

        // Questions go first, because ReadSurveyTable reads the question list before it validates
        // participants against its count.
        WriteQuestions(writer, table.Questions, questionNames);
        WriteParticipants(writer, table, questionNames);

        writer.WriteEndElement();
        writer.WriteEndDocument();
    }

    /// <summary>
    /// Reads a survey XML file into an <see cref="RENVETIX.ATLASti.BusinessFramework.Text.Interchange.SurveyTable"/>.
    /// Question names, comments, types, column types and distinct values are reconstructed; cell values use
    /// the declared <c>Type</c> of each answer.
    /// </summary>
    public static RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyTable ReadSurveyTable(string filePath)
    {
        using XmlReader reader = XmlReader.Create(filePath);
        return ReadSurveyTable(reader);
    }

    /// <summary>
    /// Reads an <see cref="RENVETIX.ATLASti.BusinessFramework.Text.Interchange.SurveyTable"/> from
    /// an existing <see cref="XmlReader"/>; see <see cref="ReadSurveyTable(string)"/>.
    /// </summary>
    public static RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyTable ReadSurveyTable(XmlReader reader)
    {
        ArgumentNullException.ThrowIfNull(reader, nameof(reader));

        // Loads the whole document into memory, unlike ReadShape and ReadColumnTypes, which
        // stream.
        XDocument doc = XDocument.Load(reader);
        XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";

        XElement? root = doc.Root;
        // Only the local name is compared, so a root with the right name is accepted whatever
        // namespace it is in.
        if (root == null || root.Name.LocalName != XmlNames.RootElement)
        {
            throw new InvalidDataException(
                $"Unrecognized survey XML: expected root <{XmlNames.RootElement}>, found <{root?.Name.LocalName ?? "(no root)"}>. " +
                "This file may be from an older, unsupported survey format.");
        }

        // A missing attribute casts to null, fails the comparison and is reported as "(none)".
        string? version = (string?)root.Attribute(XmlNames.VersionAttr);
        if (version != SupportedVersion)
        {
            throw new InvalidDataException(
                $"Unsupported survey XML version '{version ?? "(none)"}'; this reader supports version '{SupportedVersion}'.");
        }

        // Unlike the DataTable Read, a missing Questions section is an error here. A missing
        // Participants section is not an error and gives a table without participants.
        XElement? questionsElement = root.Element(XmlNames.QuestionsElement);
        if (questionsElement == null)
        {
            throw new InvalidDataException($"Survey XML is missing the required <{XmlNames.QuestionsElement}> section.");
        }

        var table = new RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyTable();
        // Questions are loaded first, because ReadParticipants checks each participant's answer
        // count against table.Questions.Count.
        ReadQuestions(questionsElement, table);
        ReadParticipants(root, table, xsi);
        return table;
    }

    /// <summary>
    /// Reads survey XML for its shape only; questions and participants are counted but not loaded.
    /// Use <see cref="ReadSurveyTable(string)"/> when cells and column types are needed.
    /// </summary>
    public static SurveyShape ReadShape(XmlReader reader)
    {
        ArgumentNullException.ThrowIfNull(reader, nameof(reader));

        // ReadToFollowing skips the declaration and any other nodes up to the first
        // SurveyDataTable element at any depth. It returns false when there is none.
        if (!reader.ReadToFollowing(XmlNames.RootElement))
        {
            throw new InvalidDataException(
                $"Unrecognized survey XML: expected root <{XmlNames.RootElement}>. " +
                "This file may be from an older, unsupported survey format.");
        }

        // GetAttribute reads from the element the reader is positioned on, so this must happen
        // before the loop moves on.
        string? version = reader.GetAttribute(XmlNames.VersionAttr);
        if (version != SupportedVersion)
        {
            throw new InvalidDataException(
                $"Unsupported survey XML version '{version ?? "(none)"}'; this reader supports version '{SupportedVersion}'.");
        }

        int questionCount = 0;
        int participantCount = 0;

        // Counts elements by name at any depth until the end of the document, without checking
        // nesting. Answers carry Question only as an attribute, so they are not counted. For
        // example, three Question elements and two Participant elements give SurveyShape(2, 3).
        while (reader.Read())
        {
            if (reader.NodeType != XmlNodeType.Element)
            {
                continue;
            }

            if (reader.Name == XmlNames.QuestionElement)
            {
                questionCount++;
            }
            else if (reader.Name == XmlNames.ParticipantElement)
            {
                participantCount++;
            }
        }

        // The constructor takes the participant count first and the question count second.
        return new SurveyShape(participantCount, questionCount);
    }

    /// <summary>
    /// Reads survey XML and returns only the question column types from the
    /// <c>SurveyColumnType</c> attribute.
    /// </summary>
    public static IReadOnlyList<SurveyColumnType> ReadColumnTypes(XmlReader reader)
    {
        ArgumentNullException.ThrowIfNull(reader, nameof(reader));

        if (!reader.ReadToFollowing(XmlNames.RootElement))
        {
            throw new InvalidDataException(
                $"Unrecognized survey XML: expected root <{XmlNames.RootElement}>. " +
                "This file may be from an older, unsupported survey format.");
        }

        string? version = reader.GetAttribute(XmlNames.VersionAttr);

        if (version != SupportedVersion)
        {
            throw new InvalidDataException(
                $"Unsupported survey XML version '{version ?? "(none)"}'; this reader supports version '{SupportedVersion}'.");
        }

        List<SurveyColumnType> columnTypes = [];

        // The first call moves into Questions and the second into its first Question child. If
        // either is missing, the list comes back empty.
        if (!reader.ReadToDescendant(XmlNames.QuestionsElement)
            || !reader.ReadToDescendant(XmlNames.QuestionElement))
        {
            return columnTypes;
        }

        // A do-while is used because the reader already sits on the first Question.
        // ReadToNextSibling skips each Question's subtree, including its distinct values, and
        // returns false after the last one.
        do
        {
            // A missing or unrecognized attribute becomes QuestionOpenEnded through
            // ParseSurveyColumnType.
            columnTypes.Add(ParseSurveyColumnType(reader.GetAttribute(XmlNames.SurveyColumnTypeAttr)));
        }
        while (reader.ReadToNextSibling(XmlNames.QuestionElement));

        return columnTypes;
    }

    /// <summary>
    /// XML writer settings for the survey format: UTF-8 with a four-space indent per level.
    /// </summary>
    private static XmlWriterSettings CreateWriterSettings()
    {
        // UTF-8 with a four-space indent; Write(DataTable) builds the same settings inline.
        return new XmlWriterSettings
        {
            Encoding = Encoding.UTF8,
            Indent = true,
            IndentChars = "    "
        };
    }

    private static void WriteQuestions(
        XmlWriter writer,
        IReadOnlyList<RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Question> questions,
        string[] questionNames)
    {
        writer.WriteStartElement(XmlNames.QuestionsElement);
        for (int i = 0; i < questions.Count; i++)
        {
            RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Question question = questions[i];
            // Checked per question as it is written, so an excluded column type stops writing at
            // that question and throws.
            EnsureWritableQuestionType(question);
            writer.WriteStartElement(XmlNames.QuestionElement);
            writer.WriteAttributeString("Name", questionNames[i]);
            writer.WriteAttributeString("Type", XsdTypeForSurveyCellDataType(question.DataType));
            // The enum name from ToString is what ParseSurveyColumnType reads back with
            // Enum.TryParse.
            writer.WriteAttributeString("SurveyColumnType", question.ColumnType.ToString());
            // Comment is left out when null, so reading yields null again. An empty comment is
            // written and read back as empty.
            if (question.Comment != null)
            {
                writer.WriteAttributeString("Comment", question.Comment);
            }
            // Null and empty lists are both left out, so either one reads back as null from
            // ReadDistinctValues.
            WriteDistinctValues(writer, question.DistinctValues);
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }

    private static void WriteDistinctValues(XmlWriter writer, IReadOnlyList<string>? distinctValues)
    {
        // No SurveyDistinctValues element is written for a null or empty list.
        if (distinctValues == null || distinctValues.Count == 0)
        {
            return;
        }

        writer.WriteStartElement(XmlNames.SurveyDistinctValuesElement);
        foreach (string value in distinctValues)
        {
            writer.WriteElementString(XmlNames.SurveyDistinctValueElement, value);
        }
        writer.WriteEndElement();
    }

    private static void WriteParticipants(
        XmlWriter writer,
        RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyTable table,
        string[] questionNames)
    {
        writer.WriteStartElement(XmlNames.ParticipantsElement);
        foreach (Participant participant in table.Participants)
        {
            writer.WriteStartElement(XmlNames.ParticipantElement);
            // Answer i pairs with question i by index; Write has already ensured both counts are
            // equal.
            for (int i = 0; i < table.Questions.Count; i++)
            {
                RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Question question = table.Questions[i];
                Answer answer = participant.Answers[i];

                writer.WriteStartElement(XmlNames.AnswerElement);
                writer.WriteAttributeString(XmlNames.QuestionAttr, questionNames[i]);
                // The Type attribute comes from the question's DataType, while the content below
                // is formatted from the answer's own DataType.
                writer.WriteAttributeString(XmlNames.TypeAttr, XsdTypeForSurveyCellDataType(question.DataType));
                // An empty Value is written as xsi:nil="true" with no content. Reading turns nil
                // back into empty text, so empty and nil answers round-trip the same way.
                if (answer.Value.Length == 0)
                {
                    writer.WriteAttributeString(XmlNames.XsiPrefix, XmlNames.NilLocalName, XmlNames.XsiNamespace, XmlNames.NilTrueValue);
                }
                else
                {
                    writer.WriteString(FormatAnswerContent(answer));
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }

    private static string FormatAnswerContent(RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Answer answer)
    {
        // Invariant culture keeps "." as the decimal separator, so 1234.5 stays "1234.5" under a
        // culture that would print "1234,5". "O" gives the ISO 8601 round-trip form, and booleans
        // use the lowercase xs:boolean spelling. Undefined and any unlisted type fall back to the
        // raw Value.
        return answer.DataType switch
        {
            RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.Int => answer.IntValue.ToString(CultureInfo.InvariantCulture),
            RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.Long => answer.LongValue.ToString(CultureInfo.InvariantCulture),
            RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.Double => answer.DoubleValue.ToString(CultureInfo.InvariantCulture),
            RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.Decimal => answer.DecimalValue.ToString(CultureInfo.InvariantCulture),
            RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.DateTime => answer.DateTimeValue.ToString("O", CultureInfo.InvariantCulture),
            RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.Boolean => answer.BoolValue ? "true" : "false",
            RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.Undefined or _ => answer.Value,
        };
    }

    /// <summary>
    /// Appends " (n)" from 2 upward until the candidate is new. For example, "A", "A", "A (2)"
    /// become "A", "A (2)" and "A (2) (2)", because the third base name is already taken.
    /// </summary>
    private static string[] UniqueQuestionNames(IReadOnlyList<RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Question> questions)
    {
        var result = new string[questions.Count];
        var used = new HashSet<string>(StringComparer.Ordinal);
        for (int i = 0; i < questions.Count; i++)
        {
            string baseName = questions[i].Name;
            string candidate = baseName;
            int suffix = 2;
            while (!used.Add(candidate))
            {
                candidate = $"{baseName} ({suffix})";
                suffix++;
            }
            result[i] = candidate;
        }
        return result;
    }

    private static void EnsureWritableQuestionType(RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Question question)
    {
        // Both Ignored and the zero value of the enum are rejected, so such questions must be
        // removed from the table before writing.
        if (question.ColumnType == SurveyColumnType.Ignored || question.ColumnType == default(SurveyColumnType))
        {
            throw new InvalidOperationException(
                $"Question '{question.Name}' has column type {question.ColumnType}, which must be excluded before serialization.");
        }
    }

    private static string XsdTypeForSurveyCellDataType(RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType dataType) =>
        XsdTypeBySurveyCellDataType.TryGetValue(dataType, out string? xsdType) ? xsdType : DefaultXsdType;

    private static RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType SurveyCellDataTypeForXsdType(string? xsdType) =>
        xsdType != null && SurveyCellDataTypeByXsdType.TryGetValue(xsdType, out RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType surveyCellDataType)
            ? surveyCellDataType
            : RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.String;

    private static void ReadQuestions(
        XElement questionsElement,
        RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyTable table)
    {
        // Names are taken as written, with no duplicate handling, and a missing Name becomes an
        // empty string.
        foreach (XElement questionElement in questionsElement.Elements(XmlNames.QuestionElement))
        {
            string name = (string?)questionElement.Attribute(XmlNames.NameAttr) ?? string.Empty;
            string? comment = (string?)questionElement.Attribute(XmlNames.CommentAttr);
            string? xsdType = (string?)questionElement.Attribute(XmlNames.TypeAttr);
            string? typeText = (string?)questionElement.Attribute(XmlNames.SurveyColumnTypeAttr);
            RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType dataType = SurveyCellDataTypeForXsdType(xsdType);
            SurveyColumnType columnType = ParseSurveyColumnType(typeText);
            List<string>? distinctValues = ReadDistinctValues(questionElement);
            table.AddQuestion(new RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Question(name, comment, columnType, dataType, distinctValues));
        }
    }

    private static SurveyColumnType ParseSurveyColumnType(string? text)
    {
        // Enum.TryParse also accepts numeric text such as "999", and IsDefined rejects values with
        // no named member. This overload is case-sensitive, so "ignored" falls back to
        // QuestionOpenEnded.
        if (text != null && Enum.TryParse(text, out SurveyColumnType parsed) && Enum.IsDefined(typeof(SurveyColumnType), parsed))
            return parsed;

        return SurveyColumnType.QuestionOpenEnded;
    }

    private static void ReadParticipants(
        XElement root,
        RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyTable table,
        XNamespace xsi)
    {
        XElement? participantsElement = root.Element(XmlNames.ParticipantsElement);
        if (participantsElement == null)
        {
            return;
        }

        // Answers are matched to questions by position alone; the Question attribute of each
        // Answer is not consulted.
        int questionCount = table.Questions.Count;
        foreach (XElement participantElement in participantsElement.Elements(XmlNames.ParticipantElement))
        {
            List<XElement> answers = participantElement.Elements(XmlNames.AnswerElement).ToList();
            // Every participant must have exactly one Answer per question, or the whole read
            // fails.
            if (answers.Count != questionCount)
                throw new InvalidDataException(
                    $"A participant has {answers.Count} answers but the survey has {questionCount} questions.");

            var cells = new List<RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Answer>(questionCount);
            for (int i = 0; i < questionCount; i++)
            {
                XElement answerElement = answers[i];
                // Only the exact text "true" marks nil; any other value, such as "1", keeps the
                // element text.
                bool isNil = (string?)answerElement.Attribute(xsi + XmlNames.NilLocalName) == XmlNames.NilTrueValue;
                string text = isNil ? string.Empty : answerElement.Value;
                // Each cell uses its own Answer's Type attribute, not the type declared on the
                // question.
                string? xsdType = (string?)answerElement.Attribute(XmlNames.TypeAttr);
                RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType dataType = SurveyCellDataTypeForXsdType(xsdType);
                cells.Add(SurveyCellFactory.CreateCell(text, dataType));
            }

            table.AddParticipant(new Participant(cells));
        }
    }

    // Only columns tagged with a writable SurveyColumnType extended property are written.
    private static void WriteQuestions(XmlWriter writer, DataTable table, string[] columnNames)
    {
        // There is no Comment attribute in this path. The loop runs over all columns and indexes
        // columnNames by i, so skipped columns keep names and columns aligned.
        writer.WriteStartElement(XmlNames.QuestionsElement);
        for (int i = 0; i < table.Columns.Count; i++)
        {
            DataColumn column = table.Columns[i];
            if (!IsWritableColumn(column))
            {
                continue;
            }
            // The extended property must be a string; IsWritableColumn has already excluded null
            // and non-string values.
            string? columnType = column.ExtendedProperties["SurveyColumnType"] as string;
            writer.WriteStartElement(XmlNames.QuestionElement);
            writer.WriteAttributeString(XmlNames.NameAttr, columnNames[i]);
            // The XSD type comes from the column's .NET type, and an unmapped type such as Guid is
            // written as xs:string.
            writer.WriteAttributeString(XmlNames.TypeAttr, XsdTypeForColumn(column.DataType));
            writer.WriteAttributeString(XmlNames.SurveyColumnTypeAttr, columnType ?? string.Empty);
            WriteDistinctValues(writer, column);
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }

    private static void WriteDistinctValues(XmlWriter writer, DataColumn column)
    {
        // Only a value that implements IList<string> is written. The List<string> that
        // ReadQuestions stores qualifies, and anything else is ignored.
        IList<string>? distinctValues = column.ExtendedProperties["SurveyDistinctValues"] as IList<string>;
        if (distinctValues == null || distinctValues.Count == 0)
        {
            return;
        }

        writer.WriteStartElement(XmlNames.SurveyDistinctValuesElement);
        foreach (string value in distinctValues)
        {
            writer.WriteElementString(XmlNames.SurveyDistinctValueElement, value);
        }
        writer.WriteEndElement();
    }

    private static void WriteParticipants(XmlWriter writer, DataTable table, string[] columnNames)
    {
        writer.WriteStartElement(XmlNames.ParticipantsElement);
        foreach (DataRow row in table.Rows)
        {
            // Deleted rows are skipped, because reading their field values throws
            // DeletedRowInaccessibleException.
            if (row.RowState == DataRowState.Deleted)
            {
                continue;
            }
            writer.WriteStartElement(XmlNames.ParticipantElement);
            for (int i = 0; i < table.Columns.Count; i++)
            {
                DataColumn column = table.Columns[i];
                // Uses the same filter as WriteQuestions, so each Participant has exactly one
                // Answer per written Question, in the same order.
                if (!IsWritableColumn(column))
                {
                    continue;
                }
                writer.WriteStartElement(XmlNames.AnswerElement);
                writer.WriteAttributeString(XmlNames.QuestionAttr, columnNames[i]);
                writer.WriteAttributeString(XmlNames.TypeAttr, XsdTypeForColumn(column.DataType));
                object? cellValue = row[i];
                // DBNull becomes xsi:nil. An empty string instead writes an empty element, which
                // ParseCellValue also reads back as DBNull.
                if (cellValue == DBNull.Value)
                {
                    writer.WriteAttributeString(XmlNames.XsiPrefix, XmlNames.NilLocalName, XmlNames.XsiNamespace, XmlNames.NilTrueValue);
                }
                else
                {
                    writer.WriteString(FormatCellValue(cellValue));
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }

    // A repeated column name gets a " (n)" suffix, starting at 2, until it is unique.
    private static string[] UniqueColumnNames(DataTable table)
    {
        // Ordinal comparison. For "X", "X (2)", "X", the third name finds "X" and then "X (2)"
        // taken and becomes "X (3)".
        var result = new string[table.Columns.Count];
        var used = new HashSet<string>(StringComparer.Ordinal);
        for (int i = 0; i < table.Columns.Count; i++)
        {
            string baseName = table.Columns[i].ColumnName;
            string candidate = baseName;
            int suffix = 2;
            while (!used.Add(candidate))
            {
                candidate = $"{baseName} ({suffix})";
                suffix++;
            }
            result[i] = candidate;
        }
        return result;
    }

    // A column is written only when it carries a SurveyColumnType that is neither Ignored nor Undefined.
    private static bool IsWritableColumn(DataColumn column)
    {
        // The check compares enum names ordinally, so a lowercase "ignored" is not recognized and
        // the column is written.
        string? surveyColumnType = column.ExtendedProperties["SurveyColumnType"] as string;
        return surveyColumnType != null
            && surveyColumnType != SurveyColumnType.Ignored.ToString()
            && surveyColumnType != SurveyColumnType.Undefined.ToString();
    }

    /// <summary>
    /// An exact Type key lookup; any type not listed in XsdTypeByDotNetType falls back to
    /// xs:string.
    /// </summary>
    private static string XsdTypeForColumn(Type dataType) =>
        XsdTypeByDotNetType.TryGetValue(dataType, out string? xsdType) ? xsdType : DefaultXsdType;

    private static string FormatCellValue(object cellValue)
    {
        // DateTime is matched before IFormattable so it gets the round-trip "o" format and not the
        // general one. bool is matched explicitly because its ToString gives "True", while the
        // file uses lowercase.
        return cellValue switch
        {
            DateTime dateTimeValue => dateTimeValue.ToString("o", CultureInfo.InvariantCulture),
            bool boolValue => boolValue ? "true" : "false",
            IFormattable numericValue => numericValue.ToString(null, CultureInfo.InvariantCulture),
            _ => cellValue.ToString() ?? string.Empty,
        };
    }

    private static Dictionary<string, DataColumn> ReadQuestions(XElement root, DataTable table)
    {
        var columnsByQuestionName = new Dictionary<string, DataColumn>(StringComparer.Ordinal);
        XElement? questionsElement = root.Element(XmlNames.QuestionsElement);
        // Without a Questions section the table gets no columns; each Participant then still adds
        // a row, but every answer is skipped.
        if (questionsElement == null)
        {
            return columnsByQuestionName;
        }

        foreach (XElement questionElement in questionsElement.Elements(XmlNames.QuestionElement))
        {
            string name = (string?)questionElement.Attribute(XmlNames.NameAttr) ?? string.Empty;
            string? xsdType = (string?)questionElement.Attribute(XmlNames.TypeAttr);
            string? surveyColumnType = (string?)questionElement.Attribute(XmlNames.SurveyColumnTypeAttr);

            // An unknown or missing Type gives a string column, so those values stay text.
            Type dataType = DotNetTypeForXsdType(xsdType);
            var column = new DataColumn(name, dataType);
            // The property is set only when the attribute is present. A column read without it is
            // therefore not writable, and a later Write drops it.
            if (surveyColumnType != null)
            {
                column.ExtendedProperties["SurveyColumnType"] = surveyColumnType;
            }

            List<string>? distinctValues = ReadDistinctValues(questionElement);
            if (distinctValues != null)
            {
                column.ExtendedProperties["SurveyDistinctValues"] = distinctValues;
            }

            table.Columns.Add(column);
            // If a name repeats, the later column replaces the earlier one in the map.
            columnsByQuestionName[name] = column;
        }

        return columnsByQuestionName;
    }

    private static List<string>? ReadDistinctValues(XElement question)
    {
        XElement? valuesElement = question.Element(XmlNames.SurveyDistinctValuesElement);
        // Returns null when there is no SurveyDistinctValues element and an empty list when it has
        // no children. Only direct SurveyDistinctValue children are read.
        return valuesElement?.Elements(XmlNames.SurveyDistinctValueElement).Select(element => element.Value).ToList();
    }

    private static void ReadParticipants(
        XElement root,
        DataTable table,
        Dictionary<string, DataColumn> columnsByQuestionName,
        XNamespace xsi)
    {
        XElement? participantsElement = root.Element(XmlNames.ParticipantsElement);
        if (participantsElement == null)
        {
            return;
        }

        // Answers are matched by their Question attribute, so order does not matter. Answers with
        // a missing or unknown name are dropped, a repeated answer overwrites the earlier one, and
        // a column with no answer keeps the new row's default.
        foreach (XElement participantElement in participantsElement.Elements(XmlNames.ParticipantElement))
        {
            DataRow row = table.NewRow();
            foreach (XElement answerElement in participantElement.Elements(XmlNames.AnswerElement))
            {
                string? questionName = (string?)answerElement.Attribute(XmlNames.QuestionAttr);
                if (questionName == null || !columnsByQuestionName.TryGetValue(questionName, out DataColumn? column))
                {
                    continue;
                }

                bool isNil = (string?)answerElement.Attribute(xsi + XmlNames.NilLocalName) == XmlNames.NilTrueValue;
                // ParseCellValue returns either a value of the column's type or DBNull, so this
                // assignment matches the column type.
                row[column] = isNil ? DBNull.Value : ParseCellValue(answerElement.Value, column.DataType);
            }
            // Rows.Add leaves each row in the Added state.
            table.Rows.Add(row);
        }
    }

    private static Type DotNetTypeForXsdType(string? xsdType) =>
        xsdType != null && DotNetTypeByXsdType.TryGetValue(xsdType, out Type? dataType) ? dataType : typeof(string);

    /// <summary>
    /// A failed parse yields DBNull instead of throwing, so a malformed cell becomes null. For
    /// example, "3.0" in an int column fails NumberStyles.Integer and is stored as DBNull.
    /// </summary>
    private static object ParseCellValue(string text, Type dataType)
    {
        // Empty text counts as no value, so an empty string in a string column reads back as
        // DBNull.
        if (string.IsNullOrEmpty(text))
        {
            return DBNull.Value;
        }

        if (dataType == typeof(string))
        {
            return text;
        }
        if (dataType == typeof(int))
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int intValue) ? intValue : DBNull.Value;
        }
        if (dataType == typeof(long))
        {
            return long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out long longValue) ? longValue : DBNull.Value;
        }
        if (dataType == typeof(decimal))
        {
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal decimalValue)
                ? decimalValue
                : DBNull.Value;
        }
        if (dataType == typeof(double))
        {
            return double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double doubleValue) ? doubleValue : DBNull.Value;
        }
        if (dataType == typeof(bool))
        {
            // bool.TryParse accepts "true" and "false" in any case with surrounding whitespace;
            // "1" and "0" fail and become DBNull.
            return bool.TryParse(text, out bool boolValue) ? boolValue : DBNull.Value;
        }
        if (dataType == typeof(DateTime))
        {
            // RoundtripKind keeps the kind written by "o": a trailing Z gives Utc, an offset gives
            // Local, and no suffix gives Unspecified.
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime dateValue)
                ? dateValue
                : DBNull.Value;
        }

        return text;
    }

    /// <summary>
    /// This is the single source for .NET type names, and DotNetTypeByXsdType is built from it. The
    /// XSD names must stay distinct, or ToDictionary throws ArgumentException during type
    /// initialization.
    /// </summary>
    private static readonly Dictionary<Type, string> XsdTypeByDotNetType = new()
    {
        [typeof(string)] = "xs:string",
        [typeof(int)] = "xs:int",
        [typeof(long)] = "xs:long",
        [typeof(double)] = "xs:double",
        [typeof(decimal)] = "xs:decimal",
        [typeof(bool)] = "xs:boolean",
        [typeof(DateTime)] = "xs:dateTime",
    };

    /// <summary>
    /// Static initializers run in textual order, so this inverse must stay below
    /// XsdTypeByDotNetType; declared above it, the source would still be null.
    /// </summary>
    private static readonly Dictionary<string, Type> DotNetTypeByXsdType = XsdTypeByDotNetType.ToDictionary(
        pair => pair.Value,
        pair => pair.Key,
        StringComparer.Ordinal);

    /// <summary>
    /// Undefined has no entry, so it is written as xs:string. Each XSD name must appear once for
    /// the inverse map below to build.
    /// </summary>
    private static readonly Dictionary<RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType, string> XsdTypeBySurveyCellDataType = new()
    {
        [RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.String] = DefaultXsdType,
        [RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.Boolean] = "xs:boolean",
        [RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.Int] = "xs:int",
        [RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.Long] = "xs:long",
        [RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.Decimal] = "xs:decimal",
        [RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.Double] = "xs:double",
        [RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType.DateTime] = "xs:dateTime",
    };

    /// <summary>
    /// The inverse lookup used by SurveyCellDataTypeForXsdType; it depends on the dictionary above
    /// being initialized first.
    /// </summary>
    private static readonly Dictionary<string, RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.SurveyCellDataType> SurveyCellDataTypeByXsdType = XsdTypeBySurveyCellDataType.ToDictionary(
        pair => pair.Value,
        pair => pair.Key,
        StringComparer.Ordinal);

    /// <summary>
    /// Element and attribute names shared by the readers and writers. Some writers use the same
    /// text as literals ("SurveyDataTable", "Name", "Type", "SurveyColumnType", "Comment", the xsi
    /// URI), so a renamed constant must be changed there as well.
    /// </summary>
    private static class XmlNames
    {
        public const string RootElement = "SurveyDataTable";
        public const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        public const string XsiPrefix = "xsi";
        public const string QuestionsElement = "Questions";
        public const string QuestionElement = "Question";
        public const string ParticipantsElement = "Participants";
        public const string ParticipantElement = "Participant";
        public const string AnswerElement = "Answer";
        public const string SurveyDistinctValuesElement = "SurveyDistinctValues";
        public const string SurveyDistinctValueElement = "SurveyDistinctValue";
        public const string NameAttr = "Name";
        public const string TypeAttr = "Type";
        public const string SurveyColumnTypeAttr = "SurveyColumnType";
        public const string CommentAttr = "Comment";
        public const string QuestionAttr = "Question";
        public const string VersionAttr = "Version";
        public const string NilLocalName = "nil";
        public const string NilTrueValue = "true";
        public const string XsdNamespace = "http://www.w3.org/2001/XMLSchema";
        public const string XsdPrefix = "xs";
    }
}
