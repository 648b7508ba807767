/*
 * Builds a report by writing XHTML through an XHtmlReportGenerator and, once finished, wraps the
 * written file in an AsposeWordReportDocument. Callers construct the generator, which writes the
 * header when the settings ask for one. They then walk the project with WithEntityDo,
 * HandleEntityGroupFor and the collection methods, calling the Write* methods from inside the
 * passed actions. Those Write* methods act on the shared CurrentEntity and EntityLevel fields,
 * which the wrapping methods set before running an action and reset afterwards. FinalizeReport
 * must come last: it closes the XHTML output, records size statistics and builds the document from
 * the file.
 */
namespace RENVETIX.ElsaTia.ElraVan
{
	#region Using Directives

	using System;
	using RENVETIX.ElsaTia.Common;
	using System.Linq;
	using System.Collections.Generic;
	using RENVETIX.ElsaTia.Model;
	using RENVETIX.ElsaTia.Model.BusinessModel.Text;
	using RENVETIX.ElsaTia.Model.Core;
	using RENVETIX.ElsaTia.Model.QuotationLocation;
	using RENVETIX.ElsaTia.Model.Services.Documents;
	using static RENVETIX.ElsaTia.Common.StringExtensions;
	using static RENVETIX.ElsaTia.I18N.UiStrings;

	#endregion

	public class AsposeWordsReportGenerator : AsposeReportGenerator
	{
		#region Variables

		/// <summary>
		/// Never null after construction, because a missing settings argument is replaced by
		/// AsposeReportSettings.Default().
		/// </summary>
		private readonly AsposeReportSettings Settings;
		/// <summary>
		/// Stays null until Finish finds an existing target file, so FinalizeReport can return
		/// null.
		/// </summary>
		private AsposeWordReportDocument	   AsposeWordReportDocument;
		private XHtmlReportGenerator XHtmlGenerator;
		private Model.IQuotationIdFormatter QuotationIdFormatter;
		/// <summary>
		/// Nesting depth of the entity or group being written. WithEntityDo and
		/// HandleEntityGroupFor raise it around their action and lower it afterwards, and it is
		/// passed on as the heading level.
		/// </summary>
		private int EntityLevel;
		/// <summary>
		/// Entity the Write* methods act on. WithEntityDo saves it and restores the previous value,
		/// so nested calls hand control back to the outer entity.
		/// </summary>
		private Model.CoreModel.Entity CurrentEntity;
		/// <summary>
		/// Set only while HandleEntityGroupFor runs, and reset to null afterwards rather than to
		/// any outer group.
		/// </summary>
		private ReportEntityGroup CurrentEntityGroup;
		#endregion

		#region Constructors

