/*
 * Tag list whose default item action passes the chosen tag to its data context to create codings.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
	public partial class CodingDialogTagList : GenericListView
	{
		public CodingDialogTagList() { InitializeComponent(); }

		public override Type ItemType => typeof(Tag);

		protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
		{
			// Silently ignores non-Tag items or any other data context.
			if (item is Tag tag && DataContext is CreateCodingsControlClient c)
				c.CreateCodings(tag);
		}
	}
}
