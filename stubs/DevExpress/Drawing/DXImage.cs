// Stand-in for DevExpress.Drawing (DevExpress): DXImage, a picture (here over a System.Drawing
// image), and DXImageFormat, a picture format.
using System;

namespace DevExpress.Drawing
{
	/// <summary>A picture, over a System.Drawing image.</summary>
	public class DXImage : IDisposable
	{
		/// <summary>Makes the picture of <paramref name="image"/>.</summary>
		public DXImage(System.Drawing.Image image) { NativeImage = image; }

		/// <summary>The System.Drawing image.</summary>
		public System.Drawing.Image NativeImage { get; }

		/// <summary>The size in pixels.</summary>
		public System.Drawing.Size Size => NativeImage?.Size ?? System.Drawing.Size.Empty;

		/// <summary>The picture of a System.Drawing image.</summary>
		public static implicit operator DXImage(System.Drawing.Image image) => image == null ? null : new DXImage(image);

		/// <summary>Releases the image.</summary>
		public void Dispose() => NativeImage?.Dispose();
	}

	/// <summary>A picture format.</summary>
	public sealed class DXImageFormat
	{
		private DXImageFormat(string name) { Name = name; }

		/// <summary>The name of the format.</summary>
		public string Name { get; }

		/// <summary>PNG.</summary>
		public static DXImageFormat Png { get; } = new DXImageFormat("Png");

		/// <summary>JPEG.</summary>
		public static DXImageFormat Jpeg { get; } = new DXImageFormat("Jpeg");

		/// <summary>BMP.</summary>
		public static DXImageFormat Bmp { get; } = new DXImageFormat("Bmp");

		/// <inheritdoc/>
		public override string ToString() => Name;
	}
}
