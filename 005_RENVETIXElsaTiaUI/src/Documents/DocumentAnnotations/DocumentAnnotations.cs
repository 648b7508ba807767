using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Selection;

namespace RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations
{
	#region annotations

	/// <summary>
	/// Margin annotation for a whole quotation; the quotation comes from the owning group, so this
	/// must only be placed in a QuotationAnnotationGroup.
	/// </summary>
	public class FullQuotationAnnotation : ContainerAnnotation, IItemWithComment
	{
		#region creation
		public FullQuotationAnnotation(AnnotationCategory category, params SubAnnotation[] subAnnotations) : base(category, subAnnotations)
		{
		}
		#endregion

		#region properties
		public Quotation Quotation
		{
			get
			{
				// Throws InvalidCastException if the group is not a QuotationAnnotationGroup, and
				// NullReferenceException if it has no group yet.
				return ((QuotationAnnotationGroup)Group).Quotation;
			}
		}
		#endregion

		#region methods
		public override string ToString()
		{
			return string.Format("{0} {1}".NlsNeutral(), Quotation, base.ToString());
		}
		#endregion

		#region label height
		private double _LabelHeight;
		public double LabelHeight
		{
			get
			{
				return _LabelHeight;
			}
			set
			{
				// Change notification is raised only when the value differs, so assigning the same
				// height repeatedly does not trigger relayout.
				bool change = (_LabelHeight != value);
				_LabelHeight = value;
				if (change) OnPropertyChanged("LabelHeight");
			}
		}
		#endregion

		#region IItemWithComment Members
		public string CommentText
		{
			get
			{
				// Returns null when the quotation has no comment medium or when there is no UI
				// session, instead of throwing.
				Medium medium = Quotation?.Comment?.Medium;
				if (medium == null) return null;

				ProjectUiSession session = Category.AnnotationManager.AnnotationManagerHost?.Session;
				if (session == null) return null;

				return session.GetTextDocument(medium)?.Text;
			}
		}
		#endregion

		#region MarginDisplayName
		public string MarginDisplayName
		{
			get 
			{
				Quotation quotation = Quotation;
				if (quotation == null) return null;

				// Memo quotations show "number, non-breaking space, name", so the number never
				// wraps away from the name; all other sources use the full display name.
				if (quotation.Source is Memo)
				{
					return quotation.Number.ToString(CultureInfo.CurrentCulture) + "\u00A0".NlsNeutral() + quotation.DisplayName;
				}
				else 
				{ 
					return quotation.FullDisplayName; 
				}
			}
		}

		/// <summary>
		/// Gets the full display name with folder structure.
		/// Format: "FolderPath > [D 1: ]SourceName > QuotationName" (D prefix only for Document sources)
		/// </summary>
		public string FullDisplayNameWithFolder
		{
			get
			{
				Quotation quotation = Quotation;
				if (quotation == null) return null;

				// Each part is dropped when null, so a source in the root folder yields "D 1: Doc
				// > Quote" with no leading separator.
				string sourceFolderPath = BuildSourceFolderHierarchy(quotation.Source);
				string sourceName = FormatSourceName(quotation.Source);
				string quotationName = quotation.FullDisplayName;

				List<string> parts = new List<string>();
				if (sourceFolderPath != null) parts.Add(sourceFolderPath);
				if (sourceName != null) parts.Add(sourceName);
				if (quotationName != null) parts.Add(quotationName);

				return string.Join(" > ", parts);
			}
		}

		/// <summary>
		/// Formats the source name.
		/// Adds "D 1: " prefix only for Document sources.
		/// </summary>
		private static string FormatSourceName(Source source)
		{
			// Only documents get the numbered prefix; e.g. document 3 named "Interview" becomes "D
			// 3: Interview".
			if (source is Document document)
			{
				// Format: "D 1: DocumentName"
				return $"D {document.Number}: {document.Name}";
			}
			return source?.Name;
		}

