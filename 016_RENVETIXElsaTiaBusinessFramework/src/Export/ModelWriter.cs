using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;

/// <summary>
/// Writes a project into an exchange bundle: the sources and notes are stored in the bundle first
/// (<see cref="GetWriterAndStoreMediaFor"/>), then <see cref="Go"/> writes the model. The model is
/// what the import's readers read: Users, CodeBook, Sources, Notes, Links and Sets below the
/// Project element, in that order.
/// </summary>
public class ModelWriter
{
	internal static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

	/// <summary>
	/// The namespace of the model; its version is the version the bundle specification implements.
	/// </summary>
	public static readonly string ProjectNamespace = "urn:QDA-XML:project:1.0".NlsNeutral();

	public ProjectBundle ProjectBundle { get; }

	public ProjectSession ProjectSession { get; }

	/// <summary>
	/// The warnings about what the format cannot carry.
	/// </summary>
	public Logger Logger { get; } = new Logger();

	private Project Project => ProjectSession.Project;

	private readonly MediaContentConverter MediaContentConverter;

	private readonly List<QDPXSource> Sources = [];

	private readonly List<QDPXNote> Notes = [];

	/// <summary>
	/// The ids of everything the model holds, so that links, references and set members only name
	/// entities the reader finds.
	/// </summary>
	private readonly HashSet<Guid> WrittenIds = [];

	private XmlWriter Writer;

	private ModelWriter(ProjectBundle projectBundle, ProjectSession projectSession)
	{
		Contract.RequiresNotNull(projectBundle, nameof(projectBundle));
		Contract.RequiresNotNull(projectSession, nameof(projectSession));

		ProjectBundle = projectBundle;
		ProjectSession = projectSession;
		MediaContentConverter = new MediaContentConverter(projectBundle, Logger, projectSession);
	}

	/// <summary>
	/// Returns a writer for the project of the session whose media contents are already stored in
	/// the bundle.
	/// </summary>
	public static ModelWriter GetWriterAndStoreMediaFor(ProjectBundle projectBundle, ProjectSession projectSession)
	{
		var writer = new ModelWriter(projectBundle, projectSession);
		writer.StoreMedia();
		return writer;
	}

	#region Media

	private void StoreMedia()
	{
		foreach (var document in Project.Documents.OrderBy(d => d.Number))
		{
			var source = CreateSourceFor(document);
			if (source == null || !source.HasContent)
			{
				Logger.RegisterSkippedDocument(document);
				continue;
			}

			source.Description ??= XMLCodebookExportGenerator.GetDescription(ProjectSession, document);
			RegisterSelectionsOf(source);
			AddNoteRefs(source, document);
			Sources.Add(source);
			WrittenIds.Add(source.Guid);
		}

		foreach (var memo in Project.Memos)
		{
			var note = MediaContentConverter.GetNote(memo);
			if (note == null)
				continue;

			RegisterSelectionsOf(note.TextSource);
			Notes.Add(note);
			WrittenIds.Add(note.Guid);
		}
	}

	/// <summary>
	/// Creates the source that fits the document's medium and stores its content in the bundle;
	/// null for a medium the format has no source for.
	/// </summary>
	private QDPXSource CreateSourceFor(Document document)
	{
		var mediaType = ((ElsaTia.Model.CoreModel.Source)document).Medium?.MediaType;
		switch (mediaType)
		{
			case MediaContentType.AText30:
			{
				var source = new QDPXTextSource(document);
				MediaContentConverter.AddContentsFor(source);
				return source;
			}
			case MediaContentType.PDF:
			{
				var source = new QDPXPDFSource(document);
				MediaContentConverter.AddContentsFor(source);
				return source;
			}
			case MediaContentType.Graphic:
			{
				var source = new QDPXPictureSource(document);
				MediaContentConverter.AddContentsFor(source);
				return source;
			}
			case MediaContentType.Audio:
			{
				var source = new QDPXAudioSource(document);
				MediaContentConverter.AddContentsFor(source);
				return source;
			}
			case MediaContentType.Video:
			{
				var source = new QDPXVideoSource(document);
				MediaContentConverter.AddContentsFor(source);
				return source;
			}
			default:
				return null;
		}
	}

