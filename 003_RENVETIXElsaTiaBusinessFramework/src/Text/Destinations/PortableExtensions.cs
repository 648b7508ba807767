/*
 * Converts document-model character and paragraph styles into the portable text model: a Font, a
 * ParagraphStyle, and a protobuf list of Attribute entries. PortableTextAttributes starts its list
 * with the font that PortableFont builds, then adds one entry for each styling feature that is not
 * at its default. PortableParagraphStyle works out the writing direction first, because that
 * choice decides which stored indent becomes the head indent and which becomes the tail indent.
 * Every lookup switch throws ArgumentOutOfRangeException on an enum value it has no case for, so
 * adding a new enum member means adding a case here.
 */
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using Attribute = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Attribute;
using DocumentModel_Color = RENVETIX.ElsaTia.Common.Text.DocumentModel.Color;
using Font = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Font;
using ModelParagraphAlignment = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextAlignment;
using DocumentModelAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphAlignment;
using DocumentModel_GenericFont = RENVETIX.ElsaTia.Common.Text.DocumentModel.GenericFont;
using DocumentModel_FontTrait = RENVETIX.ElsaTia.Common.Text.DocumentModel.FontStyle; // ? So far, we only consider traits for font style.
using ModelFontTrait = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.FontTrait;
using ParagraphStyle = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ParagraphStyle;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Destinations {
internal static class PortableExtensions
{
    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Size is taken from the point value of FontSize, and the trait is mapped one to one. The name
    /// is the primary font if there is one, otherwise the first secondary font; with neither, Name
    /// keeps whatever default Font gives it.
    /// </summary>
    private static Font PortableFont(this RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle characterStyle) {
        var font =  new Font {
                        Size = (float) characterStyle.FontSize.Points,
                };
        switch (characterStyle.FontStyle)
        {
            case DocumentModel_FontTrait.Normal:
                font.Trait = ModelFontTrait.Normal;
                break;
            case DocumentModel_FontTrait.Italic:
                font.Trait = ModelFontTrait.Italic;
                break;
            case DocumentModel_FontTrait.Bold:
                font.Trait = ModelFontTrait.Bold;
                break;
            case DocumentModel_FontTrait.BoldItalic:
                font.Trait = ModelFontTrait.BoldItalic;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        var fontFamily = characterStyle.FontFamily;
        // The primary font wins over secondary fonts. For example, a null primary with secondaries
        // "Arial" and "Helvetica" yields "Arial", and an empty secondary array leaves Name
        // untouched.
        if (fontFamily.PrimaryFont != null)
        {
            font.Name = fontFamily.PrimaryFont;
        } else if (fontFamily.SecondaryFonts.Length > 0)
        {
            font.Name = fontFamily.SecondaryFonts.First();
        }

        // The generic family is always set, even when a concrete name was found, so the family can
        // serve as a fallback for that name.
        switch (fontFamily.GenericFont)
        {
            case DocumentModel_GenericFont.Serif:
                font.GenericFamily = GenericFontFamily.Serif;
                break;
            case DocumentModel_GenericFont.SansSerif:
                font.GenericFamily = GenericFontFamily.SansSerif;
                break;
            case DocumentModel_GenericFont.Monospace:
                font.GenericFamily = GenericFontFamily.MonoSpace;
                break;
            case DocumentModel_GenericFont.FantasyCursive:
                font.GenericFamily = GenericFontFamily.FantasyCursive;
                break;
            case DocumentModel_GenericFont.Unspecified:
                font.GenericFamily = GenericFontFamily.Unspecified;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        return font;
    }

    /// <summary>
    /// An explicit direction argument overrides the paragraph's own direction. textList is attached
    /// only to list paragraphs, and the returned style measures all lengths in points.
    /// </summary>
    public static ParagraphStyle PortableParagraphStyle(
        this RENVETIX.ElsaTia.Common.Text.Generation.IParagraph paragraph,
        ElsaTia.Common.Text.DocumentModel.Direction? direction,
        TextList? textList = null)
    {
        var style = paragraph.ParagraphStyle;

        var writingDirection = WritingDirection.Natural;

        // When a direction is passed in, only Rtl gives RightToLeft; any other value keeps Natural
        // even if the style says Rtl. The style's own direction is consulted only when the
        // argument is null.
        if (direction != null)
        {
            if (direction == ElsaTia.Common.Text.DocumentModel.Direction.Rtl)
            {
                writingDirection = WritingDirection.RightToLeft;
            }
        } else if (style.Direction == ElsaTia.Common.Text.DocumentModel.Direction.Rtl)
        {
            writingDirection = WritingDirection.RightToLeft;
        }

        var isRtl = writingDirection == WritingDirection.RightToLeft;
        // Head and tail are logical sides, so in RTL the head is the right edge. For example, RTL
        // with LeftIndent 10pt and RightIndent 20pt gives a head indent of 20pt and a tail indent
        // of 10pt.
        var indentLeft = writingDirection == WritingDirection.RightToLeft
            ? style.RightIndent
            : style.LeftIndent;
        var indentRight = isRtl ? style.LeftIndent : style.RightIndent;

        // FirstLineHeadIndent adds the first-line indent to the head indent, so a 20pt head plus a
        // 15pt first line gives 35. TailIndent is stored negated, so a 10pt tail becomes -10.
        // paragraph.ParagraphStyle and style refer to the same object here.
        var portableStyle = new ParagraphStyle
                                {
                                    BaseWritingDirection = writingDirection,
                                    LineHeightMultiple = (float)paragraph.ParagraphStyle.LineSpacing.Lines,
                                    ParagraphSpacingBefore = (float)style.SpacingBefore.ToPoints(),
                                    ParagraphSpacing = (float)style.SpacingAfter.ToPoints(),
                                    FirstLineHeadIndent = (float)(indentLeft.ToPoints() + paragraph.ParagraphStyle.FirstLineIndent.ToPoints()),
                                    HeadIndent = (float)indentLeft.ToPoints(),
                                    TailIndent = (float)indentRight.ToPoints() * -1,
                                    DefaultTabInterval = (float)paragraph.ParagraphStyle.DefaultTabStopSpacing.ToPoints(),
                                };

        // Alignment is copied as written and is not mirrored for RTL; Justify maps to Justified.
        switch (style.Alignment)
        {
            case DocumentModelAlignment.Left:
                portableStyle.Alignment = TextAlignment.Left;
                break;
                case DocumentModelAlignment.Right:
                portableStyle.Alignment = TextAlignment.Right;
                break;
                case DocumentModelAlignment.Center:
                portableStyle.Alignment = TextAlignment.Center;
                break;
                case DocumentModelAlignment.Justify:
                portableStyle.Alignment = TextAlignment.Justified;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        
        // If TabStops is null, the null-conditional comparison is false and this step is skipped.
        // Each stop becomes a left-aligned tab placed at its position in points.
        if (paragraph.ParagraphStyle.TabStops?.Count > 0)
        {
            portableStyle.TabStops.AddRange(paragraph.ParagraphStyle.TabStops
                .Select((tabStop)
                            => new TextTab()
                                    { 
                                        Alignment = TextAlignment.Left,
                                        Location = (float)tabStop.ToPoints(),
                                    }).ToArray());
        }

        // Both conditions must hold; a textList passed for a non-list paragraph is ignored.
        if (paragraph is RENVETIX.ElsaTia.Common.Text.Generation.IListParagraph && textList != null)
        {
            portableStyle.TextList = textList;
        }

        return portableStyle;
    }

    /// <summary>
    /// The first element always carries the font. Each later element holds one feature, in this
    /// order: foreground, background, underline, strike-through, script.
    /// </summary>
    public static Google.Protobuf.Collections.RepeatedField<Attribute> PortableTextAttributes(
        this RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle characterStyle) {
            var attributes = new Google.Protobuf.Collections.RepeatedField<Attribute>() {
                    new Attribute() {
                        Font = PortableFont(characterStyle),
                    }
            };

            // Default colours add no entry. A set colour is written as an ARGB hex string without
            // a prefix.
            if (characterStyle.Color != DocumentModel_Color.Default) {
                attributes.Add(
                    new Attribute() {
                        ForegroundColor = characterStyle.Color.ArgbHexNoPrefix
                    }
                );
            }

            if (characterStyle.Background != DocumentModel_Color.Default) {
                attributes.Add(
                    new Attribute() {
                        BackgroundColor = characterStyle.Background.ArgbHexNoPrefix
                    }
                );
            }

            // Only Single underline produces an entry; other underline values add nothing and do
            // not throw.
            if (characterStyle.Underline == RENVETIX.ElsaTia.Common.Text.DocumentModel.Underline.Single) {
                attributes.Add(
                    new Attribute() {
                        UnderlineStyle = LineStyle.Single
                    }
                );
            }

            // As with underline, only Single strike-through is carried over.
            if (characterStyle.Effects.StrikeTrough == RENVETIX.ElsaTia.Common.Text.DocumentModel.StrikeTrough.Single) {
                attributes.Add(
                    new Attribute() {
                        StrikeThroughStyle = LineStyle.Single
                    }
                );
            }

            // Super is encoded as SuperScript 1 and Sub as -1. None adds nothing, and any other
            // value throws.
            switch (characterStyle.Effects.Script) {
                case RENVETIX.ElsaTia.Common.Text.DocumentModel.Script.Super:
                    attributes.Add(
                        new Attribute() {
                            SuperScript = 1,
                        }
                    );
                    break;
                case RENVETIX.ElsaTia.Common.Text.DocumentModel.Script.Sub:
                    attributes.Add(
                        new Attribute() {
                            SuperScript = -1,
                        }
                    );
                    break;
                case RENVETIX.ElsaTia.Common.Text.DocumentModel.Script.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return attributes;
        }
    }
}
