/*
 * Pairs a relation dash style with a localized label and a preview image for display in a list.
 * The style is kept as given, while the label and image are chosen once in the constructor.
 */
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
	public class LineStyleItem
	{
		public string DashType { get; }
		public BitmapSource Image { get; }
		public RelationTypeDashStyle LineStyle { get; }

		public LineStyleItem( RelationTypeDashStyle style )
		{
			this.LineStyle = style;
			
			// Only Solid gets the solid label and image; every other dash style shares the second
			// label and the dashed picture.
			if ( ( style ) == RelationTypeDashStyle.Solid ) {
				this.DashType = global::RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings.LineStyleItem__this_DashType.UiString();
				this.Image = ImageLoader.Load( this, "Images/Misc/Lines/Line2.png".NlsNeutral() );
			} else {
				this.DashType = global::RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings.LineStyleItem__this_DashType2.UiString();
				this.Image = ImageLoader.Load( this, "Images/Misc/Lines/Line-Dash.png".NlsNeutral() );
			}
		}
	}
}
