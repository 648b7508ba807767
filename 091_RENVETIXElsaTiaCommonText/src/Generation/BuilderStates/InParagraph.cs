/*
 * Plain paragraph state. Construction marks the parent container as non-empty and emits
 * StartParagraph. Ending emits EndParagraph after the base class has emitted the paragraph-mark
 * run.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;

internal sealed class InParagraph : InParagraphBase
{
    public InParagraph(IDocumentBuilderInternal documentBuilder, State parentState, ParagraphStyle style) : base(documentBuilder, parentState, style)
    {
        ContainerHadContents = true;
        this.DocumentBuilder.Destination.StartParagraph(this);
    }

    protected override void EndParagraphOverride()
    {
        this.DocumentBuilder.Destination.EndParagraph(this);
    }
}