	/// <summary>
	/// Turns the quotations of the source into selections with their codings and note references.
	/// Quotations the converter cannot place are left out.
	/// </summary>
	private void RegisterSelectionsOf(QDPXSource source)
	{
		var converter = source?.QuotationToSelectionConverter;
		if (converter == null)
			return;

		var selections = converter.GetSelections().Where(selection => selection != null).ToList();
		source.RegisterSelections(selections);
		foreach (var selection in selections)
		{
			WrittenIds.Add(selection.Guid);
			if (selection.Quotation == null)
				continue;

			foreach (var link in selection.Quotation.IncomingLinks.Where(l => l.Source is Tag && l.RelationType?.Category == RelationCategory.CodeQuotationRelation))
				selection.AddCoding(new QDPXCoding(selection, link));

			AddNoteRefs(selection, selection.Quotation);
		}
	}

	/// <summary>
	/// Memos linked to the entity become note references of its exchange counterpart.
	/// </summary>
	private static void AddNoteRefs(QDPXEntity qdpxEntity, Entity entity)
	{
		foreach (var link in entity.IncomingLinks.Where(l => l.Source is Memo))
			qdpxEntity.AddNoteId(link.Source.Id);
	}

	#endregion

	#region Model

	/// <summary>
	/// Writes the model into the bundle's model entry; false when the bundle has no model entry.
	/// </summary>
	public bool Go()
	{
		var modelEntry = ProjectBundle.ContentMapper?.ModelEntry;
		if (modelEntry == null)
		{
			Log.Error("project bundle export failed: the bundle has no model entry".NlsNeutral());
			return false;
		}

		using var modelStream = modelEntry.OpenContentStream();
		if (modelStream == null)
		{
			Log.Error("project bundle export failed: the model entry cannot be written".NlsNeutral());
			return false;
		}

		var settings = new XmlWriterSettings
		{
			Indent = true,
			Encoding = new UTF8Encoding(false),
		};
		using (Writer = XmlWriter.Create(modelStream, settings))
		{
			Writer.WriteStartDocument();
			Writer.WriteStartElement("Project".NlsNeutral(), ProjectNamespace);
			WriteEntityAttributes(new QDPXProject(Project));
			Writer.WriteAttributeString("origin".NlsNeutral(), ProjectBundle.Info?.ProductInfo?.ToString() ?? "ElsaTia".NlsNeutral());

			WriteUsers();
			WriteCodeBookAndCodeSets(out var writeCodeSets);
			WriteSources();
			WriteNotes();
			WriteLinks();
			WriteSets(writeCodeSets);

			Writer.WriteEndElement();
			Writer.WriteEndDocument();
		}

		return true;
	}

	private void WriteUsers()
	{
		var users = Project.Users.ToList();
		if (!users.Any())
			return;

		Writer.WriteStartElement("Users".NlsNeutral());
		foreach (var user in users)
		{
			Writer.WriteStartElement("User".NlsNeutral());
			WriteGuid("guid".NlsNeutral(), user.Id);
			Writer.WriteAttributeString("name".NlsNeutral(), user.Name ?? string.Empty);
			Writer.WriteEndElement();
		}
		Writer.WriteEndElement();
	}

	/// <summary>
	/// The codes and the code groups come from the codebook export: code groups become sets with
	/// code members, written later in the Sets section.
	/// </summary>
	private void WriteCodeBookAndCodeSets(out Action writeCodeSets)
	{
		var generator = new XMLCodebookExportGenerator(ProjectSession, new ExportCodebookParameters
		{
			IncludeMemoLinksAsNoteRefs = true,
			UseTargetGUIDOnMember = true,
			WriteEmptyGroups = false,
		});
		writeCodeSets = () => generator.WriteCodeSetElements(Writer);

		if (!generator.Codebook.Codes.Any())
			return;

		Writer.WriteStartElement("CodeBook".NlsNeutral());
		generator.WriteCodesElement(Writer);
		Writer.WriteEndElement();

		foreach (var tag in Project.Tags)
			WrittenIds.Add(tag.Id);
	}