		/// <summary>
		/// Builds the source folder hierarchy string.
		/// Returns null if source is in root folder or has no folder.
		/// </summary>
		private static string BuildSourceFolderHierarchy(Entity source)
		{
			Folder sourceFolder = source?.Folder;
			// A folder whose own parent is null is the root, so a source directly in the root
			// yields null rather than the root's name.
			if (sourceFolder == null || sourceFolder.Folder == null)
			{
				return null;
			}

			List<string> folderNames = new List<string>();
			// Walks upward and stops before the root, so the root name never appears; names are
			// collected child-first and reversed, e.g. Root/A/B gives "A > B".
			while (sourceFolder != null && sourceFolder.Folder != null)
			{
				folderNames.Add(sourceFolder.Name);
				sourceFolder = sourceFolder.Folder;
			}

			folderNames.Reverse();
			return string.Join(" > ", folderNames);
		}
		#endregion
	}


	/// <summary>
	/// Overview marker for a quotation; like FullQuotationAnnotation it assumes its group is a
	/// QuotationAnnotationGroup.
	/// </summary>
	public class OverviewAnnotation : Annotation
	{
		#region ctors
		public OverviewAnnotation(AnnotationCategory category) : base(category) { }
		#endregion

		#region methods
		public Quotation Quotation
		{
			get
			{
				return ((QuotationAnnotationGroup)Group).Quotation;
			}
		}
		#endregion

		#region methods
		public override string ToString()
		{
			return string.Format("{0} {1}".NlsNeutral(), Quotation, base.ToString());
		}
		#endregion
	}

	#endregion

	#region annotation groups

	public class QuotationAnnotationGroup : LocationBasedAnnotationGroup
	{
		#region creation
		public QuotationAnnotationGroup(AnnotationManager manager, AnnotationRefreshAndLayoutContext context, Quotation quotation, params Annotation[] annotations)
		: base(manager, context, annotations)
		{
			Quotation = quotation;

			// Binds the group's final location to the quotation's location, so the group follows
			// the quotation when it moves.
			InAnnotationLayoutContext(context, () => this.Bind(LocationBasedAnnotationGroup.FinalLocationProperty, this, src => src.Quotation.Location));
		}
		#endregion

		#region properties
		public Quotation Quotation
		{
			get;
			private set;
		}
		#endregion

		#region methods
		/// <summary>
		/// Returns false when no relocate action applies, or when the action turned invalid by the
		/// time the work ran, which cancels it.
		/// </summary>
		protected internal override bool SizeOrMoveSessionCompleted(SizeOrMoveSession session)
		{
			RelocateQuotationAction relocateAction = Manager.AnnotationManagerHost.DocumentBusinessLogic.GetRelocateQuotationAction(this);
			if (relocateAction == null) return false;

			// success is set inside the delegate, so this result is only accurate if ExecuteWork
			// runs the delegate before returning.
			bool success = true;

			((IBasicUiService)Manager.AnnotationManagerHost.UiService).ExecuteWork(false, session.QuotationActionMessage, delegate(AsyncWorkUnit wu) 
			{ 
				if (relocateAction.IsValid())
				{
					relocateAction.Execute(wu);
					return RENVETIX.ElsaTia.Model.Core.WorkUnit.WorkOutcome.Success;
				}
				else
				{
					success = false;
					return RENVETIX.ElsaTia.Model.Core.WorkUnit.WorkOutcome.Cancel;
				}
			});

			return success;
		}
		protected override GetOrCreateQuotationHelper CreateQuotationHelper()
		{
			return Manager.AnnotationManagerHost.DocumentBusinessLogic.CreateQuotationHelper(this);
		}
		protected override void OnLocationChanged(AnnotationRefreshAndLayoutContext context)
		{
			base.OnLocationChanged(context);
			// Bounds are recomputed from the new location within the same layout context so that
			// the group redraws at the new place.
			AnnotationBounds bounds = Manager.AnnotationManagerHost.GetAnnotationBounds(Location, context);
			SetBounds(bounds, false, context);
		}
		public override string ToString()
		{
			return string.Format("{0} {1}".NlsNeutral(), Quotation, base.ToString());
		}
		#endregion
	}

