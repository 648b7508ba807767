// Stand-in for the drawing nodes of the word-processing library (Aspose.Words.Drawing): shapes with
// their image data and OLE objects. Images keep their bytes; drawing a shape that holds no bitmap
// (a vector shape, a metafile) is rendering, which no served package does: ShapeRenderer says so.
using System;
using System.Drawing;
using System.IO;
using Aspose.Words.Rendering;

namespace Aspose.Words.Drawing
{
	/// <summary>Horizontal alignment of a floating object.</summary>
	public enum HorizontalAlignment
	{
		None,
		Default = None,
		Left,
		Center,
		Right,
		Inside,
		Outside,
	}

	/// <summary>The kind of a shape.</summary>
	public enum ShapeType
	{
		NonPrimitive,
		Rectangle,
		TextBox,
		Image,
		OleObject,
	}

	/// <summary>The format of a shape's image.</summary>
	public enum ImageType
	{
		NoImage,
		Unknown,
		Emf,
		Wmf,
		Pict,
		Jpeg,
		Png,
		Bmp,
		Eps,
		WebP,
		Gif,
	}

	/// <summary>Size and resolution of an image.</summary>
	public class ImageSize
	{
		/// <summary>A size in pixels at 96 dpi.</summary>
		public ImageSize(int widthPixels, int heightPixels) : this(widthPixels, heightPixels, 96, 96)
		{
		}

		/// <summary>A size in pixels at the resolution.</summary>
		public ImageSize(int widthPixels, int heightPixels, double horizontalResolution, double verticalResolution)
		{
			WidthPixels = widthPixels;
			HeightPixels = heightPixels;
			HorizontalResolution = horizontalResolution;
			VerticalResolution = verticalResolution;
		}

		/// <summary>Width in pixels.</summary>
		public int WidthPixels { get; }

		/// <summary>Height in pixels.</summary>
		public int HeightPixels { get; }

		/// <summary>Horizontal resolution in dpi.</summary>
		public double HorizontalResolution { get; }

		/// <summary>Vertical resolution in dpi.</summary>
		public double VerticalResolution { get; }

		/// <summary>Width in points.</summary>
		public double WidthPoints => WidthPixels * 72.0 / (HorizontalResolution > 0 ? HorizontalResolution : 96);

		/// <summary>Height in points.</summary>
		public double HeightPoints => HeightPixels * 72.0 / (VerticalResolution > 0 ? VerticalResolution : 96);
	}

	/// <summary>The image of a shape.</summary>
	public class ImageData
	{
		private byte[] bytes;

		/// <summary>The image's bytes as stored (null when there is none).</summary>
		public byte[] ImageBytes
		{
			get => bytes;
			set
			{
				bytes = value;
				ImageType = Internal.ImageInfo.TypeOf(value);
				ImageSize = Internal.ImageInfo.SizeOf(value);
			}
		}

		/// <summary>The image's format.</summary>
		public ImageType ImageType { get; private set; } = ImageType.NoImage;

		/// <summary>The image's size in pixels.</summary>
		public ImageSize ImageSize { get; private set; } = new ImageSize(0, 0);

		/// <summary>Whether there is an image.</summary>
		public bool HasImage => bytes != null && bytes.Length > 0;

		/// <summary>Part of the image cut away on the left (0..1).</summary>
		public double CropLeft { get; set; }

		/// <summary>Part of the image cut away on the right (0..1).</summary>
		public double CropRight { get; set; }

		/// <summary>Part of the image cut away at the top (0..1).</summary>
		public double CropTop { get; set; }

		/// <summary>Part of the image cut away at the bottom (0..1).</summary>
		public double CropBottom { get; set; }

		/// <summary>Where a linked image lives.</summary>
		public string SourceFullName { get; set; } = string.Empty;

		/// <summary>The image's bytes.</summary>
		public byte[] ToByteArray() => bytes ?? Array.Empty<byte>();

		/// <summary>The image's bytes as a stream.</summary>
		public Stream ToStream() => new MemoryStream(ToByteArray(), false);

		/// <summary>Sets the image from bytes.</summary>
		public void SetImage(byte[] imageBytes) => ImageBytes = imageBytes;

		/// <summary>Sets the image from a stream.</summary>
		public void SetImage(Stream stream)
		{
			using var memory = new MemoryStream();
			stream.CopyTo(memory);
			ImageBytes = memory.ToArray();
		}

		/// <summary>Sets the image from a file.</summary>
		public void SetImage(string fileName) => ImageBytes = File.ReadAllBytes(fileName);

		/// <summary>Writes the image's bytes to the file.</summary>
		public void Save(string fileName) => File.WriteAllBytes(fileName, ToByteArray());

		/// <summary>Writes the image's bytes to the stream.</summary>
		public void Save(Stream stream) => stream.Write(ToByteArray(), 0, ToByteArray().Length);
	}

