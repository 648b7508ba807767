/*
 * Shows a UI element as an adorner over another element, hosting it in a ContentPresenter that is
 * the adorner's only visual child. Hit testing is off, so input reaches whatever lies underneath.
 * When PositionX is positive, the drawing is clipped on each arrange pass.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
	internal class DocumentSubAnnotationItemAdorner : Adorner
	{
		private VisualCollection Visuals;
		private ContentPresenter ContentPresenter;

		public double? PositionX { get; set; } = null;

		public DocumentSubAnnotationItemAdorner(UIElement adornedElement, UIElement content) : base(adornedElement)
		{
			this.Visuals = new VisualCollection(this);
			this.ContentPresenter = new ContentPresenter { Content = content };
			this.Visuals.Add(this.ContentPresenter);
			this.IsHitTestVisible = false;
		}

		protected override int VisualChildrenCount
		{
			get { return Visuals.Count; }
		}

		protected override Visual GetVisualChild(int index)
		{
			return Visuals[index];
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			ContentPresenter.Arrange(new Rect(finalSize));
			var rect = new Rect(AdornedElement.RenderSize);
			// With PositionX 20 and an adorned element of 100×30, the clip is (20,0,100,30), which
			// hides content left of x=20; null, zero or a negative value removes the clip.
			if (PositionX != null && PositionX > 0)
			{
				rect.X = (double)PositionX;
				Clip = new RectangleGeometry(rect);
			}
			else
			{
				Clip = null;
			}
			return base.ArrangeOverride(finalSize);
		}
	}
}
