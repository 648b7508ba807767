/*
 * Collects CSS rules in a buffer and writes them as the text of a STYLE element when the element
 * is disposed. Each AddSelector call appends one rule for a tag, a class, or both, followed by one
 * property: value line per style. All overloads funnel into the IEnumerable form. The type
 * attribute is written in the constructor.
 */
using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Style : HeaderElement
	{
		StringBuilder Contents;

		internal Style(Element parent) : base(parent)
		{
			Contents = new StringBuilder();
			Generator.WriteAttributeString(this, AttributeNames.Type, "text/css".NlsNeutral());
		}

		public override string Name
		{
			get
			{
				return TagNames.Style;
			}
		}

		public void AddSelector(string tag, params CssStyle[] styles)
		{
			AddSelector(tag, null, styles);
		}

		public void AddSelector(string tag, IEnumerable<CssStyle> styles)
		{
			AddSelector(tag, null, styles);
		}

		public void AddSelector(string tag, string @class, params CssStyle[] styles)
		{
			AddSelector(tag, @class, (IEnumerable<CssStyle>)styles);
		}

		[SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Text.StringBuilder.AppendFormat(System.String,System.Object)", Justification = "OS: AddSelector")]
		public void AddSelector(string tag, string @class, IEnumerable<CssStyle> styles)
		{
			if (Contents == null)
			{
				throw new System.ObjectDisposedException("CssWriter".NlsNeutral());
			}

			// At least one of tag and class must be non-blank. A null or empty style list then
			// adds nothing, not even the selector.
			if (string.IsNullOrWhiteSpace(tag) && string.IsNullOrWhiteSpace(@class))
			{
				throw new System.ArgumentException("Both 'tag' or 'class' cannot be empty.".NlsNeutral());
			}

			if (styles == null)
			{
				return;
			}

			if (!styles.Any())
			{
				return;
			}

			// Example: tag "p", class "note" and one style color: red give "p.note", then "{",
			// then "   color: red;", then "}", each on its own line.
			if (!string.IsNullOrWhiteSpace(tag))
			{
				Contents.Append(tag);
			}

			if (!string.IsNullOrWhiteSpace(@class))
			{
				Contents.Append('.');
				Contents.Append(@class);
			}

			Contents.Append("\n{\n".NlsNeutral());

			foreach (var style in styles)
			{
				Contents.Append("   ".NlsNeutral());
				Contents.Append(style.Property);
				Contents.Append(": ".NlsNeutral());
				Contents.Append(style.Value);
				Contents.Append(";\n".NlsNeutral());
			}

			Contents.Append("}\n".NlsNeutral());
		}

		/// <summary>
		/// An empty buffer writes no text and leaves an empty element. Otherwise a newline is
		/// written first so the rules start on their own line. Both writes skip line-break
		/// replacement, so newlines in the CSS stay as text.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "The documentElement is always assigned when the element is constructed")]
		internal override void DisposeOverride()
		{
			if (Contents.Length != 0)
			{
				Generator.WriteText(this, "\n".NlsNeutral(), false, false);
				Generator.WriteText(this, Contents.ToString(), false, false);
			}

			base.DisposeOverride();
		}
	}

}