		/// <summary>
		/// The grouping name is added to the title only when a header is generated and a grouping
		/// is active. For example, Codes grouping passes the title as {0} and the Codes UI string
		/// as {1} into the localized "grouped by" pattern.
		/// </summary>
		public AsposeWordsReportGenerator(Model.IQuotationIdFormatter quotationIdFormatter, string title, Model.CoreModel.Project project, Model.CoreModel.User reportUser, AsposeReportSettings settings = null)
		{
			this.QuotationIdFormatter = quotationIdFormatter;
			this.Settings = settings ?? AsposeReportSettings.Default();
			// Must run before AddHeader, because the header is written through the XHTML
			// generator.
			this.InitXHtmlGenerator();

			if (Settings.GenerateHeader)
			{
				if (Settings.GroupingOptions.ActiveGroupingType != GroupingType.Undefined)
				{
					string groupingType = null;
					switch (Settings.GroupingOptions.ActiveGroupingType)
					{
						case GroupingType.Codes:
							groupingType = (string)Global__Codes.UiString();
							break;
						case GroupingType.CodeGroups:
							groupingType = (string)Global__Code_Groups.UiString();
							break;
						case GroupingType.Smartness:
							groupingType = (string)Global__Smartness.UiString();
							break;
						case GroupingType.Documents:
							groupingType = (string)Global__Documents.UiString();
							break;
						case GroupingType.DocumentGroups:
							groupingType = (string)Global__Document_Groups.UiString();
							break;
						case GroupingType.Sources:
							groupingType = (string)TEMP__Sources.UiString();
							break;
						case GroupingType.SourceGroups:
							groupingType = (string)TEMP__Source_Groups.UiString();
							break;
						case GroupingType.Type:
							groupingType = (string)Global__Type.UiString();
							break;
						case GroupingType.MemoGroups:
							groupingType = (string)Global__Memo_Groups.UiString();
							break;
						case GroupingType.CreatingUser:
							groupingType = (string)Global__Creating_User.UiString();
							break;
						case GroupingType.ModifyingUser:
							groupingType = (string)Global__Modifying_User.UiString();
							break;
					}

					// Grouping types without a case above leave groupingType null, so the title is
					// used unchanged.
					if (groupingType != null)
						title = string.Format(AsposeWordsReportGenerator__〳0〵_Grouped_by〳Colon〵_〳1〵, title, groupingType);
				}

				AddHeader(title, project, reportUser, Settings.FilterDescriptions);
			}
		}

		private void InitXHtmlGenerator()
		{
			XHtmlGenerator = new XHtmlReportGenerator(ReportStatistics, null, null);
		}

		/// <summary>
		/// Header items must sit between StartHeader and EndHeader: first the project title, then
		/// the author with today's date formatted by the Global__d UI pattern, then the filter
		/// descriptions with the report title.
		/// </summary>
		private void AddHeader(string reportTitle, Model.CoreModel.Project project, Model.CoreModel.User reportUser, IReadOnlyCollection<FilterDescription> filterDescriptions)
		{
			XHtmlGenerator.StartHeader();
			XHtmlGenerator.AddTitle(string.Format(Global__Project〳Colon〵_〳0〵, project.Name));

			// A single placeholder, so this yields the report title unchanged.
			var title = string.Format("{0}".NlsNeutral(), reportTitle);
			XHtmlGenerator.AddAttribute(string.Format(Global__Report_created_by_〳0〵_on_〳1〵, reportUser.Name, DateTime.Now.Date.ToString((string)Global__d.UiString())));
			XHtmlGenerator.AddFilterDescriptions(filterDescriptions, title);
			XHtmlGenerator.EndHeader();
		}

		#endregion

		#region Init
		/// <summary>
		/// Returns null when Finish produced no document file.
		/// </summary>
		public override AsposeReportDocument FinalizeReport()
		{
			Finish();
			return AsposeWordReportDocument;
		}

		~AsposeWordsReportGenerator()
		{
			Dispose(false);
		}

		/// <summary>
		/// The Finished check makes repeated calls do nothing. Disposal of the XHTML generator
		/// happens before its target file is measured and opened. Example: a folder holding a 10 KB
		/// report file and two other files of 3 KB and 5 KB gives HtmlSize 10 KB and
		/// ExternalImageSize 8 KB. Every other file in the folder counts, whatever its type.
		/// </summary>
		protected override void Finish()
		{
			if (Finished)
				return;

			base.Finish();

			if (XHtmlGenerator == null)
				return;

			XHtmlGenerator.Dispose();

			var documentFile = XHtmlGenerator.TargetFile;
			if (documentFile == null || !documentFile.Exists)
				return;

			// Errors while measuring are swallowed, so statistics may stay unset but the document
			// is still created.
			try
			{
				ReportStatistics.HtmlSize = documentFile.Length;

				var outputDir = documentFile.Directory;
				ReportStatistics.ExternalImageSize = outputDir.EnumerateFiles().Aggregate(0L,
					(sum, fi) => fi.FullName == documentFile.FullName ? sum : sum + fi.Length);
			}
			catch (Exception)
			{
			}

			// Uses the default deleteOriginalFilesWhenFinished of true.
			InitializeAsposeDocument(documentFile.FullName);
		}
		#endregion

