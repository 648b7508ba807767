// Stand-in for MdXaml's Markdown (Markdown text to a WPF FlowDocument), parsing with the served Markdig.
namespace MdXaml
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using Markdig;
    using Markdig.Syntax;
    using Markdig.Syntax.Inlines;
    using MdBlock = Markdig.Syntax.Block;
    using MdInline = Markdig.Syntax.Inlines.Inline;
    using WpfBlock = System.Windows.Documents.Block;

    /// <summary>
    /// Turns Markdown text into a FlowDocument. Links become hyperlinks whose command is
    /// <see cref="NavigationCommands.GoToPage"/> with the link's target as parameter, so the viewer
    /// that shows the document (or its user) decides what a click does.
    /// </summary>
    public class Markdown
    {
        private static readonly FontFamily CodeFont = new FontFamily("Consolas, Courier New");

        private static readonly MarkdownPipeline Pipeline = new MarkdownPipelineBuilder().Build();

        /// <summary>
        /// Makes a FlowDocument of the Markdown text; an empty document for null or empty text.
        /// </summary>
        public FlowDocument Transform(string text)
        {
            var document = new FlowDocument();
            MarkdownDocument parsed = Markdig.Markdown.Parse(text ?? string.Empty, Pipeline);
            foreach (MdBlock block in parsed)
            {
                WpfBlock rendered = RenderBlock(block);
                if (rendered != null)
                    document.Blocks.Add(rendered);
            }
            return document;
        }

        private static WpfBlock RenderBlock(MdBlock block)
        {
            switch (block)
            {
                case HeadingBlock heading:
                {
                    var paragraph = new Paragraph { FontWeight = FontWeights.Bold, FontSize = heading.Level <= 1 ? 20 : heading.Level == 2 ? 17 : 15 };
                    AddInlines(paragraph.Inlines, heading.Inline);
                    return paragraph;
                }
                case CodeBlock code:
                    return new Paragraph(new Run(string.Join("\n", code.Lines.Lines.Take(code.Lines.Count).Select(l => l.ToString()))))
                    {
                        FontFamily = CodeFont,
                    };
                case ParagraphBlock paragraphBlock:
                {
                    var paragraph = new Paragraph();
                    AddInlines(paragraph.Inlines, paragraphBlock.Inline);
                    return paragraph;
                }
                case ListBlock list:
                {
                    var rendered = new List { MarkerStyle = list.IsOrdered ? TextMarkerStyle.Decimal : TextMarkerStyle.Disc };
                    foreach (MdBlock item in list)
                    {
                        var listItem = new ListItem();
                        if (item is ContainerBlock container)
                        {
                            foreach (MdBlock child in container)
                            {
                                WpfBlock renderedChild = RenderBlock(child);
                                if (renderedChild != null)
                                    listItem.Blocks.Add(renderedChild);
                            }
                        }
                        rendered.ListItems.Add(listItem);
                    }
                    return rendered;
                }
                case QuoteBlock quote:
                {
                    var section = new Section { Margin = new Thickness(12, 0, 0, 0), BorderBrush = Brushes.Gray, BorderThickness = new Thickness(2, 0, 0, 0), Padding = new Thickness(8, 0, 0, 0) };
                    AddChildBlocks(section.Blocks, quote);
                    return section;
                }
                case ThematicBreakBlock:
                    return new Paragraph { BorderBrush = Brushes.Gray, BorderThickness = new Thickness(0, 0, 0, 1) };
                case ContainerBlock container:
                {
                    var section = new Section();
                    AddChildBlocks(section.Blocks, container);
                    return section;
                }
                case LeafBlock leaf when leaf.Inline != null:
                {
                    var paragraph = new Paragraph();
                    AddInlines(paragraph.Inlines, leaf.Inline);
                    return paragraph;
                }
                case LeafBlock leaf:
                    return new Paragraph(new Run(string.Join("\n", leaf.Lines.Lines.Take(leaf.Lines.Count).Select(l => l.ToString()))));
                default:
                    return null;
            }
        }

        private static void AddChildBlocks(BlockCollection target, ContainerBlock container)
        {
            foreach (MdBlock child in container)
            {
                WpfBlock rendered = RenderBlock(child);
                if (rendered != null)
                    target.Add(rendered);
            }
        }

        private static void AddInlines(InlineCollection target, ContainerInline container)
        {
            if (container == null)
                return;
            foreach (MdInline inline in container)
            {
                System.Windows.Documents.Inline rendered = RenderInline(inline);
                if (rendered != null)
                    target.Add(rendered);
            }
        }

        private static System.Windows.Documents.Inline RenderInline(MdInline inline)
        {
            switch (inline)
            {
                case LiteralInline literal:
                    return new Run(literal.Content.ToString());
                case CodeInline code:
                    return new Run(code.Content) { FontFamily = CodeFont };
                case LineBreakInline lineBreak:
                    return lineBreak.IsHard ? new LineBreak() : new Run(" ");
                case HtmlEntityInline entity:
                    return new Run(entity.Transcoded.ToString());
                case HtmlInline html:
                    return new Run(html.Tag);
                case AutolinkInline autolink:
                    return NewHyperlink(autolink.IsEmail ? "mailto:" + autolink.Url : autolink.Url, new Run(autolink.Url));
                case LinkInline link when link.IsImage:
                {
                    // An image is shown by its alternative text.
                    var span = new Span();
                    AddInlines(span.Inlines, link);
                    return span;
                }
                case LinkInline link:
                {
                    var hyperlink = NewHyperlink(link.Url, null);
                    AddInlines(hyperlink.Inlines, link);
                    return hyperlink;
                }
                case EmphasisInline emphasis:
                {
                    Span span = emphasis.DelimiterCount >= 2 ? new Bold() : new Italic();
                    AddInlines(span.Inlines, emphasis);
                    return span;
                }
                case ContainerInline container:
                {
                    var span = new Span();
                    AddInlines(span.Inlines, container);
                    return span;
                }
                default:
                    return null;
            }
        }

        private static Hyperlink NewHyperlink(string url, System.Windows.Documents.Inline content)
        {
            var hyperlink = content == null ? new Hyperlink() : new Hyperlink(content);
            hyperlink.Command = NavigationCommands.GoToPage;
            hyperlink.CommandParameter = url;
            hyperlink.ToolTip = url;
            return hyperlink;
        }
    }
}
