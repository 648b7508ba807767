/*
 * A checkable list of Excel export column models whose quick search matches on DisplayName.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using System.Windows.Controls;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
	public partial class ExcelExcportColumnModelList : RENVETIX.ElsaTia.ApplicationModules.Common.Lists.CheckableListView
	{
		public ExcelExcportColumnModelList()
		{
			InitializeComponent();
		}
		public override Type ItemType
		{
			get
			{
				return typeof( ExcelExportColumnModel );
			}
		}
		protected override System.Predicate<object> GetSimpleSearchFilter( string text )
		{
			return ( obj ) =>
			{ 
				var model = obj as ExcelExportColumnModel; 
				// The match is a case-insensitive substring test under the current culture. Empty
				// text matches every model, since IndexOf returns 0, and objects of other types
				// never match.
				return ( model != null && ! ( model.DisplayName.IndexOf( text, StringComparison.CurrentCultureIgnoreCase ) == -1 ) ); 
			};
		}
	}
}
