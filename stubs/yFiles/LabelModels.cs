// Stand-in for the yFiles label models (namespace yWorks.Graph.LabelModels): where a label lies
// relative to its node or edge, as a parameter of a model. Written from the desktop program's
// calls. Each model computes the label's oriented bounds from the owner's geometry and the
// label's preferred size.
using System;
using System.Linq;
using yWorks.Geometry;

namespace yWorks.Graph.LabelModels
{
	/// <summary>Computes label bounds from parameters.</summary>
	public interface ILabelModel
	{
		/// <summary>The oriented bounds of the label for the parameter.</summary>
		IOrientedRectangle GetGeometry(ILabel label, ILabelModelParameter layoutParameter);

		/// <summary>The parameter the model uses when none is given.</summary>
		ILabelModelParameter CreateDefaultParameter();

		/// <summary>The parameter of this model that fits the given one best.</summary>
		ILabelModelParameter FindBestParameter(ILabelModelParameter parameter);
	}

	/// <summary>Where a label lies: a model and its values.</summary>
	public interface ILabelModelParameter : ICloneable
	{
		/// <summary>The model that interprets the parameter.</summary>
		ILabelModel Model { get; }

		/// <summary>Whether the parameter can be used for the label.</summary>
		bool Supports(ILabel label);
	}

	/// <summary>A parameter that holds a computing function of its model.</summary>
	internal sealed class LabelModelParameter : ILabelModelParameter
	{
		private readonly Func<ILabel, IOrientedRectangle> geometry;

		public LabelModelParameter(ILabelModel model, Func<ILabel, IOrientedRectangle> geometry)
		{
			Model = model;
			this.geometry = geometry;
		}

		public ILabelModel Model { get; }

		public IOrientedRectangle GetGeometry(ILabel label) => geometry(label);

		public bool Supports(ILabel label) => true;

		public object Clone() => this;
	}

	/// <summary>Base of the label models here: parameters carry their computation.</summary>
	public abstract class LabelModelBase : ILabelModel
	{
		/// <inheritdoc />
		public IOrientedRectangle GetGeometry(ILabel label, ILabelModelParameter layoutParameter)
		{
			var parameter = layoutParameter as LabelModelParameter ?? (LabelModelParameter)CreateDefaultParameter();
			return parameter.GetGeometry(label);
		}

		/// <inheritdoc />
		public abstract ILabelModelParameter CreateDefaultParameter();

		/// <inheritdoc />
		public virtual ILabelModelParameter FindBestParameter(ILabelModelParameter parameter) => parameter?.Model == this ? parameter : CreateDefaultParameter();

		/// <summary>A parameter computing the bounds with the function.</summary>
		internal ILabelModelParameter Parameter(Func<ILabel, RectD> bounds) => new LabelModelParameter(this, label => new OrientedRectangle(bounds(label)));

		/// <summary>The bounds of the label's owner when it is a node (empty otherwise).</summary>
		internal static RectD OwnerBounds(ILabel label) => label.Owner is INode node ? node.Layout.ToRectD() : RectD.Empty;
	}

	/// <summary>Puts labels inside their node, at the centre.</summary>
	public class InteriorLabelModel : LabelModelBase
	{
		/// <summary>The shared instance.</summary>
		public static readonly InteriorLabelModel Instance = new InteriorLabelModel();

		/// <summary>The centre of the node.</summary>
		public static readonly ILabelModelParameter Center = Instance.CreateDefaultParameter();

		/// <summary>The space kept from the node's border.</summary>
		public InsetsD Insets { get; set; }

		/// <inheritdoc />
		public override ILabelModelParameter CreateDefaultParameter() =>
			Parameter(label => RectD.FromCenter(OwnerBounds(label).Center, label.PreferredSize));
	}

	/// <summary>Puts labels beside their node.</summary>
	public class ExteriorLabelModel : LabelModelBase
	{
		/// <summary>The places beside a node.</summary>
		public enum Position
		{
			/// <summary>Above.</summary>
			North,

			/// <summary>To the right.</summary>
			East,

			/// <summary>Below.</summary>
			South,

			/// <summary>To the left.</summary>
			West,

			/// <summary>Above to the right.</summary>
			NorthEast,

			/// <summary>Above to the left.</summary>
			NorthWest,

			/// <summary>Below to the right.</summary>
			SouthEast,

			/// <summary>Below to the left.</summary>
			SouthWest
		}

		/// <summary>The distance from the node's border.</summary>
		public InsetsD Insets { get; set; }

		/// <summary>The parameter for the place.</summary>
		public ILabelModelParameter CreateParameter(Position position) => Parameter(label =>
		{
			var n = OwnerBounds(label);
			var s = label.PreferredSize;
			double x, y;
			switch (position)
			{
				case Position.North: x = n.Center.X - s.Width / 2; y = n.Y - Insets.Top - s.Height; break;
				case Position.South: x = n.Center.X - s.Width / 2; y = n.MaxY + Insets.Bottom; break;
				case Position.East: x = n.MaxX + Insets.Right; y = n.Center.Y - s.Height / 2; break;
				case Position.West: x = n.X - Insets.Left - s.Width; y = n.Center.Y - s.Height / 2; break;
				case Position.NorthEast: x = n.MaxX + Insets.Right; y = n.Y - Insets.Top - s.Height; break;
				case Position.NorthWest: x = n.X - Insets.Left - s.Width; y = n.Y - Insets.Top - s.Height; break;
				case Position.SouthEast: x = n.MaxX + Insets.Right; y = n.MaxY + Insets.Bottom; break;
				default: x = n.X - Insets.Left - s.Width; y = n.MaxY + Insets.Bottom; break;
			}
			return new RectD(x, y, s.Width, s.Height);
		});

