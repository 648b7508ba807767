/*
 * Draws the margin annotations of one printed page. A derived class sets PaintingContext and then
 * calls DrawAnnotations. DrawAnnotations clips to the page, moves the origin to the margin area,
 * measures the texts of every annotation group, lets an AnnotationLayouter place the groups for
 * this page number, and draws each placed item in ascending z-order. Each item has a vertical
 * label block and a stack of sub-annotations. Sub-annotations drawn on an earlier page are flagged
 * so they are skipped here, and the group records whether it runs past this page. Derived classes
 * decide when the label block shows and when an annotation exceeds the page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.ColorModel;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.UI.Documents.Printing
{
  /// <summary>
  /// One instance per page. The AnnotationGroups can span several pages, and PageNumber selects
  /// which of each group's layout items this builder draws.
  /// </summary>
  public abstract class PrintPageBuilder
  {
    /// <summary>
    /// Passed to the layouter and used in every GetLayoutItem call, so layout and drawing refer to
    /// the same page.
    /// </summary>
    public int PageNumber { get; private set; }

    /// <summary>
    /// Drawn before the main text of AI-created tag sub-annotations when the MarginShowAiIndicator
    /// setting is on; its measured width is taken from the main text's limit.
    /// </summary>
    private const string AiIndicatorPrintPrefix = "AI ";

    public UserColorManager UserColorManager
    {
      get { return DocumentBuilder.UserColorManager; }
    }

    public IReadOnlyCollection<AnnotationGroup> AnnotationGroups { get; }

    public PrintDocumentBuilder DocumentBuilder { get; }

    protected Rectangle DocumentBounds => PageLayout.DocumentAreaBounds;

    public Unit LayoutUnit { get; }

    /// <summary>
    /// The origin of all annotation drawing after StartDrawAnnotations. IsWithinMarginBounds adds
    /// its location back to get page coordinates.
    /// </summary>
    private Rectangle MarginBounds => PageLayout.MarginAreaBounds;

    public PrintLayoutSettings LayoutSettings { get; private set; }

    public PageLayout PageLayout { get; set; }

    public IconProvider IconProvider { get; }

    public bool IsDocumentBorderVisible { get; set; }

    /// <summary>
    /// Must be set before DrawAnnotations, which throws otherwise. All text measuring also goes
    /// through it.
    /// </summary>
    public PaintingContext PaintingContext { get; protected set; }

    public PrintPageBuilder(PrintDocumentBuilder documentBuilder, IReadOnlyCollection<AnnotationGroup> annotationGroups, Unit unit, PageLayout pageLayout, PrintLayoutSettings layoutSettings, IconProvider iconProvider, int pageNumber)
    {
      DocumentBuilder = documentBuilder;
      AnnotationGroups = annotationGroups;
      LayoutUnit = unit;
      PageLayout = pageLayout;
      LayoutSettings = layoutSettings;
      IconProvider = iconProvider;
      PageNumber = pageNumber;
    }

    /// <summary>
    /// The steps run in a fixed order. Start pushes a clip and a translation that End pops. Texts
    /// are measured before layout. Drawing re-measures each label against its LabelHeight after
    /// layout.
    /// </summary>
    public void DrawAnnotations()
    {
      if (PaintingContext == null)
      {
        throw new ApplicationException("Missing painting context".NlsNeutral());
      }

      // Returning before StartDrawAnnotations means nothing is pushed, so no Pop is left
      // unmatched.
      if (!DocumentBuilder.PageLayoutSettings.IsMarginVisible)
      {
        return;
      }

      StartDrawAnnotations();
      UpdateAnnotations();
      LayoutAnnotations();
      CoreDrawAnnotations();
      EndDrawAnnotations();
    }

    /// <summary>
    /// A new layouter is created for each call. Its results are read back later through each
    /// group's GetLayoutItem(PageNumber).
    /// </summary>
    private void LayoutAnnotations()
    {
      var layouter = new AnnotationLayouter(LayoutSettings, AnnotationGroups, PageNumber);
      layouter.Layout();
    }

    private void StartDrawAnnotations()
    {
      // The clip is pushed before the translation, so it stays in page coordinates. Everything
      // drawn later is relative to the margin area.
      PaintingContext.PushClip(PageLayout.PageBounds.ToWpf());
      PaintingContext.PushTranslate(MarginBounds.Location.ToWpf());
    }

    private void CoreDrawAnnotations()
    {
      // OrderBy is ascending and stable, so items with a higher ZIndex are painted later and end
      // up on top. Equal ZIndex values keep the group order.
      var layoutItems = AnnotationGroups
        .Select(group => group.GetLayoutItem(PageNumber))
        .OrderBy(item => item.ZIndex);

      foreach (LayoutItem layoutItem in layoutItems)
      {
        // Items the layouter gave no position are not drawn on this page.
        if (!layoutItem.HasPosition)
        {
          continue;
        }

        var annotation = layoutItem.AnnotationGroup.Annotation;
        // Replaces the text measured in UpdateAnnotations with one that includes the user or
        // comment icon and is trimmed to the label height.
        annotation.PaintableText = GetMeasuredVerticalText(annotation.QuotationDescription, annotation.FallbackDescription, icon: GetPaintableIcon(annotation), limit: annotation.LabelHeight);
        PaintingContext.DrawAnnotationRectangle(layoutItem.Bounds.ToWpf());
        // Moves the origin to the item, so DrawAnnotation works in item-local coordinates starting
        // at (0,0). The Pop below undoes this translation for the next item.
        PaintingContext.PushTranslate(layoutItem.Bounds.Location.ToWpf());
        var annotationBounds = new Rectangle(0, 0, layoutItem.Bounds.Width, layoutItem.Bounds.Height);
        DrawAnnotation(annotation, annotationBounds: annotationBounds);
        PaintingContext.Pop();
      }
    }

    private void EndDrawAnnotations()
    {
      PaintingContext.Pop();
      PaintingContext.Pop();
    }

    #region Drawing of an annotation

    /// <summary>
    /// Draws the label block on the left and the sub-annotations to its right, then records on the
    /// group whether it continues past this page.
    /// </summary>
    private void DrawAnnotation(FullQuotationAnnotation annotation, Rectangle annotationBounds)
    {
      var group = annotation.Group;
      // Without a group there is no layout item, so nothing is drawn and HasBeenPartiallyDrawn is
      // left unchanged.
      if (group == null)
      {
        return;
      }

      // Visibility and page overflow are decided on the group's root annotation, not on the
      // annotation passed in.
      var rootAnnotation = group.Annotation;
      bool serpentVisible = IsSerpentVisible(rootAnnotation);
      // More than one layout item means the group is split into several parts, and the full
      // description is not shown on every part.
      bool hasMultipleLayoutItems = group.LayoutItems.Count > 1;

      // Serpent
      int serpentWidth = LayoutSettings.FullAnnotationLabelWidth;
      // The label area is FullAnnotationLabelWidth wide and as tall as the annotation's
      // LabelHeight; serpentBlock covers the same rectangle.
      var serpentArea = new Rectangle(annotationBounds.X, annotationBounds.Y, serpentWidth, annotation.LabelHeight);
      var exceedsPage = ExceedsPage(rootAnnotation);
      var serpentBlock = new Rectangle(serpentArea.Left, serpentArea.Top, serpentWidth, serpentArea.Height);
      if (serpentVisible)
      {
        PaintingContext.DrawQuotationAnnotationRectangle(serpentBlock.ToWpf());
        PaintableText paintableText = null;

        if (!hasMultipleLayoutItems)
        {
          // there's only one part; we don't need an id to distinguish between the parts, so show the description as a whole with as much text as possible
          paintableText = annotation.PaintableText;
        }
        else
        {
          // there are multiple parts; depending on somge settings show or not show the label of a part
          if (LayoutSettings.ShowIdForFullQuotationOnSubsequentPages)
          {
            // Used on split groups. Only the fallback text is shown, with no icon and no length
            // limit.
            paintableText = GetMeasuredVerticalText(annotation.FallbackDescription, annotation.FallbackDescription);
          }
        }

        // Null when the group is split and ShowIdForFullQuotationOnSubsequentPages is off; the
        // block is then drawn empty.
        if (paintableText != null)
        {
          // The text is centred across the block and offset from the top by the padding. Example:
          // block width 20 and text width 12 give textLeft = left + 4.
          int textTop = serpentArea.Top + LayoutSettings.FullAnnotationLabelPadding;
          int textWidth = paintableText.GetSize(LayoutUnit).Width;
          int textLeft = serpentArea.Left + (serpentBlock.Width - textWidth) / 2;
          int textHeight = paintableText.GetSize(LayoutUnit).Height;
          var textStart = new System.Windows.Point(textLeft, textTop);
          PaintingContext.DrawText(paintableText, new System.Windows.Rect(textStart.X, textStart.Y, textWidth, textHeight), PaintableTextFragmentAlignment.Center);
        }
      }

      // Sub annotations

      Point subAnnotationAnchor = new(annotationBounds.Left + LayoutSettings.FullAnnotationLabelWidth + LayoutSettings.SubAnnotationMarginLeft, annotationBounds.Top);
      // The item location is in margin coordinates. Together with MarginBounds and the anchor it
      // gives the page position tested below.
      Point itemLocation = group.GetLayoutItem(PageNumber).Bounds.Location;
      {
        int count = annotation.SubAnnotations.Count;
        // The anchor moves down by the step DrawSubAnnotation returns. The loop stops at the first
        // anchor outside the page, leaving the rest undrawn for a later page.
        for (int n = 0; n < count; n++)
        {
          // Example: margin Y 50, item Y 100 and anchor Y 30 give page Y 180. Only the anchor's
          // top is tested, so a sub-annotation starting just above the page bottom is still drawn.
          if (!IsWithinMarginBounds(new Point(subAnnotationAnchor.X + MarginBounds.X + itemLocation.X, subAnnotationAnchor.Y + MarginBounds.Y + itemLocation.Y)))
          {
            break;
          }

          var subAnnotation = annotation.SubAnnotations[n];
          // Sub-annotations drawn on an earlier page are skipped without moving the anchor, so the
          // next undrawn one takes their slot.
          if (!subAnnotation.HasBeenDrawn)
          {
            // The width is what is left of the item after the label and the left margin. The step
            // passed on is the height plus the bottom margin.
            var subAnnotationBounds = new Rectangle(subAnnotationAnchor, new Size(annotationBounds.Width - LayoutSettings.FullAnnotationLabelWidth - LayoutSettings.SubAnnotationMarginLeft, LayoutSettings.SubAnnotationHeight));
            subAnnotationAnchor = PaintingContext.DrawSubAnnotation(subAnnotation.PaintableText, subAnnotation.Color, subAnnotationBounds.ToWpf(), LayoutSettings.SubAnnotationHeight + LayoutSettings.SubAnnotationMarginBottom).ToDrawing();
            subAnnotation.HasBeenDrawn = true;
          }
        }
      }

      // Uses the ExceedsPage result taken before drawing. It is set on the group that owns this
      // annotation.
      annotation.Group.HasBeenPartiallyDrawn = exceedsPage;
    }

    /// <summary>
    /// Decides whether the label block of the group's root annotation is drawn on this page.
    /// </summary>
    protected abstract bool IsSerpentVisible(FullQuotationAnnotation annotation);

    /// <summary>
    /// Its result is stored as the group's HasBeenPartiallyDrawn flag after drawing.
    /// </summary>
    protected abstract bool ExceedsPage(FullQuotationAnnotation annotation);

    /// <summary>
    /// Checks only the vertical position. The point is in page coordinates and is
    /// compared with page bounds.
    /// </summary>
    private bool IsWithinMarginBounds(Point point)
    {
      // Both page edges are inclusive.
      var result = point.Y >= PageLayout.PageBounds.Top && point.Y <= PageLayout.PageBounds.Bottom;
      return result;
    }

    #endregion Drawing of an annotation

    #region Annotation setup

    /// <summary>
    /// A label text already present is kept. Sub-annotation texts are measured again on every call.
    /// </summary>
    private void UpdatePaintableText(FullQuotationAnnotation annotation)
    {
      if (annotation.PaintableText == null)
      {
        annotation.PaintableText = GetMeasuredVerticalText(text: annotation.QuotationDescription, fallbackText: annotation.FallbackDescription);
      }
      foreach (var subAnnotation in annotation.SubAnnotations)
      {
        subAnnotation.PaintableText = GetMeasuredHorizontalText(subAnnotation);
      }
    }

    /// <summary>
    /// Runs over every group, not only those placed on this page, because layout happens
    /// afterwards.
    /// </summary>
    private void UpdateAnnotations()
    {
      foreach (var group in AnnotationGroups)
      {
        var annotation = group.Annotation;
        UpdatePaintableText(annotation);
      }
    }

    /// <summary>
    /// int.MinValue means no limit. Otherwise the label padding and the icon's height are
    /// subtracted, because the limit runs along the vertical label. Example: limit 200, padding 4
    /// and icon height 16 leave 180 for the text. The icon fragment comes first.
    /// </summary>
    private PaintableText GetMeasuredVerticalText(string text, string fallbackText, PaintableIcon icon = null, int limit = int.MinValue)
    {
      int iconWidth = 0;
      if (icon != null)
      {
        iconWidth = icon.GetSize(LayoutUnit).Height;
      }

      int adjustedLimit = limit;
      if (adjustedLimit != int.MinValue)
      {
        adjustedLimit -= LayoutSettings.FullAnnotationLabelPadding;
        adjustedLimit -= iconWidth;
      }

      var paintableTextFragments = new List<PaintableFragment>();
      if (icon != null)
      {
        paintableTextFragments.Add(icon);
      }

      var textFragment = GetMeasuredTextFragment(text, fallbackText, adjustedLimit, orientationVertical: true);

      paintableTextFragments.Add(textFragment);

      var paintableText = new PaintableText(paintableTextFragments.ToArray());
      return paintableText;
    }

    /// <summary>
    /// The width limit starts at the maximum width minus both paddings and the icon width. Example:
    /// 200 − 4 − 4 − 20 = 172. The prefix may take a SubAnnotationPrePostTextMaximumWidthFactor
    /// share of that, and its actual width is subtracted. The postfix's share is then taken from
    /// the reduced limit, and the main text gets what is left. Fragments follow in order: padding
    /// gap, icon, gap, prefix, AI prefix, main text, postfix.
    /// </summary>
    private PaintableText GetMeasuredHorizontalText(SubAnnotation annotation)
    {
      // limit width = max size minus size of icon part and padding
      bool showIcons = annotation.ContainerAnnotation?.Category.ShowIcons ?? false;
      int paintableIconMaximumWidth = showIcons ? LayoutSettings.SubAnnotationEntityIconTotalWidth : 0;
      int subAnnotationPaddingLeft = LayoutSettings.SubAnnotationPaddingLeft;
      int subAnnotationPaddingRight = LayoutSettings.SubAnnotationPaddingRight;
      int limit = LayoutSettings.SubAnnotationMaximumWidth - subAnnotationPaddingLeft - subAnnotationPaddingRight - paintableIconMaximumWidth;

      PaintableTextFragment suffix = null;
      PaintableTextFragment postfix = null;

      if (!string.IsNullOrEmpty(annotation.PrefixText))
      {
        var prefixWidth = Convert.ToInt32(limit * LayoutSettings.SubAnnotationPrePostTextMaximumWidthFactor);
        suffix = GetMeasuredTextFragment(annotation.PrefixText, limit: prefixWidth);
        suffix.IsPrefix = true;
        var suffixLength = suffix != null ? suffix.GetSize(LayoutUnit).Width : 0;
        limit -= suffixLength;
      }

      if (!string.IsNullOrEmpty(annotation.PostfixText))
      {
        var postfixWidth = Convert.ToInt32(limit * LayoutSettings.SubAnnotationPrePostTextMaximumWidthFactor);
        postfix = GetMeasuredTextFragment(annotation.PostfixText, limit: postfixWidth);
        postfix.IsPrefix = false;
        var postfixLength = postfix != null ? postfix.GetSize(LayoutUnit).Width : 0;
        limit -= postfixLength;
      }

      var paintableTextFragments = new List<PaintableFragment>();

      // Subannotation padding (left)
      if (subAnnotationPaddingLeft > 0)
      {
        paintableTextFragments.Add(new PaintableGap(subAnnotationPaddingLeft, LayoutUnit, false));
      }

      if (showIcons)
      {
        paintableTextFragments.Add(new PaintableIcon(icon: GetIcon(annotation), iconSize: paintableIconMaximumWidth, unit: LayoutUnit, orientationVertical: false));

        // A fixed gap of 3 in the layout unit separates the icon from the text.
        paintableTextFragments.Add(new PaintableGap(3, LayoutUnit, false));
      }

      if (suffix != null)
      {
        paintableTextFragments.Add(suffix);
      }

      if (annotation is TagSubAnnotation tagSubAnnotation && tagSubAnnotation.IsCreatedByAi && Properties.Settings.Default.MarginShowAiIndicator)
      {
        var aiIndicatorFragment = GetMeasuredTextFragment(AiIndicatorPrintPrefix, limit: limit);
        paintableTextFragments.Add(aiIndicatorFragment);
        limit -= aiIndicatorFragment != null ? aiIndicatorFragment.GetSize(LayoutUnit).Width : 0;
      }

      // Measured last among the texts, so it is trimmed to the width the other parts leave.
      paintableTextFragments.Add(GetMeasuredTextFragment(annotation.MainText, limit: limit));

      if (postfix != null)
      {
        paintableTextFragments.Add(postfix);
      }

      var paintableText = new PaintableText(paintableTextFragments.ToArray());
      return paintableText;
    }

    /// <summary>
    /// Turns an int limit into a DocumentUnitValue in LayoutUnit; int.MinValue becomes null,
    /// meaning unlimited. Needs PaintingContext to be set.
    /// </summary>
    private PaintableTextFragment GetMeasuredTextFragment(string text, string fallbackText = null, int limit = int.MinValue, bool orientationVertical = false)
    {
      var lengthLimit = (limit == int.MinValue) ? null : DocumentUnitValue.For(limit, LayoutUnit);
      return PaintingContext.GetMeasuredTextFragment(text, fallbackText, lengthLimit, orientationVertical);
    }

    /// <summary>
    /// Returns null when the category hides icons or there is no container annotation. Otherwise it
    /// returns the entity icon named by ResourceName, or a user icon whose color is fetched through
    /// the callback.
    /// </summary>
    private WrappedIcon GetIcon(SubAnnotation subAnnotation)
    {
      var showIcons = subAnnotation.ContainerAnnotation?.Category.ShowIcons ?? false;
      if (!showIcons)
      {
        return null;
      }
      var showEntityIcons = subAnnotation.ContainerAnnotation.Category.ShowEntityIcons;
      if (showEntityIcons)
      {
        var entityIcon = IconProvider.GetIcon(subAnnotation.ResourceName);
        return entityIcon;
      }

      var userIcon = IconProvider.GetUserIcon(subAnnotation.User, getColorFunction: () => UserColorManager.GetColor(subAnnotation.User));
      return userIcon;
    }

    /// <summary>
    /// A user icon takes priority over the comment icon. With neither, null is returned and the
    /// label gets no icon.
    /// </summary>
    private PaintableIcon GetPaintableIcon(FullQuotationAnnotation annotation)
    {
      PaintableIcon paintableIcon = null;
      if (annotation.Category.ShowUserIcons)
      {
        // if category shows user icons then show user icon no matter if there's a comment
        paintableIcon = IconProvider.GetPaintableUserIcon(annotation.User, getColorFunction: () => UserColorManager.GetColor(annotation.User), orientationVertical: true);
      }
      else if (annotation.HasComment)
      {
        // if category doesn't show user icons, show comment icon if there is a comment
        paintableIcon = IconProvider.GetPaintableCommentIcon(orientationVertical: true);
      }
      if (paintableIcon != null)
      {
        // GetMeasuredVerticalText reads the icon size in LayoutUnit, so a size in that unit is
        // made available here.
        EnsureLayoutUnitToBePresent(paintableIcon);
      }
      return paintableIcon;
    }

    /// <summary>
    /// Does nothing if the fragment already has a size in LayoutUnit, or if it has none in any unit
    /// convertible to it. Otherwise it converts a convertible size and registers the result on the
    /// fragment.
    /// </summary>
    private void EnsureLayoutUnitToBePresent(PaintableFragment fragment)
    {
      var existingSize = fragment.GetSizeInDocumentUnits(LayoutUnit);
      if (existingSize != null)
      {
        // there is already a version of the fragment available that is expressed in the layout unit; return immediately
        return;
      }

      var allConvertibleUnits = PaintingContext.UnitConverter.GetUnitsConvertibleTo(LayoutUnit);
      existingSize = fragment.GetSizeInDocumentUnits(allConvertibleUnits);
      if (existingSize == null)
      {
        // there is no version of the fragment available that is expressed in any compatible unit; return immediately
        return;
      }
      var convertedSize = PaintingContext.UnitConverter.ConvertSize(existingSize, LayoutUnit);
      if (convertedSize != null)
      {
        fragment.RegisterSize(convertedSize);
      }
    }

    #endregion Annotation setup

  }
}