		#region Entities

		/// <summary>
		/// Counts the visit by entity type, then wraps the action's output in a div. Example: a
		/// Document at the top gets the classes "grouping entity document", and a Quotation nested
		/// inside it gets "normal entity quotation". A null item counts nothing and gets an empty
		/// type class.
		/// </summary>
		public void WithEntityDo(Model.CoreModel.Entity item, Action action)
		{
			var oldItem = CurrentEntity;
			CurrentEntity = item;


			// A null entity is treated as EntityType.None, so no statistic changes.
			switch (CurrentEntity?.EntityType ?? Model.CoreModel.EntityType.None)
			{
				case Model.CoreModel.EntityType.DocumentGroup:
					ReportStatistics.VisitedGroups++;
					break;
				case Model.CoreModel.EntityType.Document:
					ReportStatistics.VisitedDocuments++;
					break;
				case Model.CoreModel.EntityType.Quotation:
					ReportStatistics.VisitedQuotations++;
					break;
				case Model.CoreModel.EntityType.Tag:
					ReportStatistics.VisitedCodes++;
					break;
				case Model.CoreModel.EntityType.Memo:
					ReportStatistics.VisitedMemos++;
					break;
				case Model.CoreModel.EntityType.TextDocument:
				case Model.CoreModel.EntityType.None:
				default:
					break;

			}

			EntityLevel++;

			string level = EntityLevel == 1 ? "grouping".NlsNeutral() : "normal".NlsNeutral();
			var cssClassList = string.Format("{0} entity {1}".NlsNeutral(), level, CurrentEntityClassName());
			XHtmlGenerator.WithDivDo(action, cssClassList);

			EntityLevel--;

			// Restoring the saved entity lets the caller continue with its own entity after nested
			// calls.
			CurrentEntity = oldItem;
		}

		/// <summary>
		/// The header text comes from the current entity when one is set; only otherwise does it
		/// come from the group. The group's subtitle, such as "12 Codes:", wraps the action when
		/// present.
		/// </summary>
		public void HandleEntityGroupFor(ReportEntityGroup group, bool generateItemHeader, Action action)
		{
			CurrentEntityGroup = group;
			EntityLevel++;

			var groupDescription = GetItemDescription();
			if (generateItemHeader)
				XHtmlGenerator.AddItemHeader(EntityLevel, groupDescription, true);
			
			if (!string.IsNullOrEmpty(groupDescription.SubTitle))
				XHtmlGenerator.WithSubtitleDo(groupDescription.SubTitle, action);
			else
				action();

			EntityLevel--;

			CurrentEntityGroup = null;
		}

		/// <summary>
		/// Compares exact runtime types, so subclasses of these four types get no class name.
		/// </summary>
		private string CurrentEntityClassName()
		{
			if (CurrentEntity == null)
				return null;

			Type itemType = CurrentEntity.GetType();

			if (itemType == typeof(Model.CoreModel.Document))
				return "document".NlsNeutral();

			if (itemType == typeof(Model.CoreModel.Tag))
				return "code".NlsNeutral();

			if (itemType == typeof(Model.CoreModel.Memo))
				return "memo".NlsNeutral();

			if (itemType == typeof(Model.CoreModel.Quotation))
				return "quotation".NlsNeutral();

			return null;
		}

		/// <summary>
		/// extendedVersion takes the list form of the name, which differs only for quotations.
		/// addLine is passed straight to the item header.
		/// </summary>
		public void WriteEntityTitle(bool addLine = true, bool extendedVersion = false)
		{
			if (CurrentEntity == null)
				return;

			var entityDescription = extendedVersion ? GetDescriptionForEntityInSimpleList(CurrentEntity) : GetEntityDescription();
			if (entityDescription != null)
				XHtmlGenerator.AddItemHeader(EntityLevel, entityDescription, addLine);
		}

