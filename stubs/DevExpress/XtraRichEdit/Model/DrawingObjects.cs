// Stand-in for the drawing objects of the rich-text model (DevExpress.XtraRichEdit.Model): shapes,
// pictures, canvases, groups, charts and embedded objects that a drawing object run holds, and the
// visitor of their kinds.
using System.Collections.Generic;
using DevExpress.Office.Utils;

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>Visits the kinds of drawing objects.</summary>
	public interface IDrawingObjectVisitor
	{
		/// <summary>Visits a shape.</summary>
		void Visit(ModelShape shape);
		/// <summary>Visits a connector.</summary>
		void Visit(ModelConnector connector);
		/// <summary>Visits a canvas.</summary>
		void Visit(ModelCanvas canvas);
		/// <summary>Visits a graphic frame.</summary>
		void Visit(ModelGraphicFrame frame);
		/// <summary>Visits a group.</summary>
		void Visit(ModelGroup group);
		/// <summary>Visits a locked canvas.</summary>
		void Visit(ModelLockedCanvas lockedCanvas);
		/// <summary>Visits a picture.</summary>
		void Visit(ModelPicture picture);
		/// <summary>Visits an embedded object.</summary>
		void Visit(EmbeddedObject embeddedObject);
		/// <summary>Visits a watermark.</summary>
		void Visit(ModelWatermark watermark);
		/// <summary>Visits a chart.</summary>
		void Visit(ModelChart chart);
	}

	/// <summary>A drawing object.</summary>
	public abstract class DrawingObject
	{
		/// <summary>Lets <paramref name="visitor"/> visit the object by its kind.</summary>
		public abstract void Accept(IDrawingObjectVisitor visitor);
	}

	/// <summary>A drawing object that holds others.</summary>
	public abstract class DrawingObjectContainer : DrawingObject
	{
		/// <summary>The objects held.</summary>
		public List<DrawingObject> Items { get; } = new List<DrawingObject>();
	}

	/// <summary>A shape.</summary>
	public class ModelShape : DrawingObject { /// <inheritdoc/>
		public override void Accept(IDrawingObjectVisitor visitor) => visitor.Visit(this); }
	/// <summary>A connector.</summary>
	public class ModelConnector : DrawingObject { /// <inheritdoc/>
		public override void Accept(IDrawingObjectVisitor visitor) => visitor.Visit(this); }
	/// <summary>A graphic frame.</summary>
	public class ModelGraphicFrame : DrawingObject { /// <inheritdoc/>
		public override void Accept(IDrawingObjectVisitor visitor) => visitor.Visit(this); }
	/// <summary>A watermark.</summary>
	public class ModelWatermark : DrawingObject { /// <inheritdoc/>
		public override void Accept(IDrawingObjectVisitor visitor) => visitor.Visit(this); }
	/// <summary>A chart.</summary>
	public class ModelChart : DrawingObject { /// <inheritdoc/>
		public override void Accept(IDrawingObjectVisitor visitor) => visitor.Visit(this); }
	/// <summary>A canvas of drawing objects.</summary>
	public class ModelCanvas : DrawingObjectContainer { /// <inheritdoc/>
		public override void Accept(IDrawingObjectVisitor visitor) => visitor.Visit(this); }
	/// <summary>A locked canvas of drawing objects.</summary>
	public class ModelLockedCanvas : DrawingObjectContainer { /// <inheritdoc/>
		public override void Accept(IDrawingObjectVisitor visitor) => visitor.Visit(this); }
	/// <summary>A group of drawing objects.</summary>
	public class ModelGroup : DrawingObjectContainer { /// <inheritdoc/>
		public override void Accept(IDrawingObjectVisitor visitor) => visitor.Visit(this); }

	/// <summary>A picture.</summary>
	public class ModelPicture : DrawingObject
	{
		/// <summary>The picture's image.</summary>
		public OfficeImage Image { get; set; }

		/// <inheritdoc/>
		public override void Accept(IDrawingObjectVisitor visitor) => visitor.Visit(this);
	}

	/// <summary>An embedded object, shown by a picture.</summary>
	public class EmbeddedObject : DrawingObject
	{
		/// <summary>The picture that shows the object.</summary>
		public OfficeImage Image { get; set; }

		/// <inheritdoc/>
		public override void Accept(IDrawingObjectVisitor visitor) => visitor.Visit(this);
	}
}
