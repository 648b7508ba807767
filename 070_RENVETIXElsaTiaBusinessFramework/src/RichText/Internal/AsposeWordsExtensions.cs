/*
 * Converts Aspose.Words formatting into the framework's own text model: font family, font style,
 * paragraph style and character style are read from Aspose objects, using the bidi variants of
 * names, sizes and flags when a font or paragraph is marked bidirectional. ExtractCharacterStyle
 * builds on ExtractFontFamily and ExtractFontStyle, and ExtractParagraphStyle builds on
 * ToSemanticIntent. It also emits small-caps text through the framework's DocumentBuilder,
 * replaces embedded Excel and Word OLE objects in a document with the tables or body content
 * extracted from them, and tests whether a node lies inside a header or footer. The one piece of
 * shared state is a static set of font names already warned about.
 */
using NLog;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Aspose.Words;
using Aspose.Words.Drawing;
using DocumentBuilder = RENVETIX.ElsaTia.Common.Text.DocumentBuilder;
using ParagraphAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphAlignment;
using Underline = RENVETIX.ElsaTia.Common.Text.DocumentModel.Underline;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

internal static class AsposeWordsExtensions
{
    private static readonly Logger               Log = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Font names that neither the document font table nor the name guesses in ExtractFontFamily
    /// could classify; it keeps the warning to one per distinct name for the life of the process
    /// and grows by one entry per such name.
    /// </summary>
    private static readonly HashSet<string>      FontNamesWhichCouldNotBeGuessed = new HashSet<string>();
    
    /// <summary>
    /// Bold and italic are read from the Bi properties when the font is bidi; both set gives the
    /// combined flags value, neither set gives Regular.
    /// </summary>
    private static FontStyle ExtractFontStyle(this Font asposeFont)
    {
        FontStyle fontStyle      = FontStyle.Regular;
        var       isFontBold     = asposeFont.Bidi ? asposeFont.BoldBi : asposeFont.Bold;
        var       isFontItalic   = asposeFont.Bidi ? asposeFont.ItalicBi : asposeFont.Italic;
        if (isFontBold && isFontItalic)
            fontStyle = FontStyle.Italic | FontStyle.Bold;
        else if ( isFontItalic )
            fontStyle = FontStyle.Italic;
        else if ( isFontBold )
            fontStyle = FontStyle.Bold;

        return fontStyle;
    }

    /// <summary>
    /// Matches the font's effective name (NameBi when bidi) against the document font table by
    /// exact, case-sensitive comparison; returns null when no entry has that name.
    /// </summary>
    private static Aspose.Words.Fonts.FontInfo? ExtractFontInfo(this DocumentBase document, Font font)
    {
        return document.FontInfos.ToArray().FirstOrDefault(info => info.Name == (font.Bidi ? font.NameBi : font.Name));
    }

    /// <summary>
    /// The document font table decides the generic family when it has an entry for the font; only
    /// when it has none are a few literal names matched. Example: "Arial" with no table entry gives
    /// SansSerif, while an unknown name with no entry keeps the default family and logs one
    /// warning.
    /// </summary>
    internal static Common.Text.DocumentModel.FontFamily ExtractFontFamily(this DocumentBase document, Font font)
    {
        var fontName = font.Bidi ? font.NameBi : font.Name;

        // The zero value of GenericFont stays the result for table families other than Modern,
        // Roman and Swiss, and for names that cannot be guessed.
        var family = default(GenericFont);
        var fontInfo = document.ExtractFontInfo(font);
        if (fontInfo is not null)
        {
            switch (fontInfo.Family)
            {
            case Aspose.Words.Fonts.FontFamily.Modern:
                family = GenericFont.Monospace;
                break;
            case Aspose.Words.Fonts.FontFamily.Roman:
                family = GenericFont.Serif;
                break;
            case Aspose.Words.Fonts.FontFamily.Swiss:
                family = GenericFont.SansSerif;
                break;
            }
        }
        else
        {
            // some extra guess work based on font names
            switch (fontName)
            {
            case "Times New Roman":
                family = GenericFont.Serif;
                break;
            case "Arial":
            case "sans-serif":
                family = GenericFont.SansSerif;
                break;
            default:
                // The set check means a name is warned about the first time only; later calls with
                // the same name return silently.
                if (!FontNamesWhichCouldNotBeGuessed.Contains(fontName))
                {
                    Log.Warn("Could not guess font family for '{FontName}'", fontName);
                    FontNamesWhichCouldNotBeGuessed.Add(fontName);
                }
                break;
            }
        }
                                
        return new(fontName, family);
    }
    
