/*
 * Walks WPF FlowDocument block trees recursively, descending through sections, table cells and
 * list items down to paragraphs. The walks flatten the content into plain text, turn hyperlinks
 * whose string command parameter parses as a DeepReference into URI links, and append a link that
 * bundles a paragraph's references. The two rewriting walks first record what they will change and
 * edit the Inlines collections only after enumeration ends. They change the given document in
 * place and return it. Running RewriteHyperLinks before ExtractText makes the text carry each
 * reference's URI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
   static internal class RichTextTool
   {
      /// <summary>
      /// Appends the text of each top-level block in document order; an empty document yields an
      /// empty string.
      /// </summary>
      public static string ExtractText(FlowDocument document)
      {
         var sb = new StringBuilder();
         foreach (var block in document.Blocks)
         {
            ExtractText(block, sb);
         }

         return sb.ToString();
      }
      /// <summary>
      /// The type tests are separate ifs, but a block matches at most one of them. Unlisted block
      /// types such as BlockUIContainer add nothing. Tables contribute only the text of their
      /// cells, with no separator between cells or rows beyond the paragraph line breaks.
      /// </summary>
      static void ExtractText(Block block, StringBuilder collector)
      {
         if (block is Section section)
         {
            foreach (var subBlock in section.Blocks)
            {
               ExtractText(subBlock, collector);
            }
         }

         if (block is Table table)
         {
            foreach (var rowGroup in table.RowGroups)
            {
               foreach (var row in rowGroup.Rows)
               {
                  foreach (var cell in row.Cells)
                  {
                     foreach (var subBlock in cell.Blocks)
                     {
                        ExtractText(subBlock, collector);
                     }
                  }
               }
            }
         }

         if (block is List list)
         {
            // Numbering is 1-based and local to this list, so a nested list restarts at 1; a
            // Decimal list of three items gets the markers for 1, 2 and 3.
            int listItemIndex = 1;
            foreach (var listItem in list.ListItems)
            {
               // The marker precedes the item's blocks without a newline, so a Disc item holding
               // one paragraph yields "• text" followed by two line breaks.
               ExtractListMarker(list.MarkerStyle, listItemIndex, collector);
               foreach (var subBlock in listItem.Blocks)
               {
                  ExtractText(subBlock, collector);
               }

               ++listItemIndex;
            }
         }

         if (block is Paragraph paragraph)
         {
            foreach (var inline in paragraph.Inlines)
            {
               ExtractText(inline, collector);
            }

            // Add an empty line between paragraphs for better readability.
            collector.AppendLine();
            collector.AppendLine();
         }
      }
      /// <summary>
      /// Each handled style appends its marker plus one space, and numeric styles format the
      /// 1-based index through ListMarkerHelper. Styles not handled, such as None, append nothing
      /// and leave the item text unprefixed.
      /// </summary>
      static void ExtractListMarker(TextMarkerStyle markerStyle, int listItemIndex, StringBuilder collector)
      {
         switch (markerStyle)
         {
            case TextMarkerStyle.Decimal:
               collector.Append($"{ListMarkerHelper.ConvertNumberToDecimalString(listItemIndex)} ");
               break;
            case TextMarkerStyle.Disc:
               collector.Append("• ");
               break;
            case TextMarkerStyle.Circle:
               collector.Append("○ ");
               break;
            case TextMarkerStyle.Square:
               collector.Append("■ ");
               break;
            case TextMarkerStyle.Box:
               collector.Append("□ ");
               break;
            case TextMarkerStyle.LowerRoman:
               collector.Append($"{ListMarkerHelper.ConvertNumberToLowerRomanString(listItemIndex)} ");
               break;
            case TextMarkerStyle.UpperRoman:
               collector.Append($"{ListMarkerHelper.ConvertNumberToUpperRomanString(listItemIndex)} ");
               break;
            case TextMarkerStyle.LowerLatin:
               collector.Append($"{ListMarkerHelper.ConvertNumberToLowerLatinString(listItemIndex)} ");
               break;
            case TextMarkerStyle.UpperLatin:
               collector.Append($"{ListMarkerHelper.ConvertNumberToUpperLatinString(listItemIndex)} ");
               break;
         }
      }

      /// <summary>
      /// A LineBreak becomes a newline and a Run becomes its text, while hyperlinks and other spans
      /// recurse into their children. Inlines that are none of these, such as an InlineUIContainer,
      /// contribute nothing.
      /// </summary>
      static void ExtractText(Inline inline, StringBuilder collector)
      {
         if (inline is LineBreak _)
         {
            // Line break starts a new line.
            collector.AppendLine();
            return;
         }

         if (inline is Run run)
         {
            collector.Append(run.Text);
            return;
         }

         // Only a string CommandParameter marks a deep-reference link; just its type is tested
         // here, and its value is not used.
         if (inline is Hyperlink hyperlink && hyperlink.CommandParameter is string cp)
         {
            foreach (var subInline in hyperlink.Inlines)
            {
               ExtractText(subInline, collector);
            }

            // The URI follows the link text directly: text "A" with URI u gives "A(u)", and a null
            // NavigateUri gives "A()".
            collector.Append($"({hyperlink.NavigateUri})");

            // Only the immediately following sibling is checked, so two reference links with a Run
            // between them get no extra space.
            if (inline.NextInline is Hyperlink nextHyperlink && nextHyperlink.CommandParameter is string)
            {
               // Add a space between deep references to support copy-and-paste support for deep reference detection.
               collector.Append(" ");
            }
         }
         else if (inline is Span span)
         {
            // Hyperlinks without a string command parameter also land here, since Hyperlink is a
            // Span, so only their text is emitted.
            foreach (var subInline in span.Inlines)
            {
               ExtractText(subInline, collector);
            }
         }
      }

      /// <summary>
      /// Runs in two phases: the walk only records the links to drop, and removal follows once no
      /// Inlines collection is being enumerated.
      /// </summary>
      public static FlowDocument RewriteHyperLinks(FlowDocument document)
      {
         var toRemove = new List<Inline>();
         foreach (var block in document.Blocks)
         {
            RewriteHyperLinks(block, toRemove);
         }

         foreach (var inline in toRemove)
         {
            if (inline.Parent is Paragraph p)
            {
               p.Inlines.Remove(inline);
            }
         }

         return document;
      }
      static void RewriteHyperLinks(Block block, List<Inline> toRemove)
      {
         if (block is Section section)
         {
            foreach (var subBlock in section.Blocks)
            {
               RewriteHyperLinks(subBlock, toRemove);
            }
         }

         if (block is Table table)
         {
            foreach (var rowGroup in table.RowGroups)
            {
               foreach (var row in rowGroup.Rows)
               {
                  foreach (var cell in row.Cells)
                  {
                     foreach (var subBlock in cell.Blocks)
                     {
                        RewriteHyperLinks(subBlock, toRemove);
                     }
                  }
               }
            }
         }

         if (block is List list)
         {
            foreach (var listItem in list.ListItems)
            {
               foreach (var subBlock in listItem.Blocks)
               {
                  RewriteHyperLinks(subBlock, toRemove);
               }
            }
         }

         if (block is Paragraph paragraph)
         {
            foreach (var paragraphInline in paragraph.Inlines)
            {
               RewriteHyperLinks(paragraphInline, toRemove);
            }
         }
      }
      /// <summary>
      /// Only hyperlinks that are direct paragraph children are checked, because nothing here
      /// recurses into a Span, Bold or similar. Hyperlinks with a non-string or null
      /// CommandParameter stay untouched.
      /// </summary>
      static void RewriteHyperLinks(Inline inline, List<Inline> toRemove)
      {
         if (inline is Run) return;

         if (inline is Hyperlink hyperlink)
         {
            if (hyperlink.CommandParameter is string cp)
            {
               if (DeepReference.TryCreate(cp, out DeepReference deepReference))
               {
                  // ExtractText later prints this URI in parentheses after the link text.
                  hyperlink.NavigateUri = deepReference.ToUri();
               }
               else
               {
                  // Failed to convert to a deep reference. This is likely spurious and can be removed.
                  toRemove.Add(hyperlink);
               }
            }
         }
      }

      /// <summary>
      /// Phase one records each paragraph that has at least one valid deep-reference link, makes
      /// those links non-focusable and attaches the tooltip handler. Phase two appends a space and
      /// a bundling link to each recorded paragraph. The original links keep their string
      /// parameters, so a second call on the same document appends another link and attaches the
      /// handler again.
      /// </summary>
      public static FlowDocument InsertCodingToolLink(FlowDocument document, int messageIndex, ToolTipEventHandler toolTipHandler)
      {
         var paragraphsAndReferences = new List<(Paragraph paragraph, DeepReference[] references)>();
         foreach (var block in document.Blocks)
         {
            InsertCodingToolLink(block, messageIndex, paragraphsAndReferences, toolTipHandler);
         }

         foreach (var (paragraph, references) in paragraphsAndReferences)
         {
            paragraph.Inlines.Add(new Run(" "));
            // The command parameter holds the paragraph's references in inline order together with
            // the message index, so one GoToPage invocation receives all of them.
            Hyperlink link = new(new Run(global::RENVETIX.ElsaTia.I18N.UiStrings.RichTextTool__Code_all_references.UiString()))
            {
               Command = CodeAllReferencesCommandDescription.Command,
               CommandParameter = new CodeAllReferencesCommandDescription(references, messageIndex),
               NavigateUri = new Uri("#CodeAllReferences", UriKind.Relative)
            };
            link.Focusable = false;

            paragraph.Inlines.Add(link);
         }

         return document;
      }
      /// <summary>
      /// Uses the same traversal as the other walkers and gathers references per paragraph in
      /// inline order.
      /// </summary>
      static void InsertCodingToolLink(Block block, int messageIndex, List<(Paragraph paragraph, DeepReference[] references)> paragraphsAndReferences, ToolTipEventHandler toolTipHandler)
      {
         if (block is Section section)
         {
            foreach (var subBlock in section.Blocks)
            {
               InsertCodingToolLink(subBlock, messageIndex, paragraphsAndReferences, toolTipHandler);
            }
         }

         if (block is Table table)
         {
            foreach (var rowGroup in table.RowGroups)
            {
               foreach (var row in rowGroup.Rows)
               {
                  foreach (var cell in row.Cells)
                  {
                     foreach (var subBlock in cell.Blocks)
                     {
                        InsertCodingToolLink(subBlock, messageIndex, paragraphsAndReferences, toolTipHandler);
                     }
                  }
               }
            }
         }

         if (block is List list)
         {
            foreach (var listItem in list.ListItems)
            {
               foreach (var subBlock in listItem.Blocks)
               {
                  InsertCodingToolLink(subBlock, messageIndex, paragraphsAndReferences, toolTipHandler);
               }
            }
         }

         if (block is Paragraph paragraph)
         {
            List<DeepReference> deepReferences = new();
            foreach (var paragraphInline in paragraph.Inlines)
            {
               if (paragraphInline is Hyperlink hyperlink)
               {
                  // Links whose string fails to parse are skipped here but not removed, unlike in
                  // RewriteHyperLinks.
                  if (hyperlink.CommandParameter is string s &&
                      DeepReference.TryCreate(s, out DeepReference deepReference))
                  {
                     deepReferences.Add(deepReference);
                     hyperlink.Focusable = false;
                     hyperlink.ToolTipOpening += toolTipHandler;
                  }
               }
            }

            if (deepReferences.Count > 0)
            {
               paragraphsAndReferences.Add((paragraph, deepReferences.ToArray()));
            }
         }
      }


      /// <summary>
      /// Sets Segoe UI at size 12 in device-independent units and removes the page padding;
      /// document-wide values apply unless an element overrides them.
      /// </summary>
      public static void UpdateAttributes(FlowDocument document)
      {
         document.FontFamily = new System.Windows.Media.FontFamily("Segoe UI");
         document.FontSize = 12;
         document.PagePadding = new Thickness(0);
      }

      /// <summary>
      /// Saves the range as XAML into an in-memory stream and loads it into a new empty document,
      /// which gives a copy detached from the source.
      /// </summary>
      public static FlowDocument CopyTextRange(TextRange sourceRange)
      {
         using var ms = new MemoryStream();
         FlowDocument destination = new FlowDocument();
         sourceRange.Save(ms, DataFormats.Xaml);
         var destinationRange = new TextRange(destination.ContentStart, destination.ContentEnd);
         // Save leaves the stream positioned at its end, so without rewinding, Load would read no
         // content.
         ms.Position = 0;
         destinationRange.Load(ms, DataFormats.Xaml);
         return destination;
      }

      /// <summary>
      /// Creates a deep copy of the given FlowDocument.
      /// </summary>
      /// <param name="source">The source document to be copied.</param>
      /// <returns>A deep copy of the source FlowDocument.</returns>
      public static FlowDocument Copy(FlowDocument source)
      {
         return CopyTextRange(new TextRange(source.ContentStart, source.ContentEnd));
      }
   }
}
