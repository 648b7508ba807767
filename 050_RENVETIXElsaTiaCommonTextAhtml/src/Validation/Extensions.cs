/*
 * Small DOM helpers: case-insensitive string and tag-name matching, and depth-first and child-only
 * tree walks that stop as soon as the callback returns false. They also parse an HTML element's id
 * as an integer and hold fixed lists of inline, block and line-break-parent tags.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Globalization;
using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Validation
{
  internal static class Extensions
  {
    public static bool Is(this string self, string expected) => self != null && self.Equals(expected, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Pre-order walk: each node is visited before its children. A false from any callback ends the
    /// whole walk and is returned, and a null node counts as success.
    /// </summary>
    public static bool VisitTree(this INode node, Func<INode, bool> visitor)
    {
      if (node == null)
        return true;

      if (!visitor(node))
        return false;

      var child = node.FirstChild;
      while (child != null)
      {
        if (!child.VisitTree(visitor))
          return false;
        child = child.NextSibling;
      }

      return true;
    }

    /// <summary>
    /// Visits only direct children, not the node itself or deeper descendants.
    /// </summary>
    public static bool VisitChildren(this INode node, Func<INode, bool> visitor)
    {
      if (node == null)
        return true;

      var child = node.FirstChild;
      while (child != null)
      {
        if (!visitor(child))
          return false;

        child = child.NextSibling;
      }

      return true;
    }

    public static int? GetElementId(this INode self)
    {
      var element = self as AngleSharp.Html.Dom.IHtmlElement;
      var sid = element?.Id;
      if (sid == null || sid.Length == 0)
        return null;

      int id;
      // The Integer style allows surrounding whitespace and a leading sign, so " -3 " gives -3
      // while "a1" gives null. Numbers outside the int range also give null.
      if (int.TryParse(sid, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
        return id;

      return null;
    }

    public static bool IsElement(this INode node, params string[] tagNames)
    {
      // An empty tag list is rejected by the contract check. Null entries in the list are ignored,
      // and names match case-insensitively.
      Contract.CollectionMustContainValues(tagNames, nameof(tagNames));

      if (node == null)
        return false;

      var element = node as AngleSharp.Html.Dom.IHtmlElement;
      if (element == null)
        return false;

      var tagName = element.TagName;
      if (tagName == null)
        return false;

      foreach (var name in tagNames)
        if (name != null && tagName.Equals(name, StringComparison.OrdinalIgnoreCase))
          return true;

      return false;
    }

    public static bool IsInlineElement(this INode node) => node.IsElement("span", "b", "i", "u", "strong", "em", "sub", "sup", "a", "code", "q", "br", "img");

    public static bool IsBlockElement(this INode node) => node.IsElement("p", "h1", "h2", "h3", "h4", "h5", "h6", "div", "table", "ol", "ul", "blockquote", "hr", "pre");

    public static bool IsValidBlockParentForBreakElement(this INode node) => node.IsElement("p", "th", "td", "h1", "h2", "h3", "h4", "h5", "h6", "li");
  }
}
