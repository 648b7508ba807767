/*
 * Draws a sub-annotation as tooltip content: OnRender hands the stored parameters to
 * DocumentSubAnnotationItem.Render, passing false as the third argument.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
    internal class DocumentSubAnnotationItemToolTip : ContentControl
    {
        #region Private Properties

        private readonly DocumentSubAnnotationItemParameters Parameters;

        #endregion Private Properties
        #region Public Members

        public DocumentSubAnnotationItemToolTip(DocumentSubAnnotationItemParameters parameters)
        {
            // Width and Height are fixed here from RenderSize, so the tooltip matches the drawing
            // area the parameters describe; later RenderSize changes are not picked up.
            Width = parameters.RenderSize.Width;
            Height = parameters.RenderSize.Height;
            Parameters = parameters;
        }
        #endregion Public Members
        #region Protected overridden methods

        protected override void OnRender(DrawingContext drawingContext)
        {
            DocumentSubAnnotationItem.Render(drawingContext, Parameters, false);
        }

        #endregion Protected overridden methods
    }
}
