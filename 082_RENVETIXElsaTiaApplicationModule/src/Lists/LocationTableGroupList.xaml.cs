/*
 * List view declaring Entity as its item type; adds no behaviour beyond the GenericListView base.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
	public partial class LocationTableGroupList : GenericListView
	{
		public LocationTableGroupList() { InitializeComponent(); }

		public override Type ItemType => typeof(Entity);
	}
}