	private void WriteSources()
	{
		if (!Sources.Any())
			return;

		Writer.WriteStartElement("Sources".NlsNeutral());
		foreach (var source in Sources)
			WriteSource(source);
		Writer.WriteEndElement();
	}

	private void WriteSource(QDPXSource source)
	{
		Writer.WriteStartElement(source.XmlElementName);
		WriteEntityAttributes(source);
		foreach (var attribute in source.GetContentPathExportAttribues())
			Writer.WriteAttributeString(attribute.Name.LocalName, attribute.Value);

		WriteDescription(source);
		foreach (var selection in source.Selections)
			WriteSelection(selection);
		WriteNoteRefs(source);
		Writer.WriteEndElement();
	}

	private void WriteSelection(QDPXSelection selection)
	{
		Writer.WriteStartElement(selection.XmlElementName);
		WriteEntityAttributes(selection);
		foreach (var attribute in selection.GetLocationExportAttribues())
			Writer.WriteAttributeString(attribute.Name.LocalName, attribute.Value);

		WriteDescription(selection);
		foreach (var coding in selection.Codings)
		{
			var codeId = coding.Link?.Source?.Id ?? coding.CodeId;
			Writer.WriteStartElement(coding.XmlElementName);
			WriteGuid("guid".NlsNeutral(), coding.Guid);
			WriteCreationAttributes(coding);
			Writer.WriteStartElement("CodeRef".NlsNeutral());
			WriteGuid("targetGUID".NlsNeutral(), codeId);
			Writer.WriteEndElement();
			Writer.WriteEndElement();
		}
		WriteNoteRefs(selection);
		Writer.WriteEndElement();
	}

	private void WriteNotes()
	{
		if (!Notes.Any())
			return;

		Writer.WriteStartElement("Notes".NlsNeutral());
		foreach (var note in Notes)
		{
			var textSource = note.TextSource;
			Writer.WriteStartElement(note.XmlElementName);
			WriteEntityAttributes(note);
			foreach (var attribute in textSource.GetContentPathExportAttribues())
				Writer.WriteAttributeString(attribute.Name.LocalName, attribute.Value);

			WriteDescription(note);
			if (textSource.PlainTextContent != null)
				Writer.WriteElementString("PlainTextContent".NlsNeutral(), textSource.PlainTextContent);
			foreach (var selection in textSource.Selections)
				WriteSelection(selection);
			Writer.WriteEndElement();
		}
		Writer.WriteEndElement();
	}

	/// <summary>
	/// Relations between written entities; codings and memo links are written as codings and note
	/// references instead.
	/// </summary>
	private void WriteLinks()
	{
		var links = Project.Links
			.Where(link => link.Source is not Memo && link.RelationType?.Category != RelationCategory.CodeQuotationRelation)
			.Where(link => link.Source != null && link.Target != null && WrittenIds.Contains(link.Source.Id) && WrittenIds.Contains(link.Target.Id))
			.Select(link => new QDPXLink(link))
			.ToList();
		if (!links.Any())
			return;

		Writer.WriteStartElement("Links".NlsNeutral());
		foreach (var link in links)
		{
			Writer.WriteStartElement(link.XmlElementName);
			WriteEntityAttributes(link);
			var direction = QDPXEntity.GetDirectionFrom(link.Direction);
			if (direction != null)
				Writer.WriteAttributeString("direction".NlsNeutral(), direction);
			WriteGuid("originGUID".NlsNeutral(), link.OriginGUID);
			WriteGuid("targetGUID".NlsNeutral(), link.TargetGUID);
			WriteDescription(link);
			Writer.WriteEndElement();
		}
		Writer.WriteEndElement();
	}