		private EntityItemDescription GetEntityDescription(Model.CoreModel.Entity entity = null)
		{
			entity = entity ?? CurrentEntity;
			return entity == null ? null : new EntityItemDescription(GetName(entity), entity);
		}

		public EntityItemDescription GetDescriptionForEntityInSimpleList(Model.CoreModel.Entity entity)
		{
			return entity == null ? null : new EntityItemDescription(GetName(entity, true), entity);
		}

		/// <summary>
		/// Documents read as "number full name", for example "3 Interview A". listVersion only
		/// affects quotations. Other entity types fall back to Name.
		/// </summary>
		private string GetName(Model.CoreModel.Entity entity, bool listVersion = false)
		{
			if (entity is Model.CoreModel.Document doc)
				return string.Format("{0} {1}".NlsNeutral(), doc.Number, doc.GetFullName());

			if (entity is Model.CoreModel.Quotation quot)
				return QuotationIdFormatter.FormatQuotation(quot, listVersion);

			if (entity is Model.CoreModel.Tag tag)
				return tag.GetFullName();

			if (entity is Model.CoreModel.Memo memo)
				return memo.GetFullName();

			return entity.Name;
		}

		/// <summary>
		/// A current entity takes precedence over the current group. The result is null when
		/// neither is set.
		/// </summary>
		private ItemDescription GetItemDescription()
		{
			if (CurrentEntity != null)
				return GetEntityDescription();

			if (CurrentEntityGroup != null)
			{
				var groupDescription = new GroupItemDescription(GetName(CurrentEntityGroup), CurrentEntityGroup);
				InitializeSubTitle(groupDescription);
				return groupDescription;
			}

			return null;
		}

		/// <summary>
		/// Only Document, Memo, Quotation and Tag groups get a subtitle. When AllItemsCount differs
		/// from ActiveItemsCount, the count is wrapped in the "Active:" pattern first, so 12 codes
		/// give either "12 Codes:" or the active form followed by "Codes:".
		/// </summary>
		private void InitializeSubTitle(GroupItemDescription groupDescription)
		{
			string entityTypeName = null;

			switch (groupDescription.EntityType)
			{
				case Model.CoreModel.EntityType.Document:
					entityTypeName = (string)Global__Documents.UiString();
					break;
				case Model.CoreModel.EntityType.Memo:
					entityTypeName = (string)Global__Memos.UiString();
					break;
				case Model.CoreModel.EntityType.Quotation:
					entityTypeName = (string)Global__Quotations.UiString();
					break;
				case Model.CoreModel.EntityType.Tag:
					entityTypeName = (string)Global__Codes.UiString();
					break;
				default:
					break;
			}

			if (entityTypeName == null)
				return;

			var entityCount = groupDescription.AmountOfEnties.ToString();
			if (Settings.AllItemsCount != Settings.ActiveItemsCount)
				entityCount = string.Format(AsposeWordsReportGenerator__Active〳Colon〵_〳0〵, entityCount);

			groupDescription.SubTitle = string.Format("{0} {1}:".NlsNeutral(), entityCount, entityTypeName);
		}