	public class MemoGroupSubAnnotation : EntityGroupSubAnnotation
	{
		#region public properties

		/// <summary>
		/// Gets the memo group.
		/// </summary>
		/// <value>The memo group.</value>
		public MemoGroup MemoGroup
		{
			get
			{
				return (MemoGroup)Group;
			}
		}
		#endregion

		#region public methods

		/// <summary>
		/// Initializes a new instance of the <see cref="MemoGroupSubAnnotation"/> class.
		/// </summary>
		/// <param name="memoGroup">The memo group.</param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="memoGroup"/> is <see langword="null"/>.</exception>
		public MemoGroupSubAnnotation(MemoGroup memoGroup)
			: base(memoGroup)
		{
		}
		#endregion
	}
	public abstract class EntityGroupSubAnnotation : SubAnnotation
	{
		#region public properties

		/// <summary>
		/// Gets the group.
		/// </summary>
		public Group Group { get; private set; }

		/// <summary>
		/// Gets the entity.
		/// </summary>
		public override Entity Entity
		{
			get
			{
				return Group;
			}
		}
		#endregion

		#region public methods

		/// <summary>
		/// Initializes a new instance of the <see cref="EntityGroupSubAnnotation"/> class.
		/// </summary>
		/// <param name="group">The group.</param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="group"/> is <see langword="null"/>.</exception>
		public EntityGroupSubAnnotation(Group group)
		{
			Contract.RequiresNotNull(group, "group");

			Group = group;
		}

		/// <summary>
		/// All entity group sub annotations are drawn with a double border.
		/// </summary>
		public override bool HasDoubleBorder => true;
		#endregion
	}
	public class TagGroupSubAnnotation : EntityGroupSubAnnotation
	{
		#region public properties

		/// <summary>
		/// Gets the tag group.
		/// </summary>
		/// <value>The tag group.</value>
		public TagGroup TagGroup
		{
			get
			{
				return (TagGroup)Group;
			}
		}
		#endregion

		#region public methods

		/// <summary>
		/// Initializes a new instance of the <see cref="TagGroupSubAnnotation"/> class.
		/// </summary>
		/// <param name="tagGroup">The tag group.</param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="tagGroup"/> is <see langword="null"/>.</exception>
		public TagGroupSubAnnotation(TagGroup tagGroup)
			: base(tagGroup)
		{
		}
		#endregion
	}

	public class NetworkViewSubAnnotation : SubAnnotation
	{
		#region public properties

		public NetworkView NetworkView
		{
			get;
			private set;
		}

		public override Entity Entity
		{
			get
			{
				return NetworkView;
			}
		}
		#endregion

		#region public methods

		public NetworkViewSubAnnotation(NetworkView networkView)
		{
			Contract.RequiresNotNull(networkView, "networkView");

			NetworkView = networkView;
		}
		#endregion
	}

	#endregion

	#region sub annotations

	public abstract class LinkSubAnnotation : SubAnnotation
	{
		#region public properties

		/// <summary>
		/// Gets the link.
		/// </summary>
		public Link Link
		{
			get;
			private set;
		}

		public virtual User IconUser
		{
			get { return Link.Author; }
		}

		/// <summary>
		/// Gets a value indicating whether this link is outgoing which is the case
		/// if this annotation does not represent the target of the link.
		/// </summary>
		public bool IsOutgoing
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the local entity, ie. the one represented by this annotation.
		/// </summary>
		public Entity LocalEntity
		{
			get
			{
				// An outgoing link has this annotation at its source; an incoming one has it at
				// its target.
				return IsOutgoing ? Link.Source : Link.Target;
			}
		}