    /// <summary>
    /// Builds the model's ParagraphStyle from Aspose paragraph formatting: alignment mirrored for
    /// RTL, line spacing, spacing and indents converted to twips, a sorted tab stop list that is
    /// never empty, and a semantic intent taken from the built-in style identifier.
    /// </summary>
    internal static Common.Text.DocumentModel.ParagraphStyle ExtractParagraphStyle(this Paragraph asposeParagraph)
    {
        ParagraphAlignment paragraphAlignment;

        var format = asposeParagraph.ParagraphFormat;
        
        // Aspose Left and any alignment not listed below fall through to Start; Right becomes End.
        switch (format.Alignment)
        {
        case Aspose.Words.ParagraphAlignment.Center:
            paragraphAlignment = ParagraphAlignment.Center;
            break;
        case Aspose.Words.ParagraphAlignment.Right:
            paragraphAlignment = ParagraphAlignment.End;
            break;
        case Aspose.Words.ParagraphAlignment.Justify:
            paragraphAlignment = ParagraphAlignment.Justified;
            break;
        default:
            paragraphAlignment = ParagraphAlignment.Start;
            break;
        }
        
        Direction direction = format.Bidi ? Direction.RightToLeft : Direction.LeftToRight;
        
        // Example in an RTL paragraph: Aspose Left becomes Start and is then flipped to End, while
        // Right becomes End and is then flipped to Start; Center and Justified are left unchanged.
        if ( direction == Direction.RightToLeft )
        {
            // Left alignment is to be flipped to right in RTL, and vice versa (but only if it isn't explictly set to something else)
            if (paragraphAlignment == ParagraphAlignment.Start )
                paragraphAlignment = ParagraphAlignment.End;
            else if (paragraphAlignment == ParagraphAlignment.End)
                paragraphAlignment = ParagraphAlignment.Start;
        }
        
        // Only the Multiple rule is converted, e.g. 18pt becomes 1.5 lines; AtLeast and Exactly
        // spacing are both treated as single spacing.
        LineSpacing lineSpacing = LineSpacing.FromLinesClamped(format.LineSpacingRule == LineSpacingRule.Multiple ? format.LineSpacing / 12.0 : 1.0); // 1.0 = single spacing of 12pt default font size, could be wrong if the font has differnt size or has other Ascend/Descend spec
        
        // Negative spacing before and after is clamped to zero.
        Twip spaceBefore = Twip.FromPoints(Math.Max( format.SpaceBefore, 0.0 )); 
        Twip spaceAfter  = Twip.FromPoints(Math.Max( format.SpaceAfter, 0.0 )); 
        
        // The first-line indent keeps its sign, because a negative value is a hanging indent; the
        // side indents are clamped to zero.
        double firstLineIndent = format.FirstLineIndent;
        double leftIdent       = Math.Max( format.LeftIndent, 0.0);
        double rightIndent     = Math.Max( format.RightIndent, 0.0);

        // In case hanging indent is set, Aspose automatically makes the start indent negative to ensure that the text is aligned with the left indent. 
        // This goes against our model, since we consider the right side to start on the left in LTR. Therefore Aspose's set left ident value becomes our 
        // right, and vice versa.
        if ( direction == Direction.LeftToRight )
        {
            // Example: left indent 10pt and first-line indent -20pt sum to -10, so the first-line
            // indent becomes -10pt and the first line starts at position 0 instead of outside the
            // margin.
            if ( leftIdent + firstLineIndent < 0 )
                firstLineIndent = -leftIdent;
        }
        else
        {
            if ( rightIndent + firstLineIndent < 0 )
                firstLineIndent = -rightIndent;
        }
        
        Twip firstLineIndentOffset = Twip.FromPoints(firstLineIndent);
        Twip leftIndentOffset      = Twip.FromPoints(leftIdent);
        Twip rightIndentOffset     = Twip.FromPoints(rightIndent);
        
        // The cast requires the paragraph to belong to a full Document; any other DocumentBase
        // makes it throw InvalidCastException.
        Twip defaultTabStop = Twip.FromPoints(((Document)asposeParagraph.Document).DefaultTabStop);
        
        List<Twip> tabStops = new List<Twip>();
        
        TabStop[]  effectiveTabStops = asposeParagraph.GetEffectiveTabStops();
        
        // Cleared tab stops are dropped and the remaining positions are converted from points to
        // twips.
        if ( effectiveTabStops.Length > 0 )
            tabStops.AddRange(from tabStop in effectiveTabStops where !tabStop.IsClear select Twip.FromPoints( tabStop.Position ));
        
        // In docx paragraph effective tabstops do not contain list indent offsets, apparently those are modelled with a separate percentage-like map and referenced by index
        // Here we populate positional tabstops resulting from list level info 
        // The list offsets may or may not be contained in GetEffectiveTabStops. If they are then the actual list level tabs will duplicate. We avoid this.
        if ( asposeParagraph.IsListItem )
        {
            // A list level tab is added only when its position is positive, and only when no
            // existing stop has exactly the same twip value.
            if ( asposeParagraph.ListFormat.ListLevel.TabPosition > 0.0 )
            {
                Twip listTab = Twip.FromPoints(asposeParagraph.ListFormat.ListLevel.TabPosition);
                if ( !tabStops.Contains(listTab) )
                    tabStops.Add(listTab);
            }
            
            // List items also get a stop at their left indent, where the text after the list
            // number lines up.
            if ( !tabStops.Contains(leftIndentOffset) )
                tabStops.Add(leftIndentOffset);
        }
        
        // With no stops at all, the left indent becomes the single stop, so the list handed to
        // ParagraphStyle is never empty.
        if ( tabStops.Count == 0 )
            tabStops.Add(leftIndentOffset);
        
        // Stops are sorted by position; duplicates among the effective tab stops themselves are
        // not removed.
        tabStops = tabStops.OrderBy(tabStop => tabStop.ToPoints()).ToList();

        ParagraphStyle paragraphStyle = new ParagraphStyle(leftIndentOffset, rightIndentOffset, spaceBefore, spaceAfter, paragraphAlignment, firstLineIndentOffset, lineSpacing, defaultTabStop, tabStops, direction);

        // Plain leaves the base style as it is; any other intent derives a new style that carries
        // it.
        SemanticIntent semanticIntent = format.StyleIdentifier.ToSemanticIntent();  
        if ( semanticIntent != SemanticIntent.Plain )
            paragraphStyle = paragraphStyle.DeriveWithSemanticIntent(semanticIntent);
        
        return paragraphStyle;
    }

