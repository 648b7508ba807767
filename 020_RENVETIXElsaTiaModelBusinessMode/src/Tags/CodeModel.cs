/*
 * Represents one node of a codebook tree, built from a tag, from a folder or from raw values. Each
 * node links up through Parent and down through the Codes collection it inherits. Parent is set
 * only when a child is attached through the AddCode override, so hierarchy names and ancestor
 * searches depend on codes being added that way. Color uses Int32.MinValue as the "no color"
 * sentinel, and RelatedTag prefers a surrogate tag over the tag itself.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public class CodeModel : CodebookHierarchieEntity, IMigratableEntity
	{
		#region Public properties

		public Guid Id { get; internal set;  }
		public string Name { get; }
		public string ConformingName { get; set; }

		public string HierarchicalName
		{
			get
			{
				if (Parent == null)
					return Name;
				// Names are joined from the root down with "::". For example, A over B over C
				// gives "A::B::C" for C.
				return Parent.HierarchicalName + "::".NlsNeutral() + Name;
			}
		}

		public string HierarchicalNameUpToFirstNonAbstractParent
		{
			get
			{
				// Climbing stops at a folder or a non-abstract parent. With non-abstract A over
				// abstract B over C, C yields "B: C".
				if (Parent == null || Parent.IsFolder || !Parent.IsAbstract)
					return Name;
				return Parent.HierarchicalNameUpToFirstNonAbstractParent + ": ".NlsNeutral() + Name;
			}
		}

		public string Description { get; internal set;  }
		public bool IsCodable { get; internal set; }

		public CodeModel Parent { get; private set; }

		public int Color = Int32.MinValue;

		public bool HasColorDefinition
		{
			get { return Color != Int32.MinValue; }
		}

		public EffectiveType? CodeType { get; internal set; }

		public bool IsAbstract { get; internal set; }

		public bool IsFolder { get; internal set; }
		public Folder FolderEntity { get; set; }

		public bool IsCategory
		{
			get { return CodeType == EffectiveType.Category; }
		}

		public Tag Tag { get; set; }
		public Tag SurrogateTag { get; set; }
		public Tag AdHocTag { get; set; }

		public Tag RelatedTag { get { return SurrogateTag ?? Tag; } }

		public List<Guid> NoteRefIds = new List<Guid>();

		#endregion

		public CodeModel(Guid id, string name, string description, bool isCodable, int color = Int32.MinValue)
		{
			Id = id;
			Name = name;
			Description = description;
			IsCodable = isCodable;
			Color = color;
		}

		internal IEnumerable<Tag> TagsToBeAddedToGroupForThisCode()
		{
			var result = new List<Tag>();
			// An abstract code adds its own related tag plus the result of each child,
			// recursively. Descent stops at each non-abstract child, which adds only its own tag.
			if (IsAbstract)
			{
				Tag tag = RelatedTag;
				if (tag != null)
					result.Add(tag);

				foreach (var child in Codes)
					result.AddRange(child.TagsToBeAddedToGroupForThisCode());
			}
			else
			{
				Tag tag = RelatedTag;
				if (tag != null)
					result.Add(tag);
			}
			return result;
		}

		public CodeModel(Tag tag, string description, int color = Int32.MinValue)
			: this(tag.Id, tag.LocalName, description, ShouldOfferedAsCodable(tag), color)
		{
			Tag = tag;
			// This runs after the main constructor has copied the tag's id, so an empty tag id is
			// replaced by a fresh Guid.
			ValidateId();
		}

		public CodeModel(Folder folder, string description, int color = Int32.MinValue)
			: this(folder.Id, folder.Name, description, false, color)
		{
			IsFolder = true;
		}

		public static bool ShouldOfferedAsCodable(Tag tag)
		{
			return tag != null &&
			       new[]
			       {
				       EffectiveType.Category, EffectiveType.CodeGroup, EffectiveType.Code
			       }.Contains(tag.EffectiveType);
		}
		protected override void AddCode(CodeModel code)
		{
			base.AddCode(code);
			code.Parent = this;
		}

		internal override CodeModel FindCodeInSubtree(Guid id)
		{
			// This node is checked before its descendants, so a match on the node itself is
			// returned first.
			if (Id.Equals(id))
				return this;
			return base.FindCodeInSubtree(id);
		}

		public override bool WithAllCodesDoWhile(Func<CodeModel, bool> action)
		{
			// If the action returns false for this node, no descendant is visited, and false is
			// passed back to the caller.
			if (!action(this))
				return false;
			return base.WithAllCodesDoWhile(action);
		}

		internal void ValidateId()
		{
			if (Id != Guid.Empty)
				return;
			Id = Guid.NewGuid();
		}

		internal CodeModel FirstNonAbstractParent()
		{
			// Folders and abstract ancestors are both skipped. The result is null when there is no
			// parent or every ancestor is one of those.
			if (Parent == null)
				return null;
			if (Parent.IsFolder)
				return Parent.FirstNonAbstractParent();
			if (!Parent.IsAbstract)
				return Parent;
			return Parent.FirstNonAbstractParent();
		}
	}
}
