/*
 * Bundles an MSHTML markup context type, the element involved and a text length into an immutable
 * value. Equality and hashing use all three parts, and elements compare by reference. ToString
 * gives a short label for tracing, and two flags tell whether the value enters an element.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.MsHtml;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
	public struct MarkupInfo
	{
		#region Constructors

		public MarkupInfo(_MARKUP_CONTEXT_TYPE type, IHTMLElement element, int textLength)
		{
			// Zeroes every field first so the struct is fully assigned before the read-only
			// properties are set.
			this = new MarkupInfo();
			Type = type;
			Element = element;
			TextLength = textLength;
		}

		#endregion

		#region Operators

		public override int GetHashCode()
		{
			// A null element adds 0, which matches Equals treating two null elements as equal.
			return Type.GetHashCode() ^
			       TextLength.GetHashCode() ^
			       (Element == null ? 0 : Element.GetHashCode());
		}

		public bool Equals(MarkupInfo other)
		{
			if (Type != other.Type) { return false; }
			if (TextLength != other.TextLength) { return false; }

			if (Element == null && other.Element == null) { return true; }
			if (Element == null || other.Element == null) { return false; }

			// Both operands are interfaces, so this checks object identity and not content.
			return Element == other.Element;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is MarkupInfo)) { return false; }
			return Equals((MarkupInfo) obj);
		}

		public static bool operator == (MarkupInfo left, MarkupInfo right)
		{
			return left.Equals(right);
		}

		public static bool operator != (MarkupInfo left, MarkupInfo right)
		{
			return !left.Equals(right);
		}

		#endregion

		#region Properties

		public IHTMLElement Element { get; }
		public _MARKUP_CONTEXT_TYPE Type { get; }
		public int TextLength { get; }

		#endregion

		#region Helpers

		public override string ToString()
		{
			if (Type == 0) return string.Format("{0}".NlsNeutral(), Type);
			// Text contexts show only the length, for example "CONTEXT_TYPE_Text: #text[5]".
			if (Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_Text) return string.Format("{0}: #text[{1}]".NlsNeutral(), Type, TextLength);
			if (Element == null) return string.Format("{0}".NlsNeutral(), Type);
			if (string.IsNullOrEmpty(Element.id)) return string.Format("{0}: <{1}> #text[{2}]".NlsNeutral(), Type, Element.tagName, TextLength);
			return string.Format("{0}: <{1} id='{2}'> #text[{3}]".NlsNeutral(), Type, Element.tagName, Element.id, TextLength);
		}

		public bool IsEnteringContainerElement
		{
			get { return Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope && Element != null; }
		}

		public bool IsEnteringElement
		{
			// Unlike the container check, a NoScope context with an element also counts.
			get { return (Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope || Type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_NoScope) && Element != null; }
		}

		#endregion
	}
}
