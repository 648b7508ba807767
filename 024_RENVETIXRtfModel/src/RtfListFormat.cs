/*
 * Turns list-number text into integers and describes a paragraph's list format. DetectNumbersAtEnd
 * reads backward from a given index, collecting a trailing number under decimal, Roman and
 * single-letter readings at once, then converts each reading with the nested RomanNumber table,
 * AlphaToInt and DecimalToInt. RtfListFormat maps a paragraph's TOM list type and modifier to an
 * RtfListStyle and decorator, records the list level and start number, and compares formats by
 * style, decorator and level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.CustomRichEdit.TextObjectModel;

namespace RENVETIX.RtfModel
{
    public class ListNumberConvertion
    {
        /// <summary>
        /// Integer values cast to RtfListStyle in DetectNumbersAtEnd so that the Roman and alpha
        /// candidates match the case of the scanned text.
        /// </summary>
        private const int RomanListStyle = 2;
        private const int UpperRomanListStyle = 4098;
        private const int AlphaListStyle = 3;
        private const int UpperAlphaListStyle = 4099;

        private class RomanNumber
        {
            private static readonly RomanNumber[] RomanNumbersSrc =
                new[]
                    {
                        new RomanNumber('M', 1000, 4),
                        new RomanNumber('D', 500, 4),
                        new RomanNumber('C', 100, 3),
                        new RomanNumber('L', 50, 3),
                        new RomanNumber('X', 10, 2),
                        new RomanNumber('V', 5, 2),
                        new RomanNumber('I', 1, 1),
                    };

            private static Dictionary<char, RomanNumber> _RomanNumbers;
            private char Letter { get; set; }
            private int Value { get; set; }
            private int Hierarchy { get; set; }

            private RomanNumber(char letter, int value, int hierarchy)
            {
                Letter = letter;
                Value = value;
                Hierarchy = hierarchy;
            }

            /// <summary>
            /// Built on first use from RomanNumbersSrc and keyed by upper-case letter, so lookups
            /// must pass upper-case characters.
            /// </summary>
            private static Dictionary<char, RomanNumber> RomanNumbers
            {
                get
                {
                    if (_RomanNumbers == null)
                    {
                        _RomanNumbers = new Dictionary<char, RomanNumber>();
                        foreach (RomanNumber romanNumber in RomanNumbersSrc)
                            _RomanNumbers[romanNumber.Letter] = romanNumber;
                    }
                    return _RomanNumbers;
                }
            }

            /// <summary>
            /// Returns null for any character outside the table, including lower-case letters.
            /// </summary>
            public static RomanNumber For(char ch)
            {
                RomanNumber romanNumber;
                RomanNumbers.TryGetValue(ch, out romanNumber);
                return romanNumber;
            }

            /// <summary>
            /// Walks left to right; when the next digit ranks exactly one above the current one,
            /// the pair adds their difference and both are consumed, otherwise the current value is
            /// added. For example MCMXC gives 1000, then 900 for CM, then 90 for XC, 1990 in all;
            /// an empty array gives 0.
            /// </summary>
            public static int ToInt(RomanNumber[] romanColl)
            {
                int count = romanColl.Count();
                if (count == 0) return 0;
                int value = 0;
                for (int i = 0; i < count; i++)
                {
                    RomanNumber current = romanColl.ElementAt(i);
                    if (i >= count - 1)
                    {
                        value += current.Value;
                        break;
                    }
                    RomanNumber next = romanColl.ElementAt(i + 1);
                    if (current.Hierarchy == next.Hierarchy - 1)
                    {
                        value += next.Value - current.Value;
                        i++;
                    }
                    else
                    {
                        value += current.Value;
                    }
                }

                return value;
            }
        }

        public static int AlphaToInt(char[] chars)
        {
            if (chars.Count() == 0) return 0; // not found
            if (chars.Count() > 1) return 0; // 2 or more characters, not valid
            // Position in the alphabet regardless of case, e.g. 'c' gives 3; DetectNumbersAtEnd
            // passes only A to Z.
            return char.ToUpper(chars.ElementAt(0)) - 'A' + 1;
        }

        public static int DecimalToInt(IEnumerable<char> chars)
        {
            // Folds the digits left to right, e.g. '1','2','3' gives (1*10+2)*10+3 = 123; an empty
            // sequence gives the seed 0.
            return chars.Aggregate(0, (sum, ch) => sum * 10 + (ch - '0'));
        }

        /// <summary>
        /// Scans srcStr backward from index end, which must be a valid index. On return end holds
        /// the index of the character that stopped the scan, or -1 when the number reaches the
        /// start of the string, and the result is true when any reading is non-zero. For example
        /// "ab 12" with end 4 gives decimalVal 12 and end 2, while "c" gives romanValue 100 and
        /// alphaValue 3.
        /// </summary>
        public static bool DetectNumbersAtEnd(string srcStr, ref int end, out int decimalVal, out int romanValue, out int alphaValue, out bool upperCase)
        {
            bool detected = false;
            var decimalChars = new List<char>();
            var romanNumbers = new List<RomanNumber>(); // we catch both upper and lowercase
            var alphaChars = new List<char>();   // we catch both upper and lowercase
            // The case of the last character fixes which Roman and alpha styles are tracked; a
            // digit counts as not upper-case.
            upperCase = char.IsUpper(srcStr[end]);
            var romanStyle = (RtfListStyle)(upperCase ? UpperRomanListStyle : RomanListStyle);
            var alphaStyle = (RtfListStyle)(upperCase ? UpperAlphaListStyle : AlphaListStyle);
            var candidates = new HashSet<RtfListStyle>();
            bool stop = false;

            while (!stop && end >= 0)
            {
                char ch = srcStr[end];
                char upper = char.ToUpper(ch);
                if (detected)
                {
                    // already some number detected, we have to have the same case
                    stop = char.IsUpper(ch) != upperCase;    // this is not our number!
                    if (!stop)
                    {
                        // A number that began with a digit is tracked only as decimal, since Roman
                        // and alpha readings are never started after it.
                        if (candidates.Contains(RtfListStyle.Decimal))
                        {
                            // special case: detect only decimal numbers, since they can appear in the text
                            if (char.IsDigit(ch))
                                decimalChars.Insert(0, ch);
                            else
                                candidates.Remove(RtfListStyle.Decimal);
                        }
                        else
                        {
                            // A Roman reading continues through letters of the table and is
                            // dropped at the first other character; "iv" keeps both letters and
                            // gives romanValue 4, while alphaValue becomes 0.
                            if (candidates.Contains(romanStyle))
                            {
                                var rn = RomanNumber.For(upper);
                                if (rn != null)
                                    romanNumbers.Insert(0, rn);
                                else
                                    candidates.Remove(romanStyle);
                            }
                            if (candidates.Contains(alphaStyle))
                            {
                                // Any further letter makes AlphaToInt return 0, since only one
                                // letter is accepted, so alpha drops out at any further character.
                                if (upper >= 'A' && upper <= 'Z')
                                    alphaChars.Insert(0, upper);
                                candidates.Remove(alphaStyle);
                            }
                        }
                    }
                }
                else
                {
                    // no number detected yet, find the first one
                    if (char.IsDigit(ch))
                    {
                        candidates.Add(RtfListStyle.Decimal);
                        decimalChars.Add(ch);
                        detected = true;
                    }
                    else
                    {
                        var rn = RomanNumber.For(upper);
                        if (rn != null)
                        {
                            candidates.Add(romanStyle);
                            romanNumbers.Add(rn);
                            detected = true;
                        }
                        if (upper >= 'A' && upper <= 'Z')
                        {
                            candidates.Add(alphaStyle);
                            alphaChars.Add(upper);
                            detected = true;
                        }
                    }
                }
                // Checked after each character, so a character that removes the last candidate is
                // not included and end is not moved past it.
                stop = stop || candidates.Count < 1;
                if (!stop) end--;
            }
            romanValue = RomanNumber.ToInt(romanNumbers.ToArray());
            alphaValue = AlphaToInt(alphaChars.ToArray());
            decimalVal = DecimalToInt(decimalChars);
            // A number written as 0 or 00 yields false, since its decimal value is zero.
            return !(romanValue == 0 && alphaValue == 0 && decimalVal == 0); // we have detected at least one format
        }
    }

    public class RtfListFormat
    {
        /// <summary>
        /// Inclusive range of numeric TOM list type values that the default case of ForParagraph
        /// shows as decimal.
        /// </summary>
        private const int FirstDecimalListType = 7;
        private const int LastDecimalListType = 23;

        public RtfListStyle Style;
        public RtfListStyleDecorator Decorator;
        public bool IsNative;

        /// <summary>
        /// ListLevel reads _ListLevel once it has been set and falls back to OrigLevel before that;
        /// the setter always sets _ListLevel.
        /// </summary>
        private int OrigLevel;
        private int? _ListLevel;
        public int ListLevel
        {
            get { return HasValidListLevel() ? _ListLevel.Value : OrigLevel; }
            set { _ListLevel = value; }
        }

        private int OrigStart = 1;

        public bool IsUnordered
        {
            // Both this and IsUppercase compare only the bits under RtfListStyle.Mask, against
            // None and Uppercase respectively.
            get { return (Style & RtfListStyle.Mask) == RtfListStyle.None; }
        }

        public bool IsUppercase
        {
            get { return (Style & RtfListStyle.Mask) == RtfListStyle.Uppercase; }
        }

        public int? Start
        {
            get { return IsUnordered ? (int?) null : OrigStart; }
        }

        public int? ExplicitStart
        {
            get
            {
                int? start = Start;
                // Non-null only for an ordered list whose start differs from 1, e.g. ListStart 5
                // gives 5 while ListStart 1 gives null.
                return start != null && OrigStart != 1 ? OrigStart : (int?) null;
            }
        }

        public RtfListFormat(RtfListStyle style)
        {
            Style = style;
        }


        /// <summary>
        /// Disc style with the default decorator value, level 0 and start 1.
        /// </summary>
        public static RtfListFormat Default()
        {
            return new RtfListFormat(RtfListStyle.Disc);
        }

        /// <summary>
        /// Returns null when the paragraph format lacks a list type or modifier, or when the type
        /// is None; otherwise builds a native format from the type, modifier, level index and
        /// start.
        /// </summary>
        public static RtfListFormat ForParagraph(RtfParagraph paragraph)
        {
            var pf = paragraph.Format;
            if (!pf.ListType.HasValue || !pf.ListTypeModifier.HasValue) return null;
            var style = RtfListStyle.None;
            switch (pf.ListType.Value)
            {
                case TomListType.None:
                    break;
                case TomListType.Bullet:
                    style = RtfListStyle.Disc;
                    break;
                case TomListType.Arabic:
                    style = RtfListStyle.Decimal;
                    break;
                case TomListType.LowerCaseLetter:
                    style = RtfListStyle.Alpha;
                    break;
                case TomListType.UpperCaseLetter:
                    style = RtfListStyle.UpperAlpha;
                    break;
                case TomListType.LowerCaseRoman:
                    style = RtfListStyle.Roman;
                    break;
                case TomListType.UpperCaseRoman:
                    style = RtfListStyle.UpperRoman;
                    break;
                default:
                    int listType = (int)pf.ListType.Value;
                    // other numbered list types are shown as decimal numbers
                    if (listType >= FirstDecimalListType && listType <= LastDecimalListType)
                        style = RtfListStyle.Decimal;
                    else
                        style = RtfListStyle.Disc; // for safety reasons, since COM objects can bring us some surprises
                    break;
            }
            // Only TomListType.None reaches here as None, since the default case picks Decimal or
            // Disc.
            if (style == RtfListStyle.None) return null;
            var res = new RtfListFormat(style) { IsNative = true };
            // Parentheses maps to the Parentheses decorator while Normal maps to the single
            // Parenthesis one, and only for ordered lists; an unordered Normal list keeps the
            // default decorator.
            switch (pf.ListTypeModifier.Value)
            {
                case TomListTypeModifier.Parentheses:
                    res.Decorator = RtfListStyleDecorator.Parentheses;
                    break;
                case TomListTypeModifier.Dot:
                    res.Decorator = RtfListStyleDecorator.Period;
                    break;
                case TomListTypeModifier.NoNumber:
                    res.Decorator = RtfListStyleDecorator.NoNumber;
                    break;
                case TomListTypeModifier.Normal:
                    if (!res.IsUnordered) res.Decorator = RtfListStyleDecorator.Parenthesis;
                    break;
                default:
                    // for safety reasons, since COM objects can bring us some surprises
                    res.Decorator = RtfListStyleDecorator.None;
                    break;
            }
            if (pf.ListLevelIndex != null)
                res.OrigLevel = pf.ListLevelIndex.Value;
            // Assigning through the setter marks the level as valid even when the format had no
            // level index, in which case it is 0.
            res.ListLevel = res.OrigLevel;
            if (pf.ListStart != null)
                res.OrigStart = pf.ListStart.Value;
            return res;
        }

        /// <summary>
        /// Both arguments are ignored; the result equals Default().
        /// </summary>
        public static RtfListFormat Bullet(char bulletChar, RtfParagraph paragraph)
        {
            RtfListFormat res = new RtfListFormat(RtfListStyle.Disc);
            return res;
        }


        internal bool HasSameStyleAs(RtfListFormat otherFormat)
        {
            return Style == otherFormat.Style &&
                   Decorator == otherFormat.Decorator;
        }

        /// <summary>
        /// Compares ListLevel, so an unset level falls back to OrigLevel on either side.
        /// </summary>
        public bool DescribesSameListAs(RtfListFormat otherFormat)
        {
            return HasSameStyleAs(otherFormat) && ListLevel == otherFormat.ListLevel;
        }

        internal bool HasValidListLevel()
        {
            return _ListLevel != null;
        }

        /// <summary>
        /// Only '.' and ')' change the decorator; null or any other character leaves it as it was.
        /// </summary>
        internal void SetDecorator(char? decoChar)
        {
            if (decoChar == '.') Decorator = RtfListStyleDecorator.Period;
            else if (decoChar == ')') Decorator = RtfListStyleDecorator.Parenthesis;
        }
    }
}
