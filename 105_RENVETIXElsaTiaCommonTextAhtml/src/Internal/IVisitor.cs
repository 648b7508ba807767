/*
 * Callbacks for entering and leaving each node during an HTML tree walk.
 */
using System.Collections.Generic;
using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
    interface IHtmlVisitor
    {
        VisitEnterResult VisitEnter(NodeReference reference);
        VisitExitResult VisitExit(NodeReference reference);
    }

    interface IHtmlVisitorProviderChildren
    {
        /// <summary>
        /// Supplies the child elements to visit under a node.
        /// </summary>
        IEnumerable<IElement> GetChildren(NodeReference reference);
    }
}
