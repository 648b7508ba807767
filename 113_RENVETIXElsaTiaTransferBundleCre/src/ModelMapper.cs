/*
 * Gives every entity, medium content and query term written to a transfer bundle a sequential
 * number and a string id, and lets callers walk them in number order. Model entries are grouped
 * into one EntityMap per map type, which is created on first use and whose formatter turns an
 * entry into its id. Content entries and query-term entries live in their own dictionaries. Adding
 * is idempotent: adding the same key again returns the id of the existing entry. An entity must be
 * added before its id is requested, and the With…Do methods only see entries added before they are
 * called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ProjectTransfer;
using Groups = RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.TransferBundle.Creation
{
	class ModelMapper
	{
		/// <summary>
		/// Keyed by the type GetMapType returns, so relation types whose categories share a runtime
		/// type share one map and one numbering.
		/// </summary>
		private readonly Dictionary<Type, EntityMap> ModelMap = new Dictionary<Type, EntityMap>();
		private readonly Dictionary<Medium, ContentEntry> ContentEntries = new Dictionary<Medium, ContentEntry>();
		private readonly Dictionary<Entity, QueryTermEntry> QueryTermMap = new Dictionary<Entity, QueryTermEntry>();

		public void AddMediaEntry(Medium medium, TransferBundleProject.ContentEntry archiveEntry)
		{
			// The first call for a medium fixes its content entry; later calls get that same entry
			// back, so a predecessor first reached with a null archive entry keeps a null archive
			// entry.
			var contentEntry = AddContentEntry(medium, archiveEntry);
			var mediaEntry = GetModelEntry(medium) as MediaEntry;
			// An existing media entry is replaced by one holding the content entry but the old
			// Number, so its id stays the same; a medium with no MediaEntry gets a fresh one
			// numbered by the map's current count.
			if (mediaEntry == null)
				AddModelEntry(new MediaEntry(medium, contentEntry));
			else if (contentEntry != null)
				AddModelEntry(new MediaEntry(medium, contentEntry, mediaEntry.Number), false);

			// Walks the predecessor chain so every earlier medium also gets a content entry and a
			// media entry, with no archive entry of its own.
			if (medium.PredecessorLink != null)
				AddMediaEntry(medium.PredecessorLink.Source, null);
		}

		public void WithMediaEntriesSortedByIdDo(Action<MediaEntry> action)
		{
			var entityMap = GetEntityMap(typeof(Medium));
			if (entityMap == null)
				return;

			var entries = entityMap.Map.Select(kv => new KeyValuePair<Medium, MediaEntry>((Medium) kv.Key, (MediaEntry) kv.Value)).ToList();

			// Sorting by Number rather than by Id keeps numeric order, so med_10 comes after
			// med_9.
			entries.Sort((entry1, entry2) => entry1.Value.Number.CompareTo(entry2.Value.Number));

			foreach (var entry in entries)
			{
				action(entry.Value);
			}
		}

		public ContentEntry GetContentEntry(Medium medium)
		{
			ContentEntry entry;
			ContentEntries.TryGetValue(medium, out entry);
			return entry;
		}

		ContentEntry AddContentEntry(Medium medium, TransferBundleProject.ContentEntry archiveEntry)
		{
			var entry = GetContentEntry(medium);
			if (entry != null)
				return entry;

			entry = new ContentEntry(medium, archiveEntry);
			ContentEntries[medium] = entry;
			// The entry is stored before counting, so numbers start at 1: the first medium gives
			// cnt_1 and the third gives cnt_3.
			entry.InitalizeNumber(ContentEntries);
			return entry;
		}

		public void AddContentEntry(Document document, TransferBundleProject.ContentEntry archiveEntry)
		{
			// Documents take the media path and get both a content entry and a media entry, while
			// memos get only a content entry and comments get a content entry plus a model entry.
			AddMediaEntry(document.Medium, archiveEntry);
		}

		public void AddContentEntry(Memo memo, TransferBundleProject.ContentEntry archiveEntry)
		{
			AddContentEntry(memo.Medium, archiveEntry);
		}

		public void AddContentEntry(Comment comment, TransferBundleProject.ContentEntry archiveEntry)
		{
			AddContentEntry(comment.Medium, archiveEntry);
			AddEntity(comment);
		}

		public void AddCommentEntryFor(Entity entity)
		{
			// Registers each comment with an id only, without any content entry.
			entity.WithAllCommentsDo(comment => AddEntity(comment));
		}

		public MapEntry GetContentRelatedEntry(Document document)
		{
			return GetModelEntry(document.Medium) as MediaEntry;
		}

		public MapEntry GetContentRelatedEntry(Memo memo)
		{
			return GetContentEntry(memo.Medium);
		}

		public MapEntry GetContentRelatedEntry(Comment comment)
		{
			return GetContentEntry(comment.Medium);
		}

		public void WithContentEntriesSortedByIdDo(Action<ContentEntry> action)
		{
			var entries = ContentEntries.Select(kv => new KeyValuePair<Medium, ContentEntry>(kv.Key, kv.Value)).ToList();

			entries.Sort((entry1, entry2) => entry1.Value.Number.CompareTo(entry2.Value.Number));

			foreach (var entry in entries)
			{
				action(entry.Value);
			}
		}

		public string AddEntity(Entity entity)
		{
			var modelEntry = GetModelEntry(entity);
			if (modelEntry != null)
				return modelEntry.Id;

			modelEntry = new ModelEntry(entity);
			return AddModelEntry(modelEntry);
		}

		string AddModelEntry(ModelEntry modelEntry, bool initializeNumber = true)
		{
			var entityMap = GetEntityMap(GetMapType(modelEntry.Entity), true);
			var entityDictionary = entityMap.Map;
			// The entry is stored before InitalizeNumber, so Number is the map's count including
			// this entry; for a key already present the count does not grow and the entry takes
			// the current size.
			entityDictionary[modelEntry.Entity] = modelEntry;
			modelEntry.Map = entityMap;
			if (initializeNumber)
				modelEntry.InitalizeNumber(entityDictionary);

			return modelEntry.Id;
		}

		EntityMap GetEntityMap(Type entityType, bool createIfAbsent = false)
		{
			EntityMap entityMap;
			// With createIfAbsent false, a missing type yields null, and callers check for that.
			if (!ModelMap.TryGetValue(entityType, out entityMap) & createIfAbsent)
			{
				// The EntityMap constructor throws for any type it has no id pattern for, so
				// adding such an entity fails here.
				entityMap = new EntityMap(entityType);
				ModelMap[entityType] = entityMap;
			}

			return entityMap;

		}

		Dictionary<Entity, ModelEntry> GetEntityDictionary(Type entityType, bool createIfAbsent = false)
		{
			var entityMap = GetEntityMap(entityType, createIfAbsent);
			return entityMap == null ? null : entityMap.Map;
		}

		ModelEntry GetModelEntry(Entity entity)
		{
			var entityMap = GetEntityDictionary(GetMapType(entity));
			if (entityMap == null)
				return null;

			ModelEntry entry;
			entityMap.TryGetValue(entity, out entry);
			return entry;
		}

		Type GetMapType(Entity entity)
		{
			var relationType = entity as RelationType;
			// Relation types are filed under their category's runtime type, which selects the
			// ttr_/qqr_ formatter.
			return relationType != null ? relationType.Category.GetType() : entity.GetType();
		}

		public string GetEntityId(Entity entity)
		{
			// The entity must have been added first; otherwise GetModelEntry returns null and
			// reading Id throws.
			return GetModelEntry(entity).Id;
		}

		public string AddQueryTermFor(Entity entity)
		{
			QueryTermEntry entry;

			if (!QueryTermMap.TryGetValue(entity, out entry))
			{
				entry = new QueryTermEntry(entity);
				QueryTermMap[entity] = entry;
				// Stored before counting as in the other maps, so ids run qt_1, qt_2 and so on.
				entry.InitalizeNumber(QueryTermMap);
			}

			return entry.Id;
		}

		public void WithQueryTermEntriesSortedByIdDo(Action<QueryTermEntry> action)
		{
			var entries = new List<QueryTermEntry>(QueryTermMap.Values);

			entries.Sort((entry1, entry2) => entry1.Number.CompareTo(entry2.Number));

			foreach (var entry in entries)
			{
				action(entry);
			}
		}

		/// <summary>
		/// Accepts any entities despite the parameter name; each one goes through AddEntity, so
		/// duplicates keep their first id.
		/// </summary>
		public void AddEntities(IEnumerable<Entity> memoTypes)
		{
			foreach (var memoType in memoTypes)
			{
				AddEntity(memoType);
			}
		}

		public void WithModelEntriesSortedByIdDo(Type entityType, Action<ModelEntry> action)
		{
			var entityMap = GetEntityMap(entityType);
			if (entityMap == null)
				return;

			var entries = new List<ModelEntry>(entityMap.Map.Values);

			entries.Sort((entry1, entry2) => entry1.Number.CompareTo(entry2.Number));

			foreach (var entry in entries)
			{
				action(entry);
			}
		}

		public class EntityMap
		{
			internal readonly Func<ModelEntry, string> IdFormatter;
			internal Dictionary<Entity, ModelEntry> Map = new Dictionary<Entity, ModelEntry>();

			public EntityMap(Type entityType)
			{
				// Example: the third entry in the medium map gives "med_3".
				Func<string, Func<ModelEntry, string>> genericIdFormatter = prefix => modelEntry => string.Format("{0}_{1}".NlsNeutral(), prefix, modelEntry.Number);

				if (entityType == typeof(Medium))
				{
					IdFormatter = genericIdFormatter("med".NlsNeutral());
				}
				else if (entityType == typeof(Comment))
				{
					IdFormatter = genericIdFormatter("cmt".NlsNeutral());
				}
				else if (entityType == typeof(ColorDefinition))
				{
					IdFormatter = genericIdFormatter("col".NlsNeutral());
				}
				else if (entityType == typeof(User))
				{
					IdFormatter = genericIdFormatter("usr".NlsNeutral());
				}
				else if (entityType == typeof(MemoType))
				{
					IdFormatter = genericIdFormatter("mt".NlsNeutral());
				}
				else if (entityType == typeof(Document))
				{
					// Document ids use the document's own Number, not the insertion order, so the
					// order of adding does not change them.
					IdFormatter = modelEntry =>
					{
						var document = (Document) modelEntry.Entity;
						return string.Format("doc_{0}".NlsNeutral(), document.Number);
					};
				}
				else if (entityType == typeof(Quotation))
				{
					IdFormatter = modelEntry =>
					{
						var quotation = (Quotation) modelEntry.Entity;
						// Example: quotation 4 on layer 2 of document 7 gives "q_7_2_4".
						return string.Format("q_{0}_{1}_{2}".NlsNeutral(), quotation.Document.Number, quotation.Layer.Number, quotation.Number);
					};
				}
				else if (entityType == typeof(Groups.DocumentGroup))
				{
					IdFormatter = genericIdFormatter("dg".NlsNeutral());
				}
				else if (entityType == typeof(Tag))
				{
					IdFormatter = genericIdFormatter("t".NlsNeutral());
				}
				else if (entityType == typeof(Groups.TagGroup))
				{
					IdFormatter = genericIdFormatter("tg".NlsNeutral());
				}
				else if (entityType == typeof(Memo))
				{
					IdFormatter = genericIdFormatter("me".NlsNeutral());
				}
				else if (entityType == typeof(Groups.MemoGroup))
				{
					IdFormatter = genericIdFormatter("mg".NlsNeutral());
				}
				else if (entityType == typeof(NetworkView))
				{
					IdFormatter = genericIdFormatter("nw".NlsNeutral());
				}
				else if (entityType == typeof(Groups.NetworkViewGroup))
				{
					IdFormatter = genericIdFormatter("ng".NlsNeutral());
				}
				else if (entityType == typeof(RelationCategory))
				{
					IdFormatter = modelEntry =>
					{
						var relationType = (RelationType) modelEntry.Entity;
						// Both prefixes are drawn from the same map count, so ttr_ and qqr_ ids
						// share one number sequence.
						var pattern = relationType.Category == RelationCategory.Atoji ? "ttr_{0}".NlsNeutral() : "qqr_{0}".NlsNeutral();
						return string.Format(pattern, modelEntry.Number);
					};
				}
				else
				{
					// Thrown when a map is first created for a type not listed above, subclasses
					// included, because the comparisons are exact.
					throw new Exception("unexpected entity type".NlsNeutral());
				}
			}
		}

		public abstract class MapEntry
		{
			public abstract string Id { get; }
			public int Number { get; protected set; }

			public void InitalizeNumber<TKey, TValue>(Dictionary<TKey, TValue> collection) where TValue : MapEntry
			{
				// Count is read after the entry has been inserted, so numbers run from 1 upward
				// and stay distinct only while no key is added a second time or removed.
				Number = collection.Count;
			}
		}
		public class ContentEntry : MapEntry
		{
			public override string Id => string.Format("cnt_{0}".NlsNeutral(), Number);

			public Medium Medium { get; }
			public TransferBundleProject.ContentEntry ArchiveEntry { get; }

			public ContentEntry(Medium medium, TransferBundleProject.ContentEntry archiveEntry)
			{
				Medium = medium;
				ArchiveEntry = archiveEntry;
			}
		}

		public class QueryTermEntry : MapEntry
		{
			public override string Id => string.Format("qt_{0}".NlsNeutral(), Number);

			public Entity Entity { get; }

			public QueryTermEntry(Entity entity)
			{
				Entity = entity;
			}
		}

		public class ModelEntry : MapEntry
		{
			public EntityMap Map;
			public readonly Entity Entity;
			/// <summary>
			/// Map is set by AddModelEntry, and reading Id before that throws.
			/// </summary>
			public override string Id => Map.IdFormatter(this);

			public ModelEntry(Entity entity)
			{
				Entity = entity;
			}
		}

		public class MediaEntry : ModelEntry
		{
			public Medium Medium => Entity as Medium;
			public readonly ContentEntry ContentEntry;
			public TransferBundleProject.ContentEntry ArchiveEntry => ContentEntry == null ? null : ContentEntry.ArchiveEntry;

			/// <summary>
			/// When number is given, the entry keeps that number and is added without renumbering;
			/// otherwise Number stays 0 until InitalizeNumber runs.
			/// </summary>
			public MediaEntry(Medium medium, ContentEntry contentEntry, int? number = null) : base(medium)
			{
				ContentEntry = contentEntry;
				if (number != null)
					Number = number.Value;
			}
		}
	}
}
