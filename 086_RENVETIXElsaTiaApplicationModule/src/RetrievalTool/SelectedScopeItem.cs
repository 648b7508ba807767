/*
 * Wraps one selected retrieval scope entry (a document, document group, tag, tag group or folder)
 * and derives a display name and a small icon from it. Each constructor fills one entity property
 * and sets flags that record which kind was given. The Name and Icon getters read those flags to
 * pick the filled property, and private setters keep the entry fixed after construction.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Resources;
using System.Windows.Media;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{

	public class SelectedScopeItem
	{
		/// <summary>
		/// These flags are set only by the constructors; together they tell which of the five
		/// entity properties holds the value, while the others stay null.
		/// </summary>
		private bool IsGroup;
		private bool _IsFolder;
		private bool IsDocumentScope;
		public Document Document { get; private set; }
		public DocumentGroup DocumentGroup { get; private set; }
		public Tag Tag { get; private set; }
		public TagGroup TagGroup { get; private set; }
		public Folder Folder { get; private set; }


		public SelectedScopeItem(Document document)
		{
			Document = document;
			IsGroup = false;
			IsDocumentScope = true;
		}

		public SelectedScopeItem(DocumentGroup group)
		{
			DocumentGroup = group;
			IsGroup = true;
			IsDocumentScope = true;
		}

		public SelectedScopeItem(Tag tag)
		{
			Tag = tag;
			IsGroup = false;
			IsDocumentScope = false;
		}

		public SelectedScopeItem(TagGroup group)
		{
			TagGroup = group;
			IsGroup = true;
			IsDocumentScope = false;
		}

		/// <summary>
		/// IsGroup keeps its default false here. The folder flag wins in both Name and Icon, so
		/// isDocumentScope has no effect on a folder's name or icon.
		/// </summary>
		public SelectedScopeItem(Folder folder, bool isDocumentScope)
		{
			Folder = folder;
			_IsFolder = true;
			IsDocumentScope = isDocumentScope;
		}

		public string Name
		{
			get
			{
				// The folder check comes first, then scope, then group. For example, a document
				// with Number 3 and Name "Intro" yields "D3 Intro".
				return _IsFolder ? Folder.Name
					: IsDocumentScope
							? IsGroup ? DocumentGroup.Name : string.Format("D{0} {1}".NlsNeutral(), Document.Number, Document.Name)
							: IsGroup ? TagGroup.Name : Tag.Name;
			}
		}

		public ImageSource Icon
		{
			get
			{
				// This follows the same precedence as Name, and every branch loads the small size,
				// differing only in the image name.
				if (_IsFolder)
				{
					var name = FolderIconConverter.DefaultIconPath;
					return IconLoader.GetImageSource(Size.Small, name);
				}
				else if (IsGroup)
				{
					var name = GetGroupImageName();
					return IconLoader.GetImageSource(Size.Small, name);
				}
				else
				{
					var name = GetImageName();
					return IconLoader.GetImageSource(Size.Small, name);
				}
			}
		}

		private string GetImageName()
		{
			// Medium may be null, and then a null media type is passed to the converter.
			return IsDocumentScope ? DocIconConverter.GetImageName(Document.Medium?.MediaType, Document.HasComments, Document.IsTranscript)
				: TagIconConverter.GetImageName(new object[] { Tag });
		}

		private string GetGroupImageName()
		{
			if (IsDocumentScope)
			{
				// A null group falls back to the plain icon without reading the group's flags.
				if (DocumentGroup == null) return "UI/Entities/DocumentGroup".NlsNeutral();
				var isSmart = DocumentGroup.IsSmart;
				var hasComments = DocumentGroup.HasComments;

				// The smart and commented flags pick one of four names; being commented adds the
				// _Commented suffix.
				return isSmart
					? hasComments
						? "UI/Entities/SmartDocumentGroup_Commented".NlsNeutral()
						: "UI/Entities/SmartDocumentGroup".NlsNeutral()
					: hasComments
						? "UI/Entities/DocumentGroup_Commented".NlsNeutral()
						: "UI/Entities/DocumentGroup".NlsNeutral();
			}
			else
			{
				if (TagGroup == null) return "UI/Entities/CodeGroup".NlsNeutral();
				var isSmart = TagGroup.IsSmart;
				var hasComments = TagGroup.HasComments;

				return isSmart
					? hasComments
						? "UI/Entities/SmartCodeGroup_Commented".NlsNeutral()
						: "UI/Entities/SmartCodeGroup".NlsNeutral()
					: hasComments
						? "UI/Entities/CodeGroup_Commented".NlsNeutral()
						: "UI/Entities/CodeGroup".NlsNeutral();
			}
		}
	}
}