		/// <summary>
		/// A grouping value that is an entity is named like that entity. Otherwise the grouping
		/// type chooses a label: Documents, Codes, Sources and the group types get their "-less"
		/// label. Smartness casts the value to bool and Type casts it to MediaContentType. Any
		/// other type yields null.
		/// </summary>
		private string GetName(ReportEntityGroup entityGroup)
		{
			if (entityGroup.GroupingValue is Model.CoreModel.Entity entity)
			{
				return GetName(entity);
			}

			switch (entityGroup.GroupingType)
			{
				case GroupingType.Documents:
					return (string)AsposeWordsReportGenerator__Documentless.UiString();
				case GroupingType.Codes:
					return (string)AsposeWordsReportGenerator__Codeless.UiString();
				case GroupingType.Sources:
					return (string)TEMP__Sourceless.UiString();
				case GroupingType.CodeGroups:
				case GroupingType.DocumentGroups:
				case GroupingType.MemoGroups:
				case GroupingType.SourceGroups:
					return (string)AsposeWordsReportGenerator__Groupless.UiString();
				case GroupingType.Smartness:
					return (string)((bool)entityGroup.GroupingValue ? Global__Smart_Codes.UiString() : AsposeWordsReportGenerator__Normal_Codes.UiString());
				case GroupingType.Type:
					switch ((Model.MediaModel.MediaContentType)entityGroup.GroupingValue)
					{
						case Model.MediaModel.MediaContentType.Text:
							return (string)Global__Text.UiString();
						case Model.MediaModel.MediaContentType.Pdf:
							return (string)Global__PDF.UiString();
						case Model.MediaModel.MediaContentType.Image:
							return (string)Global__Image.UiString();
						case Model.MediaModel.MediaContentType.Audio:
							return (string)Global__Audio.UiString();
						case Model.MediaModel.MediaContentType.Video:
							return (string)Global__Video.UiString();
						default:
							return (string)Global__Unknown.UiString();
					}
			}

			return null;
		}

		/// <summary>
		/// For documents, the quotation count is summed over all layers, so layers holding 4 and 3
		/// quotations give 7. Media types without a label write nothing.
		/// </summary>
		public void WriteContentType()
		{
			if (CurrentEntity is Model.CoreModel.Document doc)
			{
				var value = GetDocumentType(doc);

				if (string.IsNullOrEmpty(value))
					return;

				var quotationsCount = doc.Layers.Aggregate(0, (seed, layer) => seed + layer.Quotations.Count);

				value = string.Format(AsposeWordsReportGenerator__〳0〵〳Comma〵_〳1〵_quotations, value, quotationsCount);
				XHtmlGenerator.AddAttribute(value);
			}
			else if (CurrentEntity is Model.CoreModel.Quotation quot)
			{
				var quotType = GetQuotationType(quot);

				if (string.IsNullOrEmpty(quotType))
					return;

				XHtmlGenerator.AddAttribute(quotType);
			}
		}

		/// <summary>
		/// The label is chosen by the document's own medium type; types not listed return null.
		/// </summary>
		private string GetDocumentType(Model.CoreModel.Document doc)
		{
			switch (doc.Medium.MediaType)
			{
				case Model.MediaModel.MediaContentType.Pdf:
					return (string)AsposeWordsReportGenerator__PDF_document.UiString();
				case Model.MediaModel.MediaContentType.Audio:
					return (string)AsposeWordsReportGenerator__Audio_document.UiString();
				case Model.MediaModel.MediaContentType.Video:
					return (string)AsposeWordsReportGenerator__Video_document.UiString();
				case Model.MediaModel.MediaContentType.Image:
					return (string)AsposeWordsReportGenerator__Graphic_document.UiString();
				case Model.MediaModel.MediaContentType.GeoPosition:
					return (string)AsposeWordsReportGenerator__Geo_document.UiString();
				case Model.MediaModel.MediaContentType.Text:
					return (string)AsposeWordsReportGenerator__Text_document.UiString();
				default:
					return null;
			}
		}

