/*
 * Models one code in a project: a named tag with an effective type (Independent, Category,
 * CategoryValue, Variable or VariableValue), an optional parent tag, and an optional stored query
 * term that makes it a smart code. Its quotation set, exposed as AllQueryElements, is built lazily
 * from one of three sources: the quotations its outgoing links point to, the result of evaluating
 * its query, or the union of its children's sets. TrackChanges tells the query layer which later
 * edits make that set stale. The static constructor hooks shared property events so that term and
 * color edits flush the cached term, quotation set and foreground color. The Linked and
 * RemovedLink methods keep eight cached link collections in step, while the nested Properties
 * class holds raw field storage and the property and relation definitions read through GetProperty
 * and SetProperty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	/// <summary>
	/// A project entity that also acts as a quotation query source, so query terms, groups and
	/// network views can treat a code like any other query context. Every structural change to type
	/// or parent should go through ChangeEffectiveTypeAndParent or the constructors, because those
	/// enforce the parent and type rules.
	/// </summary>
	[InternalDoNotObfuscate]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", MessageId = "1", Justification = "Maintenance of relations.")]
	public class Tag :
		Entity,
		IQueryHolder<Quotation>,
		IRecursiveQueryContext<Quotation>,
		IQueryContext<Quotation>,
		ICodingFrequencies,
		INotifyPropertyChanged,
		IEntityTree
	{
		//
		// QUERY SUPPORT
		//
		private TermComponent<Quotation> TermCache;
		/// <summary>
		/// Created on first read of AllQueryElements, with a producer delegate chosen by
		/// EffectiveType at that moment. FlushCache only invalidates it and keeps the instance.
		/// ChangeEffectiveTypeAndParent sets it to null when the producer must change. The sibling
		/// TermCache holds the unpacked form of PackedTerm and is null until Term is first read.
		/// </summary>
		private QueryCollection<Quotation> QuotationCache;

		#region Tag related Properties

		/// <summary>
		/// The eight collections below are created in both constructors, filled by
		/// LoadCachedCollections from the model's link queries, and then kept current only by the
		/// Linked and RemovedLink methods at the end of this class.
		/// </summary>
		private readonly CachedCollection<Tag> _IncomingCodes;
		private readonly CachedCollection<Memo> _IncomingMemos;
		private readonly CachedCollection<Tag> _OutgoingCodes;
		private readonly CachedCollection<Document> _OutgoingDocument;
		private readonly CachedCollection<Memo> _OutgoingMemos;
		private readonly CachedCollection<Quotation> _OutgoingQuotations;
		/// <summary>
		/// Memos linked in either direction: fed by both LinkedFromMemo and LinkedToMemo, and
		/// trimmed by both removal methods.
		/// </summary>
		private readonly CachedCollection<Memo> _LinkedMemos;
		/// <summary>
		/// Codes linked in either direction. A removal takes a code out only once no link remains
		/// in the other direction, so a code linked both ways stays listed until both links are
		/// gone.
		/// </summary>
		private readonly CachedCollection<Tag> _LinkedCodes;

		public override EntityType EntityType => EntityType.Tag;

		/// <summary>
		/// True exactly when a packed term is stored. ChangeEffectiveTypeAndParent uses it to keep
		/// smart codes Independent and parentless.
		/// </summary>
		public bool IsSmart => HasQuery();

		/// <summary>
		/// The getter unpacks PackedTerm into TermCache on demand and returns null when no term is
		/// stored. The setter stores the term in packed form and accepts null to remove the query.
		/// </summary>
		public TermComponent<Quotation>? Term
		{
			get
			{
				// The term is rebuilt only when the cache is empty. After FlushCache nulls it, the
				// next read unpacks the stored term again.
				if (TermCache == null && PackedTerm != null)
				{
					// A query tool's working code is in no library: its codes resolve against the
					// library of its owner, the session's user.
					TermCache = PackedTerm.GetTerm<Quotation>(Owner?.Library);
				}
				return TermCache;
			}
			set
			{
				// Clearing returns before the type check, so a query can be removed from a tag of
				// any effective type. TermCache is cleared afterwards by FlushCache through the
				// Changed handler registered in the static constructor.
				if (value == null)
				{
					PackedTerm = null;
					return;
				}
				// A Category, Variable or value tag gets its quotations from links or children, so
				// only an Independent code may hold a query. Any other type throws here.
				if (EffectiveType != EffectiveType.Independent)
				{
					throw new ArgumentOutOfRangeException(nameof(value), "Only Independent codes may have a query.".NlsNeutral());
				}
				PackedTerm = new PackedTerm(value);
				// PackedTerm's Changed handler runs at the commit and flushes TermCache; until then
				// the term just assigned is the cached one, avoiding a repack round trip.
				TermCache = value;
			}
		}

		/// <summary>
		/// Read-only views of the cached link collections. Callers cannot edit them, and they
		/// change only through the Linked and RemovedLink methods.
		/// </summary>
		public IReadOnlyModelSet<Tag> IncomingCodes => _IncomingCodes;

		public IReadOnlyModelSet<Memo> IncomingMemos => _IncomingMemos;

		public IReadOnlyModelSet<Tag> OutgoingCodes => _OutgoingCodes;

		public IReadOnlyModelSet<Document> OutgoingDocument => _OutgoingDocument;

		public IReadOnlyModelSet<Memo> OutgoingMemos => _OutgoingMemos;

		public IReadOnlyModelSet<Quotation> OutgoingQuotations => _OutgoingQuotations;

		public IReadOnlyModelSet<Memo> LinkedMemos => _LinkedMemos;

		public IReadOnlyModelSet<Tag> LinkedCodes => _LinkedCodes;

		/// <summary>
		/// Runs once for the type and attaches handlers to shared property definitions, so they
		/// fire for every Tag instance rather than being added per object.
		/// </summary>
		static Tag()
		{
			// Before the term changes, Grounding is announced as changed, because Grounding counts
			// AllQueryElements, which for a smart code comes from evaluating the term.
			Tag.Properties.PackedTermProperty.Changing += (sender, e) => e.Object.PackedTermChanging(e.Transaction);
			// After the change, each affected tag drops its unpacked term and invalidates its
			// quotation set.
			Tag.Properties.PackedTermProperty.Changed += PackedTermProperty_Changed;

			// This definition belongs to Entity, so the handler sees color edits on every entity
			// type and has to filter for tags itself.
			Entity.Properties.ColorDefinitionProperty.Changing += ColorDefinitionProperty_Changing;
		}

		private static void ColorDefinitionProperty_Changing(object? sender, PropertyDefinition<Entity, ColorDefinition>.PropertyChangingEventArgs e)
		{
			if (ObjectCache.IsLoading)
			{
				// Avoid repeated changes during loading
				return;
			}

			// Other entity types pass through untouched; only a Tag keeps a cached foreground
			// color and brush.
			if (e.Object is Tag tag)
			{
				tag.FlushForeground();
			}
		}

		/// <summary>
		/// One Changed event can report several objects, so every changed tag in the batch flushes
		/// its own caches.
		/// </summary>
		private static void PackedTermProperty_Changed(object? sender, PropertyDefinition<Tag, PackedTerm>.PropertyChangedEventArgs e)
		{
			foreach (var change in e.Changes)
			{
				change.Object.FlushCache();
			}
		}

		[SuppressMessage("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Used as delegate")]
		private void PackedTermChanging(Transaction? transaction)
		{
			RaisePropertyChanged("Grounding", transaction);
		}
		#endregion

		/// <summary>
		/// Constructor for loading stored tags. It runs no validation and uses an empty id, so the
		/// loader must fill the property values afterwards. The readonly collections still have to
		/// be created here.
		/// </summary>
		private Tag() : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
		{
			_IncomingCodes = new CachedCollection<Tag>(this);
			_IncomingMemos = new CachedCollection<Memo>(this);
			_OutgoingCodes = new CachedCollection<Tag>(this);
			_OutgoingDocument = new CachedCollection<Document>(this);
			_OutgoingMemos = new CachedCollection<Memo>(this);
			_OutgoingQuotations = new CachedCollection<Quotation>(this);
			_LinkedMemos = new CachedCollection<Memo>(this);
			_LinkedCodes = new CachedCollection<Tag>(this);
		}

		/// <summary>
		/// Constructor for new tags. It infers the effective type from the parent when none is
		/// given, validates the type against the parent, derives the VariableType, and then stores
		/// the values. The base receives the full name. Example: local name "Red" under Category
		/// "Color" with no type gives CategoryValue and full name "Color: Red".
		/// </summary>
		private Tag(Guid id, string localName, User? author, User? owner,
			TagType tagType, Tag? parent,
			EffectiveType? effectiveType, VariableType? variableType) : base(InstantiationReason.Creation, id, GenerateFullName(localName, parent), author, owner)
		{
			// Inference only fills a missing type. A parent that is Independent leaves it null, so
			// it becomes Independent below and the check then rejects it with "An Independent
			// requires no tag parent."
			if (parent != null && effectiveType == null)
			{
				if (parent.EffectiveType == EffectiveType.Category)
				{
					effectiveType = EffectiveType.CategoryValue;
				}
				else if (parent.EffectiveType == EffectiveType.Variable)
				{
					effectiveType = EffectiveType.VariableValue;
				}
			}

			effectiveType ??= EffectiveType.Independent;

			// Validation runs on the resolved type, so an inferred CategoryValue or VariableValue
			// is checked the same way as an explicit one.
			string? errorMessage = CheckEffectiveTypeAndParent(effectiveType.Value, parent);
			if (errorMessage != null)
			{
				throw new ArgumentOutOfRangeException(nameof(parent), errorMessage);
			}
			// A Variable has no parent to inherit its VariableType from, so the caller must supply
			// one.
			if (effectiveType == EffectiveType.Variable && variableType == null)
			{
				throw new ArgumentNullException(nameof(variableType));
			}
			// The check above rejects a VariableValue without a Variable parent, so parent is
			// non-null here and the child simply inherits the parent's VariableType.
			if (effectiveType == EffectiveType.VariableValue && variableType == null)
			{
				variableType = parent.VariableType;
			}
			// An explicit VariableType has to match the parent's. For example, a value whose type
			// differs from its Variable parent's type throws here.
			if (effectiveType == EffectiveType.VariableValue && variableType != parent!.VariableType)
			{
				throw new ArgumentOutOfRangeException(nameof(parent), "A VariableValue must have the same VariableType as its parent.".NlsNeutral());
			}

			// LocalName keeps the bare name, while Name, set through the base constructor, holds
			// the parent-prefixed form from GenerateFullName.
			LocalName = localName;
			TagType = tagType;
			EffectiveType = effectiveType.Value;
			// Non-variable tags get the enum's default VariableType, because the nullable argument
			// is stored through GetValueOrDefault.
			VariableType = variableType.GetValueOrDefault();
			Parent = parent;

			// Only a Category starts out allowing ad hoc values; every other type starts with
			// false.
			AllowAdHocValues = effectiveType == EffectiveType.Category;

			_IncomingCodes = new CachedCollection<Tag>(this);
			_IncomingMemos = new CachedCollection<Memo>(this);
			_OutgoingCodes = new CachedCollection<Tag>(this);
			_OutgoingDocument = new CachedCollection<Document>(this);
			_OutgoingMemos = new CachedCollection<Memo>(this);
			_OutgoingQuotations = new CachedCollection<Quotation>(this);
			_LinkedMemos = new CachedCollection<Memo>(this);
			_LinkedCodes = new CachedCollection<Tag>(this);
		}

		/// <summary>
		/// Refills all eight cached link collections, each from its matching model query, replacing
		/// what was loaded before.
		/// </summary>
		protected internal override void LoadCachedCollections()
		{
			_IncomingCodes.LoadContents(this.GetIncomingCodes(null));
			_IncomingMemos.LoadContents(this.GetIncomingMemos(null));
			_OutgoingCodes.LoadContents(this.GetOutgoingCodes(null));
			_OutgoingDocument.LoadContents(this.GetOutgoingDocument(null));
			_OutgoingMemos.LoadContents(this.GetOutgoingMemos(null));
			_OutgoingQuotations.LoadContents(this.GetOutgoingQuotations(null));
			_LinkedMemos.LoadContents(this.GetLinkedMemos(null));
			_LinkedCodes.LoadContents(this.GetLinkedCodes(null));
		}

		/// <summary>
		/// Creates a new tag and registers it with the project. Parameters left out default to a
		/// Code with no parent, an inferred type and a fresh Guid. Constructor validation errors
		/// are thrown before AddTag, so a rejected tag never reaches the project.
		/// </summary>
		public static Tag CreateTag(Project project, string tagLocalName, User author, User owner, TagType type = TagType.Code, Tag? parent = null, EffectiveType? effectiveType = null, VariableType? variableType = null, Guid? id = null)
		{
			project.RequiresNotNull(nameof(project));

			var tag = new Tag(id ?? Guid.NewGuid(), tagLocalName, author, owner, type, parent, effectiveType, variableType);
			project.AddTag(tag);
			return tag;
		}
		/// <summary>
		/// Runs the same validation as CreateTag but never registers the tag with a project, so
		/// Project stays unset.
		/// </summary>
		public static Tag CreateTemporaryTag(string tagName, User author, User owner, TagType type = TagType.Code, Tag? parent = null, EffectiveType? effectiveType = null, VariableType? variableType = null)
		{
			return new Tag(Guid.NewGuid(), tagName, author, owner, type, parent, effectiveType, variableType);
		}

		/// <summary>
		/// Turns a parent tag into its EffectiveType, using null when there is no parent, and
		/// applies the rule table below.
		/// </summary>
		internal static string? CheckEffectiveTypeAndParent(EffectiveType effectiveType, Tag? parent)
		{
			return CheckEffectiveTypeAndParent(effectiveType, parent?.EffectiveType);
		}

		/// <summary>
		/// Builds the label shown for a tag. A child tag returns its prefixed Name, and a tag
		/// placed directly in the root folder returns its bare LocalName. Any other tag gets its
		/// folder chain, excluding the root, joined with " / ". Example: root &gt; A &gt; B with
		/// tag X in B: the loop inserts B and then A at the front, stops at the root, and the
		/// result is "A / B / X".
		/// </summary>
		public static string BuildDisplayPath(Tag tag)
		{
			if (tag.Parent is not null)
				return tag.Name;

			var currentFolder = tag.Folder;
			// Tag directly in the root Codes folder — no path prefix
			if (currentFolder?.Folder is null)
				return tag.LocalName;

			var parts = new List<string>();
			// The loop stops at the folder that has no parent folder, so the root folder's name
			// never appears in the path.
			while (currentFolder?.Folder is not null)
			{
				parts.Insert(0, currentFolder.Name);
				currentFolder = currentFolder.Folder;
			}
			parts.Add(tag.LocalName);
			return string.Join(" / ", parts);
		}
		/// <summary>
		/// Returns the message for the first rule that fails, or null when the pair is valid.
		/// Values need a parent of the matching kind, values cannot have children, and Independent,
		/// Category and Variable must be roots. Order matters: a CategoryValue under a Variable
		/// reports the CategoryValue message, not a later one.
		/// </summary>
		internal static string? CheckEffectiveTypeAndParent(EffectiveType effectiveType, EffectiveType? parentEffectiveType)
		{
			if (effectiveType == EffectiveType.CategoryValue)
			{
				if (parentEffectiveType == null || parentEffectiveType != EffectiveType.Category)
				{
					return "A CategoryValue requires a parent of type Category.".NlsNeutral();
				}
			}
			if (effectiveType == EffectiveType.VariableValue)
			{
				if (parentEffectiveType == null || parentEffectiveType != EffectiveType.Variable)
				{
					return "A VariableValue requires a parent of type Variable.".NlsNeutral();
				}
			}
			// Value children have already failed the first two checks, so this rule is only
			// reached for Independent, Category and Variable children, and its message takes
			// priority over their root-only messages.
			if (parentEffectiveType != null)
			{
				if (parentEffectiveType == EffectiveType.CategoryValue || parentEffectiveType == EffectiveType.VariableValue)
				{
					return "A CategoryValue or VariableValue cannot have children.".NlsNeutral();
				}
			}
			if (effectiveType == EffectiveType.Independent && parentEffectiveType != null)
			{
				return "An Independent requires no tag parent.".NlsNeutral();
			}
			if (effectiveType == EffectiveType.Category && parentEffectiveType != null)
			{
				return "A Category requires no tag parent.".NlsNeutral();
			}
			if (effectiveType == EffectiveType.Variable && parentEffectiveType != null)
			{
				return "A Variable requires no tag parent.".NlsNeutral();
			}
			return null;
		}

		/// <summary>
		/// Prefixes the parent's local name only when the parent is a Category or Variable.
		/// Example: "Color" and "Red" give "Color: Red", and an empty local name gives "Color:"
		/// after Trim. Under any other parent, or with none, the local name is returned unchanged.
		/// </summary>
		public static string GenerateFullName(string localName, Tag? parent)
		{
			if (parent == null)
			{
				return localName;
			}
			if (parent.EffectiveType == EffectiveType.Category || parent.EffectiveType == EffectiveType.Variable)
			{
				return (parent.LocalName + ": " + localName).Trim();
			}

			return localName;
		}

		/// <summary>
		/// Rebuilds a tag with full validation and a null author, generating a fresh Guid when no
		/// id is given.
		/// </summary>
		internal static Tag Recreate(Guid? id, string name, TagType tagType, User owner, Tag? parent = null,
			EffectiveType? effectiveType = null, VariableType? variableType = null)
		{
			return new Tag(id ?? Guid.NewGuid(), name, null, owner, tagType, parent, effectiveType, variableType);
		}


		/// <summary>
		/// Keeps the current type and moves the tag, so the same validation and side effects as a
		/// full change apply.
		/// </summary>
		internal void ChangeParent(Tag? newParent)
		{
			ChangeEffectiveTypeAndParent(EffectiveType, newParent);
		}

		/// <summary>
		/// Keeps the current parent and changes only the type.
		/// </summary>
		internal void ChangeEffectiveType(EffectiveType effectiveType)
		{
			ChangeEffectiveTypeAndParent(effectiveType, Parent);
		}

		/// <summary>
		/// Applies a type and parent change together. It validates, enforces the smart-code limits,
		/// drops the quotation cache when its source changes, updates folder placement and Name,
		/// demotes an emptied Category, and updates the project's root-code list. Validation
		/// failures throw ArgumentException here, while the constructor throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal void ChangeEffectiveTypeAndParent(EffectiveType effectiveType, Tag? newParent)
		{
			string? errorMessage = CheckEffectiveTypeAndParent(effectiveType, newParent);
			if (errorMessage != null)
			{
				throw new ArgumentException(errorMessage);
			}

			// These checks come after the general rules, so a smart code also fails with the
			// generic message whenever the type and parent pair is itself invalid.
			if (IsSmart && effectiveType != EffectiveType.Independent)
			{
				throw new ArgumentOutOfRangeException(nameof(effectiveType), "Smart codes must be Independent codes".NlsNeutral());
			}
			if (IsSmart && newParent != null)
			{
				throw new ArgumentOutOfRangeException(nameof(newParent), "Smart codes cannot have a tag parent.".NlsNeutral());
			}
			// Switching between Independent and Category or Variable changes whether quotations come from
			// links or children, so the cached collection built for the old mode must be dropped.
			if (EffectiveType == EffectiveType.Independent && (effectiveType == EffectiveType.Category || effectiveType == EffectiveType.Variable))
			{
				// A switch between Category and Variable keeps the cache, since both draw from
				// children.
				QuotationCache = null;
			}

			if ((EffectiveType == EffectiveType.Category || EffectiveType == EffectiveType.Variable) && effectiveType == EffectiveType.Independent)
			{
				QuotationCache = null;
			}
			// The old parent has to be captured before Parent is overwritten, because the demotion
			// and root-code steps below compare it with the new one.
			var oldParent = Parent;
			this.EffectiveType = effectiveType;
			Parent = newParent;

			// Value tags live under their parent and must not have a folder, while all other tags
			// need one. A tag without a folder falls back to the project's tag folder, matching
			// what CheckModelIntegrity requires.
			if (RepresentKindOfValue())
				Folder = null;
			else if (Folder is null)
				Folder = Project?.TagFolder;
			// Runs after Parent is set so the name reflects the new parent. Example: moving "Red"
			// out of Category "Color" to the root renames it from "Color: Red" to "Red".
			Name = GenerateFullName(LocalName, Parent);

			// A Category that has lost its last child turns back into an Independent code. The
			// nested call passes that Category's own parent, which is null for a Category, so the
			// check passes. A Variable is never demoted this way.
			if (oldParent != null && oldParent.EffectiveType == EffectiveType.Category && oldParent.Children.Count == 0)
			{
				oldParent.ChangeEffectiveType(EffectiveType.Independent);
			}
			// Root-code bookkeeping applies only to TagType.Code. Moving from the root under a
			// parent removes the tag from the list, moving to the root adds it, and moving between
			// two parents changes nothing.
			if (TagType == TagType.Code && oldParent != newParent)
			{
				if (oldParent == null)
				{
					Project?.RemovedRootCode(this);
				}
				if (newParent == null)
				{
					Project?.AddedRootCode(this);
				}
			}
		}

		/// <summary>
		/// Tags may always be placed in groups.
		/// </summary>
		internal override bool CanBeGrouped()
		{
			return true;
		}

		/// <summary>
		/// Scans every tag group in the project and keeps those whose AllEntries contain this tag.
		/// </summary>
		public override IEnumerable<Group> Groups()
		{
			return Project.TagGroups.Where(g => g.AllEntries.Contains(this));
		}

		#region Query Retrieval

		/// <summary>
		/// Determines if the tag has a query term.
		/// </summary>
		/// <returns><see langword="true"/>if the tag has a query term; otherwise, <see langword="false"/>. </returns>
		public bool HasQuery()
		{
			// Checks only that a packed term exists; the term is not unpacked.
			return PackedTerm != null;
		}

		/// <summary>
		/// Method form of the Term getter, including its lazy unpacking.
		/// </summary>
		public TermComponent<Quotation>? GetTerm()
		{
			return Term;
		}

		/// <summary>
		/// Method form of the Term setter, with the same Independent-only rule and null meaning
		/// removal.
		/// </summary>
		public void SetTerm(TermComponent<Quotation>? term)
		{
			Term = term;
		}

		#endregion

		/// <summary>
		/// Copies a packed term into this tag. When none is stored yet it recreates one with the
		/// given id and storage; otherwise it overwrites the existing term's storage and keeps that
		/// term's id. A non-null term on a non-Independent tag throws.
		/// </summary>
		internal void SetPackedTerm(PackedTerm term)
		{
			if (term != null && EffectiveType != EffectiveType.Independent)
			{
				throw new ArgumentOutOfRangeException(nameof(term), "Only Independent codes may have a query.".NlsNeutral());
			}
			if (PackedTerm == null)
			{
				PackedTerm = PackedTerm.Recreate(term.Id, term.Storage);
			}
			else
			{
				PackedTerm.Storage = term.Storage;
			}
		}

		/// <summary>
		/// Replaces the stored term with one built from raw bytes, materializes it, resolves its
		/// references against the given library, and seeds TermCache so the next Term read skips
		/// unpacking. A missing id gets a fresh Guid.
		/// </summary>
		internal void SetPackedTerm(Guid? id, byte[] data, ProjectLibrary library)
		{
			if (EffectiveType != EffectiveType.Independent)
			{
				throw new InvalidOperationException("Only Independent codes may have a query.".NlsNeutral());
			}

			PackedTerm = PackedTerm.Recreate(id ?? Guid.NewGuid(), data);

			// Debug.Assert only checks this in debug builds; the cast yields null when the bytes
			// describe a term for a different element type.
			var term = QueryTermMaterializer.Materialize(data) as TermComponent<Quotation>;
			Debug.Assert(term != null);

			term.ResolveReferences(library);
			TermCache = term;
		}

		/// <summary>
		/// Drops the unpacked term, invalidates the existing quotation collection in place so
		/// holders of it see it go stale, and announces that Term has changed.
		/// </summary>
		private void FlushCache()
		{
			TermCache = null;
			QuotationCache?.Invalidate();
			RaisePropertyChanged("Term");
		}

		/// <summary>
		/// Evaluates the term directly on each call and bypasses QuotationCache; it also receives
		/// null when the tag has no query.
		/// </summary>
		[Obsolete]
		public IEnumerable<Quotation> EvaluateQuery()
		{
			return QueryProcessor<Quotation>.EvaluateTerm(GetTerm());
		}

		#region Helpers

		/// <summary>
		/// A set of quotations that are direct neighbors of this code.
		/// </summary>
		[NotMapped]
		internal ISet<Quotation> LinkedQuotations
		{
			// Builds a new set on every read from outgoing links that use the project's
			// code-quotation relation type and target a Quotation. Links of other relation types,
			// and null links or targets, are skipped. Duplicate targets collapse in the HashSet.
			get
			{
				var quotations = new HashSet<Quotation>();
				// During Normalization we may hit this if there is no CodeQuotationRelation yet
				if (Project == null || Project.CodeQuotationRelationType == null)
				{
					return quotations;
				}
				var relationType = Project.CodeQuotationRelationType;
				foreach (var link in OutgoingLinks)
				{
					if (link != null && link.Target != null && relationType == link.RelationType)
					{
						if (link.Target is Quotation quotation)
						{
							quotations.Add(quotation);
						}
					}
				}
				return quotations;
			}
		}
		#endregion
		#region Evaluation

		/// <summary>
		/// Returns null rather than an empty set when there is no term. GetElements calls it only
		/// after HasQuery succeeds.
		/// </summary>
		private ISet<Quotation> EvaluateTerm()
		{
			if (Term == null)
			{
				return null;
			}
			return QueryProcessor<Quotation>.EvaluateTerm(Term);
		}
		/// <summary>
		/// Like EvaluateTerm, but passes the visited ids to the processor so a query that reaches
		/// itself through other smart codes can be detected.
		/// </summary>
		private ISet<Quotation> EvaluateTermWithRecursionCheck(HashSet<Guid> visited)
		{
			if (Term == null)
			{
				return null;
			}
			return QueryProcessor<Quotation>.EvaluateTerm(Term, visited);
		}
		#endregion

		/// <summary>
		/// Counts links in both directions to tags of the same TagType. Links to other entity kinds
		/// or other tag types are ignored. Example: a code linked out to two codes and in from one
		/// gives 3, and a code linked both ways to the same code counts twice.
		/// </summary>
		public int Density
		{
			get
			{
				IEnumerable<Link> incoming = IncomingLinks.Where(lnk => lnk.Source is Tag tag && tag.TagType == TagType);
				IEnumerable<Link> outgoing = OutgoingLinks.Where(lnk => lnk.Target is Tag tag && tag.TagType == TagType);
				return incoming.Count() + outgoing.Count();
			}
		}

		/// <summary>
		/// The number of quotations in AllQueryElements. Reading it builds or evaluates the
		/// collection if it is not current.
		/// </summary>
		public int Grounding => ((IQueryContext<Quotation>)this).AllQueryElements.Count;

		public override NeighborhoodOption SupportedCollectNeighborsOptions =>
			NeighborhoodOption.Documents | NeighborhoodOption.CodedMemos | NeighborhoodOption.Codes | NeighborhoodOption.Memos | NeighborhoodOption.Common |
			NeighborhoodOption.MemberQuotations | NeighborhoodOption.Groups;

		/// <summary>
		/// Adds quotations as neighbors only for smart codes and Categories, adds parent and
		/// children unless tags are excluded, and adds groups unless groups are excluded. Each
		/// category is skipped when its EntityType is in the exclude list.
		/// </summary>
		protected override void CollectNeighbors(ISet<Entity> neighbors, EntityType[] exclude)
		{
			base.CollectNeighbors(neighbors, exclude);
			if (IsSmart || EffectiveType == EffectiveType.Category)
			{
				if (!exclude.Contains(EntityType.Quotation))
				{
					QueryCollection<Quotation> quotations = ((IQueryContext<Quotation>)this).AllQueryElements;
					neighbors.UnionWith(quotations);
				}
			}
			if (!exclude.Contains(EntityType.Tag))
			{
				if (Parent != null)
				{
					neighbors.Add(Parent);
				}
				neighbors.UnionWith(Children);
			}
			if (!exclude.Contains(EntityType.Group))
			{
				// Uses each group's evaluated element set rather than its explicit entries, and
				// skips groups whose set is null.
				var groups = from g in Project.TagGroups
										 let elements = ((IQueryContext<Tag>)g).AllQueryElements
										 where elements != null && elements.Contains(this)
										 select g;
				neighbors.UnionWith(groups);
			}
		}
		/// <summary>
		/// Collects the documents of this tag's neighbor quotations. The HashSet removes
		/// duplicates, and quotations without a document are skipped.
		/// </summary>
		protected override IEnumerable<Entity> CollectDocumentNeighbors()
		{
			var documents = new HashSet<Entity>();
			var neighborQuotations = new List<IEntityTree>(CollectNeighbors(EntityType.Quotation));
			foreach (var quotation in neighborQuotations.OfType<Quotation>())
			{
				if (quotation.Document != null)
				{
					documents.Add(quotation.Document);
				}
			}
			return documents;
		}

		/// <summary>
		/// Collects memos that are the source of this tag's neighbor quotations, with duplicates
		/// removed by the set.
		/// </summary>
		protected override IEnumerable<Entity> CollectCodedMemosNeighbors()
		{
			var memos = new HashSet<Entity>();
			var neighborQuotations = new List<IEntityTree>(CollectNeighbors(EntityType.Quotation));
			foreach (var quotation in neighborQuotations.OfType<Quotation>())
			{
				if (quotation.Source is Memo m)
				{
					memos.Add(m);
				}
			}
			return memos;
		}

		/// <summary>
		/// True for a Category without a query, or for an Independent code without a query that has
		/// no quotations yet. Example: an Independent code with three linked quotations gives
		/// false. HasQuery is tested first, so Grounding is only computed when there is no query.
		/// </summary>
		public bool IsCategoryOrPossibleCategory
		{
			get
			{
				return !this.HasQuery() &&
					(this.EffectiveType == EffectiveType.Category ||
					(this.EffectiveType == EffectiveType.Independent && this.Grounding == 0));
			}
		}

		/// <summary>
		/// Coding edits change link counts and quotation sets, so both derived values are announced
		/// after the base bookkeeping.
		/// </summary>
		internal override void RecordCodingModification()
		{
			base.RecordCodingModification();
			RaisePropertyChanged("Density");
			RaisePropertyChanged("Grounding");
		}

		#region IQueryContext

		/// <summary>
		/// Returns the cached collection, building it on first use with children's quotations for
		/// Category and Variable tags and GetElements otherwise. The tracking callback is handed
		/// over so the collection knows which edits invalidate it.
		/// </summary>
		[NotMapped]
		public QueryCollection<Quotation> AllQueryElements
		{
			get
			{
				if (this.EffectiveType == EffectiveType.Category || this.EffectiveType == EffectiveType.Variable)
				{
					QuotationCache ??= new QueryCollection<Quotation>(GetElementsFromChildren, ((IQueryContext<Quotation>)this).TrackChanges);
					return QuotationCache;
				}
				else
				{
					// This is a regular code
					QuotationCache ??= new QueryCollection<Quotation>(GetElements, ((IQueryContext<Quotation>)this).TrackChanges);
					return QuotationCache;
				}
			}
		}

		/// <summary>
		/// The interface entry point starts a new visited set for each top-level call.
		/// </summary>
		void IQueryContext<Quotation>.TrackChanges(ChangeTracker tracker)
		{
			TrackChanges(tracker, []);
		}

		/// <summary>
		/// Registers with the tracker the changes that make this tag's quotation set stale. The
		/// visited set stops the recursion when queries or hierarchies refer back to a tag already
		/// handled.
		/// </summary>
		public void TrackChanges(ChangeTracker tracker, HashSet<ProjectLibraryObject> visited)
		{
			if (visited.Contains(this))
			{
				return;
			}

			visited.Add(this);

			// A smart code depends on every query argument that is itself a recursive context, so
			// each is walked first. The added test fires for any Tag whose PackedTermId changed,
			// not only this one.
			if (HasQuery())
			{
				foreach (var t in Term!.AllArguments())
				{
					if (t is IRecursiveQueryContext<Quotation> arg)
					{
						arg.TrackChanges(tracker, visited);
					}
				}
				tracker.AddChangedProjectLibraryObjectTest<Tag>((tag, resource) =>
					resource.HasPropertyChanged(Properties.PackedTermIdProperty));
			}
			else if (EffectiveType == EffectiveType.Category || EffectiveType == EffectiveType.Variable)
			{
				// A Category or Variable depends on its children collection, compared by
				// reference, and on each child's own dependencies.
				tracker.AddChangedProjectLibraryCollectionTest<ProjectLibraryObjectRelationshipSet<Tag, Tag>>(list => list == _Children);
				foreach (Tag child in Children)
				{
					child.TrackChanges(tracker, visited);
				}
			}
			else
			{
				// A plain code depends only on its outgoing links collection, since that is where
				// its quotations come from.
				tracker.AddChangedProjectLibraryCollectionTest<ProjectLibraryObjectRelationshipSet<Link, Entity>>(list => list == OutgoingLinks);
			}
			visited.Add(this);
		}

		/// <summary>
		/// Takes the union of every child's quotation set, so a quotation coded with two values
		/// appears once. The Cast always succeeds because children are Tags.
		/// </summary>
		private ISet<Quotation> GetElementsFromChildren()
		{
			var quotations = new HashSet<Quotation>();
			foreach (var child in Children.Cast<IQueryContext<Quotation>>())
			{
				if (child != null)
				{
					quotations.UnionWith(child.AllQueryElements);
				}
			}
			return quotations;
		}

		/// <summary>
		/// A plain code returns its linked quotations and a smart code returns its evaluated query,
		/// which can be null as explained for EvaluateTerm.
		/// </summary>
		private ISet<Quotation> GetElements()
		{
			if (!HasQuery())
			{
				return LinkedQuotations;
			}
			else
			{
				return EvaluateTerm();
			}
		}

		/// <summary>
		/// Non-cached variant used during recursive query evaluation. Category and Variable tags
		/// merge their children's cached sets without passing the visited set on, while other tags
		/// evaluate with the visited set or fall back to linked quotations.
		/// </summary>
		public ISet<Quotation> GetElementsWithRecursionCheck(HashSet<Guid> visited)
		{
			var quotations = new HashSet<Quotation>();
			if (EffectiveType == EffectiveType.Category || EffectiveType == EffectiveType.Variable)
			{
				foreach (var child in Children.Cast<IQueryContext<Quotation>>())
				{
					if (child != null)
					{
						quotations.UnionWith(child.AllQueryElements);
					}
				}
			}
			else
			{
				quotations.UnionWith(HasQuery() ? EvaluateTermWithRecursionCheck(visited) : LinkedQuotations);
			}
			return quotations;
		}
		#endregion IQueryContext

		#region ForegroundColor

		/// <summary>
		/// Clears both cached foreground values together so the brush never outlives the color it
		/// was built from, then announces both properties.
		/// </summary>
		private void FlushForeground()
		{
			_foregroundBrush = null;
			_foregroundColor = null;
			RaisePropertyChanged("ForegroundColor");
			RaisePropertyChanged("ForegroundBrush");
		}

		/// <summary>
		/// Null until ForegroundColor is first read, and again after each FlushForeground.
		/// </summary>
		private Color? _foregroundColor;

		/// <summary>
		/// Computes the text color once and caches it. It uses the color definition's foreground
		/// value when set, otherwise the application's no-color text brush, and a fixed fallback
		/// color when that resource is not a SolidColorBrush.
		/// </summary>
		public Color ForegroundColor
		{
			get
			{
				if (_foregroundColor.HasValue)
				{
					return _foregroundColor.Value;
				}
				var definition = ColorDefinition;
				if (definition == null)
				{
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'Application.Current' is unsupported on: 'android', 'browser', 'ios', 'maccatalyst', 'tvos'
					// WPF's FindResource throws when the key is absent, so the fallback branch
					// covers a resource that exists but is not a SolidColorBrush.
					if (Application.Current.FindResource("TagDrawing.NoColorTextBrush") is SolidColorBrush brush)
					{
						_foregroundColor = brush.Color;
					}
					else
					{
						// Fallback
						_foregroundColor = (Color)global::System.Windows.Media.ColorConverter.ConvertFromString("#999999");
					}
#pragma warning restore CA1416
				}
				else
				{
					// Color.FromRgb produces a fully opaque color from the three stored channels.
					var rgb = definition.ForgroundColorValue;
					_foregroundColor = Color.FromRgb(rgb.Red, rgb.Green, rgb.Blue);
				}
				return _foregroundColor.Value;
			}
		}

		private SolidColorBrush? _foregroundBrush;

		/// <summary>
		/// Built from ForegroundColor on first read and reused until FlushForeground clears it.
		/// </summary>
		public SolidColorBrush ForegroundBrush
		{
			get
			{
				_foregroundBrush ??= new SolidColorBrush(ForegroundColor);
				return _foregroundBrush;
			}
		}
		#endregion

		#region IEntityTree
		/// <summary>
		/// Only the arguments of a stored query count as descendants. Tags without a query,
		/// including Categories with children, add nothing here.
		/// </summary>
		void IEntityTree.CollectDescendants(DescendantCollector collector)
		{
			if (collector == null)
			{
				return;
			}
			if (Term != null)
			{
				CollectTermDescendants(collector);
			}
		}
		/// <summary>
		/// Hands every argument of the term to the collector, which also collects that argument's
		/// own descendants.
		/// </summary>
		private void CollectTermDescendants(DescendantCollector collector)
		{
			if (collector != null)
			{
				var term = Term;
				if (term != null)
				{
					foreach (Entity c in term.AllArguments())
					{
						collector.CollectEntityAndDescendants(c);
					}
				}
			}
		}


		#endregion

		/// <summary>
		/// Runs a full co-occurrence analysis of the project on each call and then looks up this
		/// tag's entry.
		/// </summary>
		public IEnumerable<Entity> FindCooccurringTags()
		{
			var analysis = Project.AnalyzeCooccurringTags(null);
			return analysis.FindCooccurring(this);
		}
		#region Data

		/// <summary>
		/// A tag counts as deleted once its stored project id is empty.
		/// </summary>
		public override bool IsDeleted => ProjectId == Guid.Empty;

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "checked in base class")]
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "will be removed by overwrite if reference is still null")]
		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);
			context.CheckItemExists<Project>(this, ProjectId, "ProjectId");
			context.CheckItemExists<PackedTerm>(this, PackedTermId, "PackedTermId");
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "checked in base class")]
		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);
			context.CheckNotNull(this, Project, "Project");
			context.CheckNotEmpty(this, Name, "Name");

			if (RepresentKindOfValue())
			{ 
				context.CheckNotNull(this, Parent, "Parent");
				context.CheckNull(this, Folder, "Folder");
			}
			else
			{
				context.CheckNotNull(this, Folder, "Folder");
				context.CheckNull(this, Parent, "Parent");
			}
		}
		#endregion

		/// <summary>
		/// Removes the tag and its children from the model. It clears group membership, deletes
		/// every link in both directions, detaches network-view nodes, updates root-code
		/// bookkeeping, clears project and parent, deletes each child, clears color and owner, and
		/// finally demotes an emptied Category parent.
		/// </summary>
		internal void Delete()
		{
			Tag oldParent = Parent;
			TagGroups.Clear();
			IEnumerable<Link> incomingLinks = IncomingLinks;
			IEnumerable<Link> outgoingLinks = OutgoingLinks;
			IEnumerable<Link> allLinks = Enumerable.Concat(incomingLinks, outgoingLinks);
			foreach (var link in allLinks)
			{
				link.Delete();
			}
			foreach (var neighborhood in NetworkViewNodes)
			{
				neighborhood.Entity = null;
				neighborhood.NetworkView = null;
			}
			// Must run before Project is cleared, because the notification goes through Project.
			if (TagType == TagType.Code && Parent == null)
			{
				Project?.RemovedRootCode(this);
			}
			Project = null;
			Parent = null;
			// Each child is deleted recursively, so a Category or Variable takes its whole value
			// subtree with it.
			foreach (Tag child in Children)
			{
				child.Delete();
			}
			ColorDefinition = null;
			Owner = null;

			// Same demotion rule as in ChangeEffectiveTypeAndParent: a Category left without
			// children becomes Independent.
			if (oldParent != null && oldParent.EffectiveType == EffectiveType.Category && oldParent.Children.Count == 0)
			{
				oldParent.ChangeEffectiveType(EffectiveType.Independent);
			}
		}

		/// <summary>
		/// Detaches the tag from its project and folder. Unlike Delete, it calls RemovedRootCode
		/// without checking TagType or Parent.
		/// </summary>
		public void RemoveProjectConnection()
		{
			Project?.RemovedRootCode(this);
			Project = null;
			this.Folder = null;
		}

		/// <summary>
		/// True for the two value types that must sit under a parent.
		/// </summary>
		public bool RepresentKindOfValue()
		{
			return EffectiveType == EffectiveType.CategoryValue || EffectiveType == EffectiveType.VariableValue;
		}

		/// <summary>
		/// True for the two parent types whose quotations come from their children.
		/// </summary>
		public bool RepresentCategoryOrVariable()
		{
			return EffectiveType == EffectiveType.Category || EffectiveType == EffectiveType.Variable;
		}

		/// <summary>
		/// Sets parent, name and type directly and bypasses ChangeEffectiveTypeAndParent. No
		/// validation, folder placement, cache reset or root-code update happens here.
		/// </summary>
		public void FlushParent()
		{
			Parent = null;
			Name = LocalName;
			EffectiveType = EffectiveType.Independent;
		}

		#region Backup, Restore and Integrity

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "checked in base class")]
		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Project, "Project");
		}

		#endregion

		#region Linking

		/// <summary>
		/// Record a link from a memo in both the incoming and the either-direction memo
		/// collections.
		/// </summary>
		internal void LinkedFromMemo(Memo source)
		{
			_IncomingMemos.Add(source);
			_LinkedMemos.Add(source);
		}

		/// <summary>
		/// Records a link from a code in both the incoming and the either-direction code
		/// collections. Adding a code already listed from the other direction keeps a single entry
		/// when the collection behaves as a set.
		/// </summary>
		internal void LinkedFromCode(Tag source)
		{
			_IncomingCodes.Add(source);
			_LinkedCodes.Add(source);
		}

		/// <summary>
		/// Document links are tracked in one direction only.
		/// </summary>
		internal void LinkedToDocument(Document target)
		{
			_OutgoingDocument.Add(target);
		}

		internal void LinkedToMemo(Memo target)
		{
			_OutgoingMemos.Add(target);
			_LinkedMemos.Add(target);
		}

		/// <summary>
		/// Quotation links are tracked only as outgoing; LinkedQuotations reads the links
		/// themselves instead.
		/// </summary>
		internal void LinkedToQuotation(Quotation target)
		{
			_OutgoingQuotations.Add(target);
		}

		/// <summary>
		/// Mirrors LinkedFromCode for the outgoing direction.
		/// </summary>
		internal void LinkedToCode(Tag target)
		{
			_OutgoingCodes.Add(target);
			_LinkedCodes.Add(target);
		}

		/// <summary>
		/// Removes the memo from both collections without checking for a link in the other
		/// direction.
		/// </summary>
		internal void RemovedLinkFromMemo(Memo source)
		{
			_IncomingMemos.Remove(source);
			_LinkedMemos.Remove(source);
		}

		/// <summary>
		/// The code stays in LinkedCodes while an outgoing link to it remains.
		/// </summary>
		internal void RemovedLinkFromCode(Tag source)
		{
			_IncomingCodes.Remove(source);
			if (!_OutgoingCodes.Contains(source))
				_LinkedCodes.Remove(source);
		}

		internal void RemovedLinkToDocument(Document target)
		{
			_OutgoingDocument.Remove(target);
		}

		internal void RemovedLinkToMemo(Memo target)
		{
			_OutgoingMemos.Remove(target);
			_LinkedMemos.Remove(target);
		}

		internal void RemovedLinkToQuotation(Quotation target)
		{
			_OutgoingQuotations.Remove(target);
		}

		/// <summary>
		/// The code stays in LinkedCodes while an incoming link from it remains.
		/// </summary>
		internal void RemovedLinkToCode(Tag target)
		{
			_OutgoingCodes.Remove(target);
			if (!_IncomingCodes.Contains(target))
				_LinkedCodes.Remove(target);
		}
		#endregion

		#region Generated
		//
		// Generated Section - Do not modify.
		//
		/// <summary>
		/// Returns the Definition.
		/// </summary>
		public TagDefinition Definition => (TagDefinition)DefinitionOverride;

		/// <summary>
		/// Every Tag shares the class definition from the current model definition.
		/// </summary>
		private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.Tag;

		/// <summary>
		/// Each tag gets its own Properties instance, which holds its raw values.
		/// </summary>
		protected override PropertyObject.Properties CreatePropertyStorage()
		{
			return new Properties();
		}

		/// <summary></summary>
		public bool AllowAdHocValues { get => GetProperty(Properties.AllowAdHocValuesProperty); set => SetProperty(Properties.AllowAdHocValuesProperty, value); }

		/// <summary></summary>
		public int AllowedNumberDecimals { get => GetProperty(Properties.AllowedNumberDecimalsProperty); set => SetProperty(Properties.AllowedNumberDecimalsProperty, value); }

		/// <summary></summary>
		public bool BooleanValue { get => GetProperty(Properties.BooleanValueProperty); set => SetProperty(Properties.BooleanValueProperty, value); }

		/// <summary></summary>
		public DateTime DateTimeValue { get => GetProperty(Properties.DateTimeValueProperty); set => SetProperty(Properties.DateTimeValueProperty, value); }

		/// <summary></summary>
		public EffectiveType EffectiveType { get => GetProperty(Properties.EffectiveTypeProperty); private set => SetProperty(Properties.EffectiveTypeProperty, value); }

		/// <summary></summary>
		public string LocalName { get => GetProperty(Properties.LocalNameProperty); set => SetProperty(Properties.LocalNameProperty, value); }

		/// <summary></summary>
		public bool MutuallyExclusiveValues { get => GetProperty(Properties.MutuallyExclusiveValuesProperty); set => SetProperty(Properties.MutuallyExclusiveValuesProperty, value); }

		/// <summary></summary>
		public double NumberValue { get => GetProperty(Properties.NumberValueProperty); set => SetProperty(Properties.NumberValueProperty, value); }

		/// <summary></summary>
		public double Order { get => GetProperty(Properties.OrderProperty); set => SetProperty(Properties.OrderProperty, value); }

		/// <summary></summary>
		public TagType TagType { get => GetProperty(Properties.TagTypeProperty); private set => SetProperty(Properties.TagTypeProperty, value); }

		/// <summary></summary>
		public string TextValue { get => GetProperty(Properties.TextValueProperty); set => SetProperty(Properties.TextValueProperty, value); }

		/// <summary></summary>
		public VariableType VariableType { get => GetProperty(Properties.VariableTypeProperty); private set => SetProperty(Properties.VariableTypeProperty, value); }

		/// <summary></summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid PackedTermId { get => GetProperty(Properties.PackedTermIdProperty); private set => SetProperty(Properties.PackedTermIdProperty, value); }

		/// <summary>
		/// The PackedTerm related to this instance.
		/// </summary>
		[NotMapped]
		public PackedTerm? PackedTerm { get => GetProperty(Properties.PackedTermProperty); private set => SetProperty(Properties.PackedTermProperty, value); }

		/// <summary></summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid ParentId { get => GetProperty(Properties.ParentIdProperty); private set => SetProperty(Properties.ParentIdProperty, value); }

		/// <summary>
		/// The Parent related to this instance.
		/// </summary>
		[NotMapped]
		public Tag? Parent { get => GetProperty(Properties.ParentProperty); private set => SetProperty(Properties.ParentProperty, value); }

		/// <summary></summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid ProjectId { get => GetProperty(Properties.ProjectIdProperty); private set => SetProperty(Properties.ProjectIdProperty, value); }

		/// <summary>
		/// The Project related to this instance.
		/// </summary>
		[NotMapped]
		public Project? Project { get => GetProperty(Properties.ProjectProperty); private set => SetProperty(Properties.ProjectProperty, value); }

		/// <summary>
		/// Created in InitializeCollectionProperties. ChildrenRelationDefinition returns this same
		/// instance, and TrackChanges compares against it by reference.
		/// </summary>
		[NotMapped]
		private ProjectLibraryObjectRelationshipSet<Tag, Tag> _Children;

		/// <summary>
		/// The Children related to this instance.
		/// </summary>
		[NotMapped]
		public IReadOnlyModelSet<Tag> Children => _Children;

		/// <summary>
		/// The TagGroups related to this instance.
		/// </summary>
		[NotMapped]
		public ProjectLibraryObjectManyToManySet<TagGroup, TagGroupTag, Tag> TagGroups { get; private set; }

		/// <summary>
		/// Collection properties are created from the class definition's relations after base
		/// initialization, so Children and TagGroups exist before any relation code runs.
		/// </summary>
		protected override void InitializeCollectionProperties()
		{
			base.InitializeCollectionProperties();
			_Children = new ProjectLibraryObjectRelationshipSet<Tag, Tag>(this, Definition.ChildrenRelation);
			TagGroups = new ProjectLibraryObjectManyToManySet<TagGroup, TagGroupTag, Tag>(this, Definition.TagGroupsRelation);
		}

		/// <summary>
		/// Visits the objects this tag points to: its packed term, its parent and each group
		/// junction record.
		/// </summary>
		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			base.AcceptPrimary(visitor);
			visitor.VisitPrimary(PackedTerm, this);
			visitor.VisitPrimary(Parent, this);
			foreach (TagGroupTag bucket in ((INavigableCollection)TagGroups).GetReferences(null))
			{
				visitor.VisitPrimary(bucket, this);
			}
		}

		/// <summary>
		/// Visits the tag's children and then its project in the secondary pass.
		/// </summary>
		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);
			foreach (Tag child in Children)
			{
				visitor.VisitSecondary(child, this);
			}
			visitor.VisitSecondary(Project, this);
		}

		/// <summary>
		/// Per-object storage: one plain field per scalar property, a Guid per foreign key, and an
		/// ObjectReference per relation. The static definitions below are shared by all tags and
		/// are read from the current model definition when the class is first initialized.
		/// </summary>
		public class Properties : Entity.Properties
		{
			private bool AllowAdHocValues;
			private int AllowedNumberDecimals;
			private bool BooleanValue;
			private DateTime DateTimeValue;
			private EffectiveType EffectiveType;
			private string LocalName;
			private bool MutuallyExclusiveValues;
			private double NumberValue;
			private double Order;
			private TagType TagType;
			private string TextValue;
			private VariableType VariableType;
			private Guid PackedTermId;
			/// <summary>
			/// Reference fields like this one are replaced atomically by the relation definitions
			/// through Interlocked.Exchange.
			/// </summary>
			private ObjectReference<PackedTerm>? PackedTerm;
			private Guid ParentId;
			private ObjectReference<Tag>? Parent;
			private Guid ProjectId;
			private ObjectReference<Project>? Project;

			public Properties() { }

			/// <summary>
			/// Tag's GetProperty and SetProperty calls pass these shared definitions, and each
			/// definition knows which storage field to use.
			/// </summary>
			internal static readonly AllowAdHocValuesPropertyDefinition AllowAdHocValuesProperty = AtlasModelDefinition.Current.Tag.AllowAdHocValuesProperty;
			internal static readonly AllowedNumberDecimalsPropertyDefinition AllowedNumberDecimalsProperty = AtlasModelDefinition.Current.Tag.AllowedNumberDecimalsProperty;
			internal static readonly BooleanValuePropertyDefinition BooleanValueProperty = AtlasModelDefinition.Current.Tag.BooleanValueProperty;
			internal static readonly DateTimeValuePropertyDefinition DateTimeValueProperty = AtlasModelDefinition.Current.Tag.DateTimeValueProperty;
			internal static readonly EffectiveTypePropertyDefinition EffectiveTypeProperty = AtlasModelDefinition.Current.Tag.EffectiveTypeProperty;
			internal static readonly LocalNamePropertyDefinition LocalNameProperty = AtlasModelDefinition.Current.Tag.LocalNameProperty;
			internal static readonly MutuallyExclusiveValuesPropertyDefinition MutuallyExclusiveValuesProperty = AtlasModelDefinition.Current.Tag.MutuallyExclusiveValuesProperty;
			internal static readonly NumberValuePropertyDefinition NumberValueProperty = AtlasModelDefinition.Current.Tag.NumberValueProperty;
			internal static readonly OrderPropertyDefinition OrderProperty = AtlasModelDefinition.Current.Tag.OrderProperty;
			internal static readonly TagTypePropertyDefinition TagTypeProperty = AtlasModelDefinition.Current.Tag.TagTypeProperty;
			internal static readonly TextValuePropertyDefinition TextValueProperty = AtlasModelDefinition.Current.Tag.TextValueProperty;
			internal static readonly VariableTypePropertyDefinition VariableTypeProperty = AtlasModelDefinition.Current.Tag.VariableTypeProperty;
			internal static readonly PackedTermIdPropertyDefinition PackedTermIdProperty = AtlasModelDefinition.Current.Tag.PackedTermIdProperty;
			internal static readonly PackedTermRelationDefinition PackedTermProperty = AtlasModelDefinition.Current.Tag.PackedTermRelation;
			internal static readonly ParentIdPropertyDefinition ParentIdProperty = AtlasModelDefinition.Current.Tag.ParentIdProperty;
			internal static readonly ParentRelationDefinition ParentProperty = AtlasModelDefinition.Current.Tag.ParentRelation;
			internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.Tag.ProjectIdProperty;
			internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.Tag.ProjectRelation;

			#region Property Definitions

			/// <summary>
			/// Each scalar property definition reads and writes exactly one storage field and
			/// ignores the object and the transaction. The same pattern repeats for every scalar
			/// property below.
			/// </summary>
			public sealed class AllowAdHocValuesPropertyDefinition : PropertyDefinition<Tag, Properties, Boolean>
			{
				public TagDefinition Class { get; }

				internal AllowAdHocValuesPropertyDefinition(TagDefinition @class)
					: base(@class, "AllowAdHocValues")
				{
					Class = @class;
				}

				protected override bool GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.AllowAdHocValues;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, bool value)
				{
					propertyStorage.AllowAdHocValues = value;
				}
			}

			public sealed class AllowedNumberDecimalsPropertyDefinition : PropertyDefinition<Tag, Properties, Int32>
			{
				public TagDefinition Class { get; }

				internal AllowedNumberDecimalsPropertyDefinition(TagDefinition @class)
					: base(@class, "AllowedNumberDecimals")
				{
					Class = @class;
				}

				protected override int GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.AllowedNumberDecimals;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, int value)
				{
					propertyStorage.AllowedNumberDecimals = value;
				}
			}

			public sealed class BooleanValuePropertyDefinition : PropertyDefinition<Tag, Properties, Boolean>
			{
				public TagDefinition Class { get; }

				internal BooleanValuePropertyDefinition(TagDefinition @class)
					: base(@class, "BooleanValue")
				{
					Class = @class;
				}

				protected override bool GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.BooleanValue;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, bool value)
				{
					propertyStorage.BooleanValue = value;
				}
			}

			public sealed class DateTimeValuePropertyDefinition : PropertyDefinition<Tag, Properties, DateTime>
			{
				public TagDefinition Class { get; }

				internal DateTimeValuePropertyDefinition(TagDefinition @class)
					: base(@class, "DateTimeValue")
				{
					Class = @class;
				}

				protected override System.DateTime GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.DateTimeValue;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, DateTime value)
				{
					propertyStorage.DateTimeValue = value;
				}
			}

			/// <summary>
			/// Definition for the stored type. Only Tag's private setter and the constructors write
			/// it, so changes go through ChangeEffectiveTypeAndParent or FlushParent.
			/// </summary>
			public sealed class EffectiveTypePropertyDefinition : PropertyDefinition<Tag, Properties, EffectiveType>
			{
				public TagDefinition Class { get; }

				internal EffectiveTypePropertyDefinition(TagDefinition @class)
					: base(@class, "EffectiveType")
				{
					Class = @class;
				}

				protected override global::RENVETIX.ElsaTia.Model.CoreModel.EffectiveType GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.EffectiveType;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, EffectiveType value)
				{
					propertyStorage.EffectiveType = value;
				}
			}

			public sealed class LocalNamePropertyDefinition : PropertyDefinition<Tag, Properties, String>
			{
				public TagDefinition Class { get; }

				internal LocalNamePropertyDefinition(TagDefinition @class)
					: base(@class, "LocalName")
				{
					Class = @class;
				}

				protected override string GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.LocalName;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, string value)
				{
					propertyStorage.LocalName = value;
				}
			}

			public sealed class MutuallyExclusiveValuesPropertyDefinition : PropertyDefinition<Tag, Properties, Boolean>
			{
				public TagDefinition Class { get; }

				internal MutuallyExclusiveValuesPropertyDefinition(TagDefinition @class)
					: base(@class, "MutuallyExclusiveValues")
				{
					Class = @class;
				}

				protected override bool GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.MutuallyExclusiveValues;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, bool value)
				{
					propertyStorage.MutuallyExclusiveValues = value;
				}
			}

			public sealed class NumberValuePropertyDefinition : PropertyDefinition<Tag, Properties, Double>
			{
				public TagDefinition Class { get; }

				internal NumberValuePropertyDefinition(TagDefinition @class)
					: base(@class, "NumberValue")
				{
					Class = @class;
				}

				protected override double GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.NumberValue;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, double value)
				{
					propertyStorage.NumberValue = value;
				}
			}

			public sealed class OrderPropertyDefinition : PropertyDefinition<Tag, Properties, Double>
			{
				public TagDefinition Class { get; }

				internal OrderPropertyDefinition(TagDefinition @class)
					: base(@class, "Order")
				{
					Class = @class;
				}

				protected override double GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.Order;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, double value)
				{
					propertyStorage.Order = value;
				}
			}

			/// <summary>
			/// Foreign-key definitions hold the Guid of a related object. Each one pairs with a
			/// relation definition below through its RelatedObjectIdProperty.
			/// </summary>
			public sealed class PackedTermIdPropertyDefinition : ManyToOneIdPropertyDefinition<Tag, Properties>
			{
				public TagDefinition Class { get; }

				internal PackedTermIdPropertyDefinition(TagDefinition @class)
					: base(@class, "PackedTermId")
				{
					Class = @class;
				}

				protected override Guid GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.PackedTermId;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, Guid value)
				{
					propertyStorage.PackedTermId = value;
				}
			}

			public sealed class ParentIdPropertyDefinition : ManyToOneIdPropertyDefinition<Tag, Properties>
			{
				public TagDefinition Class { get; }

				internal ParentIdPropertyDefinition(TagDefinition @class)
					: base(@class, "ParentId")
				{
					Class = @class;
				}

				protected override Guid GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.ParentId;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, Guid value)
				{
					propertyStorage.ParentId = value;
				}
			}

			public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<Tag, Properties>
			{
				public TagDefinition Class { get; }

				internal ProjectIdPropertyDefinition(TagDefinition @class)
					: base(@class, "ProjectId")
				{
					Class = @class;
				}

				protected override Guid GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.ProjectId;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, Guid value)
				{
					propertyStorage.ProjectId = value;
				}
			}

			/// <summary>
			/// TagType is set once in the constructor through Tag's private setter and decides
			/// whether root-code bookkeeping applies.
			/// </summary>
			public sealed class TagTypePropertyDefinition : PropertyDefinition<Tag, Properties, TagType>
			{
				public TagDefinition Class { get; }

				internal TagTypePropertyDefinition(TagDefinition @class)
					: base(@class, "TagType")
				{
					Class = @class;
				}

				protected override TagType GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.TagType;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, TagType value)
				{
					propertyStorage.TagType = value;
				}
			}

			public sealed class TextValuePropertyDefinition : PropertyDefinition<Tag, Properties, String>
			{
				public TagDefinition Class { get; }

				internal TextValuePropertyDefinition(TagDefinition @class)
					: base(@class, "TextValue")
				{
					Class = @class;
				}

				protected override string GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.TextValue;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, string value)
				{
					propertyStorage.TextValue = value;
				}
			}

			public sealed class VariableTypePropertyDefinition : PropertyDefinition<Tag, Properties, VariableType>
			{
				public TagDefinition Class { get; }

				internal VariableTypePropertyDefinition(TagDefinition @class)
					: base(@class, "VariableType")
				{
					Class = @class;
				}

				protected override global::RENVETIX.ElsaTia.Model.CoreModel.VariableType GetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.VariableType;
				}

				protected override void SetPropertyValue(Tag propertyObject, Properties propertyStorage, Transaction? transaction, VariableType value)
				{
					propertyStorage.VariableType = value;
				}
			}

			/// <summary>
			/// One-to-many side of the parent link. Its inverse is ParentRelation, and the set it
			/// returns is the tag's own _Children.
			/// </summary>
			public sealed class ChildrenRelationDefinition : OneToManyRelationDefinition<Tag, Tag>
			{
				public TagDefinition Class { get; }
				public TagDefinition RelatedClass { get; }
				public override IManyToOneRelationDefinition<Tag, Tag> RelatedRelation => RelatedClass.ParentRelation;

				internal ChildrenRelationDefinition(TagDefinition @class)
					: base(@class, "Children", @class.Model.Tag)
				{
					Class = @class;
					RelatedClass = @class.Model.Tag;
				}

				public override ModelOneToManySet<Tag, Tag> GetRelatedObjects(Tag @object)
				{
					@object.RequiresNotNull(nameof(@object));

					return @object._Children;
				}
			}

			/// <summary>
			/// Many-to-one link to the packed term. It declares no inverse relation and keeps the
			/// term's id in PackedTermId.
			/// </summary>
			public sealed class PackedTermRelationDefinition : ManyToOneRelationDefinition<Tag, Properties, PackedTerm>
			{
				public TagDefinition Class { get; }
				public PackedTermDefinition RelatedClass { get; }
				public override IOneToManyRelationDefinition<PackedTerm, Tag>? RelatedRelation => null;
				public override ManyToOneIdPropertyDefinition<Tag, Properties>? RelatedObjectIdProperty => Class.PackedTermIdProperty;

				internal PackedTermRelationDefinition(TagDefinition @class)
					: base(@class, "PackedTerm", @class.Model.PackedTerm)
				{
					Class = @class;
					RelatedClass = @class.Model.PackedTerm;
				}

				protected override ObjectReference<PackedTerm>? GetObjectReference(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.PackedTerm;
				}

				protected override ObjectReference<PackedTerm>? SetObjectReference(Tag propertyObject, Properties propertyStorage, Transaction? transaction, ObjectReference<PackedTerm>? objectReference)
				{
					// Swaps in the new reference atomically and returns the reference that was
					// passed in.
					Interlocked.Exchange(ref propertyStorage.PackedTerm, objectReference);
					return objectReference;
				}

				/// <summary>
				/// Resolves an id through the repository cache of the tag's own library.
				/// </summary>
				protected override PackedTerm? GetRelatedObject(Tag propertyObject, Guid id)
				{
					return propertyObject.Library.Repository.GetCache<PackedTerm>().GetItem(id);
				}
			}

			/// <summary>
			/// Many-to-one side of the parent link, paired with ChildrenRelation, so setting Parent
			/// is matched by the parent's Children set.
			/// </summary>
			public sealed class ParentRelationDefinition : ManyToOneRelationDefinition<Tag, Properties, Tag>
			{
				public TagDefinition Class { get; }
				public TagDefinition RelatedClass { get; }
				public override IOneToManyRelationDefinition<Tag, Tag>? RelatedRelation => RelatedClass.ChildrenRelation;
				public override ManyToOneIdPropertyDefinition<Tag, Properties>? RelatedObjectIdProperty => Class.ParentIdProperty;

				internal ParentRelationDefinition(TagDefinition @class)
					: base(@class, "Parent", @class.Model.Tag)
				{
					Class = @class;
					RelatedClass = @class.Model.Tag;
				}

				protected override ObjectReference<Tag>? GetObjectReference(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.Parent;
				}

				protected override ObjectReference<Tag>? SetObjectReference(Tag propertyObject, Properties propertyStorage, Transaction? transaction, ObjectReference<Tag>? objectReference)
				{
					Interlocked.Exchange(ref propertyStorage.Parent, objectReference);
					return objectReference;
				}

				/// <summary>
				/// Parents are looked up in the same library as the child.
				/// </summary>
				protected override Tag? GetRelatedObject(Tag propertyObject, Guid id)
				{
					return propertyObject.Library.Repository.GetCache<Tag>().GetItem(id);
				}
			}

			/// <summary>
			/// Link to the owning project, paired with the project's Tags relation and stored in
			/// ProjectId, which IsDeleted tests.
			/// </summary>
			public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<Tag, Properties, Project>
			{
				public TagDefinition Class { get; }
				public ProjectDefinition RelatedClass { get; }
				public override IOneToManyRelationDefinition<Project, Tag>? RelatedRelation => RelatedClass.TagsRelation;
				public override ManyToOneIdPropertyDefinition<Tag, Properties>? RelatedObjectIdProperty => Class.ProjectIdProperty;

				internal ProjectRelationDefinition(TagDefinition @class)
					: base(@class, "Project", @class.Model.Project)
				{
					Class = @class;
					RelatedClass = @class.Model.Project;
				}

				protected override ObjectReference<Project>? GetObjectReference(Tag propertyObject, Properties propertyStorage, Transaction? transaction)
				{
					return propertyStorage.Project;
				}

				protected override ObjectReference<Project>? SetObjectReference(Tag propertyObject, Properties propertyStorage, Transaction? transaction, ObjectReference<Project>? objectReference)
				{
					Interlocked.Exchange(ref propertyStorage.Project, objectReference);
					return objectReference;
				}

				protected override Project? GetRelatedObject(Tag propertyObject, Guid id)
				{
					return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
				}
			}

			/// <summary>
			/// Many-to-many membership through TagGroupTag junction objects. Its inverse is the
			/// group's explicit entries, while Groups() looks at each group's AllEntries.
			/// </summary>
			public sealed class TagGroupsRelationDefinition : ManyToManyRelationDefinition<Tag, TagGroupTag, TagGroup>
			{
				public TagDefinition Class { get; }
				public TagGroupTagDefinition JunctionClass { get; }
				public TagGroupDefinition RelatedClass { get; }
				public override IManyToOneRelationDefinition<TagGroupTag, Tag> JunctionToLocalRelation => JunctionClass.TagRelation;
				public override IManyToOneRelationDefinition<TagGroupTag, TagGroup> JunctionToRelatedRelation => JunctionClass.TagGroupRelation;
				public override IManyToManyRelationDefinition<TagGroup, TagGroupTag, Tag> RelatedRelation => RelatedClass.ExplicitEntriesRelation;

				internal TagGroupsRelationDefinition(TagDefinition @class)
					: base(@class, "TagGroups", @class.Model.TagGroupTag, @class.Model.TagGroup)
				{
					Class = @class;
					JunctionClass = @class.Model.TagGroupTag;
					RelatedClass = @class.Model.TagGroup;
				}

				public override ModelManyToManySet<TagGroup, TagGroupTag, Tag> GetRelatedObjects(Tag @object)
				{
					@object.RequiresNotNull(nameof(@object));
					return @object.TagGroups;
				}

				/// <summary>
				/// Builds the junction between this tag and the group, then calls JunctionCreated
				/// on it before handing it back.
				/// </summary>
				public override TagGroupTag CreateJunction(Tag @object, TagGroup relatedObject)
				{
					var junction = new TagGroupTag(@object, relatedObject);
					junction.JunctionCreated();
					return junction;
				}
			}
			#endregion
		}
		#endregion
	}
}