	/// <summary>
	/// Code groups come from the codebook export; document and memo groups become sets with source
	/// and note members. Empty groups are reported and left out.
	/// </summary>
	private void WriteSets(Action writeCodeSets)
	{
		var documentSets = BuildSets(Project.DocumentGroups, QDPXSet.XMLSourceMemberElementName);
		var memoSets = BuildSets(Project.MemoGroups, QDPXSet.XMLNoteMemberElementName);

		Writer.WriteStartElement("Sets".NlsNeutral());
		writeCodeSets();
		foreach (var (set, memberElementName, memberIds) in documentSets.Concat(memoSets))
		{
			Writer.WriteStartElement(set.XmlElementName);
			WriteEntityAttributes(set);
			WriteDescription(set);
			foreach (var memberId in memberIds)
			{
				Writer.WriteStartElement(memberElementName);
				WriteGuid("targetGUID".NlsNeutral(), memberId);
				Writer.WriteEndElement();
			}
			Writer.WriteEndElement();
		}
		Writer.WriteEndElement();
	}

	private List<(QDPXSet Set, string MemberElementName, List<Guid> MemberIds)> BuildSets(IEnumerable<Group> groups, string memberElementName)
	{
		var result = new List<(QDPXSet, string, List<Guid>)>();
		foreach (var group in groups)
		{
			var memberIds = group.GetExplicitEntries().Select(e => e.Id).Where(WrittenIds.Contains).ToList();
			if (!memberIds.Any())
			{
				Logger.RegisterEmptyGroup(group);
				continue;
			}
			var set = new QDPXSet(group);
			set.Description ??= XMLCodebookExportGenerator.GetDescription(ProjectSession, group);
			result.Add((set, memberElementName, memberIds));
		}
		return result;
	}

	#endregion

	#region Attributes

	/// <summary>
	/// guid, name and the creation and modification attributes that every entity's reader takes.
	/// </summary>
	private void WriteEntityAttributes(QDPXEntity entity)
	{
		WriteGuid("guid".NlsNeutral(), entity.Guid);
		if (entity.Name != null)
			Writer.WriteAttributeString("name".NlsNeutral(), entity.Name);
		WriteCreationAttributes(entity);
		if (entity.HasColor)
			Writer.WriteAttributeString("color".NlsNeutral(), string.Format("#{0:X6}".NlsNeutral(), entity.Color & 0x00FFFFFF));
	}

	private void WriteCreationAttributes(QDPXEntity entity)
	{
		if (entity.CreatingUser != Guid.Empty && entity.CreationDateTime != DateTime.MinValue)
		{
			WriteGuid("creatingUser".NlsNeutral(), entity.CreatingUser);
			Writer.WriteAttributeString("creationDateTime".NlsNeutral(), XmlConvert.ToString(entity.CreationDateTime, XmlDateTimeSerializationMode.Utc));
		}

		if (entity.HasModifiedInfo && entity.ModifiedDateTime != DateTime.MinValue)
		{
			WriteGuid("modifyingUser".NlsNeutral(), entity.ModifyingUser);
			Writer.WriteAttributeString("modifiedDateTime".NlsNeutral(), XmlConvert.ToString(entity.ModifiedDateTime, XmlDateTimeSerializationMode.Utc));
		}
	}

	private void WriteDescription(QDPXEntity entity)
	{
		if (!string.IsNullOrEmpty(entity.Description))
			Writer.WriteElementString("Description".NlsNeutral(), entity.Description);
	}

	private void WriteNoteRefs(QDPXEntity entity)
	{
		foreach (var noteId in entity.NoteIds.Distinct().Where(WrittenIds.Contains))
		{
			Writer.WriteStartElement("NoteRef".NlsNeutral());
			WriteGuid("targetGUID".NlsNeutral(), noteId);
			Writer.WriteEndElement();
		}
	}

	private void WriteGuid(string attributeName, Guid id)
	{
		// The hyphenated form in upper case, as the codebook export writes ids.
		Writer.WriteAttributeString(attributeName, id.ToString("D".NlsNeutral()).ToUpper());
	}

	#endregion
}
