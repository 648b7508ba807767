/*
 * Tree-node view model for one quotation in the object explorer. It casts the wrapped entity to
 * Quotation to supply the display name, numbers, filter match and sort key. It builds right-click
 * menus for single and multiple selection from base-class helpers plus a coding submenu. Deleting,
 * renaming and the double-click action are handed to quotation-specific action, dialog-client and
 * service objects, together with the project session. Where a member checks the cast, an entity
 * that is not a Quotation gives zero, null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Quotations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
	public class BaseQuotationTreeViewModel : ObjectExplorerTreeViewModel
	{
		/// <summary>
		/// Passes parent and entity straight to the base with a fixed false flag. The node keeps no
		/// state of its own; every member reads the base Entity.
		/// </summary>
		public BaseQuotationTreeViewModel(ObjectExplorerTreeViewModel parent, Entity enity)
			: base(parent, enity, false)
		{
		}

		/// <summary>
		/// Null when Entity is not a Quotation, so Name also becomes null through the
		/// null-conditional access.
		/// </summary>
		public Quotation Quotation => Entity as Quotation;

		public override string Name => this.Quotation?.DisplayName;

		/// <summary>
		/// Returns 0 in three cases: no entity, an entity that is not a Quotation, or a quotation
		/// without a Document. A real document number is returned only when all three checks pass.
		/// </summary>
		public int DocumentNumber
		{
			get
			{
				if (this.Entity == null)
				{
					return 0;
				}

				var quotation = this.Entity as Quotation;
				if (quotation == null)
				{
					return 0;
				}

				if (quotation.Document == null)
				{
					return 0;
				}

				return quotation.Document.Number;
			}
		}

		/// <summary>
		/// Same fallbacks as DocumentNumber, but it needs no document; it returns 0 only for a
		/// missing or non-quotation entity.
		/// </summary>
		public int QuotationNumber
		{
			get
			{
				if (this.Entity == null)
				{
					return 0;
				}

				var quotation = this.Entity as Quotation;
				if (quotation == null)
				{
					return 0;
				}

				return quotation.Number;
			}
		}

		public override void OpenInManager()
		{
			// Hands the quotations-manager opener to the base OpenManager, which decides how this
			// node is shown there.
			this.OpenManager( ManagerHelper.OpenQuotationsManager);
		}

		protected override void ApplyLocalFilter(string filterTerm)
		{
			// A null or empty term leaves IsVisible as it was. Otherwise matching is a
			// case-insensitive substring test on FullDisplayName: the term "abc" against "xABCy"
			// gives index 1, so the node is visible.
			if(!string.IsNullOrEmpty(filterTerm))
				this.IsVisible = this.Quotation.FullDisplayName.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1;
		}

		internal override TitledContextMenu CreateContextMenu()
		{
			// The title puts IdNameTag into a localized template, so it falls back the same way
			// IdNameTag does.
			var result = new TitledContextMenu { Title = string.Format(UiStrings.BaseQuotationTreeViewModel__CreateContextMenu__menu_Title, this.IdNameTag) };
			this.AddExpandMenu(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu.UiString(), UiStrings.BaseQuotationTreeViewModel__CreateContextMenu2.UiString());
			result.Items.Add(new Separator());
			this.AddCopyToClipboradCommand(result);
			result.Items.Add(new Separator());
			this.AddEditCommentCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu3.UiString());
			this.AddRenameEntityCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu4.UiString());
			this.AddDeleteEntityCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu5.UiString());
			result.Items.Add(new Separator());
			// Coding submenu: each entry binds one of the shared coding commands and a small icon
			// loaded from a neutral resource path.
			var subMenu = new MenuItem { Header = UiStrings.BaseQuotationTreeViewModel__CreateContextMenu__codingMenuItem_Header.UiString() };
			var item = new MenuItem { Header = UiStrings.BaseQuotationTreeViewModel__CreateContextMenu__item_Header.UiString(), Command = Commands.OpenCodingCommand };
			item.SetIcon(ImageLoader.Load("/Images/Small/ObjectExplorer/OpenCoding.png".NlsNeutral()));
			subMenu.Items.Add(item);
			item = new MenuItem { Header = UiStrings.BaseQuotationTreeViewModel__CreateContextMenu__item_Header2.UiString(), Command = Commands.CodeInVivoCommand };
			item.SetIcon(ImageLoader.Load("/Images/Small/ObjectExplorer/InVivoCoding.png".NlsNeutral()));
			subMenu.Items.Add(item);
			item = new MenuItem { Header = UiStrings.BaseQuotationTreeViewModel__CreateContextMenu__item_Header3.UiString(), Command = Commands.ListCodingCommand };
			item.SetIcon(ImageLoader.Load("/Images/Small/ObjectExplorer/ListCoding.png".NlsNeutral()));
			subMenu.Items.Add(item);
			item = new MenuItem { Header = UiStrings.BaseQuotationTreeViewModel__CreateContextMenu__item_Header4.UiString(), Command = Commands.QuickCodingCommand };
			item.SetIcon(ImageLoader.Load("/Images/Small/ObjectExplorer/QuickCoding.png".NlsNeutral()));
			// Quick coding is enabled only if the session holds last-used tags. This is checked
			// once, when the menu is built.
			item.IsEnabled = this.HasTagsForQuickCoding();
			subMenu.Items.Add(item);
			result.Items.Add(subMenu);
		
			result.Items.Add(new Separator());
			this.AddOpenCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu6.UiString(), "/Images/Small/Documents/Types/Document_Generic.png".NlsNeutral());
			this.AddShowInManagerCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu11.UiString(), "/Images/Small/ObjectExplorer/QuotationManager.png".NlsNeutral());
			this.AddOpenInNetworkViewCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu12.UiString());

			result.Items.Add(new Separator());
			this.AddOpenWordCloudCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu9.UiString());
			this.AddOpenWordListCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu10.UiString());
			return result;
		}
		
		/// <summary>
		/// The multi-selection menu drops comment editing, renaming, the open command and in-vivo
		/// coding. It deletes through AddDeleteEntitiesCommand and uses a fixed title instead of
		/// one naming the quotation.
		/// </summary>
		internal override ContextMenu CreateMultiSelectionContextMenu()
		{
			var result = new TitledContextMenu { Title = UiStrings.BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu__menu_Title.UiString() };
			this.AddExpandMenu(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu.UiString(), UiStrings.BaseQuotationTreeViewModel__CreateContextMenu2.UiString());
			result.Items.Add(new Separator());
			this.AddCopyToClipboradCommand(result);
			result.Items.Add(new Separator());
			this.AddDeleteEntitiesCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu5.UiString());

			result.Items.Add(new Separator());
			var subMenu = new MenuItem { Header = UiStrings.BaseQuotationTreeViewModel__CreateContextMenu__codingMenuItem_Header.UiString() };
			var item = new MenuItem { Header = UiStrings.BaseQuotationTreeViewModel__CreateContextMenu__item_Header.UiString(), Command = Commands.OpenCodingCommand };
			item.SetIcon(ImageLoader.Load("/Images/Small/ObjectExplorer/OpenCoding.png".NlsNeutral()));
			subMenu.Items.Add(item);
			item = new MenuItem { Header = UiStrings.BaseQuotationTreeViewModel__CreateContextMenu__item_Header3.UiString(), Command = Commands.ListCodingCommand };
			item.SetIcon(ImageLoader.Load("/Images/Small/ObjectExplorer/ListCoding.png".NlsNeutral()));
			subMenu.Items.Add(item);
			item = new MenuItem { Header = UiStrings.BaseQuotationTreeViewModel__CreateContextMenu__item_Header4.UiString(), Command = Commands.QuickCodingCommand };
			item.SetIcon(ImageLoader.Load("/Images/Small/ObjectExplorer/QuickCoding.png".NlsNeutral()));
			item.IsEnabled = this.HasTagsForQuickCoding();
			subMenu.Items.Add(item);
			result.Items.Add(subMenu);

			result.Items.Add(new Separator());
			this.AddShowInManagerCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu.UiString(), "/Images/Small/ObjectExplorer/QuotationManager.png".NlsNeutral());
			this.AddOpenInNetworkViewCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu2.UiString());

			result.Items.Add(new Separator());
			this.AddOpenWordCloudCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu9.UiString());
			this.AddOpenWordListCommand(result, UiStrings.BaseQuotationTreeViewModel__CreateContextMenu10.UiString());
			return result;
		}

		private bool HasTagsForQuickCoding()
		{
			var session = this.GetSession();
			// A null LastUsedTags and an empty one both give false; Count() walks the whole
			// sequence to test for at least one tag.
			return session.LastUsedTags != null && session.LastUsedTags.Count() > 0;
		}

		public override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo(ProjectUiSession session, List<Entity> entities)
		{
			// Only Quotation entities are kept and other types are dropped without notice. If none
			// remain, null is returned and no delete work is built.
			var quotations = entities.OfType<Quotation>().ToArray();
			if (quotations.Length == 0)
			{
				return null;
			}

			var action = new DeleteQuotationsAction(session, quotations);
			UiString undoCaption = UiStrings.BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString();
			UiString exceptionCaption = UiStrings.BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption.UiString();
			UiString successMessageFormat = UiStrings.BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__success.UiString();
			// Plural captions are chosen for more than one quotation. For example, 3 quotations
			// use the undoText2, caption2 and success2 strings, while 1 quotation keeps the
			// singular ones.
			if (quotations.Length > 1)
			{
				undoCaption = UiStrings.BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2.UiString();
				exceptionCaption = UiStrings.BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2.UiString();
				successMessageFormat = UiStrings.BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2.UiString();
			}

			return ExecuteWorkInfo.Create(action, undoCaption, exceptionCaption, successMessageFormat);
		}

		public override RenameDialogClient GetRenameDialogClient(ProjectUiSession session)
		{
			// Only a quotation entity can be renamed here; any other entity gets no dialog client.
			var quotation = this.Entity as Quotation;
			if (quotation == null)
			{
				return null;
			}

			return new RenameQuotationRenameDialogClient(session, quotation);
		}

		public override bool HasTextualContent()
		{
			var quotation = this.Entity as Quotation;
			// The cast result goes straight to the base helper, which makes the decision for this
			// node.
			return this.QuotationHasTextualContent(quotation);
		}

		public override List<Quotation> GetQuotationsContaingText()
		{
			var result = new List<Quotation>();
			// The list holds at most one entry, this node's own quotation, and is empty when the
			// node has no textual content.
			if (this.HasTextualContent())
			{
				result.Add(this.Entity as Quotation);
			}
			return result;
		}

		public UiString IdNameTag
		{
			get
			{
				var quotation = this.Entity as Quotation;
				if (quotation == null)
				{
					// Without a quotation, a null entity gets a localized placeholder and any
					// other entity shows its own Name.
					return this.Entity == null ? UiStrings.BaseQuotationTreeViewModel__get_IdNameTag.UiString() : this.Entity.Name.UiString();
				}

				return (UiString)quotation.FullDisplayName;
			}
		}

		/// <summary>
		/// Sorting uses the name of the QuotationNumber property, so siblings are ordered by
		/// quotation number.
		/// </summary>
		public override string SortParameter => "QuotationNumber";

		public override void PerformDoubleClickAction()
		{
			var quotation = this.Entity as Quotation;
			if (quotation != null)
			{
				// Runs the default quotation action for this session and marks it as
				// mouse-initiated, since it is reached only through a double-click. Non-quotation
				// entities do nothing.
				DefaultQuotationActionService.Execute(this.GetSession(), new DefaultQuotationActionService.Parameters
				{
					Quotation = quotation, WasMouseInitiated = true
				});
			}
		}

		public override UiString CreateWordListSingleSelectTitle()
		{
			// Puts the quotation's FullDisplayName into the localized single-selection word-list
			// title.
			return string.Format(UiStrings.BaseQuotationTreeViewModel__CreateWordListSingleSelectTitle, this.Quotation.FullDisplayName).UiString();
		}

		public override UiString CreateWordListMultiSelectTitle()
		{
			// The multi-selection title is a fixed localized string that names no quotation.
			return UiStrings.BaseQuotationTreeViewModel__CreateWordListMultiSelectTitle.UiString();
		}
	}
}