		/// <summary>
		/// The label is chosen by the medium type of the quotation's source.
		/// </summary>
		private string GetQuotationType(Model.CoreModel.Quotation quotation)
		{
			switch (quotation.Source.Medium.MediaType)
			{
				case Model.MediaModel.MediaContentType.Pdf:
					return (string)AsposeWordsReportGenerator__PDF_quotation.UiString();
				case Model.MediaModel.MediaContentType.Audio:
					return (string)AsposeWordsReportGenerator__Audio_quotation.UiString();
				case Model.MediaModel.MediaContentType.Video:
					return (string)AsposeWordsReportGenerator__Video_quotation.UiString();
				case Model.MediaModel.MediaContentType.Image:
					return (string)AsposeWordsReportGenerator__Graphic_quotation.UiString();
				case Model.MediaModel.MediaContentType.GeoPosition:
					return (string)AsposeWordsReportGenerator__Geo_quotation.UiString();
				case Model.MediaModel.MediaContentType.Text:
					return (string)AsposeWordsReportGenerator__Text_quotation.UiString();
				default:
					return null;
			}
		}

		/// <summary>
		/// Returns null for a missing log entry, so the caller can skip that label.
		/// </summary>
		private static string GetUserDateString(Model.CoreModel.ChangeLogEntry logEntry)
		{
			if (logEntry == null)
				return null;

			return string.Format(AsposeWordsReportGenerator__by_〳0〵_on_〳1〵, logEntry.Author.Name, logEntry.Timestamp.Date.ToString((string)Global__d.UiString()));
		}

		private static string GetUserString(Model.CoreModel.ChangeLogEntry logEntry)
		{
			if (logEntry == null)
				return null;

			return string.Format(AsposeWordsReportGenerator__by_〳0〵, logEntry.Author.Name);
		}

		/// <summary>
		/// Adds up to two labelled pairs, created and modified. A missing entry is left out, and
		/// the list is passed even when empty.
		/// </summary>
		public void WriteEntityDates()
		{
			if (CurrentEntity == null)
				return;

			var list = new List<KeyValuePair<string, string>>();
			string dateStr = GetUserDateString(CurrentEntity.ChangeLog.CreationEntry);

			if (!string.IsNullOrEmpty(dateStr))
				list.Add(new KeyValuePair<string, string>((string)Global__Created.UiString(), dateStr));

			dateStr = GetUserDateString(CurrentEntity.ChangeLog.LastModificationEntry);
			if (!string.IsNullOrEmpty(dateStr))
				list.Add(new KeyValuePair<string, string>((string)AsposeWordsReportGenerator__modified.UiString(), dateStr));

			XHtmlGenerator.AddAttributesWithLabels(list.ToArray(), true);
		}

		/// <summary>
		/// The comment medium's text is split into lines, and each line is cleaned by
		/// ReplaceAndStripCharacters. Missing text becomes an empty string, giving zero lines, yet
		/// the comment is still written and counted.
		/// </summary>
		public void WriteEntityComment(ProjectSession projectSession)
		{
			if (CurrentEntity == null)
				return;

			if (!CurrentEntity.HasComments)
				return;

			var comment = CurrentEntity.Comment;

			var sr = new System.IO.StringReader(projectSession.GetTextDocument(comment.Medium)?.Text ?? string.Empty);
			var strings = new List<string>();
			string currentLine;

			while ((currentLine = sr.ReadLine()) != null)
			{
				currentLine = Model.Text.EntityNameFormatter.ReplaceAndStripCharacters(currentLine);
				strings.Add(currentLine);
			}
			
			string username = GetUserString(comment.ChangeLog.CreationEntry);
			XHtmlGenerator.AddCommentAttribute(strings.ToArray(), username);
			ReportStatistics.WrittenComments++;
		}

		/// <summary>
		/// Memos and documents show their whole medium. A quotation shows its source medium limited
		/// to the quotation's location.
		/// </summary>
		public void WriteEntityContent(ProjectSession projectSession)
		{
			if (CurrentEntity == null)
				return;

			if (CurrentEntity is Model.CoreModel.Memo memo)
			{
				WriteEntityContent(memo.Medium, projectSession);
				return;
			}

			if (CurrentEntity is Model.CoreModel.Document document)
			{
				WriteEntityContent(document.Medium, projectSession);
				return;
			}

			if (CurrentEntity is Model.CoreModel.Quotation quotation)
				WriteEntityContent(quotation.Source.Medium, projectSession, quotation.Location);
		}

