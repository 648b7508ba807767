/*
 * Drives the conversion of a parsed HTML document into a DocumentBuilder as a tree visitor. On
 * entering each node it takes an element handler from a recycler and calls Enter, and on leaving
 * it calls Exit and returns the handler for reuse. The CSS rules that apply are collected once in
 * the constructor, and handlers query them through GetGlobalRules and GetStyles. Bookmark starts
 * that arrive while no paragraph exists are held back and emitted once a paragraph is open.
 * EndBookmarkRange also realizes a start that is still waiting for the same id.
 */
using AngleSharp.Css.Dom;
using AngleSharp.Css.Parser;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements;
using Element = RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements.Element;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
  internal class AhtmlConverter : IHtmlVisitor, IHtmlVisitorProviderChildren
  {
    public readonly DocumentBuilder DocumentBuilder;
    public readonly IHtmlDocument HtmlDocument;
    public AhtmlDocumentSourceParameters Parameters { get; }
    /// <summary>
    /// Pooled element handlers. VisitExit hands each one back here after Exit, so handlers are
    /// reused across nodes.
    /// </summary>
    private readonly Element.Recycler ElementRecycler = new Element.Recycler();
    public const int INVALID_ID = -1;
    /// <summary>
    /// Ids already claimed through IsElementIdUnique.
    /// </summary>
    private readonly HashSet<int> ElementIds = new HashSet<int>();
    /// <summary>
    /// Bookmark ids started while DocumentBuilder had no current paragraph, kept in the order they
    /// arrived.
    /// </summary>
    private readonly List<int> DeferredBookmarks = new List<int>();
    public Twip AvailableDocumentWidth { get; }

    public AhtmlConverter(DocumentBuilder documentBuilder, IHtmlDocument document, AhtmlDocumentSourceParameters parameters)
    {
      Contract.RequiresNotNull(documentBuilder, nameof(documentBuilder));
      Contract.RequiresNotNull(document, nameof(document));
      if (parameters == null)
        parameters = new AhtmlDocumentSourceParameters();
      this.DocumentBuilder = documentBuilder;
      this.HtmlDocument = document;
      if (parameters.DefaultCharacterStyle == null)
        parameters.DefaultCharacterStyle = CharacterStyle.Default;
      this.Parameters = parameters;
      // A zero or negative configured width falls back to 170 mm.
      this.AvailableDocumentWidth = parameters.AvailableDocumentWidth.IsPositive
        ? parameters.AvailableDocumentWidth
        : Twip.FromMillimeters(DefaultPageWidth);
      // Rules are materialized once here, so style sheets added to the document afterwards are not
      // seen by this converter.
      this.CssRules = document.GetStyleRules(parameters);
    }
    private readonly CssRule[] CssRules;
    private const int DefaultPageWidth = 170;

    VisitEnterResult IHtmlVisitor.VisitEnter(NodeReference reference)
    {
      this.ElementRecycler.GetElement(reference, this).Enter();
      return VisitEnterResult.VisitChildren;
    }

    VisitExitResult IHtmlVisitor.VisitExit(NodeReference reference)
    {
      var element = reference.ElementInstance;
      element.Exit();
      this.ElementRecycler.Recycle(element);
      return VisitExitResult.Continue;
    }

    IEnumerable<IElement> IHtmlVisitorProviderChildren.GetChildren(NodeReference reference)
    {
      // Tables visit only their head, bodies and foot sections, in that order, skipping absent
      // ones; no other direct children of the table element are visited.
      if (reference.ElementInstance is Table)
      {
        var element = (IHtmlTableElement) reference.Element;
        return element.Head
          .ConcatWithIfNotNull(element.Bodies)
          .ConcatWithIfNotNull(element.Foot)
          .ExceptNulls();
      }

      return reference.Element.Children;
    }

    internal IEnumerable<CssRule> GetGlobalRules(IElement element, string pseudoSelector = null)
    {
      // A selector such as "::before" is trimmed to "before". When the element has no such pseudo
      // element, the rules are matched against the element itself.
      if (!string.IsNullOrEmpty(pseudoSelector))
      {
        var pseudoElement = element?.Pseudo(pseudoSelector.TrimStart(':'));
        if (pseudoElement != null)
          element = pseudoElement;
      }

      return this.CssRules.SortBySpecificity(element);
    }

    internal IEnumerable<ICssStyleDeclaration> GetStyles(IElement element, string pseudoSelector = null)
    {
      // Declarations come in the ascending order produced by SortBySpecificity, with the element's
      // inline style appended last.
      return this.GetGlobalRules(element, pseudoSelector)
        .Select(cssRule => cssRule.Rule.Style)
        .ConcatWithIfNotNull(element.GetStyle());
    }

    /// <summary>
    /// HashSet.Add records the id and returns true only the first time, so a second call with the
    /// same id returns false.
    /// </summary>
    internal bool IsElementIdUnique(int id) => this.ElementIds.Add(id);

    internal void StartBookmarkRange(int id)
    {
      // Without an open paragraph the start is queued. Once a paragraph exists, queued ids are
      // started first in arrival order and then this one, e.g. Start(3) and Start(5) with no
      // paragraph, then Start(7) inside one, starts 3, 5, 7.
      if (this.DocumentBuilder.CurrentParagraph == null)
      {
        this.DeferredBookmarks.Add(id);
      }
      else
      {
        foreach (var dbid in this.DeferredBookmarks)
          this.DocumentBuilder.StartBookmarkRange(dbid);
        this.DeferredBookmarks.Clear();
        this.DocumentBuilder.StartBookmarkRange(id);
      }
    }

    internal void EndBookmarkRange(int id)
    {
      // Remove entry from list of bookmark sources that have not yet been realized.
      var idx = this.DeferredBookmarks.IndexOf(id);
      // A bookmark ended before any paragraph opened is started here just before it is ended.
      if (idx >= 0)
      {
        this.DeferredBookmarks.RemoveAt(idx);
        // Unrealized bookmark is simply "restored".
        this.DocumentBuilder.StartBookmarkRange(id);
      }

      this.DocumentBuilder.EndBookmarkRange(id);
    }
  }
}
