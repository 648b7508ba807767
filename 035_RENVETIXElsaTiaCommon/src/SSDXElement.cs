/*
 * Wraps an XElement and reads its direct children, attributes and text by local name, ignoring
 * namespaces, and turns attribute strings into nullable typed values. The typed getters all go
 * through GetStringAttributeNamed, so a missing or empty attribute gives null before any parsing
 * is tried. The iteration helpers wrap each child in a new SSDXElement and stop at the first child
 * for which the callback returns false.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace RENVETIX.ElsaTia.Common
{
	public partial class SSDXElement
	{
		public XElement? OrigElement { get; }
		public string? Name => OrigElement?.Name.LocalName;

		public SSDXElement(XElement originalElement)
		{
			OrigElement = originalElement;
		}

		/// <summary>
		/// Only direct children are searched, and names are compared ordinally and
		/// case-sensitively; the first match wins, and null is returned when there is none.
		/// </summary>
		public SSDXElement? GetChildNamed(string childElementName)
		{
			var Result = OrigElement!.Elements().FirstOrDefault(e => e.Name.LocalName.Equals(childElementName));
			if (Result == null)
				return null;

			return new SSDXElement(Result);
		}
		
		public string? GetStringAttributeNamed(string attributeName)
		{
			var Attr = OrigElement!.Attributes().FirstOrDefault(att => att.Name.LocalName.Equals(attributeName));
			return Attr?.Value;
		}

		/// <summary>
		/// XElement.Value joins the text of all descendant nodes, so for mixed content such as
		/// &lt;a&gt;x&lt;b&gt;y&lt;/b&gt;&lt;/a&gt; the result is "xy".
		/// </summary>
		public string? GetStringContent()
		{
			return OrigElement!.Value;
		}

		public DateTime? GetIsoDateTimeNamed(string attributeName)
		{
			var StringValue = GetStringAttributeNamed(attributeName);
			if (string.IsNullOrEmpty(StringValue))
				return null;

			// DateTime.Parse uses the current culture and throws on text it cannot read, so unlike
			// the integer getter a malformed value raises an exception.
			return DateTime.Parse(StringValue);
		}
		
		public int? GetIntegerAttributeNamed(string attributeName, bool takeZeroAsNull = false)
		{
			var StringValue = GetStringAttributeNamed(attributeName);
			if (string.IsNullOrEmpty(StringValue))
				return null;

			// Examples: "42" gives 42, and "0" gives null when takeZeroAsNull is set. Text that is
			// not an int falls back by its first character, so "-99999999999" gives int.MinValue
			// while "3.5" or "abc" gives int.MaxValue.
			if (int.TryParse(StringValue, out var IntValue))
				return (! takeZeroAsNull || (IntValue != 0)) ? IntValue : null;
			
			// Since an integer couldn't be parsed we attempt to figure out what we might use instead:
			// If it starts with a "-" we assume min, otherwise max.
			
			return StringValue!.First().Equals('-') ? int.MinValue : int.MaxValue;
		}
		
		public long? GetLongAttributeNamed(string attributeName)
		{
			var StringValue = GetStringAttributeNamed(attributeName);
			if (string.IsNullOrEmpty(StringValue))
				return null;

			// XmlConvert reads the culture-invariant XML Schema forms and throws on malformed
			// text; the float and double variants also accept "INF", "-INF" and "NaN".
			return XmlConvert.ToInt64(StringValue!);
		}
		
		public float? GetFloatAttributeNamed(string attributeName)
		{
			var StringValue = GetStringAttributeNamed(attributeName);
			if (string.IsNullOrEmpty(StringValue))
				return null;

			return XmlConvert.ToSingle(StringValue!);
		}

		public double? GetDoubleAttributeNamed(string attributeName)
		{
			var StringValue = GetStringAttributeNamed(attributeName);
			if (string.IsNullOrEmpty(StringValue))
				return null;

			return XmlConvert.ToDouble(StringValue!);
		}

		/// <summary>
		/// Reads a guid attribute; without a name the attribute "guid" is read. Missing or malformed
		/// values give null.
		/// </summary>
		public Guid? GetGuidAttribute(string? attributeName = null)
		{
			var StringValue = GetStringAttributeNamed(attributeName ?? "guid".NlsNeutral());
			if (string.IsNullOrEmpty(StringValue))
				return null;

			return Guid.TryParse(StringValue, out var GuidValue) ? GuidValue : null;
		}

		public bool? GetBoolAttributeNamed(string attributeName)
		{
			return GetStringAttributeNamed(attributeName).GetBoolAttributeValue();
		}
		
		/// <summary>
		/// Enumerable.All stops at the first false and returns false; it returns true when every
		/// callback returns true, including when there are no children.
		/// </summary>
		public bool WithChildElementsDoWhile(Func<SSDXElement, bool> action)
		{
			Contract.RequiresNotNull(action, nameof(action));

			return OrigElement!.Elements().All(childElement => action(new SSDXElement(childElement)));
		}
		
		/// <summary>
		/// Children are copied into an array first so that the total is known; the counter is
		/// 1-based, so three children are passed (c1,1,3), (c2,2,3), (c3,3,3).
		/// </summary>
		public bool WithChildElementsDoWhile(Func<SSDXElement, int, int, bool> action)
		{
			Contract.RequiresNotNull(action, nameof(action));

			var ChildElements = OrigElement!.Elements().ToArray();
			var cnt = 0;
			var total = ChildElements.Length;
			
			return ChildElements.All(childElement => action(new SSDXElement(childElement), ++cnt, total));
		}

		public void WithAllChildElementsDo(Action<SSDXElement> action)
		{
			Contract.RequiresNotNull(action, nameof(action));

			// The callback always returns true, so every child is visited.
			WithChildElementsDoWhile(childElement =>
			{
				action(childElement);
				return true;
			});
		}
	}
}