		/// <summary>
		/// Takes the first available format in this order: Text, then Rtf, then Bitmap2d. Text
		/// output is normalized, split into lines and cleaned; it is skipped when no lines result.
		/// Rtf output is added as bitmaps with the value 300. Bitmap2d adds a single bitmap. Each
		/// branch bumps its own statistic only after content is added.
		/// </summary>
		private void WriteEntityContent(Model.CoreModel.Medium medium, ProjectSession projectSession, Model.QuotationLocation.Location limitingLocation = null)
		{
			IReadOnlyCollection<MediaContentExtractionFormat> contentFormats = MediaContentExtractionQueryFormatsService.Execute(projectSession, new MediaContentExtractionQueryFormatsService.Parameters(medium, limitingLocation)).Result;

			// A null or empty format list ends here.
			if (!contentFormats?.Any() ?? true)
				return;

			var textFormat = contentFormats.FirstOrDefault(res => res.BaseType == MediaContentExtractionFormatType.Text);
			if (textFormat != null)
			{
				var extractionParams = new MediaContentExtractionService.Parameters(textFormat)
				{
					NormalizeText = true
				};
				var textResult = MediaContentExtractionService.Execute(projectSession, extractionParams).Result;

				if (textResult == null)
					return;

				var strings = new List<string>();
				var sr = new System.IO.StringReader(textResult.Text);
				string currentLine = sr.ReadLine();
				while (currentLine != null)
				{
					currentLine = Model.Text.EntityNameFormatter.ReplaceAndStripCharacters(currentLine);
					strings.Add(currentLine);
					currentLine = sr.ReadLine();
				}

				if (strings.Count == 0)
					return;

				XHtmlGenerator.AddContentAttribute(strings);
				ReportStatistics.WrittenTextualContents++;
				return;
			}

			textFormat = contentFormats.FirstOrDefault(res => res.BaseType == MediaContentExtractionFormatType.Rtf);
			if (textFormat != null)
			{
				var textResult = MediaContentExtractionService.Execute(projectSession, new MediaContentExtractionService.Parameters(textFormat)).Result;

				if (textResult == null)
					return;

				var bitmaps = textResult.Bitmaps;
				if (bitmaps == null)
					return;

				XHtmlGenerator.AddContentAttribute(bitmaps, 300);
				ReportStatistics.WrittenGraphicalContents++;
				return;
			}

			textFormat = contentFormats.FirstOrDefault(res => res.BaseType == MediaContentExtractionFormatType.Bitmap2d);
			if (textFormat != null)
			{
				var imageResult = MediaContentExtractionService.Execute(projectSession, new MediaContentExtractionService.Parameters(textFormat)).Result;

				if (imageResult == null)
					return;

				XHtmlGenerator.AddContentAttribute(imageResult.Bitmap);
				ReportStatistics.WrittenGraphicalContents++;
			}
		}
		#endregion

		/// <summary>
		/// Option ids without a group name write nothing. With no entities, or no sub-options, only
		/// a labelled list of names is written. Otherwise each entity gets its own entity scope and
		/// title, then every sub-option is handed to processOption.
		/// </summary>
		public void AddEntityCollectionWith(ReportOptionsElement baseOption, IReadOnlyCollection<Model.CoreModel.Entity> entities, Action<Model.CoreModel.Entity, ReportOptionsElement> processOption)
		{
			var groupName = GetEntityGroupName(baseOption.Id);
			if (groupName == null)
				return;

			if (!entities.Any() || !baseOption.HasSubOptions)
			{	// Report only listing
				XHtmlGenerator.AddEntityListWithLabel(groupName, EntityLevel, entities.Select(GetDescriptionForEntityInSimpleList).ToArray());
				return;
			}

			XHtmlGenerator.AddCollectionHeaderFor(groupName, EntityLevel, entities.Count, () =>
				{
					foreach (var entity in entities)
					{
						WithEntityDo(entity, () =>
						{
							// This flag is passed as addLine, so a quotation gets a line under its
							// title when the Content option is inactive. The title itself is
							// always written.
							bool skipTitle = !baseOption.HasActiveOption(ReportOptionId.Content) && entity is Model.CoreModel.Quotation;
							WriteEntityTitle(skipTitle);
							// The callback always returns true, so it never stops the sub-option
							// loop.
							baseOption.WithSubOptionsDoWhile(option =>
								{
									processOption(entity, option);
									return true;
								});
						});
					}
				});
		}