    /// <summary>
    /// The model has six heading levels, so Heading7 to Heading9 collapse to Heading6; identifiers
    /// not listed here give Plain.
    /// </summary>
    private static SemanticIntent ToSemanticIntent( this StyleIdentifier styleIdentifier )
    {
        switch ( styleIdentifier )
        {
        case StyleIdentifier.Heading1:
            return SemanticIntent.Heading1;
        case StyleIdentifier.Heading2:
            return SemanticIntent.Heading2;
        case StyleIdentifier.Heading3:
            return SemanticIntent.Heading3;
        case StyleIdentifier.Heading4:
            return SemanticIntent.Heading4;
        case StyleIdentifier.Heading5:
            return SemanticIntent.Heading5;
        case StyleIdentifier.Heading6:
            return SemanticIntent.Heading6;
        case StyleIdentifier.Heading7:
        case StyleIdentifier.Heading8:
        case StyleIdentifier.Heading9:
            return SemanticIntent.Heading6;
        case StyleIdentifier.Title:
            return SemanticIntent.Title;
        case StyleIdentifier.Subtitle:
            return SemanticIntent.Subtitle;
        case StyleIdentifier.Quote:
        case StyleIdentifier.IntenseQuote:
            return SemanticIntent.BlockQuote;
        default:
            return SemanticIntent.Plain;
        }
    }
    
