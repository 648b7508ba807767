/*
 * Builds markup by nesting element objects. Each Add method constructs an element (Div, Paragraph,
 * Span, Table and so on) with its parent passed to the constructor, and that element's Dispose
 * closes it, so the order of using scopes sets the nesting. Generic constraints on the parent
 * decide at compile time which child may go where. A parent may be a block, inline, text, marker
 * or table-row container, or a concrete List, Table, TableColumnGroup or TableRow. Element kinds
 * get up to three overload shapes: a bare one that returns the open element, a cssClass one that
 * also calls SetClass, and, for kinds that hold text, one that opens, writes and closes in a
 * single call. Attributes and text are written through the element's Generator, and every method
 * checks self with Contract.RequiresNotNull before doing anything else.
 */
using AngleSharp.Dom;
using RENVETIX.ElsaTia.Common;

using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
  /// <summary>
  /// Holds only static extension methods and no fields. Every call works on the element passed as
  /// self and on that element's Generator.
  /// </summary>
  public static class Extensions
  {
    /// <summary>
    /// Writes text into any text container without creating a child element. The text goes straight
    /// to self's Generator together with both flags, and the Generator decides what the flags mean.
    /// Both flags default to true, and every text-writing overload in this class calls AddText
    /// without arguments for them, so it relies on those defaults.
    /// </summary>
    public static void AddText<TElement>(this TElement self, String text, Boolean replaceLineBreaks = true, Boolean autoComplyWithAhtml2 = true) where TElement: Element, ITextContainer
    {
      // This precondition is shared by all methods in this class: self must not be null. The check
      // runs before any element is created or anything is written, so a failed check leaves the
      // output untouched by this call.
      Contract.RequiresNotNull(self, "self");

      self.Generator.WriteText(self, text, replaceLineBreaks, autoComplyWithAhtml2);
    }

    #region Marker

    /// <summary>
    /// Unlike the other Add methods, a marker is produced by the Generator rather than by a
    /// constructor that takes the parent. The Marker the Generator returns is passed back
    /// unchanged.
    /// </summary>
    public static Marker AddMarker<TElement>(this TElement self) where TElement: Element, IMarkerContainer
    {
      Contract.RequiresNotNull(self, "self");

      return self.Generator.AddMarker(self);
    }

    #endregion

    #region BlockQuote

    /// <summary>
    /// Returns the block quote still open. The caller adds children to it and must dispose it,
    /// usually with using, to close it. Passing self to the constructor is what ties the new
    /// element to its parent.
    /// </summary>
    public static BlockQuote AddBlockQuote<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new BlockQuote(self);
    }

    /// <summary>
    /// Delegates creation to the bare overload and then sets the class on the still-open element.
    /// The class is therefore applied before the caller adds any content.
    /// </summary>
    public static BlockQuote AddBlockQuote<TElement>(this TElement self, String cssClass) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      // The bare overload repeats the null check on self, which is harmless because self has
      // already been checked.
      var element = self.AddBlockQuote();
      element.SetClass(cssClass);

      return element;
    }

    #endregion

    #region ContentSeperator

    /// <summary>
    /// Adds a separator with no class and closes it at once by routing to the three-argument
    /// overload with dispose set to true. Nothing is returned because the element is already
    /// closed.
    /// </summary>
    public static void AddContentSeparator<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      // The returned value is discarded here; with dispose true it is null in any case.
      self.AddContentSeparator(null, true);
    }

    /// <summary>
    /// Same as the parameterless overload but with a class. The separator is still closed before
    /// this method returns.
    /// </summary>
    public static void AddContentSeparator<TElement>(this TElement self, String cssClass) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      self.AddContentSeparator(cssClass, true);
    }

    /// <summary>
    /// With dispose false, the caller gets the open separator and takes over the duty of disposing
    /// it. With dispose true, the method returns null, so callers must not use the result in that
    /// case.
    /// </summary>
    public static ContentSeparator AddContentSeparator<TElement>(this TElement self, String cssClass, Boolean dispose) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      var element = new ContentSeparator(self);
      // SetClass runs before the optional dispose, so the class is applied while the element is
      // still open.
      element.SetClass(cssClass);

      // dispose the element immediately because a ContentSeparator has a close tag, but must not contain any content
      if (dispose)
      {
        element.Dispose();
        return null;
      }

      return element;
    }

    #endregion

    #region Div

    /// <summary>
    /// Same shape as the BlockQuote pair: returns an open Div that the caller must dispose. For
    /// example, calling AddDiv on an outer Div inside its using block gives an inner Div whose
    /// parent is the outer one.
    /// </summary>
    public static Div AddDiv<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Div(self);
    }

    /// <summary>
    /// Creates the Div through the bare overload, then sets the class before handing the open
    /// element back.
    /// </summary>
    public static Div AddDiv<TElement>(this TElement self, String cssClass) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      var element = self.AddDiv();
      element.SetClass(cssClass);

      return element;
    }

    #endregion

    #region Heading1

    /// <summary>
    /// Returns the heading open so the caller can fill it with any content. The text overloads
    /// below cover the common case of a single span of text.
    /// </summary>
    public static Heading1 AddHeading1<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Heading1(self);
    }

    /// <summary>
    /// Writes a complete heading in one call and closes it before returning. The text is wrapped in
    /// a Span rather than written directly into the heading. For null or empty text the span is
    /// skipped, so an empty string produces an empty heading with no span at all.
    /// </summary>
    public static void AddHeading1<TElement>(this TElement self, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      // Because of using, Dispose of the heading runs even if writing the text throws.
      using (var heading1 = self.AddHeading1())
      {
        if (!String.IsNullOrEmpty(text))
        {
          // The inner span is disposed before the heading, so elements are closed in the reverse
          // order of opening.
          using (var span = heading1.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    /// <summary>
    /// Same as the text-only overload, except that SetClass is called right after creation and
    /// before the span is added. This keeps the class ahead of any content, as in every other
    /// overload here.
    /// </summary>
    public static void AddHeading1<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var heading1 = self.AddHeading1())
      {
        heading1.SetClass(cssClass);
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = heading1.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    #endregion

    #region Heading2

    /// <summary>
    /// Heading2 follows the Heading1 pattern; only the element type that is constructed differs.
    /// </summary>
    public static Heading2 AddHeading2<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Heading2(self);
    }

    /// <summary>
    /// Closes the heading before returning; use the bare overload to add more than one span.
    /// </summary>
    public static void AddHeading2<TElement>(this TElement self, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var heading2 = self.AddHeading2())
      {
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = heading2.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    /// <summary>
    /// The class is set first, then the optional span with the text.
    /// </summary>
    public static void AddHeading2<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var heading2 = self.AddHeading2())
      {
        heading2.SetClass(cssClass);
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = heading2.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    #endregion

    #region Heading3

    /// <summary>
    /// Heading3 follows the same pattern as Heading1 and Heading2.
    /// </summary>
    public static Heading3 AddHeading3<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Heading3(self);
    }

    /// <summary>
    /// Null or empty text yields an empty Heading3 with no span.
    /// </summary>
    public static void AddHeading3<TElement>(this TElement self, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var heading3 = self.AddHeading3())
      {
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = heading3.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    public static void AddHeading3<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var heading3 = self.AddHeading3())
      {
        heading3.SetClass(cssClass);
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = heading3.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    #endregion

    #region Heading4

    /// <summary>
    /// Heading4 follows the same pattern; the returned heading is open and must be disposed by the
    /// caller.
    /// </summary>
    public static Heading4 AddHeading4<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Heading4(self);
    }

    /// <summary>
    /// Null or empty text yields an empty Heading4 with no span.
    /// </summary>
    public static void AddHeading4<TElement>(this TElement self, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var heading4 = self.AddHeading4())
      {
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = heading4.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    public static void AddHeading4<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var heading4 = self.AddHeading4())
      {
        heading4.SetClass(cssClass);
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = heading4.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    #endregion

    #region Heading5

    /// <summary>
    /// Heading5 follows the same pattern as the other headings.
    /// </summary>
    public static Heading5 AddHeading5<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Heading5(self);
    }

    /// <summary>
    /// Null or empty text yields an empty Heading5 with no span.
    /// </summary>
    public static void AddHeading5<TElement>(this TElement self, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var heading5 = self.AddHeading5())
      {
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = heading5.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    public static void AddHeading5<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var heading5 = self.AddHeading5())
      {
        heading5.SetClass(cssClass);
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = heading5.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    #endregion

    #region Heading6

    /// <summary>
    /// Heading6 follows the same pattern as the other headings.
    /// </summary>
    public static Heading6 AddHeading6<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Heading6(self);
    }

    /// <summary>
    /// Null or empty text yields an empty Heading6 with no span.
    /// </summary>
    public static void AddHeading6<TElement>(this TElement self, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var heading6 = self.AddHeading6())
      {
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = heading6.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    public static void AddHeading6<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var heading6 = self.AddHeading6())
      {
        heading6.SetClass(cssClass);
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = heading6.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    #endregion

    #region OrderedList

    /// <summary>
    /// Returns the list open. The caller adds items to it and disposes it to close it.
    /// </summary>
    public static OrderedList AddOrderedList<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new OrderedList(self);
    }

    /// <summary>
    /// Sets the class on the open list before any item is added.
    /// </summary>
    public static OrderedList AddOrderedList<TElement>(this TElement self, String cssClass) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      var element = self.AddOrderedList();
      element.SetClass(cssClass);

      return element;
    }

    #endregion

    #region Paragraph

    /// <summary>
    /// Returns an open paragraph for mixed content. AddEmptyParagraph at the end of this class
    /// builds on this overload.
    /// </summary>
    public static Paragraph AddParagraph<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Paragraph(self);
    }

    /// <summary>
    /// Same Span wrapping and empty-text rule as the headings. For example, AddParagraph(null)
    /// gives a paragraph with no children, while AddParagraph("x") gives a paragraph holding one
    /// span with "x".
    /// </summary>
    public static void AddParagraph<TElement>(this TElement self, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var paragraph = self.AddParagraph())
      {
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = paragraph.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    /// <summary>
    /// The class is set before the optional span, and the paragraph is closed on return.
    /// </summary>
    public static void AddParagraph<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var paragraph = self.AddParagraph())
      {
        paragraph.SetClass(cssClass);
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = paragraph.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    #endregion

    #region PreformattedText

    /// <summary>
    /// Returns the preformatted element open so that text can be written into it several times
    /// before it is disposed.
    /// </summary>
    public static PreformattedText AddPreformattedText<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new PreformattedText(self);
    }

    /// <summary>
    /// Unlike headings and paragraphs, preformatted text is written directly into the element,
    /// without a wrapping Span and without an empty check. Null or empty text is therefore passed
    /// on to AddText as given.
    /// </summary>
    public static void AddPreformattedText<TElement>(this TElement self, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var preformattedText = self.AddPreformattedText())
      {
        // replaceLineBreaks and autoComplyWithAhtml2 are left at their default true here as well.
        preformattedText.AddText(text);
      }
    }

    /// <summary>
    /// The class is set first, then the text is written and the element is closed.
    /// </summary>
    public static void AddPreformattedText<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var preformattedText = self.AddPreformattedText())
      {
        preformattedText.SetClass(cssClass);
        preformattedText.AddText(text);
      }
    }

    #endregion

    #region Table

    /// <summary>
    /// Returns the table open. Its sections come from AddTableColumnGroup, AddTableHeader,
    /// AddTableBody and AddTableFooter, which accept only a Table parent.
    /// </summary>
    public static Table AddTable<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Table(self);
    }

    /// <summary>
    /// Sets the class on the open table before any section is added.
    /// </summary>
    public static Table AddTable<TElement>(this TElement self, String cssClass) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      var element = self.AddTable();
      element.SetClass(cssClass);

      return element;
    }

    #endregion

    #region UnorderedList

    /// <summary>
    /// Returns the list open, in the same way as AddOrderedList; the caller must dispose it.
    /// </summary>
    public static UnorderedList AddUnorderedList<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new UnorderedList(self);
    }

    /// <summary>
    /// Sets the class on the open list before any item is added.
    /// </summary>
    public static UnorderedList AddUnorderedList<TElement>(this TElement self, String cssClass) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      var element = self.AddUnorderedList();
      element.SetClass(cssClass);

      return element;
    }

    #endregion

    #region Bold

    /// <summary>
    /// Inline elements require a parent that implements IInlineElementContainer, a constraint
    /// separate from the one on the block methods above. The bare overload returns the open
    /// element.
    /// </summary>
    public static Bold AddBold<TElement>(this TElement self) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Bold(self);
    }

    /// <summary>
    /// Inline text overloads write the text straight into the element, with no Span and no empty
    /// check, unlike the block text overloads. The element is opened and closed even when the text
    /// is null or empty.
    /// </summary>
    public static void AddBold<TElement>(this TElement self, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var bold = self.AddBold())
      {
        bold.AddText(text);
      }
    }

    /// <summary>
    /// The class is set before the text, then the element is closed.
    /// </summary>
    public static void AddBold<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var bold = self.AddBold())
      {
        bold.SetClass(cssClass);
        bold.AddText(text);
      }
    }

    #endregion

    #region Code

    /// <summary>
    /// Same inline shape as Bold: the returned Code element is open and must be disposed by the
    /// caller.
    /// </summary>
    public static Code AddCode<TElement>(this TElement self) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Code(self);
    }

    /// <summary>
    /// The text is passed to AddText without an empty check, and the element is always opened and
    /// closed.
    /// </summary>
    public static void AddCode<TElement>(this TElement self, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var code = self.AddCode())
      {
        code.AddText(text);
      }
    }

    public static void AddCode<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var code = self.AddCode())
      {
        code.SetClass(cssClass);
        code.AddText(text);
      }
    }

    #endregion

    #region Emphasis

    /// <summary>
    /// Same inline shape as Bold; the returned Emphasis element must be disposed by the caller.
    /// </summary>
    public static Emphasis AddEmphasis<TElement>(this TElement self) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Emphasis(self);
    }

    /// <summary>
    /// The text is passed to AddText without an empty check.
    /// </summary>
    public static void AddEmphasis<TElement>(this TElement self, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var emphasis = self.AddEmphasis())
      {
        emphasis.AddText(text);
      }
    }

    public static void AddEmphasis<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var emphasis = self.AddEmphasis())
      {
        emphasis.SetClass(cssClass);
        emphasis.AddText(text);
      }
    }

    #endregion

    #region Image

    /// <summary>
    /// The shorter Image overloads fill in null for alt and cssClass and -1 for width and height.
    /// They all pass dispose true, so each one leaves a closed image and returns nothing.
    /// </summary>
    public static void AddImage<TElement>(this TElement self, String src) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      // Passing -1 for both sizes means only src is written when it is not null.
      self.AddImage(src, null, -1, -1, null, true);
    }

    public static void AddImage<TElement>(this TElement self, String src, String alt) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      self.AddImage(src, alt, -1, -1, null, true);
    }

    public static void AddImage<TElement>(this TElement self, String src, String alt, String cssClass) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      self.AddImage(src, alt, -1, -1, cssClass, true);
    }

    /// <summary>
    /// Explicit sizes are written only when they are zero or greater; see the full overload.
    /// </summary>
    public static void AddImage<TElement>(this TElement self, String src, String alt, Int32 width, Int32 height) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      self.AddImage(src, alt, width, height, null, true);
    }

    public static void AddImage<TElement>(this TElement self, String src, String alt, Int32 width, Int32 height, String cssClass) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      self.AddImage(src, alt, width, height, cssClass, true);
    }

    /// <summary>
    /// Writes attributes in a fixed order: src, alt, width, height, then SetClass. Null strings and
    /// negative sizes are omitted, which is why the shorter overloads pass -1; for example,
    /// AddImage(src) writes only src. With dispose false the open Image is returned for the caller
    /// to dispose, and with dispose true the result is null.
    /// </summary>
    public static Image AddImage<TElement>(this TElement self, String src, String alt, Int32 width, Int32 height, String cssClass, Boolean dispose) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      var element = new Image(self);

      // Because we don't know the sequence of the additional attributes registered via the Any event handler, we write
      // the attributes right now, so a potential custom implementation always writes the attributes after the src.

      if (src != null)
      {
        element.Generator.WriteAttributeString(element, AttributeNames.Src, src);
      }
      if (alt != null)
      {
        element.Generator.WriteAttributeString(element, AttributeNames.Alt, alt);
      }

      // Zero is a valid size and is written; only values below zero mean no attribute. For
      // example, a width of 0 produces width "0", while -1 produces no width attribute.
      if (width >= 0)
      {
        // Formatting with the invariant culture keeps the attribute text independent of the
        // current thread culture; for example, 640 becomes "640".
        element.Generator.WriteAttributeString(element, AttributeNames.Width, width.ToString(CultureInfo.InvariantCulture));
      }
      if (height >= 0)
      {
        element.Generator.WriteAttributeString(element, AttributeNames.Height, height.ToString(CultureInfo.InvariantCulture));
      }

      // The class comes after the size attributes and before the optional dispose.
      element.SetClass(cssClass);

      // dispose the element immediately because an Image has a close tag, but must not contain any content
      if (dispose)
      {
        element.Dispose();
        return null;
      }

      return element;
    }

    #endregion

    #region Italic

    /// <summary>
    /// Same inline shape as Bold; the returned Italic element must be disposed by the caller.
    /// </summary>
    public static Italic AddItalic<TElement>(this TElement self) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Italic(self);
    }

    /// <summary>
    /// The text is passed to AddText without an empty check.
    /// </summary>
    public static void AddItalic<TElement>(this TElement self, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var italic = self.AddItalic())
      {
        italic.AddText(text);
      }
    }

    public static void AddItalic<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var italic = self.AddItalic())
      {
        italic.SetClass(cssClass);
        italic.AddText(text);
      }
    }

    #endregion

    #region LineBreak

    /// <summary>
    /// Creates and closes a line break in one step. Unlike the cssClass overload, it never calls
    /// SetClass.
    /// </summary>
    public static void AddLineBreak<TElement>(this TElement self) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      var element = new LineBreak(self);
      // dispose the element immediately because elements of this type don't have a close tag, but must not contain any content
      element.Dispose();
    }

    /// <summary>
    /// Always closes the break by passing dispose true, so nothing is returned.
    /// </summary>
    public static void AddLineBreak<TElement>(this TElement self, String cssClass) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      self.AddLineBreak(cssClass, true);
    }

    /// <summary>
    /// Same dispose contract as ContentSeparator and Image: true closes the element and returns
    /// null, while false hands the open LineBreak to the caller, who must dispose it.
    /// </summary>
    public static LineBreak AddLineBreak<TElement>(this TElement self, String cssClass, Boolean dispose) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      var element = new LineBreak(self);
      element.SetClass(cssClass);

      // dispose the element immediately because elements of this type don't have a close tag, but must not contain any content
      if (dispose)
      {
        element.Dispose();
        return null;
      }

      return element;
    }

    #endregion

    #region Link

    /// <summary>
    /// Returns the link still open after writing href, so the caller can add its text or other
    /// inline content before disposing it. A null href writes no attribute at all.
    /// </summary>
    public static Link AddLink<TElement>(this TElement self, String href) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      var element = new Link(self);

      // Because we don't know the sequence of the additional attributes registered via the Any event handler, we write
      // the attributes right now, so a potential custom implementation always writes the attributes after the href.

      if (href != null)
      {
        element.Generator.WriteAttributeString(element, AttributeNames.Href, href);
      }

      return element;
    }

    /// <summary>
    /// Opens the link with its href, writes the text and closes it. Null or empty text is passed on
    /// without a check.
    /// </summary>
    public static void AddLink<TElement>(this TElement self, String href, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      // Because AddLink has already written href, the text written below always follows it.
      using (var link = self.AddLink(href))
      {
        link.AddText(text);
      }
    }

    public static void AddLink<TElement>(this TElement self, String href, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      // The href is written during creation and the class right after it, so both come before the
      // text.
      using (var link = self.AddLink(href))
      {
        link.SetClass(cssClass);
        link.AddText(text);
      }
    }

    #endregion

    #region Quotation

    /// <summary>
    /// Same inline shape as Bold; the returned Quotation element must be disposed by the caller.
    /// </summary>
    public static Quotation AddQuotation<TElement>(this TElement self) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Quotation(self);
    }

    public static void AddQuotation<TElement>(this TElement self, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var quotation = self.AddQuotation())
      {
        quotation.AddText(text);
      }
    }

    /// <summary>
    /// The class is set before the text, then the element is closed.
    /// </summary>
    public static void AddQuotation<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var quotation = self.AddQuotation())
      {
        quotation.SetClass(cssClass);
        quotation.AddText(text);
      }
    }

    /// <summary>
    /// Writes cite first, then the class, then the text. Unlike the null check on href in AddLink,
    /// cite is not checked for null here and is passed to WriteAttributeString as given.
    /// </summary>
    public static void AddQuotation<TElement>(this TElement self, String cite, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var quotation = self.AddQuotation())
      {
        quotation.Generator.WriteAttributeString(quotation, AttributeNames.Cite, cite);
        quotation.SetClass(cssClass);
        quotation.AddText(text);
      }
    }

    #endregion

    #region Span

    /// <summary>
    /// The Span returned here is the same element the block text overloads use to wrap their text.
    /// </summary>
    public static Span AddSpan<TElement>(this TElement self) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Span(self);
    }

    /// <summary>
    /// Writes the text directly into a new span without an empty check, then closes the span.
    /// </summary>
    public static void AddSpan<TElement>(this TElement self, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var span = self.AddSpan())
      {
        span.AddText(text);
      }
    }

    /// <summary>
    /// The class is set before the text, then the span is closed.
    /// </summary>
    public static void AddSpan<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var span = self.AddSpan())
      {
        span.SetClass(cssClass);
        span.AddText(text);
      }
    }

    #endregion

    #region Strong

    /// <summary>
    /// Same inline shape as Bold; the returned Strong element must be disposed by the caller.
    /// </summary>
    public static Strong AddStrong<TElement>(this TElement self) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Strong(self);
    }

    /// <summary>
    /// The text is passed to AddText without an empty check.
    /// </summary>
    public static void AddStrong<TElement>(this TElement self, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var strong = self.AddStrong())
      {
        strong.AddText(text);
      }
    }

    public static void AddStrong<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var strong = self.AddStrong())
      {
        strong.SetClass(cssClass);
        strong.AddText(text);
      }
    }

    #endregion

    #region Subscript

    /// <summary>
    /// Same inline shape as Bold; the returned Subscript element must be disposed by the caller.
    /// </summary>
    public static Subscript AddSubscript<TElement>(this TElement self) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Subscript(self);
    }

    /// <summary>
    /// The text is passed to AddText without an empty check.
    /// </summary>
    public static void AddSubscript<TElement>(this TElement self, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var subscript = self.AddSubscript())
      {
        subscript.AddText(text);
      }
    }

    public static void AddSubscript<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var subscript = self.AddSubscript())
      {
        subscript.SetClass(cssClass);
        subscript.AddText(text);
      }
    }

    #endregion

    #region Superscript

    /// <summary>
    /// Same inline shape as Bold; the returned Superscript element must be disposed by the caller.
    /// </summary>
    public static Superscript AddSuperscript<TElement>(this TElement self) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Superscript(self);
    }

    /// <summary>
    /// The text is passed to AddText without an empty check.
    /// </summary>
    public static void AddSuperscript<TElement>(this TElement self, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var superscript = self.AddSuperscript())
      {
        superscript.AddText(text);
      }
    }

    public static void AddSuperscript<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var superscript = self.AddSuperscript())
      {
        superscript.SetClass(cssClass);
        superscript.AddText(text);
      }
    }

    #endregion

    #region Underline

    /// <summary>
    /// Same inline shape as Bold; the returned Underline element must be disposed by the caller.
    /// </summary>
    public static Underline AddUnderline<TElement>(this TElement self) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new Underline(self);
    }

    /// <summary>
    /// The text is passed to AddText without an empty check.
    /// </summary>
    public static void AddUnderline<TElement>(this TElement self, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var underline = self.AddUnderline())
      {
        underline.AddText(text);
      }
    }

    public static void AddUnderline<TElement>(this TElement self, String cssClass, String text) where TElement: Element, IInlineElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var underline = self.AddUnderline())
      {
        underline.SetClass(cssClass);
        underline.AddText(text);
      }
    }

    #endregion

    #region ListItem

    /// <summary>
    /// Only parents of type List or a type derived from it accept items, rather than any block
    /// container. The returned item is open.
    /// </summary>
    public static ListItem AddListItem<TElement>(this TElement self) where TElement: List
    {
      Contract.RequiresNotNull(self, "self");

      return new ListItem(self);
    }

    /// <summary>
    /// Same Span wrapping and empty-text rule as the headings: null or empty text leaves the item
    /// with no span.
    /// </summary>
    public static void AddListItem<TElement>(this TElement self, String text) where TElement: List
    {
      Contract.RequiresNotNull(self, "self");

      using (var listItem = self.AddListItem())
      {
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = listItem.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    /// <summary>
    /// The class is set before the optional span, and the item is closed on return.
    /// </summary>
    public static void AddListItem<TElement>(this TElement self, String cssClass, String text) where TElement: List
    {
      Contract.RequiresNotNull(self, "self");

      using (var listItem = self.AddListItem())
      {
        listItem.SetClass(cssClass);
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = listItem.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    #endregion

    #region TableColumnGroup

    /// <summary>
    /// The four table-section methods accept only a Table, so column groups, header, body and
    /// footer cannot be attached to any other container.
    /// </summary>
    public static TableColumnGroup AddTableColumnGroup<TElement>(this TElement self) where TElement: Table
    {
      Contract.RequiresNotNull(self, "self");

      return new TableColumnGroup(self);
    }

    public static TableColumnGroup AddTableColumnGroup<TElement>(this TElement self, String cssClass) where TElement: Table
    {
      Contract.RequiresNotNull(self, "self");

      var element = self.AddTableColumnGroup();
      element.SetClass(cssClass);

      return element;
    }

    #endregion

    #region TableHeader

    /// <summary>
    /// Returns the header section open; rows can be added to it only if its type implements
    /// ITableRowContainer.
    /// </summary>
    public static TableHeader AddTableHeader<TElement>(this TElement self) where TElement: Table
    {
      Contract.RequiresNotNull(self, "self");

      return new TableHeader(self);
    }

    public static TableHeader AddTableHeader<TElement>(this TElement self, String cssClass) where TElement: Table
    {
      Contract.RequiresNotNull(self, "self");

      var element = self.AddTableHeader();
      element.SetClass(cssClass);

      return element;
    }

    #endregion

    #region TableBody

    /// <summary>
    /// Returns the body section open; the caller must dispose it to close it.
    /// </summary>
    public static TableBody AddTableBody<TElement>(this TElement self) where TElement: Table
    {
      Contract.RequiresNotNull(self, "self");

      return new TableBody(self);
    }

    public static TableBody AddTableBody<TElement>(this TElement self, String cssClass) where TElement: Table
    {
      Contract.RequiresNotNull(self, "self");

      var element = self.AddTableBody();
      element.SetClass(cssClass);

      return element;
    }

    #endregion

    #region TableFooter

    /// <summary>
    /// Returns the footer section open; the caller must dispose it to close it.
    /// </summary>
    public static TableFooter AddTableFooter<TElement>(this TElement self) where TElement: Table
    {
      Contract.RequiresNotNull(self, "self");

      return new TableFooter(self);
    }

    public static TableFooter AddTableFooter<TElement>(this TElement self, String cssClass) where TElement: Table
    {
      Contract.RequiresNotNull(self, "self");

      var element = self.AddTableFooter();
      element.SetClass(cssClass);

      return element;
    }

    #endregion

    #region TableColumn

    /// <summary>
    /// Columns attach to a TableColumnGroup, not directly to a Table.
    /// </summary>
    public static TableColumn AddTableColumn<TElement>(this TElement self) where TElement: TableColumnGroup
    {
      Contract.RequiresNotNull(self, "self");

      return new TableColumn(self);
    }

    public static TableColumn AddTableColumn<TElement>(this TElement self, String cssClass) where TElement: TableColumnGroup
    {
      Contract.RequiresNotNull(self, "self");

      var element = self.AddTableColumn();
      element.SetClass(cssClass);

      return element;
    }

    #endregion

    #region TableRow

    /// <summary>
    /// Rows accept any element that implements ITableRowContainer rather than one fixed type,
    /// unlike cells and columns.
    /// </summary>
    public static TableRow AddTableRow<TElement>(this TElement self) where TElement: Element, ITableRowContainer
    {
      Contract.RequiresNotNull(self, "self");

      return new TableRow(self);
    }

    public static TableRow AddTableRow<TElement>(this TElement self, String cssClass) where TElement: Element, ITableRowContainer
    {
      Contract.RequiresNotNull(self, "self");

      var element = self.AddTableRow();
      element.SetClass(cssClass);

      return element;
    }

    #endregion

    #region TableCell

    /// <summary>
    /// Cells require a TableRow parent. The returned cell is open and must be disposed by the
    /// caller.
    /// </summary>
    public static TableCell AddTableCell<TElement>(this TElement self) where TElement: TableRow
    {
      Contract.RequiresNotNull(self, "self");

      return new TableCell(self);
    }

    /// <summary>
    /// Same Span wrapping and empty-text rule as the headings, so null or empty text gives an empty
    /// cell.
    /// </summary>
    public static void AddTableCell<TElement>(this TElement self, String text) where TElement: TableRow
    {
      Contract.RequiresNotNull(self, "self");

      using (var tableCell = self.AddTableCell())
      {
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = tableCell.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    /// <summary>
    /// The class is set before the optional span, and the cell is closed on return.
    /// </summary>
    public static void AddTableCell<TElement>(this TElement self, String cssClass, String text) where TElement: TableRow
    {
      Contract.RequiresNotNull(self, "self");

      using (var tableCell = self.AddTableCell())
      {
        tableCell.SetClass(cssClass);
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = tableCell.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    #endregion

    #region TableHeaderCell

    /// <summary>
    /// Header cells follow the same rules as TableCell; only the element type that is constructed
    /// differs.
    /// </summary>
    public static TableHeaderCell AddTableHeaderCell<TElement>(this TElement self) where TElement: TableRow
    {
      Contract.RequiresNotNull(self, "self");

      return new TableHeaderCell(self);
    }

    /// <summary>
    /// Null or empty text gives an empty header cell with no span.
    /// </summary>
    public static void AddTableHeaderCell<TElement>(this TElement self, String text) where TElement: TableRow
    {
      Contract.RequiresNotNull(self, "self");

      using (var tableHeaderCell = self.AddTableHeaderCell())
      {
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = tableHeaderCell.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    public static void AddTableHeaderCell<TElement>(this TElement self, String cssClass, String text) where TElement: TableRow
    {
      Contract.RequiresNotNull(self, "self");

      using (var tableHeaderCell = self.AddTableHeaderCell())
      {
        tableHeaderCell.SetClass(cssClass);
        if (!String.IsNullOrEmpty(text))
        {
          using (var span = tableHeaderCell.AddSpan())
          {
            span.AddText(text);
          }
        }
      }
    }

    #endregion

    #region EmptyParagraph

    /// <summary>
    /// Builds a paragraph whose only content is a line break, and closes both before returning. By
    /// contrast, AddParagraph with null or empty text leaves the paragraph with no content at all.
    /// </summary>
    public static void AddEmptyParagraph<TElement>(this TElement self) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var paragraph = self.AddParagraph())
      {
        // AddLineBreak creates and closes the break itself, so no using block is needed here.
        paragraph.AddLineBreak();
      }
    }

    /// <summary>
    /// The class is set on the paragraph before the line break is added.
    /// </summary>
    public static void AddEmptyParagraph<TElement>(this TElement self, String cssClass) where TElement: Element, IBlockElementContainer
    {
      Contract.RequiresNotNull(self, "self");

      using (var paragraph = self.AddParagraph())
      {
        paragraph.SetClass(cssClass);
        paragraph.AddLineBreak();
      }
    }

    #endregion
  }
}