		public Entity RemoteEntity => IsOutgoing ? Link.Target : Link.Source;

		/// <summary>
		/// Gets the entity.
		/// </summary>
		public override Entity Entity
		{
			get
			{
				// The displayed entity is the far end of the link, not the one this annotation
				// sits on.
				return RemoteEntity;
			}
		}
		#endregion

		#region public methods

		/// <summary>
		/// Initializes a new instance of the <see cref="LinkSubAnnotation"/> class.
		/// </summary>
		/// <param name="link">The link.</param>
		/// <param name="isOutgoing">if set to <c>true</c> [is outgoing].</param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="link"/> is <see langword="null"/>.</exception>
		public LinkSubAnnotation(Link link, bool isOutgoing)
		{
			Contract.RequiresNotNull(link, "link");

			Link = link;
			IsOutgoing = isOutgoing;
		}

		#endregion

		#region methods
		public override string ToString()
		{
			return string.Format("{0} {1}".NlsNeutral(), Link, base.ToString());
		}
		#endregion
	}

	public class HyperlinkSubAnnotation : LinkSubAnnotation
	{
		#region properties
		public Quotation Quotation
		{
			get;
			private set;
		}
		#endregion

		#region ctors
		public HyperlinkSubAnnotation(Link link, bool isOutgoing, Quotation quotation)
		: base(link, isOutgoing)
		{
			Contract.RequiresNotNull(quotation, "quotation");

			Quotation = quotation;
		}
		#endregion
	}

	public class MemoSubAnnotation : LinkSubAnnotation
	{
		#region public properties

		/// <summary>
		/// Gets the memo.
		/// </summary>
		/// <value>The memo.</value>
		public Memo Memo
		{
			get;
			private set;
		}
		#endregion

		#region public methods

		/// <summary>
		/// Initializes a new instance of the <see cref="MemoSubAnnotation"/> class.
		/// </summary>
		/// <param name="link">The link.</param>
		/// <param name="isOutgoing">if set to <c>true</c> [is outgoing].</param>
		/// <param name="memo">The memo.</param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="link"/> is <see langword="null"/> - or - <paramref name="memo"/> is <see langword="null"/>.</exception>
		public MemoSubAnnotation(Link link, bool isOutgoing, Memo memo)
			: base(link, isOutgoing)
		{
			Contract.RequiresNotNull(memo, "memo");

			Memo = memo;
		}
		#endregion
	}

	public class TagSubAnnotation : LinkSubAnnotation
	{
		#region public properties

		/// <summary>
		/// Gets the tag.
		/// </summary>
		/// <value>The tag.</value>
		public Tag Tag
		{
			get;
			private set;
		}

		private readonly bool IsICAMode;

		public override User IconUser
		{
			// In ICA mode the icon shows the link's creator instead of its author.
			get => !IsICAMode ? Link.Author : Link.Creator;
		}
		public bool IsCreatedByAi
		{
			get;
		}
		#endregion

		#region public methods

		/// <summary>
		/// Initializes a new instance of the <see cref="TagSubAnnotation"/> class.
		/// </summary>
		/// <param name="link">The link.</param>
		/// <param name="isOutgoing">if set to <c>true</c> [is outgoing].</param>
		/// <param name="tag">The tag.</param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="link"/> is <see langword="null"/> - or - <paramref name="tag"/> is <see langword="null"/>.</exception>
		public TagSubAnnotation(Link link, bool isOutgoing, Tag tag, bool isICAMode)
			: base(link, isOutgoing)
		{
			Contract.RequiresNotNull(tag, "tag");

			Tag = tag;
			IsICAMode = isICAMode;
			// Computed once at construction, so later changes to the link are not reflected.
			IsCreatedByAi = link.IsCreatedByAi();
		}
		#endregion
	}

	#endregion
}
