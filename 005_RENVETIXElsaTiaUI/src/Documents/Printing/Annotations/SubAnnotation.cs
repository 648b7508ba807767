/*
 * Base for the small entries listed inside an annotation. The constructor takes the comment flag,
 * main text and colour from one entity and the user from another, then derives the icon and
 * resource names. HasBeenDrawn marks drawing progress and ResetDrawingState clears it.
 * MeasureContentWidth adds up the widths of the paintable text's fragments in the settings' target
 * unit.
 */
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public abstract class SubAnnotation : AnnotationBase
{
    public Color Color { get; private set; }

    public Annotation ContainerAnnotation { get; set; }
    public string MainText { get; private set; }
    public virtual string PrefixText => null;
    public virtual string PostfixText => null;
    public bool HasBeenDrawn { get; set; }
    public string ResourceName { get; protected set; }
    public override string BaseResourceName => EntityBaseIconName;

    public string IconName { get; protected set; }
    public bool HasComment { get; }

    protected SubAnnotation(Entity userGivingEntity, Entity commentGivingEntity) {
        HasComment = commentGivingEntity.HasComments;

        // When the comment-giving entity is a link, no main text is set here, and MainText stays
        // null until TakeAsMainText is called.
        if (commentGivingEntity is not Link) {
            TakeNameAsMainText(commentGivingEntity);
        }

        // This runs inside the base constructor, so subclass overrides of the icon properties run
        // before the subclass constructor bodies. The shown overrides return constants, so they
        // give the same result either way.
        InitializeIconName();
        User = userGivingEntity?.Author;
        UpdateColor(commentGivingEntity);
    }

    private void UpdateColor(Entity entity) {
        // Without an entity or a colour definition the colour is opaque white. Otherwise the
        // background colour is used with full alpha.
        if (entity?.ColorDefinition == null) {
            Color = System.Windows.Media.Color.FromRgb(255, 255, 255);
            return;
        }

        var colorValue = entity.ColorDefinition.BackgroundColorValue;

        Color = System.Windows.Media.Color.FromArgb(
            255,
            colorValue.Red,
            colorValue.Green,
            colorValue.Blue
        );
    }

    protected void InitializeIconName() {
        if (string.IsNullOrEmpty(EntityBaseIconName)) {
            return;
        }

        // Example: base name Memo with a comment gives Memo plus the _Commented suffix for both
        // names. With no base icon name both names stay null.
        ResourceName = HasComment ? BaseResourceName + "_Commented".NlsNeutral() : BaseResourceName;

        IconName = HasComment ? EntityBaseIconName + "_Commented".NlsNeutral() : EntityBaseIconName;
    }

    public void TakeAsMainText(string text) => MainText = text;
    public void TakeNameAsMainText(Entity entity) => TakeAsMainText(entity.Name);

    /// <summary>
    /// A null paintable text measures 0. Otherwise the fragment widths are added in
    /// layoutSettings.TargetUnit, so fragments 12 and 30 give 42.
    /// </summary>
    public int MeasureContentWidth(PrintLayoutSettings layoutSettings) =>
        PaintableText == null
            ? 0
            : PaintableText.Fragments
                .Aggregate(
                    0, (sum, fragment) =>
                        sum += fragment.GetSize(
                            layoutSettings.TargetUnit
                        ).Width
                );

    public override void ResetDrawingState() => HasBeenDrawn = false;
}
