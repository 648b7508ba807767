/*
 * Lets PaintableIcon hold either a System.Drawing Image or a WPF ImageSource through the
 * non-generic WrappedIcon base. The generic subclass stores the image, and the two named
 * subclasses fix its type.
 */
using System.Drawing;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments
{
	public abstract class WrappedIcon
	{
		protected WrappedIcon()
		{
		}
	}

	public class WrappedIcon<TImage> : WrappedIcon
	{
		public TImage Icon { get; protected set; }

		public WrappedIcon(TImage icon)
		{
			this.Icon = icon;
		}
	}

	public class WrappedMediaIcon : WrappedIcon<ImageSource>
	{
		public WrappedMediaIcon(ImageSource icon) : base(icon)
		{
		}
	}

	public class WrappedDrawingIcon : WrappedIcon<System.Drawing.Image>
	{
		public WrappedDrawingIcon(System.Drawing.Image icon) : base(icon)
		{
		}
	}
}
