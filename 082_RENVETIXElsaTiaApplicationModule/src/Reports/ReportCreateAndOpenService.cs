using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Reports
{
	/// <summary>
	/// Creates the report that the settings chosen with <see cref="ReportGetSettingsService"/>
	/// describe (their items, option tree and grouping) and opens it.
	/// </summary>
	public class ReportCreateAndOpenService : ServiceBase<ReportCreateAndOpenService.Parameters>
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		public ProjectUiSession Session { get; }

		public ReportCreateAndOpenService(ProjectUiSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));
			Session = session;
		}

		/// <summary>
		/// The chosen report settings and where the report was asked for.
		/// </summary>
		public class Parameters
		{
			/// <summary>
			/// The report settings, with the items of the chosen scope.
			/// </summary>
			public AsposeReportSettings Settings { get; set; }

			/// <summary>
			/// True keeps these settings from becoming the defaults of the next report of their kind.
			/// </summary>
			public bool SkipUpdateOfDefaultSettings { get; set; }

			/// <summary>
			/// The local filter of the list when the filtered items were chosen; otherwise null.
			/// </summary>
			public FilterViewModel ScopeItemsFilter { get; set; }

			/// <summary>
			/// The project's global filters at the time the settings were chosen.
			/// </summary>
			public FilterViewModel GlobalFilter { get; set; }

			public IUiService UiService { get; set; }

			/// <summary>
			/// The region of the window that asked for the report.
			/// </summary>
			public IPrimaryRegion Region { get; set; }
		}

		/// <summary>
		/// Creates and opens the report.
		/// </summary>
		public static ServiceResult<ReportCreateAndOpenService> Execute(ProjectSession session, Parameters parameters)
		{
			Contract.RequiresNotNull(session, nameof(session));
			return session.ExecuteService<ReportCreateAndOpenService, Parameters>(parameters);
		}

		protected override void CheckParameters(Parameters parameters)
		{
			Contract.RequiresNotNull(parameters, nameof(parameters));
			Contract.RequiresNotNull(parameters.Settings, nameof(parameters.Settings));
			Contract.RequiresNotNull(parameters.UiService, nameof(parameters.UiService));
		}

		protected override ServiceMerit InternalQueryMerit(Parameters parameters)
		{
			return new ServiceMerit(ServiceMerit.MeritEnum.Normal);
		}

		protected override void InternalExecute(Parameters parameters)
		{
			AsposeReportSettings settings = parameters.Settings;

			if (!parameters.SkipUpdateOfDefaultSettings)
				AsposeReportSettings.RegisterAsDefault(settings);

			string title = settings.ReportTitle ?? (string)UiStrings.Global__Create_Report.UiString();

			parameters.UiService.ExecuteWorkTransactionless(false, title.UiString(), workUnit =>
			{
				FileInfo reportFile = CreateReport(settings, title);
				if (reportFile == null)
					return WorkUnit.WorkOutcome.Aborted;

				StartExternalApplication.OpenFileOrUrl(reportFile.FullName);
				return WorkUnit.WorkOutcome.Completed;
			});
		}

		/// <summary>
		/// Writes the report with the report generator and saves it as a Word document in a folder
		/// of its own in the user's temporary folder; null when the generator wrote nothing.
		/// </summary>
		private FileInfo CreateReport(AsposeReportSettings settings, string title)
		{
			AsposeWordReportDocument report;
			using (var generator = new AsposeWordsReportGenerator(new QuotationIdFormatter(), title, Session.Project, Session.CurrentUser, settings))
			{
				var writer = new ReportWriter(Session, generator);
				writer.WriteItems(settings);
				report = generator.FinalizeReport() as AsposeWordReportDocument;
			}

			if (report?.Document == null)
			{
				Log.Warn("The report \"{0}\" produced no document", title);
				return null;
			}

			var directory = new DirectoryInfo(Path.Combine(FolderManager.Current.SpecialFolderUserTemp(), Guid.NewGuid().ToString("N")));
			directory.Create();
			string fileName = string.Concat(title.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c)) + ".docx".NlsNeutral();
			var file = new FileInfo(Path.Combine(directory.FullName, fileName));
			report.Document.Save(file.FullName);
			return file;
		}

		/// <summary>
		/// Names quotations for the report: their display number, with the start of their text
		/// where the full name is asked for.
		/// </summary>
		private class QuotationIdFormatter : IQuotationIdFormatter
		{
			public string FormatQuotation(Quotation quotation, bool includeFirstFewLetters)
			{
				return includeFirstFewLetters ? quotation.FullDisplayName : quotation.DisplayNumber;
			}
		}

		/// <summary>
		/// Walks the report's items, groups them as the settings ask, and writes for each item what
		/// the switched-on entries of the option tree stand for.
		/// </summary>
		private class ReportWriter
		{
			private readonly ProjectSession Session;
			private readonly AsposeWordsReportGenerator Generator;

			public ReportWriter(ProjectSession session, AsposeWordsReportGenerator generator)
			{
				Session = session;
				Generator = generator;
			}

			public void WriteItems(AsposeReportSettings settings)
			{
				IReadOnlyCollection<Entity> items = settings.Items ?? Array.Empty<Entity>();
				ReportOptionsElement options = settings.ReportOptions;
				GroupingOption grouping = settings.GroupingOptions?.ActiveGroupingOption;

				if (grouping == null || grouping.GroupingType == GroupingType.Nothing)
				{
					foreach (Entity item in items)
						WriteItem(item, options);
					return;
				}

				foreach (ReportEntityGroup group in GroupItems(items, grouping.GroupingType, settings.EntityType))
				{
					Generator.HandleEntityGroupFor(group, true, () =>
					{
						foreach (Entity item in group.Entities)
							WriteItem(item, options);
					});
				}
			}

			private void WriteItem(Entity item, ReportOptionsElement options)
			{
				Generator.WithEntityDo(item, () =>
				{
					Generator.WriteEntityTitle();
					options?.WithSubOptionsDoWhile(option =>
					{
						ProcessOption(item, option);
						return true;
					});
				});
			}

			/// <summary>
			/// Writes one entry of the option tree for an entity.
			/// </summary>
			private void ProcessOption(Entity entity, ReportOptionsElement option)
			{
				switch (option.Id)
				{
					case ReportOptionId.ChangeLog:
						Generator.WriteEntityDates();
						break;
					case ReportOptionId.ContentType:
						Generator.WriteContentType();
						break;
					case ReportOptionId.Content:
						Generator.WriteEntityContent(Session);
						break;
					case ReportOptionId.Comments:
						Generator.WriteEntityComment(Session);
						break;
					case ReportOptionId.Documents:
					case ReportOptionId.Tags:
					case ReportOptionId.TransitiveTags:
					case ReportOptionId.Quotations:
					case ReportOptionId.Memos:
					case ReportOptionId.Groups:
						Generator.AddEntityCollectionWith(option, CollectEntities(entity, option.Id), ProcessOption);
						break;
					case ReportOptionId.LinkedTags:
					case ReportOptionId.LinkedQuotations:
					case ReportOptionId.Hyperlinks:
						Generator.AddLinkedEntitiesCollectionWith(option, CollectLinks(entity, option.Id), ProcessOption);
						break;
				}
			}

			/// <summary>
			/// The entities that an option entry lists for an entity, in the order of the lists:
			/// quotations by document and number, the others by name.
			/// </summary>
			private static IReadOnlyCollection<Entity> CollectEntities(Entity entity, ReportOptionId id)
			{
				IEnumerable<Entity> entities;
				switch (id)
				{
					case ReportOptionId.Documents:
						entities = GetDocuments(entity);
						break;
					case ReportOptionId.Tags:
						entities = entity.CollectNeighbors(NeighborhoodOption.Codes);
						break;
					case ReportOptionId.TransitiveTags:
						entities = entity.TransitiveCollectEntityNeighborsOfType(EntityType.Tag, EntityType.Quotation);
						break;
					case ReportOptionId.Quotations:
						entities = entity.CollectNeighbors(NeighborhoodOption.Quotations);
						break;
					case ReportOptionId.Memos:
						entities = entity.CollectNeighbors(NeighborhoodOption.Memos);
						break;
					case ReportOptionId.Groups:
						entities = entity.Groups();
						break;
					default:
						entities = Enumerable.Empty<Entity>();
						break;
				}

				var list = entities.Where(e => e != null).Distinct().ToList();
				if (id == ReportOptionId.Quotations)
					list.Sort(ReportEntityGroup.CompareQuotationID);
				else
					list.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
				return list;
			}

			/// <summary>
			/// The links of an entity that an option entry lists: its relations to codes or to
			/// quotations, or the hyperlinks of a quotation.
			/// </summary>
			private static IReadOnlyCollection<Link> CollectLinks(Entity entity, ReportOptionId id)
			{
				if (id == ReportOptionId.Hyperlinks)
				{
					return entity is Quotation quotation
						? quotation.OutgoingHyperlinks.Concat(quotation.IncomingHyperlinks).ToList()
						: new List<Link>();
				}

				// Only links with a relation count as linked; codings carry none.
				EntityType linkedType = id == ReportOptionId.LinkedTags ? EntityType.Tag : EntityType.Quotation;
				return entity.OutgoingLinks.Where(l => l.RelationType != null && l.Target?.EntityType == linkedType)
					.Concat(entity.IncomingLinks.Where(l => l.RelationType != null && l.Source?.EntityType == linkedType))
					.ToList();
			}

			private static IEnumerable<Entity> GetDocuments(Entity entity)
			{
				if (entity is Quotation quotation)
					return quotation.Source is Document document ? new Entity[] { document } : Enumerable.Empty<Entity>();
				return entity.CollectNeighbors(NeighborhoodOption.Documents);
			}

			/// <summary>
			/// Sorts the items into groups by the grouping value; an item with several values
			/// (several codes, for instance) stands in each of their groups, an item without one in
			/// the group without a value, which comes last.
			/// </summary>
			private static IEnumerable<ReportEntityGroup> GroupItems(IReadOnlyCollection<Entity> items, GroupingType groupingType, EntityType entityType)
			{
				var groups = new Dictionary<object, ReportEntityGroup>();
				ReportEntityGroup withoutValue = null;

				foreach (Entity item in items)
				{
					var values = GetGroupingValues(item, groupingType).Where(v => v != null).Distinct().ToList();
					if (values.Count == 0)
					{
						withoutValue ??= new ReportEntityGroup(groupingType, entityType, null);
						withoutValue.Entities.Add(item);
						continue;
					}

					foreach (object value in values)
					{
						if (!groups.TryGetValue(value, out ReportEntityGroup group))
						{
							group = new ReportEntityGroup(groupingType, entityType, value);
							groups.Add(value, group);
						}
						group.Entities.Add(item);
					}
				}

				var result = groups.Values.OrderBy(g => g).ToList();
				if (withoutValue != null)
					result.Add(withoutValue);
				return result;
			}

			private static IEnumerable<object> GetGroupingValues(Entity item, GroupingType groupingType)
			{
				switch (groupingType)
				{
					case GroupingType.Codes:
						return item.CollectNeighbors(NeighborhoodOption.Codes);
					case GroupingType.CodeGroups:
						return item is Tag tag ? tag.Groups() : item.CollectNeighbors(NeighborhoodOption.Codes).SelectMany(c => c.Groups());
					case GroupingType.Documents:
						return GetDocuments(item);
					case GroupingType.DocumentGroups:
						return item is Document document ? document.Groups() : GetDocuments(item).SelectMany(d => d.Groups());
					case GroupingType.Sources:
						return item is Quotation quotation ? new object[] { quotation.Source } : Enumerable.Empty<object>();
					case GroupingType.SourceGroups:
						return item is Quotation sourceQuotation && sourceQuotation.Source != null ? sourceQuotation.Source.Groups() : Enumerable.Empty<object>();
					case GroupingType.MemoGroups:
						return item.Groups();
					case GroupingType.Smartness:
						return item is Tag code ? new object[] { code.IsSmart } : Enumerable.Empty<object>();
					case GroupingType.Type:
						if (item is Document typedDocument)
							return new object[] { typedDocument.Medium.MediaType };
						if (item is Quotation typedQuotation && typedQuotation.Source?.Medium != null)
							return new object[] { typedQuotation.Source.Medium.MediaType };
						return Enumerable.Empty<object>();
					case GroupingType.CreatingUser:
						return new object[] { item.ChangeLog.CreationEntry?.Author };
					case GroupingType.ModifyingUser:
						return new object[] { item.ChangeLog.LastModificationEntry?.Author };
					default:
						return Enumerable.Empty<object>();
				}
			}
		}
	}
}
