/*
 * Acts as the container for one Annotation shown in a DocumentMargin and is placed on a canvas
 * from the annotation's bounds. Mouse input highlights and selects the annotation's group, and
 * double and right clicks are forwarded to the owning margin with the click point and the item's
 * rectangle. DragHelper receives the mouse events, so the item can be dragged as its annotation.
 * As a drop target, the item forwards drag events to DropHelper and starts and stops the margin's
 * auto-scroll. The margin answers drop queries and performs drops on this annotation.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Internals;
using System;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
  internal class DocumentMarginItem : ContentControl, IDropClient, IDragClientWithImageProvider
  {
    /// <summary>
    /// Content is cast directly, so content that is not an Annotation throws here.
    /// </summary>
    public Annotation Annotation => (Annotation) Content;

    static DocumentMarginItem()
    {
      DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentMarginItem), new FrameworkPropertyMetadata(typeof(DocumentMarginItem)));
    }

    #region overrides

    protected override void OnMouseEnter(MouseEventArgs e)
    {
      base.OnMouseEnter(e);
      // Density annotations never change group highlighting.
      if (Annotation is DensityAnnotation) return;
      Annotation.Group.IsHighlighted = true;
    }

    protected override void OnMouseLeave(MouseEventArgs e)
    {
      base.OnMouseLeave(e);
      if (Annotation is DensityAnnotation) return;

      Annotation.Group.IsHighlighted = false;
    }

    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
      Contract.RequiresNotNull(e, nameof(e));
      base.OnMouseLeftButtonDown(e);

      // The whole group is selected, and then every sub-annotation of a container is deselected.
      if (Annotation is not DensityAnnotation)
      {
        Annotation.Group.IsSelected = true;
      }

      if (Annotation is ContainerAnnotation containerAnnotation)
      {
        foreach (SubAnnotation item in containerAnnotation.SubAnnotation)
        {
          item.IsSelected = false;
        }
      }

      // Marking the event handled after DragHelper has seen it stops the press from bubbling
      // further.
      DragHelper.OnMouseLeftButtonDown(this, e);
      e.Handled = true;

      // On a double click, the margin receives the annotation, no sub-annotation, the click point
      // in margin coordinates, the item's rectangle and an empty second rectangle. Nothing happens
      // if the item is not hosted by a DocumentMargin.
      if (e.ClickCount == 2)
      {
        if (ItemsControl.ItemsControlFromItemContainer(this) is not DocumentMargin margin) return;

        var annotation = Annotation;
        if (annotation is null) return;

        var position = e.GetPosition(margin);
        var bounds = margin.GetRectangleOfChild(this);

        margin.MarginDoubleClick(annotation, null, position, bounds, Rect.Empty);
      }
    }

    protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
    {
      base.OnMouseRightButtonDown(e);
      e.Handled = true;

      if (ItemsControl.ItemsControlFromItemContainer(this) is not DocumentMargin margin) return;

      var annotation = Annotation;
      if (annotation is null) return;

      var position = e.GetPosition(margin);
      var bounds = margin.GetRectangleOfChild(this);

      // Right clicks pass the same kind of arguments as a double click.
      margin.MarginRightClick(annotation, null, position, bounds, Rect.Empty);
    }

    protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
    {
      // DragHelper sees button release, mouse move and capture loss before the base handler,
      // continuing the sequence begun in OnMouseLeftButtonDown.
      DragHelper.OnMouseLeftButtonUp(this, e);
      base.OnMouseLeftButtonUp(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      DragHelper.OnMouseMove(this, e);
      base.OnMouseMove(e);
    }

    protected override void OnLostMouseCapture(MouseEventArgs e)
    {
      DragHelper.OnLostMouseCapture(this, e);
      base.OnLostMouseCapture(e);
    }
    #endregion

    #region DragAndDrop

    UIElement IDragClient.DragSource => this;

    DataObject? IDragClient.GetDragDataObject()
    {
      // Returns null if any link from the annotation to the document business logic is missing.
      return Annotation?.Category?.AnnotationManager?.AnnotationManagerHost?.DocumentBusinessLogic?.GetDragDataObject([Annotation]);
    }

    void IDragClient.DragComplete(DataObject dataObject, DragDropEffects effects)
    {
    }

    DragImageProvider IDragClientWithImageProvider.GetDragImageProvider() => new VisualsDragImageProvider([this]);

    protected override void OnDragEnter(DragEventArgs e)
    {
      DropHelper.OnDragEnter(this, e);
      // Auto-scroll started here is ended on drag leave or on drop.
      DocumentMargin?.StartAutoScroll();
      base.OnDragEnter(e);
    }

    protected override void OnDragOver(DragEventArgs e)
    {
      DropHelper.OnDragOver(this, e);
      base.OnDragOver(e);
    }

    protected override void OnDragLeave(DragEventArgs e)
    {
      DropHelper.OnDragLeave(this, e);
      DocumentMargin?.EndAutoScroll();
      base.OnDragLeave(e);
    }

    protected override void OnDrop(DragEventArgs e)
    {
      DropHelper.OnDrop(this, e);
      DocumentMargin?.EndAutoScroll();
      base.OnDrop(e);
    }

    DragDropEffects? IDropClient.QueryDrop(DragEventArgs e)
    {
      return DropAction<DragDropEffects?>(
        default,
        (margin, annotation, subAnnotation) =>
          margin.QueryDrop(e, annotation, subAnnotation));
    }

    DragDropEffects IDropClient.PerformDrop(DragEventArgs e)
    {
      return DropAction(
        DragDropEffects.None,
        (margin, annotation, subAnnotation) =>
          margin.PerformDrop(e, annotation, subAnnotation));
    }

    /// <summary>
    /// Both drop paths return the given default when the item has no owning margin or no
    /// annotation, and they always pass a null sub-annotation.
    /// </summary>
    private TResult DropAction<TResult>(
      TResult defaultValue,
      Func<DocumentMargin, Annotation?, SubAnnotation?, TResult> action)
    {
      if (DocumentMargin is not { } margin) return defaultValue;

      var annotation = Annotation;

      if (annotation is null) return defaultValue;

      return action(margin, annotation, null);
    }

    object IDropClient.GetValue(DependencyProperty dp) => GetValue(dp);
    void IDropClient.SetValue(DependencyProperty dp, object value) => SetValue(dp, value);
    object IDragClient.GetValue(DependencyProperty dp) => GetValue(dp);
    void IDragClient.SetValue(DependencyProperty dp, object value) => SetValue(dp, value);

    private DocumentMargin? DocumentMargin => ItemsControl.ItemsControlFromItemContainer(this) as DocumentMargin;
    #endregion

    /// <summary>
    /// Copies the annotation's bounds into the Canvas position and size, and the group's ZIndex
    /// into the panel stacking order. Annotation must not be null.
    /// </summary>
    internal void SetLocation()
    {
      var annotation = Annotation;
      SetValue(Canvas.LeftProperty, annotation.Bounds.Left);
      SetValue(Canvas.TopProperty, annotation.Bounds.Top);
      SetValue(WidthProperty, annotation.Bounds.Width);
      SetValue(HeightProperty, annotation.Bounds.Height);
      SetValue(Panel.ZIndexProperty, annotation.Group.ZIndex);
    }
  }
}
