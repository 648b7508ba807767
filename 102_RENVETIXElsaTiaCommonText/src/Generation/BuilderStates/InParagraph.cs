/*
 * Represents an open ordinary paragraph with no list marker. The base class handles the parent
 * link, style id and IsFirst, and this class adds only the start and end notifications to the
 * destination.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
{
  // ********************************************************************************************************
  // class InParagraph
  internal sealed class InParagraph : InParagraphBase, IParagraph
  {
    // ******************************************************************************************************
    #region Constructor

    public InParagraph(IDocumentBuilderInternal documentBuilder, State parentState, ParagraphStyle style, int runId)
      : base(documentBuilder, parentState, style, runId)
    {
      // Queued marks are opened at this paragraph's run id before the destination is told.
      DocumentBuilder.StartEnqueuedMarks(RunId);
      // This runs after the base constructor has read the flag for IsFirst, so only later siblings
      // see true.
      ContainerHadContents = true;
      // This comes last so the destination receives a fully initialised paragraph.
      DocumentBuilder.Destination.StartParagraph(this);
    }

    #endregion

    // ******************************************************************************************************
    #region InParagraphBase

    protected override void EndParagraphOverride()
    {
      // Reached through the base class's EndParagraph.
      DocumentBuilder.Destination.EndParagraph(this);
    }

    #endregion

    // ******************************************************************************************************
    #region IParagraph

    ITableCell IParagraph.TableCell => ParentState as ITableCell;

    #endregion
  } // class InParagraph
} // namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