    /// <summary>
    /// Builds the model's CharacterStyle from a run's font: family and size (SizeBi when bidi),
    /// color and highlight as ARGB values, and the bold/italic style, then underline, strikethrough
    /// and sub/superscript.
    /// </summary>
    internal static Common.Text.DocumentModel.CharacterStyle ExtractCharacterStyle(this Run textRun)
    {
        Aspose.Words.Font  asposeTextRunFont = textRun.Font;

        Common.Text.DocumentModel.Color color          = Common.Text.DocumentModel.Color.FromValue( asposeTextRunFont.Color.ToArgb() );
        Common.Text.DocumentModel.Color highlightColor = Common.Text.DocumentModel.Color.FromValue( asposeTextRunFont.HighlightColor.ToArgb() );

        double fontSize = asposeTextRunFont.Bidi ? asposeTextRunFont.SizeBi : asposeTextRunFont.Size;
        
        CharacterStyle characterStyle = new CharacterStyle( textRun.Document.ExtractFontFamily(asposeTextRunFont),  Common.Text.DocumentModel.FontSize.FromPoints( fontSize ))
                                         .Derive(color, highlightColor)
                                         .Derive(asposeTextRunFont.ExtractFontStyle());
        
        // Every Aspose underline kind other than None is reduced to a single underline.
        if ( asposeTextRunFont.Underline != Aspose.Words.Underline.None )
            characterStyle = characterStyle.Derive(Underline.Single);

        if ( asposeTextRunFont.StrikeThrough )
        {
            // Each TextEffects is built from the current effects, so the later script change keeps
            // this strikethrough and this step keeps any existing script.
            TextEffects textEffects = new TextEffects(StrikeTrough.Single, characterStyle.Effects.Script);
            characterStyle = characterStyle.Derive(textEffects);
        }
            
        if ( asposeTextRunFont.Subscript || asposeTextRunFont.Superscript )
        {
            // When both flags are set, superscript wins.
            TextEffects textEffects = new TextEffects(characterStyle.Effects.StrikeTrough, asposeTextRunFont.Superscript ? Script.Super : Script.Sub);
            characterStyle = characterStyle.Derive(textEffects);
        }
        
       return characterStyle;
    }

    /// <summary>
    /// Writes the text in upper case as alternating runs: characters that were ASCII capitals go
    /// out at 1.2 times the base font size, all others at the base size. Example: "Hello" emits "H"
    /// in the larger style, then "ELLO" in the base style. Only the final run receives the
    /// direction, and the return value is that of the final EmitTextRun. Empty text emits one empty
    /// run in the base style.
    /// </summary>
    internal static int EmitTextRunSmallCaps(this DocumentBuilder documentBuilder, Common.Text.DocumentModel.CharacterStyle characterStyle, string text, Direction? direction = null)
    {
        CharacterStyle smallCharacterStyle = characterStyle.Derive(Common.Text.DocumentModel.FontSize.FromPoints(characterStyle.FontSize.Points * 1.2 ));
        
        StringBuilder textBuffer = new StringBuilder();

        char[]        characters     = text.ToCharArray();
        bool          runIsUpperCase = false;
        
        foreach ( char character in characters )
        {
            // Only ASCII A to Z count as capitals; accented capitals and digits join the other
            // group.
            bool newIsUpperCase = character is >= 'A' and <= 'Z';
            
            // A change of group closes the buffered run and emits it before the current character
            // is buffered.
            if ( textBuffer.Length > 0 && newIsUpperCase != runIsUpperCase )
            {
                documentBuilder.EmitTextRun(runIsUpperCase ? smallCharacterStyle : characterStyle, textBuffer.ToString());
                textBuffer.Clear();
            }

            runIsUpperCase = newIsUpperCase;
            // ToUpper uses the current culture.
            textBuffer.Append(character.ToString().ToUpper());
        }

        return documentBuilder.EmitTextRun(runIsUpperCase ? smallCharacterStyle : characterStyle, textBuffer.ToString(), direction);
    }
    
