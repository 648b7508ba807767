/*
 * Holds one element's place in a tree walk: the element, its previous and next sibling elements, a
 * parent link, and values derived from the element. SetElements sets the element, siblings, leaf
 * text and tag together, while SetParent is set apart, so the same instance can be refilled for
 * each child of one parent. The tag is resolved through two lookup tables built once from every
 * HtmlTag value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements;
using StringComparer = System.StringComparer;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
  /// <summary>
  /// Represents a reference to a specific HTML node.
  /// </summary>
  internal sealed class NodeReference
  {
    public IHtmlElement Element { get; private set; }

    /// <summary>
    /// The previous sibling element.
    /// </summary>
    public IHtmlElement PreviousSibling { get; private set; }
    
    /// <summary>
    /// The next sibling element.
    /// </summary>
    public IHtmlElement NextSibling { get; private set; }

    /// <summary>
    /// The parent reference.
    /// </summary>
    public NodeReference Parent { get; private set; }

    public string Text { get; private set; }

    public bool HasChildren { get; private set; }

    public HtmlTag HtmlTag { get; private set; }

    public Element ElementInstance { get; set; }

    internal NodeReference()
    {
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal void SetElements(IHtmlElement element,
                              IHtmlElement previous, IHtmlElement next)
    {
      Element = element;
      PreviousSibling = previous;
      NextSibling = next;

      HasChildren = element.FirstElementChild != null;
      // Only element children count, so an element holding just text is a leaf and gets the
      // TextContent of its first child node; for <b>hi</b> Text is "hi", and it stays null when
      // the element has child elements or no child nodes.
      Text = HasChildren ? null : element.FirstChild?.TextContent;

      // An ordinal ToUpper is not correct but is a lot faster, so check strict
      // case sensitive match first.
      if (HtmlElementMap.TryGetValue(element.TagName, out var tag))
      {
        // The exact-case map is keyed by upper-cased enum names, so an upper-case tag name such as
        // "DIV" hits here without a case-insensitive comparison.
        HtmlTag = tag;
      }
      else if (HtmlElementCaseInsensitiveMap.TryGetValue(element.TagName, out tag))
      {
        // Tag names in any other casing, such as "div", fall back to the case-insensitive map.
        HtmlTag = tag;
      }
      else
      {
        // Names with no matching HtmlTag value map to HtmlTag.Unknown.
        HtmlTag = HtmlTag.Unknown;
      }
    }

    private static readonly Dictionary<string, HtmlTag> HtmlElementMap = GetHtmlElementMap();
    private static readonly Dictionary<string, HtmlTag> HtmlElementCaseInsensitiveMap = GetHtmlElementCaseInsensitiveMap();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal void SetParent(NodeReference parent)
    {
      // HtmlIterator also uses Parent to chain spare references it keeps for reuse, so on a
      // reference awaiting reuse Parent is not a tree parent.
      Parent = parent;
    }

    public override string ToString()
    {
      // Recurses up the Parent chain, so a div with id "main" under a body with no id prints
      // "<BODY id=><DIV id=main>" when TagName is upper case.
      var parentStr = Parent?.ToString() ?? string.Empty;
      return $"{parentStr}<{Element?.TagName} id={Element?.Id}>";
    }

    private static Dictionary<string, HtmlTag> GetHtmlElementMap()
    {
      var result = new Dictionary<string, HtmlTag>(StringComparer.Ordinal);
      foreach (var htmlTag in Enum.GetValues(typeof(HtmlTag)))
      {
        result.Add(Enum.GetName(typeof(HtmlTag), htmlTag).ToUpper(), (HtmlTag)htmlTag);
      }

      return result;
    }

    private static Dictionary<string, HtmlTag> GetHtmlElementCaseInsensitiveMap()
    {
      var result = new Dictionary<string, HtmlTag>(StringComparer.OrdinalIgnoreCase);
      foreach (var htmlTag in Enum.GetValues(typeof(HtmlTag)))
      {
        result.Add(Enum.GetName(typeof(HtmlTag), htmlTag), (HtmlTag)htmlTag);
      }

      return result;
    }
  }
}
