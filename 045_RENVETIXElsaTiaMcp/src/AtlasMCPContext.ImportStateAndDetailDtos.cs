/*
 * Holds the state records behind project import and open, and turns project entities (codes,
 * networks, groups, quotations) into detail DTOs for the MCP layer. Each detail builder walks the
 * entity's relations to collect linked memos, codes and group memberships, then stamps creation
 * and modification data. Text and PDF content is loaded through the session, and the loader
 * returns null when the medium is missing, empty or of another type. A one-entry survey table
 * cache on the instance lets repeated quotation lookups on the same survey content reuse one
 * table. Quotation ranges map each location kind to a DTO with that kind's coordinates.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.ProjectTransfer;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
#nullable enable
namespace RENVETIX.ElsaTia.Mcp
{
	public sealed partial class AtlasMCPContext : IAtlasMCPContext
	{
		/// <summary>
		/// The stages of an import that ImportProjectAsync started: it runs, then completes or fails.
		/// </summary>
		private enum ImportStatus
		{
			Importing,
			Completed,
			Failed
		}

		/// <summary>
		/// Mutable record for one import; the nullable ids, report, completed detail and
		/// cancellation source start unset and hold values only once assigned.
		/// </summary>
		private sealed class ImportState
		{
			public AtlasMCPContext.ImportStatus Status;

			public bool IsQdpx;

			public string ConformingName = string.Empty;

			public Guid? InstanceId;

			public Guid? ContentId;

			public ImportReport? Report;

			public List<string> MissingMedia = new List<string>();

			public string ErrorMessage = string.Empty;

			public ProjectDetailDto? CompletedDetail;

			public CancellationTokenSource? Cts;
		}

		/// <summary>
		/// Worker outcome; error, warnings and missing media default to empty values rather than
		/// null, so readers need no null checks.
		/// </summary>
		private sealed class ImportWorkerResult
		{
			public bool Success;

			public Guid InstanceId;

			public Guid ContentId;

			public bool IsQdpx;

			public string Error = string.Empty;

			public QDPXImportWarning[] Warnings = Array.Empty<QDPXImportWarning>();

			public string[] MissingMedia = Array.Empty<string>();
		}

		/// <summary>
		/// The nullable result, project info and UI service start unset; the flags and cloud status
		/// start at their defaults.
		/// </summary>
		private sealed class OpenDecision
		{
			public OpenProjectResponse? ImmediateResult;

			public RENVETIX.ElsaTia.Model.Data.ProjectInfo? Info;

			public RENVETIX.ElsaTia.Model.Data.CloudStatusType CloudStatus;

			public bool NeedDownload;

			public bool IsCloudOnly;

			public IUiService? UiService;
		}

		private static readonly TimeSpan ProjectCacheTTL = TimeSpan.FromSeconds(30);

		private static readonly string[] BundleExtensions = new string[] { ".atlproj", ".atlpac", ".elsatia", ".atlproj9", ".atlproj22", ".atlproj23" };

		/// <summary>
		/// Starts from the list-item DTO so shared fields match the code list, then adds the
		/// comment, group memberships and links.
		/// </summary>
		private static CodeDetailDto ToCodeDetailDto(Tag tag, string ProjectId, Project project, ProjectUiSession session, Action<string> log)
		{
			CodeListItemDto listItem = ToCodeListItemDto(tag, ProjectId, session, log);

			var linkedMemos = new List<EntityRefDto>();
			foreach (Memo memo in tag.IncomingMemos)
			{
				linkedMemos.Add(new EntityRefDto { Id = memo.Id.ToString(), Name = memo.Name });
			}

			// Incoming codes come before outgoing ones, so a code linked in both directions
			// appears twice.
			var linkedCodes = new List<EntityRefDto>();
			foreach (Tag incoming in tag.IncomingCodes)
			{
				linkedCodes.Add(new EntityRefDto { Id = incoming.Id.ToString(), Name = incoming.Name });
			}
			foreach (Tag outgoing in tag.OutgoingCodes)
			{
				linkedCodes.Add(new EntityRefDto { Id = outgoing.Id.ToString(), Name = outgoing.Name });
			}

			// Comment is empty when the tag has no comment, or when the comment medium is not text
			// content.
			var detail = new CodeDetailDto
			{
				Id = listItem.Id,
				ProjectInstanceId = listItem.ProjectInstanceId,
				Name = listItem.Name,
				URL = listItem.URL,
				Color = listItem.Color,
				ColorName = listItem.ColorName,
				FolderPath = listItem.FolderPath,
				ParentCode = listItem.ParentCode,
				Groundedness = listItem.Groundedness,
				Comment = GetTextDocument(session, tag.Comment?.Medium)?.Text ?? string.Empty,
				IsSmart = tag.IsSmart,
				Groups = GetGroupMemberships<TagGroup>(tag, project.TagGroups),
				LinkedMemos = linkedMemos,
				LinkedCodes = linkedCodes
			};
			SetCreationAndModification(tag, detail);

			// For subcodes, the list item's ParentCode is replaced with the direct parent; if
			// Parent is null, the list item's value is kept.
			if (tag.EffectiveType == EffectiveType.SubCode)
			{
				Tag? parent = tag.Parent;
				if (parent is not null)
				{
					detail.ParentCode = new EntityRefDto { Id = parent.Id.ToString(), Name = parent.Name };
				}
			}

			// Children is set only for categories; for any other type it keeps the DTO's default.
			if (tag.EffectiveType == EffectiveType.Category)
			{
				var children = new List<EntityRefDto>();
				foreach (Tag child in tag.Children)
				{
					children.Add(new EntityRefDto { Id = child.Id.ToString(), Name = child.Name });
				}
				detail.Children = children;
			}

			return detail;
		}

		/// <summary>
		/// Node names come from DisplayName for quotations and from Name for other entities, with a
		/// null name becoming empty.
		/// </summary>
		private static NetworkDetailDto ToNetworkDetailDto(NetworkView nv, string ProjectId, Project project, ProjectUiSession session, Action<string> log)
		{
			var nodes = new List<TypedEntityRefDto>();
			var linkedMemos = new List<EntityRefDto>();

			foreach (Memo memo in nv.IncomingMemos)
			{
				linkedMemos.Add(new EntityRefDto { Id = memo.Id.ToString(), Name = memo.Name });
			}

			foreach (NetworkViewNode node in nv.Nodes)
			{
				Entity entity = node.Entity;
				string name = entity is Quotation quotation
					? quotation.DisplayName
					: entity.Name ?? string.Empty;
				nodes.Add(new TypedEntityRefDto { Id = entity.Id.ToString(), Name = name, EntityType = GetEntityTypeTerm(entity) });
			}

			var detail = new NetworkDetailDto
			{
				Id = nv.Id.ToString(),
				ProjectInstanceId = ProjectId,
				Name = nv.Name ?? string.Empty,
				URL = CreateUrl(nv, session),
				Comment = GetEntityComment(nv, session, log),
				FolderPath = nv.Folder?.GetFullName(false) ?? string.Empty,
				NodeCount = nv.Nodes.Count,
				Nodes = nodes.OrderBy(n => n.Name).ToArray(),
				Groups = GetGroupMemberships<NetworkViewGroup>(nv, project.NetworkViewGroups),
				LinkedMemos = linkedMemos
			};
			SetCreationAndModification(nv, detail);
			return detail;
		}

		/// <summary>
		/// Returns null for a missing, empty or non-text medium; otherwise it reads through a file
		/// or a stream, depending on which the accessor prefers.
		/// </summary>
		private static RENVETIX.ElsaTia.Common.Text.Analytics.Document? GetTextDocument(ProjectSession session, Medium? medium)
		{
			Contract.RequiresNotNull(session, "session");
			if (medium is null || !medium.HasContent || medium.MediaType != MediaContentType.Text)
			{
				return null;
			}

			// Assigned only inside the read callback, so it stays null if the accessor never
			// invokes the callback.
			RENVETIX.ElsaTia.Common.Text.Analytics.Document? document = null;
			IDocumentContentAccessor accessor = session.GetDocumentContentAccessor(medium, false);
			if (accessor.PreferFile)
			{
				accessor.ReadAccessFile((FileInfo file) =>
				{
					document = RENVETIX.ElsaTia.Common.Text.Analytics.Document.FromStream(file.OpenRead());
				});
			}
			else
			{
				accessor.ReadAccessStream((Stream stream) =>
				{
					document = RENVETIX.ElsaTia.Common.Text.Analytics.Document.FromStream(stream);
				});
			}
			return document;
		}

		/// <summary>
		/// Returns null for a missing, empty or non-PDF medium, and also when the loaded model is
		/// not this compact type.
		/// </summary>
		private static CompactPdfDocumentWithLocations? GetPdfModel(ProjectSession session, Medium? medium)
		{
			Contract.RequiresNotNull(session, "session");
			if (medium is null || !medium.HasContent || medium.MediaType != MediaContentType.Pdf)
			{
				return null;
			}

			try
			{
				var action = new LoadPDFDocumentModelAction(new MediaAccessor(session, medium), session);
				return action.Execute(WorkUnit.FromAmbientTransaction()) as CompactPdfDocumentWithLocations;
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static int CountWords(string text)
		{
			// Blank or whitespace-only text returns 0 without calling the splitter.
			if (string.IsNullOrWhiteSpace(text))
			{
				return 0;
			}
			return TextSplitter.GetWords(text, true).Count();
		}

		/// <summary>
		/// Members come from AllEntities, with null names becoming empty, and MemberCount is the
		/// size of that same list.
		/// </summary>
		private static GroupDetailDto ToGroupDetailDto(Group group, string ProjectId, EntityType entityType, ProjectSession session, Action<string> log)
		{
			var members = new List<EntityRefDto>();
			foreach (Entity member in group.AllEntities)
			{
				members.Add(new EntityRefDto { Id = member.Id.ToString(), Name = member.Name ?? string.Empty });
			}

			var detail = new GroupDetailDto
			{
				Id = group.Id.ToString(),
				ProjectInstanceId = ProjectId,
				Name = group.Name ?? string.Empty,
				URL = CreateUrl(group, session),
				Comment = GetEntityComment(group, session, log),
				EntityType = ToMcpEntityTypeLabel(entityType),
				MemberCount = members.Count,
				Members = members,
				IsSmart = group.IsSmart
			};
			SetCreationAndModification(group, detail);
			return detail;
		}

		/// <summary>
		/// Copies every field of the plain quotation DTO and adds linked quotations, named by
		/// DisplayName, and incoming memos.
		/// </summary>
		private QuotationDetailDto ToQuotationDetailDto(Quotation q, string ProjectId, ProjectSession session, Action<string> log)
		{
			var linkedQuotations = new List<EntityRefDto>();
			foreach (Quotation linked in q.LinkedQuotations)
			{
				linkedQuotations.Add(new EntityRefDto { Id = linked.Id.ToString(), Name = linked.DisplayName });
			}

			var linkedMemos = new List<EntityRefDto>();
			foreach (Memo memo in q.IncomingMemos)
			{
				linkedMemos.Add(new EntityRefDto { Id = memo.Id.ToString(), Name = memo.Name });
			}

			QuotationDto quotation = ToQuotationDto(q, ProjectId, session, log);
			return new QuotationDetailDto
			{
				Id = quotation.Id,
				ProjectInstanceId = quotation.ProjectInstanceId,
				Name = quotation.Name,
				Source = quotation.Source,
				Type = quotation.Type,
				Content = quotation.Content,
				Comment = quotation.Comment,
				URL = quotation.URL,
				ResourcePath = quotation.ResourcePath,
				Codes = quotation.Codes,
				Location = quotation.Location,
				CreatedAt = quotation.CreatedAt,
				Creator = quotation.Creator,
				ModifiedAt = quotation.ModifiedAt,
				Modifier = quotation.Modifier,
				LinkedQuotations = linkedQuotations,
				LinkedMemos = linkedMemos
			};
		}

		/// <summary>
		/// Tag maps to "code" and NetworkView to "network"; any other unlisted value becomes its
		/// enum name in lower case.
		/// </summary>
		private static string ToMcpEntityTypeLabel(EntityType entityType)
		{
			switch (entityType)
			{
				case EntityType.Document:
					return "document";
				case EntityType.Memo:
					return "memo";
				case EntityType.Tag:
					return "code";
				case EntityType.NetworkView:
					return "network";
				default:
					return entityType.ToString().ToLowerInvariant();
			}
		}

		/// <summary>
		/// Keeps one cached table keyed by the medium's current content handle object; a null
		/// handle never gets a cache hit.
		/// </summary>
		private SurveyTable? GetSurveyTable(ProjectSession session, Document? document)
		{
			Medium? medium = document?.Medium;
			if (medium is null || medium.MediaType != MediaContentType.Survey)
			{
				return null;
			}

			MediaContentHandle handle = medium.CurrentContentHandle;
			// Reference equality means new content with a new handle forces a reload, even if the
			// old table is still cached.
			if (handle is not null && ReferenceEquals(handle, _cachedSurveyContentHandle))
			{
				return _cachedSurveyTable;
			}

			SurveyTable table = SurveyTableProvider.ForMedium(session, medium);
			// A failed lookup returns null and leaves the existing cache untouched.
			if (table is null)
			{
				return null;
			}

			_cachedSurveyContentHandle = handle;
			_cachedSurveyTable = table;
			return table;
		}

		/// <summary>
		/// Returns an iterator positioned at the quotation. It returns null if the location is not
		/// a survey location, the source has no survey table, or Reset rejects the location.
		/// </summary>
		private ITextualContentIterator? SurveyContentIteratorFor(ProjectSession session, Quotation quotation)
		{
			if (!(quotation.Location is SurveyLocation))
			{
				return null;
			}

			SurveyTable? table = GetSurveyTable(session, quotation.Source as Document);
			if (table is null)
			{
				return null;
			}

			var iterator = new SurveyContentIterator(table);
			if (!iterator.Reset(quotation.Location))
			{
				return null;
			}
			return iterator;
		}

		private static List<QuotationRangeDto> BuildQuotationRanges(Source source, ProjectSession session)
		{
			var ranges = new List<QuotationRangeDto>();
			// Produces one range per quotation, in the order GetQuotationsFromSource yields them.
			foreach (Quotation quotation in GetQuotationsFromSource(source))
			{
				ranges.Add(BuildQuotationRange(quotation, session));
			}
			return ranges;
		}

		private static QuotationRangeDto BuildQuotationRange(Quotation q, ProjectSession session)
		{
			// Cases are tested in order, so a location that matches an earlier pattern never
			// reaches a later case.
			switch (q.Location)
			{
				case TextLocation text:
					return new QuotationRangeDto { Kind = "text", Start = text.Interval?.FirstIndex, End = text.Interval?.LastIndex };

				// Converts first and last page positions into content offsets; each offset stays
				// null if the PDF cannot load or that lookup fails.
				case PDFTextLocation pdfText:
				{
					// The PDF model is loaded for each PDF-text quotation, so building ranges for
					// a source with many such quotations loads it repeatedly.
					CompactPdfDocumentWithLocations? pdf = GetPdfModel(session, (q.Source as Document)?.Medium);
					int? start = null;
					int? end = null;
					if (pdf is not null)
					{
						if (pdf.TryGetContentOffset(pdfText.FirstPage, pdfText.FirstIndex, out int firstOffset))
						{
							start = firstOffset;
						}
						if (pdf.TryGetContentOffset(pdfText.LastPage, pdfText.LastIndex, out int lastOffset))
						{
							end = lastOffset;
						}
					}
					// Only the first page is reported, even when the quotation ends on a later
					// page.
					return new QuotationRangeDto { Kind = "pdf_text", Page = pdfText.FirstPage, Start = start, End = end };
				}

				// Size comes from the corner coordinates, e.g. X1 = 10 and X2 = 50 give a width of
				// 40.
				case PDFGraphicLocation pdfGraphic:
				{
					double width = pdfGraphic.X2 - pdfGraphic.X1;
					double height = pdfGraphic.Y2 - pdfGraphic.Y1;
					return new QuotationRangeDto { Kind = "pdf_image", Page = pdfGraphic.FirstPage, X = pdfGraphic.X1, Y = pdfGraphic.Y1, Width = width, Height = height };
				}

				case GraphicLocation graphic:
					return new QuotationRangeDto
					{
						Kind = "image",
						Page = graphic.Page,
						X = (double)graphic.BoundingRectangle.Left,
						Y = (double)graphic.BoundingRectangle.Top,
						Width = (double)graphic.BoundingRectangle.Width,
						Height = (double)graphic.BoundingRectangle.Height
					};

				// Reports video only when the source is a document whose medium is video; any
				// other case, including a non-document source, reports audio.
				case MultimediaLocation multimedia:
				{
					string kind = "audio";
					if (q.Source is Document document && document.Medium is not null && document.Medium.MediaType == MediaContentType.Video)
					{
						kind = "video";
					}
					// The interval's first and last indices are reported as StartMs and EndMs, and
					// both are null when there is no interval.
					return new QuotationRangeDto { Kind = kind, StartMs = multimedia.Interval?.FirstIndex, EndMs = multimedia.Interval?.LastIndex };
				}

				case CameraLocation camera:
					return new QuotationRangeDto { Kind = "geo", Latitude = (double)camera.Latitude, Longitude = (double)camera.Longitude };

				case SurveyLocation survey:
					return new QuotationRangeDto { Kind = "survey", Row = survey.Row, Column = survey.Column, Start = survey.FirstIndex, End = survey.LastIndex };

				default:
					// Unrecognised location types fall back to a text range with no coordinates.
					return new QuotationRangeDto { Kind = "text" };
			}
		}

		/// <summary>
		/// Groups that are not IEntityGroup are skipped, and the results follow the order of the
		/// groups sequence.
		/// </summary>
		private static IReadOnlyList<EntityRefDto> GetGroupMemberships<TGroup>(Entity entity, IEnumerable<TGroup> groups) where TGroup : Group
		{
			var memberships = new List<EntityRefDto>();
			foreach (TGroup group in groups)
			{
				if (group is IEntityGroup entityGroup && entityGroup.Contains(entity))
				{
					memberships.Add(new EntityRefDto { Id = group.Id.ToString(), Name = group.Name ?? string.Empty });
				}
			}
			return memberships;
		}
	}
}