		/// <inheritdoc />
		public override ILabelModelParameter CreateDefaultParameter() => CreateParameter(Position.North);
	}

	/// <summary>Puts labels inside their node, stretched along a side or across the centre.</summary>
	public class InteriorStretchLabelModel : LabelModelBase
	{
		/// <summary>The places inside a node.</summary>
		public enum Position
		{
			/// <summary>Along the top.</summary>
			North,

			/// <summary>Along the right side.</summary>
			East,

			/// <summary>Along the bottom.</summary>
			South,

			/// <summary>Along the left side.</summary>
			West,

			/// <summary>Across the centre.</summary>
			Center
		}

		/// <summary>The space kept from the node's border.</summary>
		public InsetsD Insets { get; set; }

		/// <summary>The parameter for the place.</summary>
		public ILabelModelParameter CreateParameter(Position position) => Parameter(label =>
		{
			var n = OwnerBounds(label);
			var inner = new RectD(n.X + Insets.Left, n.Y + Insets.Top, Math.Max(0, n.Width - Insets.HorizontalInsets), Math.Max(0, n.Height - Insets.VerticalInsets));
			var s = label.PreferredSize;
			switch (position)
			{
				case Position.North: return new RectD(inner.X, inner.Y, inner.Width, s.Height);
				case Position.South: return new RectD(inner.X, inner.MaxY - s.Height, inner.Width, s.Height);
				case Position.East: return new RectD(inner.MaxX - s.Width, inner.Y, s.Width, inner.Height);
				case Position.West: return new RectD(inner.X, inner.Y, s.Width, inner.Height);
				default: return new RectD(inner.X, inner.Center.Y - s.Height / 2, inner.Width, s.Height);
			}
		});

		/// <inheritdoc />
		public override ILabelModelParameter CreateDefaultParameter() => CreateParameter(Position.Center);
	}

	/// <summary>The sides of an edge where a label can lie.</summary>
	[Flags]
	public enum EdgeSides
	{
		/// <summary>On the edge.</summary>
		OnEdge = 1,

		/// <summary>To the left, seen from the source.</summary>
		LeftOfEdge = 2,

		/// <summary>To the right, seen from the source.</summary>
		RightOfEdge = 4,

		/// <summary>Above the edge.</summary>
		AboveEdge = 8,

		/// <summary>Below the edge.</summary>
		BelowEdge = 16
	}

	/// <summary>Puts labels along the path of their edge.</summary>
	public class EdgePathLabelModel : LabelModelBase
	{
		/// <summary>The sides where labels may lie.</summary>
		public EdgeSides SideOfEdge { get; set; } = EdgeSides.OnEdge;

		/// <summary>Whether labels turn with the edge's direction.</summary>
		public bool AutoRotation { get; set; } = true;

		/// <summary>The distance between the edge and labels beside it.</summary>
		public double Distance { get; set; } = 2;

		/// <summary>The parameter at the ratio (0 source, 1 target) of the path, on the side.</summary>
		public ILabelModelParameter CreateRatioParameter(double ratio, EdgeSides side) => Parameter(label =>
		{
			var s = label.PreferredSize;
			if (label.Owner is not IEdge edge)
				return new RectD(PointD.Origin, s);
			var points = new[] { edge.SourcePort?.GetLocation() ?? PointD.Origin }
				.Concat(edge.Bends.Select(b => b.Location.ToPointD()))
				.Concat(new[] { edge.TargetPort?.GetLocation() ?? PointD.Origin }).ToArray();
			var total = 0.0;
			for (int i = 1; i < points.Length; i++)
				total += points[i - 1].DistanceTo(points[i]);
			var wanted = total * Math.Max(0, Math.Min(1, ratio));
			var at = points[0];
			var direction = new PointD(1, 0);
			for (int i = 1; i < points.Length; i++)
			{
				var segment = points[i - 1].DistanceTo(points[i]);
				if (segment > 0)
					direction = new PointD((points[i].X - points[i - 1].X) / segment, (points[i].Y - points[i - 1].Y) / segment);
				if (wanted <= segment || i == points.Length - 1)
				{
					var t = segment > 0 ? Math.Min(1, wanted / segment) : 0;
					at = new PointD(points[i - 1].X + (points[i].X - points[i - 1].X) * t, points[i - 1].Y + (points[i].Y - points[i - 1].Y) * t);
					break;
				}
				wanted -= segment;
			}
			// Beside the edge, the label's centre moves along the normal by half its size plus the distance.
			var offset = (s.Height / 2) + Distance;
			var normal = new PointD(direction.Y, -direction.X);
			if ((side & EdgeSides.RightOfEdge) != 0 || (side & EdgeSides.BelowEdge) != 0)
				at = at - normal * offset;
			else if ((side & EdgeSides.LeftOfEdge) != 0 || (side & EdgeSides.AboveEdge) != 0)
				at = at + normal * offset;
			return RectD.FromCenter(at, s);
		});

		/// <inheritdoc />
		public override ILabelModelParameter CreateDefaultParameter() => CreateRatioParameter(0.5, SideOfEdge);
	}
}