    /// <summary>
    /// Replaces each embedded, non-linked OLE object whose ProgId starts with "Excel.Sheet." or
    /// "Word.Document." with content pulled from it: a worksheet is converted to HTML through
    /// Aspose.Cells and its tables are imported, a Word object has the body children of every
    /// section imported. Objects with any other ProgId are left in place. Each object is handled
    /// separately, so a failure is logged and processing moves on to the next one.
    /// </summary>
    internal static void ExpandOleObjects(this Document document)
    {
        // The shapes are copied into an array first because the loop below inserts and removes
        // nodes in the same document.
        var nodes = document.GetChildNodes(NodeType.Shape, true).ToArray();
        
        var oleObjectShapes = from shape in nodes.Cast<Shape>()
                              let oleFormat = shape.OleFormat
                              where oleFormat != null && !oleFormat.IsLink
                              select shape;

        var shapeList = oleObjectShapes.ToList();
        
        // With no embedded OLE objects the document is returned untouched and Cleanup is not
        // called.
        if (shapeList.Count == 0) return;
        
        if ( Log.IsTraceEnabled ) Log.Trace("{DocumentAssembly}", typeof(Document).Assembly );
        if ( Log.IsTraceEnabled ) Log.Trace("{CellAssembly}", typeof(Aspose.Cells.Cell).Assembly );
        
        if ( Log.IsTraceEnabled ) Log.Trace( "Expanding OLE objects..." );
                                
        int n = 0;
                                
        foreach (var oleShape in shapeList)
        {
            if (Log.IsTraceEnabled) Log.Trace($"Processing OLE-Object {++n}/{shapeList.Count} created with '{oleShape.OleFormat.ProgId}'...");
            var tempFilePaths = new List<string>();
            
            try
            {
                OleFormat oleFormat = oleShape.OleFormat;
                // The extracted content is inserted before the paragraph after the shape's
                // paragraph, or appended after the shape's paragraph when no such sibling exists.
                Node nextNode = oleShape.ParentParagraph.NextSibling; // can only be a Paragraph or Table

                // A ProgId ending in ".12" selects the x extension, so "Excel.Sheet.12" saves as
                // xlsx and "Excel.Sheet.8" as xls.
                string graphicOleExtraFileExtensionChar = oleFormat.ProgId.EndsWith(".12") ? "x" : "";
                string? tempFilePath = null;
                NodeType sourceDocExtractNodeType = NodeType.Any;
                        
                if (oleFormat.ProgId.StartsWith("Excel.Sheet."))
                {
                    sourceDocExtractNodeType = NodeType.Table;
                    // Save the [basic, whatever OleFormat can do] .xls file into a temporary file first
                    string extension = $"xls{graphicOleExtraFileExtensionChar}";
                    tempFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"temp_ole_file_{Guid.NewGuid():N}.{extension}");
                    // The path is recorded before saving, so the finally block tries to delete it
                    // even when the save fails.
                    tempFilePaths.Add(tempFilePath);
                    oleFormat.Save(tempFilePath);
                            
                    // Reload the [basic, whatever OleFormat can do] .xls file, and save it again as a .html file using Aspose.Cells
                    using var oleFileStream = new System.IO.FileStream(tempFilePath, System.IO.FileMode.Open);
                    var workbook = new Aspose.Cells.Workbook(oleFileStream);    // Open excel file   
                    
                    // Only the first column of the first worksheet is resized; the workbook is not
                    // saved back to the OLE object.
                    workbook.Worksheets[0].Cells.SetColumnWidth(0, 20.0);
                    
                    var options = new Aspose.Cells.HtmlSaveOptions() { ParseHtmlTagInCell = false };              
                    // The HTML file gets the workbook path with ".html" appended, and it is
                    // recorded for deletion on its own.
                    tempFilePath += ".html";
                    tempFilePaths.Add(tempFilePath);
                    workbook.Save(tempFilePath, options);
                }
                else if (oleFormat.ProgId.StartsWith("Word.Document."))
                {
                    sourceDocExtractNodeType = NodeType.Paragraph;
                    // Save the [basic, whatever OleFormat can do] .doc file into a temporary file first
                    string extension = $"doc{graphicOleExtraFileExtensionChar}";
                    tempFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"temp_ole_file_{Guid.NewGuid():N}.{extension}");
                    tempFilePaths.Add(tempFilePath);
                    oleFormat.Save(tempFilePath);
                }
                            
                // The path stays null for ProgIds that match neither prefix, in which case nothing
                // is imported and the shape remains.
                if (tempFilePath is not null)
                {
                    // For a worksheet this loads the HTML output, and for a Word object the saved
                    // document; the default LoadOptions leave the format to detection.
                    var subDoc = new Document(tempFilePath, new Aspose.Words.Loading.LoadOptions());
            
                    // We need to convert nodes imported between different documents
                    var importer = new Aspose.Words.NodeImporter(subDoc, document, Aspose.Words.ImportFormatMode.KeepSourceFormatting);
            
                    // We should insert the body childnodes of the subdocument, as we just want insert a copy of the extracted subdocument into the source document.
                    IEnumerable<Node> sourceNodes = sourceDocExtractNodeType == NodeType.Paragraph
                        ? subDoc.Sections.Cast<Section>().SelectMany(section => section.Body.GetChildNodes(NodeType.Any, false).ToArray())
                        : subDoc.GetChildNodes(sourceDocExtractNodeType, true).ToArray();
                    foreach (Node node in sourceNodes)
                    {
                        // Create a copy of each part of the document to copy, and import it to the target document
                        var importedNode = importer.ImportNode(node, true);
                        // Inserting each node before the same anchor, or at the end when nextNode is null
                        // (InsertBefore appends then), keeps the source order.
                        oleShape.ParentParagraph.ParentNode.InsertBefore(importedNode, nextNode);
                    }

                    // The shape is removed only after every node has been inserted; if an import
                    // throws partway, the shape stays and the nodes already inserted remain.
                    oleShape.Remove();
                }
            }
            catch (Exception e)
            {
                // Catching here keeps one broken object from stopping the loop; the temporary
                // files are still deleted in the finally block.
                Log.Fatal( e, "Could not extract OLE object" );
            }
            finally
            {
                foreach (var path in tempFilePaths)
                {
                    // A file that cannot be deleted is only logged, so cleanup never throws out of
                    // the loop.
                    try { System.IO.File.Delete(path); }
                    catch (Exception e) { Log.Warn(e, $"Could not delete temporary file {path}"); }
                }
            }
        }
                        
        if ( Log.IsTraceEnabled ) Log.Trace( "Cleaning up document..." );
        // Runs once after all objects have been processed, so Aspose can remove styles and lists
        // left unused by the removed shapes.
        document.Cleanup();
    }

    /// <summary>
    /// Walks the ancestors up to the root and returns true at the first HeaderFooter; the node
    /// itself is not tested, so a HeaderFooter node passed in gives false unless it has such an
    /// ancestor.
    /// </summary>
    internal static bool IsPartOfHeaderOrFooter( this Node node )
    {
        for ( CompositeNode? parent = node.ParentNode; parent is not null; parent = parent.ParentNode )
        {
            if (parent.NodeType == NodeType.HeaderFooter)
                return true;
        }

        return false;
    }
}
