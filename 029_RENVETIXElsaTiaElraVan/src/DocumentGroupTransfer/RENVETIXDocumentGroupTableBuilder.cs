/*
 * Builds a DocumentGroupTable from a project's groups and documents. Construction runs
 * PrepareTable: groups become column specifications, then each document becomes a row listing the
 * groups it belongs to, and State becomes Ok only if both steps succeed. Each plain group gets its
 * own column, while groups named "base::value" are gathered into one variable column per base
 * name. Base names are matched through the shared GroupNamingRule, whose Name is overwritten
 * before each comparison. GroupEntries maps each project group to its entry so that documents can
 * be resolved to columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public class RENVETIXDocumentGroupTableBuilder
	{
		public enum SuccessState
		{
			Ok,
			Acceptable,
			DuplicateSimpleGroups,
			Unspecified
		};

		public Project Project { get; }
		public EntityNamingRule GroupNamingRule { get; }

		public SuccessState State { get; private set; } = SuccessState.Unspecified;
		public DocumentGroupTable DocumentGroupTable { get; private set; }
		/// <summary>
		/// Only Ok sorts below Acceptable, so this is true only after a successful PrepareTable.
		/// </summary>
		public bool StateIsAcceptable => State < SuccessState.Acceptable;

		/// <summary>
		/// Filled by PrepareGroups and read by PrepareDocumentEntries, so groups must be prepared
		/// before documents.
		/// </summary>
		private readonly Dictionary<DocumentGroup, DocumentGroupTableGroupEntry> GroupEntries = new Dictionary<DocumentGroup, DocumentGroupTableGroupEntry>();
		private readonly List<DocumentGroup> SkippedGroups = new List<DocumentGroup>();

		public RENVETIXDocumentGroupTableBuilder(Project project, EntityNamingRule namingRule, bool skipDocumentPrepare = false)
		{
			Project = project;
			GroupNamingRule = namingRule;

			// With no project, the table stays null and State stays Unspecified.
			if (project is null)
			{
				return;
			}

			PrepareTable(skipDocumentPrepare);
		}

		private DocumentGroupTable PrepareTable(bool skipDocumentPrepare = false)
		{
			var project = Project;
			if (project is null)
			{
				return null;
			}

			DocumentGroupTable = new DocumentGroupTable();

			if (!PrepareGroups(project.DocumentGroups))
			{
				return null;
			}

			// If either step fails, this returns null and State keeps its last value:
			// DuplicateSimpleGroups after a duplicate name, otherwise Unspecified. The partly
			// filled table remains in DocumentGroupTable.
			if (!skipDocumentPrepare && !PrepareDocumentEntries(project.Documents))
			{
				return null;
			}

			State = SuccessState.Ok;

			return DocumentGroupTable;
		}

		public bool PrepareGroups(IEnumerable<DocumentGroup> documentGroups)
		{
			var simpleGroupNames = new HashSet<string>();
			var variableGroups = new Dictionary<string, DocumentGroupTableVariableGroupSpecification>();

			var emptyGroups = new List<DocumentGroupTableGroupEntry>(); // to possibly later create the one dummy document entry
			foreach (var group in documentGroups)
			{
				var groupName = group.Name;
				// Nameless and smart groups get no column. A document in a nameless group later
				// fails PrepareDocumentEntries, because that group has no entry.
				if (string.IsNullOrEmpty(groupName) || group.IsSmart)
				{
					SkippedGroups.Add(group);
					continue;
				}
				// The check is exact and case-sensitive on full names: "A" and "a" both pass, but
				// a second group named "A" stops preparation.
				if (simpleGroupNames.Contains(groupName))
				{
					State = SuccessState.DuplicateSimpleGroups;
					return false;
				}

				simpleGroupNames.Add(groupName);

				if (DocumentGroupTableGroupSpecification.DetectAndSplitVariableGroupName(groupName, out var baseName,
					    out var variableValueString))
				{
					GroupNamingRule.Name = baseName;

					// Base names are matched by the naming rule, so "color::Red" and "Color::Blue"
					// can share one specification. That specification stays stored under the first
					// base name seen.
					var existingVariableGroupEntry =
						variableGroups.FirstOrDefault(kvp => GroupNamingRule.IsSameName(kvp.Key));

					var groupSpecification = existingVariableGroupEntry.Value;
					if (groupSpecification is null)
					{
						groupSpecification = new DocumentGroupTableVariableGroupSpecification(baseName);
						variableGroups[baseName] = groupSpecification;
					}
					else
					{
						var takenFromGroupBaseName = groupSpecification.BaseName;
						if (baseName != takenFromGroupBaseName)
						{
							// Example: "color" and "Color" have 0 and 1 capitals, so the
							// specification is renamed to "Color". On a tie, the current name
							// stays.
							var preferredName = PreferredGroupVariableName(takenFromGroupBaseName, baseName);
							if (preferredName != takenFromGroupBaseName)
							{
								groupSpecification.ChangeBaseName(preferredName);
							}
						}
					}

					groupSpecification.RegisterGroup(variableValueString, group);

					GroupEntries[group] = new DocumentGroupTableVariableGroupEntry(groupSpecification,
						new[] { variableValueString });
				}
				else
				{
					var groupSpecification = new DocumentGroupTableSimpleGroupSpecification(group);

					GroupEntries[group] = new DocumentGroupTableSimpleGroupEntry(groupSpecification, true);
					DocumentGroupTable.AddGroupSpecification(groupSpecification);
				}

				// Groups with no explicit members are collected so that the dummy row still gives
				// them a ticked cell.
				if (!group.ExplicitEntries.Any())
				{
					emptyGroups.Add(GroupEntries[group]);
				}
			}

			// Variable columns are appended after all simple columns.
			DocumentGroupTable.AddGroupSpecifications(variableGroups.Values);

			PrepareDummyDocumentEntry(emptyGroups);

			return true;
		}

		public static string PreferredGroupVariableName(string name1, string name2)
		{
			int CountUpperCase(string name)
			{
				return name.Where(ch => char.IsUpper(ch))
					.Count();
			}

			var countUpperCase1 = CountUpperCase(name1);

			var countUpperCase2 = CountUpperCase(name2);

			if (countUpperCase2 <= countUpperCase1)
			{
				return name1;
			}
			return name2;
		}

		private void PrepareDummyDocumentEntry(IEnumerable<DocumentGroupTableGroupEntry> emptyGroups)
		{
			if (!emptyGroups.Any())
			{
				return;
			}

			var dummyDocumentEntry = new DocumentGroupTableDocumentEntry(); // without a document

			AssembleAndRegisterDocumentEntry(dummyDocumentEntry, emptyGroups);
		}

		private void AssembleAndRegisterDocumentEntry(
			DocumentGroupTableDocumentEntry documentEntry,
			IEnumerable<DocumentGroupTableGroupEntry> incommingGroupEntries)
		{
			// Entries are merged per specification, compared by reference. A document in
			// "Color::Red" and "Color::Blue" gets one variable entry with the values Red and Blue,
			// and each simple group gets one ticked entry.
			var toBeProcessedEntries = new List<DocumentGroupTableGroupEntry>(incommingGroupEntries);
			while (toBeProcessedEntries.Any())
			{
				var commonGroupSpecification = toBeProcessedEntries.First().GroupSpecification;
				var commonGroupEntries = toBeProcessedEntries.Where(ge => ge.GroupSpecification == commonGroupSpecification).ToArray();

				DocumentGroupTableGroupEntry groupEntry = null;
				if (commonGroupSpecification.SpecifiesVariableGroup)
				{
					var variableValues = commonGroupEntries
						.SelectMany(cge => (cge as DocumentGroupTableVariableGroupEntry).VariableValues);
					groupEntry = new DocumentGroupTableVariableGroupEntry(commonGroupSpecification, variableValues);
				}
				else
				{
					groupEntry = new DocumentGroupTableSimpleGroupEntry(commonGroupSpecification, true);
				}

				documentEntry.AddGroupEntry(groupEntry);

				toBeProcessedEntries.RemoveAll(ge => commonGroupEntries.Contains(ge));
			}

			DocumentGroupTable.AddDocumentEntry(documentEntry);
		}

		private bool PrepareDocumentEntries(IEnumerable<Document> documents)
		{
			foreach (var document in documents)
			{
				var documentEntry = new DocumentGroupTableDocumentEntry(document);

				var groupEntriesForDocument = new List<DocumentGroupTableGroupEntry>();
				foreach (DocumentGroup group in document.Groups())
				{
					if (group.IsSmart)
					{
						continue;
					}

					if (!GroupEntries.TryGetValue(group, out var originalGroupSpecification))
					{
						// A non-smart group without a prepared entry aborts the whole build; rows
						// already added for earlier documents stay in the table.
						return false;
					}

					groupEntriesForDocument.Add(originalGroupSpecification);
				}

				AssembleAndRegisterDocumentEntry(documentEntry, groupEntriesForDocument);
			}

			// Every document was assigned; PrepareTable sets the state afterwards.
			return true;
		}

		/// <summary>
		/// returns the group specification of the table whose base name matches the one of the given specification
		/// </summary>
		/// <param name="groupSpecification">found in table</param>
		/// <returns>matching group specification from the table, null if there is none</returns>
		internal DocumentGroupTableGroupSpecification GetGroupSpecification(DocumentGroupTableGroupSpecification groupSpecification)
		{
			// Overwrites the shared rule's Name, which PrepareGroups also sets, so the comparison
			// below uses this base name.
			GroupNamingRule.Name = groupSpecification.BaseName;

			var specFromProject = DocumentGroupTable.GroupSpecifications
				.FirstOrDefault(gs => GroupNamingRule.IsSameName(gs.BaseName));

			return specFromProject;
		}
	}
}
