/*
 * Node view model for a network view. Opening delegates to the open-network-view service, and
 * loading details builds a details form from the entity and this node's comment text. It also
 * draws a notched outline, chooses the icon by comment state, and takes its colors from the
 * parent's style repository.
 */
#nullable enable

using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public class NetworkViewVM : NodeVM
{
	public NetworkViewVM(EditorVM parentViewModel, NetworkViewNode networkViewNode, NodeAppearance appearance) :
		base(parentViewModel, networkViewNode, appearance)
	{
	}

	#region Overridden methods

	protected override void OpenCommand_Execute()
	{
		DefaultOpenNetworkViewService.Execute(Session, new DefaultOpenNetworkViewService.Parameters(){View = (NetworkView)Entity});
	}

	public override async Task LoadDetails()
	{
		// The base details load is awaited on the captured context, so DetailsViewModel is
		// assigned on the calling thread after the base work finishes. Entity is expected to be a
		// NetworkView.
		await base.LoadDetails().ConfigureAwait(true);
		var networkView = Entity as NetworkView;
		var form = new NetworkViewDetailsVM(networkView, OpenCommand);
		form.HasComments = networkView.HasComments;
		form.CommentText = CommentText;
		form.Title = networkView.Name;
		DetailsViewModel = form;
	}

	#region Drawing

	private const int DEFAULT_OUTLINE_SHAPE_SIZE = 8;

	protected override void UpdateOutlineGeometry()
	{
		// Nodes narrower than 5 get a plain rectangle, since cutting corners leaves no room.
		if (Extent.Width < 5)
		{
			OutlineGeometry = new RectangleGeometry(new Rect(Extent));
		}
		else
		{
			int slant = DEFAULT_OUTLINE_SHAPE_SIZE;

			// The smaller threshold is checked last, so it wins. A 15×40 extent gets slant 5, and
			// an 8×40 extent gets slant 3.
			if (Extent.Width < 20 || Extent.Height < 20)
			{
				slant = 5;
			}

			if (Extent.Width < 10 || Extent.Height < 10)
			{
				slant = 3;
			}

			var geometry = new PathGeometry();

			// Cuts the top-left and bottom-right corners diagonally. For 100×50 with slant 8 the
			// points are (8,0), (100,0), (100,42), (92,50), (0,50), (0,8), and the figure closes
			// back to the start.
			var startPoint = new Point(slant, 0);
			var lineSegments = new[] {
				new LineSegment(new Point(Extent.Width, 0), isStroked: true), 
				new LineSegment(new Point(Extent.Width, Extent.Height - slant), isStroked: true),
				new LineSegment(new Point(Extent.Width - slant, Extent.Height), isStroked: true),
				new LineSegment(new Point( 0, Extent.Height ), isStroked: true),
				new LineSegment(new Point( 0, slant), isStroked: true)
			};

			var pathFigure = new PathFigure(startPoint, lineSegments, closed: true);

			geometry.Figures = new PathFigureCollection();
			geometry.Figures.Add(pathFigure);
			// Freezing makes the geometry immutable, so WPF can share it and render it without
			// change tracking.
			geometry.Freeze();

			OutlineGeometry = geometry;
		}
	}

	#endregion

	internal override void LoadIcon()
	{
		IconPath = NetworkViewIconConverter.GetImageName(new object[] { HasComments });
	}

	protected override void InformParentShowHideComment()
	{
		ParentViewModel.UpdateIsShowCommentProperty(EntityType.NetworkView);
	}

	internal override void UpdateColors()
	{
		base.UpdateColors();
		CurrentForeground = ParentViewModel.StyleRepository.NetworkForeground;
		CurrentBackground = ParentViewModel.StyleRepository.NetworkBackground;
	}

	#endregion
}
