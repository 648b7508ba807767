// Stand-in for the names of the built-in styles of the rich-text model (DevExpress.XtraRichEdit.Model):
// the names that word-processing documents give their standard paragraph and character styles.
namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>Names of built-in styles, as documents store them.</summary>
	public static class KnownStyleNames
	{
		/// <summary>"Block Text".</summary>
		public const string BlockText = "Block Text";
		/// <summary>"Body Text".</summary>
		public const string BodyText = "Body Text";
		/// <summary>"Body Text 2".</summary>
		public const string BodyText2 = "Body Text 2";
		/// <summary>"Body Text 3".</summary>
		public const string BodyText3 = "Body Text 3";
		/// <summary>"Body Text First Indent".</summary>
		public const string BodyTextFirstIndent = "Body Text First Indent";
		/// <summary>"Body Text First Indent 2".</summary>
		public const string BodyTextFirstIndent2 = "Body Text First Indent 2";
		/// <summary>"Body Text Indent".</summary>
		public const string BodyTextIndent = "Body Text Indent";
		/// <summary>"Body Text Indent 2".</summary>
		public const string BodyTextIndent2 = "Body Text Indent 2";
		/// <summary>"Body Text Indent 3".</summary>
		public const string BodyTextIndent3 = "Body Text Indent 3";
		/// <summary>"Normal Indent".</summary>
		public const string NormalIndent = "Normal Indent";
		/// <summary>"Normal (Web)".</summary>
		public const string NormalWeb = "Normal (Web)";
		/// <summary>"Plain Text".</summary>
		public const string PlainText = "Plain Text";
		/// <summary>"caption".</summary>
		public const string Caption = "caption";
		/// <summary>"Emphasis".</summary>
		public const string Emphasis = "Emphasis";
		/// <summary>"Strong".</summary>
		public const string Strong = "Strong";
		/// <summary>"Subtitle".</summary>
		public const string Subtitle = "Subtitle";
		/// <summary>"Title".</summary>
		public const string Title = "Title";
		/// <summary>"heading 1".</summary>
		public const string Heading1 = "heading 1";
		/// <summary>"toc 1".</summary>
		public const string TOC1 = "toc 1";
		/// <summary>"heading 2".</summary>
		public const string Heading2 = "heading 2";
		/// <summary>"toc 2".</summary>
		public const string TOC2 = "toc 2";
		/// <summary>"heading 3".</summary>
		public const string Heading3 = "heading 3";
		/// <summary>"toc 3".</summary>
		public const string TOC3 = "toc 3";
		/// <summary>"heading 4".</summary>
		public const string Heading4 = "heading 4";
		/// <summary>"toc 4".</summary>
		public const string TOC4 = "toc 4";
		/// <summary>"heading 5".</summary>
		public const string Heading5 = "heading 5";
		/// <summary>"toc 5".</summary>
		public const string TOC5 = "toc 5";
		/// <summary>"heading 6".</summary>
		public const string Heading6 = "heading 6";
		/// <summary>"toc 6".</summary>
		public const string TOC6 = "toc 6";
		/// <summary>"heading 7".</summary>
		public const string Heading7 = "heading 7";
		/// <summary>"toc 7".</summary>
		public const string TOC7 = "toc 7";
		/// <summary>"heading 8".</summary>
		public const string Heading8 = "heading 8";
		/// <summary>"toc 8".</summary>
		public const string TOC8 = "toc 8";
		/// <summary>"heading 9".</summary>
		public const string Heading9 = "heading 9";
		/// <summary>"toc 9".</summary>
		public const string TOC9 = "toc 9";
	}
}