		/// <summary>
		/// The linked entity is whichever end of the link is not the current entity. A symmetric
		/// relation has no direction. When the current entity is the link's source the direction is
		/// IsRelatedTo; otherwise it is IsAssignedTo. An empty link collection still writes the
		/// label with an empty list.
		/// </summary>
		public void AddLinkedEntitiesCollectionWith(ReportOptionsElement baseOption, IReadOnlyCollection<Model.CoreModel.Link> links, Action<Model.CoreModel.Entity, ReportOptionsElement> processOption)
		{
			var groupName = GetEntityGroupName(baseOption.Id);
			if (groupName == null)
				return;

			if (!links.Any())
			{
				XHtmlGenerator.AddEntityListWithLabel(groupName, EntityLevel, Array.Empty<EntityItemDescription>());
				return;
			}

			XHtmlGenerator.AddCollectionHeaderFor(groupName, EntityLevel, links.Count, () =>
				{
					// Captured before WithEntityDo replaces CurrentEntity, so every link is
					// compared against the outer entity.
					var prevEntity = CurrentEntity;
					foreach (var link in links)
					{
						var linkedEntity = link.Source == prevEntity ? link.Target : link.Source;
						var relType = link.RelationType;
						var direction = relType.IsSymmetric ? LinkDirection.None :
							link.Source == prevEntity ? LinkDirection.IsRelatedTo : LinkDirection.IsAssignedTo;
						WithEntityDo(linkedEntity, () =>
						{
							XHtmlGenerator.WriteRelationAndEntityTitle(relType.Name, direction, EntityLevel, GetEntityDescription());
							baseOption.WithSubOptionsDoWhile(option =>
								{
									processOption(linkedEntity, option);
									return true;
								});
						});
					}
				});
		}

		/// <summary>
		/// Tags and TransitiveTags share one label. Ids without a case return null, which makes the
		/// callers write nothing.
		/// </summary>
		private static string GetEntityGroupName(ReportOptionId id)
		{
			switch (id)
			{
				case ReportOptionId.Documents:
					return (string)Global__Documents.UiString();
				case ReportOptionId.Tags:
				case ReportOptionId.TransitiveTags:
					return (string)Global__Codes.UiString();
				case ReportOptionId.LinkedTags:
					return (string)Global__Linked_Codes.UiString();
				case ReportOptionId.Quotations:
					return (string)Global__Quotations.UiString();
				case ReportOptionId.LinkedQuotations:
					return (string)Global__Linked_Quotations.UiString();
				case ReportOptionId.Memos:
					return (string)Global__Memos.UiString();
				case ReportOptionId.Hyperlinks:
					return (string)Global__Hyperlinks.UiString();
				case ReportOptionId.Groups:
					return (string)Global__Groups.UiString();
				default:
					return null;
			}
		}

		/// <summary>
		/// An empty or null path leaves AsposeWordReportDocument unset.
		/// </summary>
		protected override void InitializeAsposeDocument(string path, bool deleteOriginalFilesWhenFinished = true)
		{
			if (string.IsNullOrEmpty(path))
				return;

			AsposeWordReportDocument = new AsposeWordReportDocument(new System.IO.FileInfo(path), deleteOriginalFilesWhenFinished);
		}
	}
}
