/*
 * Lists Link items, and its simple search keeps a link when the name of its source, relation type
 * or target contains the search text. The match ignores case under the current culture.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
	/// <summary>
	/// Interaktionslogik für LinkList.xaml
	/// </summary>
	public partial class LinkList : GenericListView
	{
		public LinkList()
		{
			this.InitializeComponent();
		}

		public override Type ItemType
		{
			get
			{
				return typeof(Link);
			}
		}

		#region Overrides

		protected override Predicate<object> GetSimpleSearchFilter(string text)
		{
			return obj =>
			{
				Link link = obj as Link;

				// Objects that are not links never pass the filter.
				if (link == null)
				{
					return false;
				}

				// A null entity or an entity without a name counts as no match instead of
				// throwing.
				Func<Entity, bool> fntEntityFitsText = (entity) => entity != null && entity.Name != null && entity.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;

				// The source, relation type and target are checked in that order, and the first
				// match ends the check with true.
				if (fntEntityFitsText(link.Source))
				{
					return true;
				}
				if (fntEntityFitsText(link.RelationType))
				{
					return true;
				}
				if (fntEntityFitsText(link.Target))
				{
					return true;
				}				
				return false;
			};
		}

		#endregion
	}
}
