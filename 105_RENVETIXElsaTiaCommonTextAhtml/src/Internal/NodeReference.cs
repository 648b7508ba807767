/*
 * Holds the current element for a tree walk, together with its neighbouring siblings, its parent
 * reference and facts derived when the element is set. SetElements fills these in, and the
 * iterator calls it again each time it reuses the reference for another element. Tag names map to
 * HtmlTag through two lookup tables built once from the enum's names.
 */
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using AngleSharp.Html.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
	internal sealed class NodeReference
	{
		public IHtmlElement Element { get; private set; }
		public IHtmlElement PreviousSibling { get; private set; }
		public IHtmlElement NextSibling { get; private set; }
		public NodeReference Parent { get; private set; }

		public string Text { get; private set; }
		public bool HasChildren { get; private set; }

		public HtmlTag HtmlTag { get; private set; }

		public Element ElementInstance { get; set; }

		private static readonly Dictionary<string, HtmlTag> HtmlElementMap = GetHtmlElementMap();
		private static readonly Dictionary<string, HtmlTag> HtmlElementCaseInsensitiveMap = GetHtmlElementCaseInsensitiveMap();

		internal NodeReference() { }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal void SetElements(IHtmlElement element, IHtmlElement previous, IHtmlElement next)
		{
			this.Element = element;
			this.PreviousSibling = previous;
			this.NextSibling = next;
			// Only element children count, so an element that contains nothing but text is treated
			// as a leaf.
			this.HasChildren = element.FirstElementChild != null;
			// Only the first child node's text is taken, and only for leaves.
			this.Text = this.HasChildren ? null : element.FirstChild?.TextContent;

			// An exact match against the upper-cased enum names is tried first, then a
			// case-insensitive match; for example "div" misses the first table and is found in the
			// second. Any other name maps to HtmlTag.Unknown.
			if (HtmlElementMap.TryGetValue(element.TagName, out var htmlTag))
			{
				this.HtmlTag = htmlTag;
			}
			else if (HtmlElementCaseInsensitiveMap.TryGetValue(element.TagName, out htmlTag))
			{
				this.HtmlTag = htmlTag;
			}
			else
			{
				this.HtmlTag = HtmlTag.Unknown;
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal void SetParent(NodeReference parent)
		{
			this.Parent = parent;
		}

		/// <summary>
		/// Builds the path from the root downward, for example "&lt;BODY id=&gt;&lt;DIV
		/// id=main&gt;".
		/// </summary>
		public override string ToString()
		{
			var parentRepresentation = Parent?.ToString() ?? string.Empty;
			return $"{parentRepresentation}<{Element?.TagName} id={Element?.Id}>";
		}

		private static Dictionary<string, HtmlTag> GetHtmlElementMap()
		{
			var dictionary = new Dictionary<string, HtmlTag>(StringComparer.Ordinal);
			foreach (var element in Enum.GetValues(typeof(HtmlTag)))
			{ 
				dictionary.Add(Enum.GetName(typeof(HtmlTag), element).ToUpper(), (HtmlTag)element);
			}
			return dictionary;
		}

		private static Dictionary<string, HtmlTag> GetHtmlElementCaseInsensitiveMap()
		{
			var dictionary = new Dictionary<string, HtmlTag>(StringComparer.OrdinalIgnoreCase);
			foreach (var element in Enum.GetValues(typeof(HtmlTag)))
			{
				dictionary.Add(Enum.GetName(typeof(HtmlTag), element), (HtmlTag)element);
			}
			return dictionary;
		}
	}
}