	/// <summary>An embedded or linked OLE object of a shape.</summary>
	public class OleFormat
	{
		/// <summary>The program that made the object ("Excel.Sheet.12", "Word.Document.8"…).</summary>
		public string ProgId { get; set; } = string.Empty;

		/// <summary>Whether the object is linked rather than embedded.</summary>
		public bool IsLink { get; set; }

		/// <summary>The embedded object's data.</summary>
		internal byte[] Data { get; set; }

		/// <summary>Writes the embedded object's data to the file.</summary>
		public void Save(string fileName)
		{
			if (Data == null)
				throw new InvalidOperationException("The object holds no embedded data.");
			File.WriteAllBytes(fileName, Data);
		}

		/// <summary>Writes the embedded object's data to the stream.</summary>
		public void Save(Stream stream)
		{
			if (Data == null)
				throw new InvalidOperationException("The object holds no embedded data.");
			stream.Write(Data, 0, Data.Length);
		}
	}

	/// <summary>A drawing object in the text: picture, text box, OLE object.</summary>
	public abstract class ShapeBase : CompositeNode
	{
		/// <summary>Creates a shape of the document.</summary>
		protected ShapeBase(DocumentBase doc) : base(doc)
		{
		}

		/// <summary>The shape's name.</summary>
		public string Name { get; set; } = string.Empty;

		/// <summary>Hyperlink of the shape (empty for none).</summary>
		public string HRef { get; set; } = string.Empty;

		/// <summary>Alternative text.</summary>
		public string AlternativeText { get; set; } = string.Empty;

		/// <summary>Width in points.</summary>
		public double Width { get; set; }

		/// <summary>Height in points.</summary>
		public double Height { get; set; }

		/// <summary>Rotation in degrees, clockwise.</summary>
		public double Rotation { get; set; }

		/// <summary>Size in points.</summary>
		public SizeF SizeInPoints => new SizeF((float)Width, (float)Height);

		/// <summary>The paragraph the shape is in.</summary>
		public Paragraph ParentParagraph => GetAncestor(NodeType.Paragraph) as Paragraph;

		/// <summary>Whether the shape is inline with the text.</summary>
		public bool IsInline { get; set; } = true;

		/// <summary>Draws the shape; see <see cref="ShapeRenderer"/>.</summary>
		public ShapeRenderer GetShapeRenderer() => new ShapeRenderer(this);
	}

	/// <summary>A shape: picture, text box or OLE object.</summary>
	public class Shape : ShapeBase
	{
		/// <summary>A new shape of the kind.</summary>
		public Shape(DocumentBase doc, ShapeType shapeType) : base(doc)
		{
			ShapeType = shapeType;
		}

		internal override void CloneState(Node source)
		{
			var shape = (Shape)source;
			ImageData = new ImageData { ImageBytes = shape.ImageData.ImageBytes, CropLeft = shape.ImageData.CropLeft, CropRight = shape.ImageData.CropRight, CropTop = shape.ImageData.CropTop, CropBottom = shape.ImageData.CropBottom };
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.Shape;

		/// <summary>The kind of shape.</summary>
		public ShapeType ShapeType { get; }

		/// <summary>The picture.</summary>
		public ImageData ImageData { get; private set; } = new ImageData();

		/// <summary>Whether there is a picture.</summary>
		public bool HasImage => ImageData.HasImage;

		/// <summary>The OLE object, or null.</summary>
		public OleFormat OleFormat { get; internal set; }

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitShapeStart(this), () => visitor.VisitShapeEnd(this));
	}
}

namespace Aspose.Words.Rendering
{
	using Aspose.Words.Drawing;
	using Aspose.Words.Saving;

	/// <summary>
	/// Draws a shape as an image. A shape that holds a bitmap is written as it is (PNG, JPEG, BMP, GIF);
	/// drawing any other shape is rendering, which no served package does: the stand-in says so.
	/// </summary>
	public class ShapeRenderer
	{
		private readonly ShapeBase Shape;

		/// <summary>A renderer of the shape.</summary>
		public ShapeRenderer(ShapeBase shape)
		{
			Shape = shape;
		}

		/// <summary>Writes the shape's image to the stream.</summary>
		public void Save(Stream stream, ImageSaveOptions saveOptions)
		{
			if (Shape is Shape shape && shape.HasImage && shape.ImageData.ImageType is ImageType.Png or ImageType.Jpeg or ImageType.Bmp or ImageType.Gif)
			{
				var bytes = shape.ImageData.ToByteArray();
				stream.Write(bytes, 0, bytes.Length);
				return;
			}
			throw new NotSupportedException("The word-processing stand-in can't render shapes or metafiles to images: no served package does that.");
		}

		/// <summary>Writes the shape's image to the file.</summary>
		public void Save(string fileName, ImageSaveOptions saveOptions)
		{
			using var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
			Save(stream, saveOptions);
		}
	}
}
