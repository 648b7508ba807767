/*
 * Turns RTF input from a file, a string or a byte array into a color table, list definitions and
 * the text of table cells, in one pass over the input. Parse reads one char at a time: braces push
 * and pop an RtfState, a backslash goes to ParseRtfKeyword, and other chars, either plain or
 * rebuilt from hex pairs, go through ParseChar to CharOut, which appends them to the current
 * unfinished table row. Keywords are looked up in a dictionary that is built lazily from
 * KeywordDefinitions, and each definition is given this parser when it is added. Errors travel as
 * ErrorCode values that ReturnWithErrorCode turns into the bool the loop checks. Tables, Lists,
 * ColorTable and the state are never reset by Parse, so a second parse on the same instance adds
 * to the results of the first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using RENVETIX.RtfModel;
using RENVETIX.TextReaderExtension;

namespace RENVETIX.MiniRtfParser
{
    public class MiniRtfParser
    {
        /// <summary>
        /// After Parse returns false this tells why, unless the false came from the length check in
        /// Parse(string) or Parse(byte[]), a missing file or a missing source, which all return
        /// before any code is stored and leave the earlier value, EcOK on a new parser.
        /// </summary>
        public ErrorCode ErrorCode
        {
            get => this._ErrorCode;
            private set => this._ErrorCode = value;
        }

        /// <summary>
        /// A file set through ParseFile takes precedence over bytes. Returns false only when
        /// neither source is set, so Parse stops without touching ErrorCode.
        /// </summary>
        private bool InitializeStream()
        {
            if (this.FileInfo != null)
            {
                this.RtfStream = this.FileInfo.OpenRead();
                return true;
            }
            if (this.RtfBytes == null)
            {
                return false;
            }
            this.RtfStream = new MemoryStream(this.RtfBytes);
            return true;
        }

        private bool InitializeReader()
        {
            if (!this.InitializeStream())
            {
                return false;
            }
            // Parse, ParseRtfKeyword and EcParseColorTable all read from this one reader, so each
            // of them continues from wherever the others stopped.
            this.RtfReader = new StreamReader(this.RtfStream, Encoding.ASCII);
            return true;
        }

        /// <summary>
        /// Reads the text before the next closing brace, cuts it into entries at ';' with UpTo, and
        /// builds one RtfColor per entry. Example: "\red255\green0\blue0;" gives the values
        /// red=255, green=0 and blue=0. On any EcBadTable or EcEndOfFile return, ColorTable keeps
        /// its earlier value.
        /// </summary>
        internal ErrorCode EcParseColorTable()
        {
            // EcEndOfFile is returned both when the stream is already exhausted and, a few lines
            // below, when nothing lies before the closing brace.
            if (RtfReader.EndOfStream) return ErrorCode.EcEndOfFile;
            var content = RtfReader.ReadWhile(ch => (ch != '}'));
            var stringReader = new StringReader(content);
            if (stringReader.AtEnd())
                return ErrorCode.EcEndOfFile;

            var colors = new List<RtfColor>();
            do
            {
                // Trim removes whitespace around each entry, so a line break after ';' does not
                // count as content.
                string colorSpec = stringReader.UpTo(';').Trim();
                if (colorSpec.Length == 0)
                {
                    // An empty entry still takes a slot. This keeps the position of every later
                    // color equal to its index in the table.
                    colors.Add(new RtfColor());
                    continue;
                }
                var specValues = new Dictionary<string, int?>();
                string theme = null;
                // Splitting on backslashes with empty parts removed yields control words such as
                // "red255".
                foreach (string spec in colorSpec.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var stringSpecReader = new StringReader(spec);
                    // The leading run of non-digits is the name and the rest is the number.
                    // Example: "green128" gives name "green" and value 128.
                    string specName = stringSpecReader.ReadWhile(ch => (!char.IsDigit(ch)));
                    // A part with no digits at all is kept as the theme name. If several appear,
                    // the last one wins.
                    if (specName.Length == spec.Length)
                    {
                        theme = specName;
                        continue;
                    }
                    // A name that appears twice in one entry keeps its last value.
                    specValues[specName] = Convert.ToInt32(spec.Substring(specName.Length));
                }
                // Every entry must carry all three channels. One incomplete entry aborts the whole
                // table, so no partial table is stored.
                if (!specValues.ContainsKey("red") || !specValues.ContainsKey("green") || !specValues.ContainsKey("blue"))
                    return ErrorCode.EcBadTable;
                // The casts from int? cannot meet null here, because every stored value came from
                // Convert.ToInt32.
                var color = new RtfColor((int)specValues["red"], (int)specValues["green"], (int)specValues["blue"]);
                colors.Add(color);
                if (theme != null)
                {
                    color.ThemeName = theme;
                }
                // ctint and cshade are optional and are copied only when present.
                if (specValues.ContainsKey("ctint"))
                {
                    color.Tint = specValues["ctint"];
                }
                if (specValues.ContainsKey("cshade"))
                {
                    color.Shade = specValues["cshade"];
                }
            } while (!stringReader.AtEnd());

            // ColorTable is replaced only after every entry has parsed.
            this.ColorTable = colors.ToArray();
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// The list table holds one \list group for each list; those groups do the work.
        /// </summary>
        internal ErrorCode EcParseListTable()
        {
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// Starts a new list; list properties that follow go to it.
        /// </summary>
        internal ErrorCode EcParseList()
        {
            // Lists only grows, and CurrentList is always its last item. Properties that arrive
            // later therefore go to the list opened most recently.
            this.Lists.Add(new RtfList());
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// Starts a new level of the current list; level properties that follow go to it.
        /// </summary>
        internal ErrorCode EcParseListLevel()
        {
            var list = this.CurrentList;
            // A level that appears outside any list is rejected, not given an implicit list.
            if (list == null) return ErrorCode.EcUnexpectedKeyword;
            list.AddLevel();
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// The level text (the number's template) is collected, so that it does not reach any
        /// table cell.
        /// </summary>
        internal ErrorCode EcParseLevelText()
        {
            // The mode is written to CurrentState, not to the parser, so it belongs to the group
            // that is open at this moment.
            this.DestinationState = DestinationState.DsCollect;
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// The level numbers (offsets into the level text) are collected like the level text.
        /// </summary>
        internal ErrorCode EcParseLevelNumbers()
        {
            this.DestinationState = DestinationState.DsCollect;
            return ErrorCode.EcOK;
        }

        private Dictionary<string, KeywordEntry> _Keywords;
        /// <summary>
        /// Built on the first lookup, once per parser instance. Each definition registers its own
        /// names and receives this parser, so the entries can act on this instance.
        /// </summary>
        private Dictionary<string, KeywordEntry> Keywords
        {
            get
            {
                if (this._Keywords == null)
                {
                    this._Keywords = new Dictionary<string, KeywordEntry>();
                    foreach (var keywordDefinition in KeywordDefinitions)
                    {
                        keywordDefinition.AddToKeywords(this, this._Keywords);
                    }
                }
                return this._Keywords;
            }
        }

        /// <summary>
        /// Null before any list has started. The list and level property getters below pass that
        /// null on.
        /// </summary>
        internal RtfList CurrentList
        {
            get
            {
                // Example: with an empty Lists, idx is -1 and null is returned.
                int idx = this.Lists.Count-1;
                return (idx < 0) ? null : this.Lists[idx];
            }
        }

        internal RtfListLevel CurrentListLevel
        {
            get
            {
                var list = this.CurrentList;
                return (list == null) ? null : list.CurrentLevel;
            }
        }

        internal Dictionary<string, RtfPropertyValue> CurrentListProperties
        {
            get
            {
                var list = this.CurrentList;
                return (list == null) ? null : list.Properties;
            }
        }

        /// <summary>
        /// Null whenever either link in the chain from list to level is missing.
        /// </summary>
        internal Dictionary<string, RtfPropertyValue> CurrentListLevelProperties
        {
            get
            {
                var level = this.CurrentListLevel;
                return (level == null) ? null : level.Properties;
            }
        }

        /// <summary>
        /// Starts empty, not null, so a caller can check the length without a null test.
        /// </summary>
        public RtfColor[] ColorTable = new RtfColor[0];
        private readonly List<RtfList> Lists = new List<RtfList>();
        /// <summary>
        /// The number of raw chars still to pass through ParseChar while InternalState is IsBin.
        /// ParseChar counts it down and returns to IsNorm at zero.
        /// </summary>
        internal int PendingBinChars = 0;
        /// <summary>
        /// A one-shot flag that the next TranslateKeyword reads and clears. If that keyword is
        /// unknown, the current destination is skipped.
        /// </summary>
        internal bool SkipDestinationIfUnknown = false;
        /// <summary>
        /// Cleared at every \cell, \nestcell, \cellx and \row boundary, so the dictionary never
        /// belongs to an earlier cell.
        /// </summary>
        internal Dictionary<string, RtfPropertyValue> PendingBorderPropertyDict;
        private readonly StringBuilder CurrentCharCollection = null;


        private RtfState _CurrentState = new RtfState();
        /// <summary>
        /// Whenever the incoming state reports AtTop, the setter first keeps the outgoing state in
        /// FinalState. This preserves the last state seen before the parser returns to the
        /// outermost level.
        /// </summary>
        internal RtfState CurrentState
        {
            get => this._CurrentState;
            set
            {
                if (value.AtTop)
                {
                    this.FinalState = this._CurrentState;
                }
                this._CurrentState = value;
            }
        }

        /// <summary>
        /// InternalState, DestinationState and DestinationAction all forward to the current
        /// RtfState. Replacing CurrentState therefore switches all three at once.
        /// </summary>
        internal InternalState InternalState
        {
            get => CurrentState.InternalState;
            set => CurrentState.InternalState = value;
        }

        internal DestinationState DestinationState
        {
            get => CurrentState.DestinationState;
            set => CurrentState.DestinationState = value;
        }

        internal DestinationAction DestinationAction
        {
            get => CurrentState.DestinationAction;
            set => CurrentState.DestinationAction = value;
        }

        /// <summary>
        /// Parse treats a negative value as more closing braces than opening ones.
        /// </summary>
        private int GroupLevel => CurrentState.GroupLevel;
        internal RtfState FinalState = new RtfState();

        /// <summary>
        /// All property lookups go through CurrentState, so they return the dictionaries of the
        /// group that is open at the time of the call.
        /// </summary>
        internal Dictionary<string, RtfPropertyValue> CurrentStatePropertyDictionary(MainPropertyContext mainPropertyContext)
        {
            return CurrentState.PropertyDictionary(mainPropertyContext);
        }

        internal Dictionary<string, RtfPropertyValue> CurrentParagraphPropertyDictionary()
        {
            return CurrentState.PropertyDictionary(MainPropertyContext.Paragraph);
        }

        internal Dictionary<string, RtfPropertyValue> CurrentCharacterPropertyDictionary()
        {
            return CurrentState.PropertyDictionary(MainPropertyContext.Character);
        }

        internal Dictionary<string, RtfPropertyValue> CurrentSectionPropertyDictionary()
        {
            return CurrentState.PropertyDictionary(MainPropertyContext.Section);
        }

        /// <summary>
        /// A static table shared by all instances. Control symbols that are not letters, such as
        /// "\{", reach the dictionary as one-character names, which is why '{', '}', '\\', '*' and
        /// "'" appear here. Destinations marked Skip name groups whose text is not kept, and the
        /// destinations for the color table and lists route to the Ec handlers of the same names.
        /// </summary>
        private static readonly RtfKeywordDefinition[] KeywordDefinitions = new RtfKeywordDefinition[]
        {
            new RtfCharacterPropertyKeywordDefinition("b", 1, false, "Bold"),
            new RtfCharacterPropertyKeywordDefinition("u", 1, false, "Underline"),
            new RtfCharacterPropertyKeywordDefinition("i", 1, false, "Italic"),
            new RtfParagraphPropertyKeywordDefinition("li", "LeftIndent"),
            new RtfParagraphPropertyKeywordDefinition("ri", "RightIndent"),
            new RtfParagraphPropertyKeywordDefinition("fi", "FirstIndent"),
            new RtfSectionPropertyKeywordDefinition("cols", 1, false, "Columns"),
            new RtfSectionPropertyKeywordDefinition("pgnx", "PageNrX"),
            new RtfSectionPropertyKeywordDefinition("pgny", "PageNrY"),
            new RtfSectionPropertyKeywordDefinition(new string[] { "pgndec", "pgnucrm", "pgnlcrm", "pgnucltr", "pgnlcltr" }, "PageNumberFormat"),
            new RtfSectionPropertyKeywordDefinition(new string[] { "sbknone", "sbkcol", "sbkeven", "sbkodd", "sbkpage" }, "SectionBreak"),
            new RtfParagraphPropertyKeywordDefinition(new string[] { "qc", "ql", "qr", "qj" }, "Alignment"),
            new RtfDocumentPropertyKeywordDefinition("paperw", 12240, false, "PaperWidth"),
            new RtfDocumentPropertyKeywordDefinition("paperh", 15480, false, "PaperHeight"),
            new RtfDocumentPropertyKeywordDefinition("margl", 1800, false, "MarginLeft"),
            new RtfDocumentPropertyKeywordDefinition("margr", 1800, false, "MarginRight"),
            new RtfDocumentPropertyKeywordDefinition("margt", 1440, false, "MarginTop"),
            new RtfDocumentPropertyKeywordDefinition("margb", 1440, false, "MarginBottom"),
            new RtfDocumentPropertyKeywordDefinition("pgnstart", 1, true, "StartPageNr"),
            new RtfDocumentPropertyKeywordDefinition("facingp", "FacingPages"),
            new RtfDocumentPropertyKeywordDefinition("landscape", "LandscapeFormat"),
            new RtfSpecialKeywordDefinition("pard"),
            new RtfSpecialKeywordDefinition("plain"),
            new RtfSpecialKeywordDefinition("sectd"),
            new RtfCharKeywordDefinition("par", 10),
            new RtfCharKeywordDefinition("line", 11),
            new RtfCharKeywordDefinition(10, 10),
            new RtfCharKeywordDefinition(13, 10),
            new RtfCharKeywordDefinition("tab", 9),
            new RtfCharKeywordDefinition("ldblquote", 147),
            new RtfCharKeywordDefinition("rdblquote", 148),
            new RtfCharKeywordDefinition('{'),
            new RtfCharKeywordDefinition('}'),
            new RtfCharKeywordDefinition('\\'),
            new RtfSpecialKeywordDefinition("bin"),
            new RtfSpecialKeywordDefinition("*"),
            new RtfSpecialKeywordDefinition("'"),
            new RtfParagraphBorderPropertyKeywordDefinition("brdrt", "Top"),
            new RtfParagraphBorderPropertyKeywordDefinition("brdrb", "Bottom"),
            new RtfParagraphBorderPropertyKeywordDefinition("brdrl", "Left"),
            new RtfParagraphBorderPropertyKeywordDefinition("brdrr", "Right"),
            new RtfParagraphBorderPropertyKeywordDefinition("brdrbtw", "Between"),
            new RtfParagraphBorderPropertyKeywordDefinition("brdrbar", "Bar"),
            new RtfParagraphBorderPropertyKeywordDefinition("box", "Box"),
            new RtfBorderPropertyKeywordDefinition("brdrs", "SingleThickness"),
            new RtfBorderPropertyKeywordDefinition("brdrth", "DoubleThickness"),
            new RtfBorderPropertyKeywordDefinition("brdrsh", "Shadowed"),
            new RtfBorderPropertyKeywordDefinition("brdrdb", "Double"),
            new RtfBorderPropertyKeywordDefinition("brdrdot", "Dotted"),
            new RtfBorderPropertyKeywordDefinition("brdrdash", "Dashed"),
            new RtfBorderPropertyKeywordDefinition("brdrhair", "Hair"),
            new RtfBorderPropertyKeywordDefinition("brdrinset", "Inset"),
            new RtfBorderPropertyKeywordDefinition("brdrdashsm", "DashedSmall"),
            new RtfBorderPropertyKeywordDefinition("brdrdashd", "DotDashed"),
            new RtfBorderPropertyKeywordDefinition("brdrdashdd", "DotDotDashed"),
            new RtfBorderPropertyKeywordDefinition("brdrdashdot", "DotDashedAlias"),
            new RtfBorderPropertyKeywordDefinition("brdrdashdotdot", "DotDotDashedAlias"),
            new RtfBorderPropertyKeywordDefinition("brdrtriple", "Triple"),
            new RtfBorderPropertyKeywordDefinition("brdrtnthsg", "ThickThinSmall"),
            new RtfBorderPropertyKeywordDefinition("brdrthtnsg", "ThinThickSmall"),
            new RtfBorderPropertyKeywordDefinition("brdrtnthtnsg", "ThinThickThinSmall"),
            new RtfBorderPropertyKeywordDefinition("brdrtnthmg", "ThinThickMedium"),
            new RtfBorderPropertyKeywordDefinition("brdrthtnmg", "ThickThinMedium"),
            new RtfBorderPropertyKeywordDefinition("brdrtnthtnmg", "ThinThickThinMedium"),
            new RtfBorderPropertyKeywordDefinition("brdrtnthlg", "ThinThickLarge"),
            new RtfBorderPropertyKeywordDefinition("brdrthtnlg", "ThickThinLarge"),
            new RtfBorderPropertyKeywordDefinition("brdrtnthtnlg", "ThinThickThinLarge"),
            new RtfBorderPropertyKeywordDefinition("brdrwavy", "Wavy"),
            new RtfBorderPropertyKeywordDefinition("brdrwavydb", "DoubleWavy"),
            new RtfBorderPropertyKeywordDefinition("brdrdashdotstr", "Stripped"),
            new RtfBorderPropertyKeywordDefinition("brdremboss", "Embossed"),
            new RtfBorderPropertyKeywordDefinition("brdrengrave", "Engraveed"),
            new RtfBorderPropertyKeywordDefinition("brdroutset", "Outset"),
            new RtfBorderPropertyKeywordDefinition("brdrnone", "None"),
            new RtfBorderPropertyKeywordDefinition("brdrtbl", "TableCell"),
            new RtfBorderPropertyKeywordDefinition("brdrnil", "Unspecified"),
            new RtfBorderPropertyKeywordDefinition("brdrw", "Width"),
            new RtfBorderPropertyKeywordDefinition("brsp", "Space"),
            new RtfBorderPropertyKeywordDefinition("brdrcf", "ColorIndex"),
            new RtfTableSwitchKeywordDefinition("itap"),
            new RtfTableSwitchKeywordDefinition("intbl"),
            new RtfTableSwitchKeywordDefinition("cell"),
            new RtfTableSwitchKeywordDefinition("nestcell"),
            new RtfTableSwitchKeywordDefinition("cellx"),
            new RtfTableSwitchKeywordDefinition("row"),
            new RtfTableSwitchKeywordDefinition("nestrow"),
            new RtfTableSwitchKeywordDefinition("nesttableprops"),
            new RtfDestinationKeywordDefinition("nonesttables", DestinationAction.Skip),
            new RtfSpecialKeywordDefinition("trowd"),
            new RtfTableRowPropertyKeywordDefinition("trgaph", "HalfGap"),
            new RtfTableRowPropertyKeywordDefinition("trleft", "Left"),
            new RtfTableRowPropertyKeywordDefinition("trrh", "Height"),
            new RtfTableRowPropertyKeywordDefinition("trpaddl", "PaddingLeft"),
            new RtfTableRowPropertyKeywordDefinition("trpaddr", "PaddingRight"),
            new RtfTableRowPropertyKeywordDefinition("trpaddfl", "PaddingUnitLeft"),
            new RtfTableRowPropertyKeywordDefinition("trpaddfr", "PaddingUnitRight"),
            new RtfTableRowBorderPropertyKeywordDefinition("trbrdrt", "Top"),
            new RtfTableRowBorderPropertyKeywordDefinition("trbrdrb", "Bottom"),
            new RtfTableRowBorderPropertyKeywordDefinition("trbrdrl", "Left"),
            new RtfTableRowBorderPropertyKeywordDefinition("trbrdrr", "Right"),
            new RtfTableRowBorderPropertyKeywordDefinition("trbrdrh", "Horizontal"),
            new RtfTableRowBorderPropertyKeywordDefinition("trbrdrv", "Vertical"),
            new RtfTableCellPropertyKeywordDefinition("clcbpat", "ColorBackgroundPattern"),
            new RtfTableCellPropertyKeywordDefinition("clvmgf", "FirstVertMerged"),
            new RtfTableCellPropertyKeywordDefinition("clvmrg", "VertMerged"),
            new RtfTableCellBorderPropertyKeywordDefinition("cldglu", "DiagonalToLowerRight"),
            new RtfTableCellBorderPropertyKeywordDefinition("cldgll", "DiagonalToLowerLeft"),
            new RtfTableCellBorderPropertyKeywordDefinition("clbrdrt", "Top"),
            new RtfTableCellBorderPropertyKeywordDefinition("clbrdrl", "Left"),
            new RtfTableCellBorderPropertyKeywordDefinition("clbrdrb", "Bottom"),
            new RtfTableCellBorderPropertyKeywordDefinition("clbrdrr", "Right"),
            new RtfListPropertyKeywordDefinition("listhybrid", "TypeHybrid"),
            new RtfListPropertyKeywordDefinition("listsimple", "TypeSimple"),
            new RtfListPropertyKeywordDefinition("listid", "Id"),
            new RtfListPropertyKeywordDefinition("levelnfc", "NumberType"),
            new RtfListPropertyKeywordDefinition("leveljc", "Justification"),
            new RtfListPropertyKeywordDefinition("levelstartat", "StartAt"),
            new RtfDestinationKeywordDefinition("author", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("buptim", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("colortbl", DestinationAction.ParseColorTable),
            new RtfDestinationKeywordDefinition("comment", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("creatim", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("doccomm", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("fonttbl", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("footer", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("footerf", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("footerl", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("footerr", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("footnote", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("ftncn", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("ftnsep", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("ftnsepc", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("header", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("headerf", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("headerl", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("headerr", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("info", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("keywords", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("levelnumbers", DestinationAction.ParseLevelNumbers),
            new RtfDestinationKeywordDefinition("leveltext", DestinationAction.ParseLevelText),
            new RtfDestinationKeywordDefinition("listtable", DestinationAction.ParseListTable),
            new RtfDestinationKeywordDefinition("list", DestinationAction.ParseList),
            new RtfDestinationKeywordDefinition("listlevel", DestinationAction.ParseListLevel),
            new RtfDestinationKeywordDefinition("operator", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("pict", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("printim", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("private1", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("revtim", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("rxe", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("stylesheet", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("subject", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("tc", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("title", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("txe", DestinationAction.Skip),
            new RtfDestinationKeywordDefinition("xe", DestinationAction.Skip)
        };

        /// <summary>
        /// Starts a top-level table, which CloseCurrentTableRow may seed with a row it moved out.
        /// EstablishNewTableRow then finds this new table, because it is only called here when the
        /// nested stack is empty, and adds a fresh row to it.
        /// </summary>
        internal void AddTable(TableRow startRow = null)
        {
            this.Tables.Add(new Table(startRow));
            this.EstablishNewTableRow();
        }

        internal void AddTableOld()
        {
            this.Tables.Add(new Table(null));
        }

        /// <summary>
        /// Drops tables from the end while the current table has no current row, and stops at the
        /// first table from the end that still has one. CurrentTable prefers NestedTables, so this
        /// loop reaches Tables only once the nested stack is empty.
        /// </summary>
        internal void RemoveEmptyTables()
        {
            while (this.Tables.Count > 0 && this.CurrentTableRow==null)
            {
                this.Tables.RemoveLast();
            }
        }

        /// <summary>
        /// The innermost open nested table comes before the top-level list. Null when no table has
        /// been opened.
        /// </summary>
        internal Table CurrentTable
        {
            get
            {
                if (this.NestedTables.Any())
                    return this.NestedTables.Last();
                int idx = this.Tables.Count - 1;
                return (idx < 0) ? null : this.Tables[idx];
            }
        }

        internal TableRow CurrentTableRow
        {
            get
            {
                var table = this.CurrentTable;
                return (table == null) ? null : table.CurrentRow;
            }
        }

        internal TableCell CurrentTableCell
        {
            get
            {
                var row = this.CurrentTableRow;
                return (row == null) ? null : row.CurrentCell;
            }
        }

        internal Dictionary<string, RtfPropertyValue> CurrentTableRowProperties
        {
            get
            {
                var row = this.CurrentTableRow;
                return (row == null) ? null : row.Properties;
            }
        }

        internal Dictionary<string, RtfPropertyValue> CurrentTableCellProperties
        {
            get
            {
                var cell = this.CurrentTableCell;
                return (cell == null) ? null : cell.Properties;
            }
        }


        /// <summary>
        /// CharOut uses this to decide whether a text char has a row to go to.
        /// </summary>
        private bool HasUnfinishedTableRow()
        {
            var table = this.CurrentTable;
            return ((table != null) && table.HasUnfinishedCurrentRow());
        }

        private bool HasTableRowInDefinitionMode()
        {
            var table = this.CurrentTable;
            return ((table != null) && table.HasCurrentRowInDefinitionMode());
        }

        /// <summary>
        /// When no table exists, AddTable creates the first one and adds the row itself. The
        /// recursion ends after one step because the second call finds the new table.
        /// </summary>
        private void EstablishNewTableRow()
        {
            var table = this.CurrentTable;
            if (table == null)
            {
                this.AddTable(null);
                return;
            }
            table.AddRow();
        }

        /// <summary>
        /// Aligns the nested stack with a depth given by \itap, where level 1 means top level, so
        /// the effective depth is level - 1. Math.Max maps 0 and negative levels to top level.
        /// Example: with an empty stack, level 3 gives diff 2 and two pushes; with 2 nested tables,
        /// level 1 gives diff -2 and two pops. Always returns EcOK.
        /// </summary>
        private ErrorCode EstablishTableLevel(int level)
        {
            int effectiveLevel = Math.Max(level - 1, 0);
            // A shortcut for the common top-level case. With nested tables open, level 1 still
            // falls through, so they get popped.
            if (effectiveLevel == 0 && !this.NestedTables.Any())
                return ErrorCode.EcOK;

            int diffCount = effectiveLevel - NestedTables.Count;
            if (diffCount == 0)
            {
                // When the depth is already right, no table is pushed or popped.
                EstablishNestedTableRowOnCurrentLevel();
                return ErrorCode.EcOK;
            }
            for (int i = 0; i < Math.Abs(diffCount); i++)
            {
                if (diffCount<0)
                    this.PopNestedTable();
                else
                    this.PushNestedTable();

            }
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// The stack of open nested tables, with the innermost last. While it is not empty, its
        /// last entry is CurrentTable.
        /// </summary>
        private readonly List<Table> NestedTables = new List<Table>();

        /// <summary>
        /// The nested table is created through the current cell, so a current cell must exist. The
        /// new table becomes CurrentTable and gets its first row.
        /// </summary>
        private void PushNestedTable(TableRow startRow = null)
        {
            var nestedTable = CurrentTableCell.AddNestedTable(startRow);
            NestedTables.Add(nestedTable);
            EstablishNewTableRow();
        }

        /// <summary>
        /// An unfinished last row of the nested table is removed before the table leaves the stack,
        /// so rows that were only partly read are not kept.
        /// </summary>
        private void PopNestedTable()
        {
            var tableRow = this.CurrentTableRow;
            if (tableRow != null && !tableRow.Finished)
                this.RemoveCurrentTableRow();
            NestedTables.RemoveLast();
        }

        private void EstablishNestedTableRowOnCurrentLevel()
        {
        }


        /// <summary>
        /// Both mode setters assume CurrentTable is not null. Their callers first make sure that a
        /// row, and with it a table, exists.
        /// </summary>
        private void SetTableDefinitionMode()
        {
            CurrentTable.SetDefinitionMode();
        }


        private void SetTableContentMode()
        {
            CurrentTable.SetContentMode();
        }

        /// <summary>
        /// Pending border properties are dropped before moving on, so they never attach to the next
        /// cell.
        /// </summary>
        private void OnCellKeywordCommon()
        {
            this.PendingBorderPropertyDict = null;
            this.MoveToNextCell();
        }

        /// <summary>
        /// Requires a current row.
        /// </summary>
        internal void MoveToNextCell()
        {
            CurrentTableRow.MoveToNextCell();
        }

        /// <summary>
        /// Finishes the current row and removes it if it has no content. Otherwise it compares the
        /// "cellx" of the row's last cell with that of the previous row. When both exist and
        /// differ, and no cell carries "clvmrg", the row moves into a new table at the same depth.
        /// Example: previous row ends at cellx 5000 and this row at 7000, so the row starts a new
        /// table; if both are 5000 it stays.
        /// </summary>
        private void CloseCurrentTableRow()
        {
            var tableRow = this.CurrentTableRow;
            if (tableRow == null) return;
            tableRow.Finish();
            if (!tableRow.HasContent)
            {
                this.RemoveCurrentTableRow();
            }
            else
            {
                var table = CurrentTable;
                // A table with a single row has nothing to compare with.
                if (table.Rows.Count <= 1) return;
                var prevRow = CurrentTable.Rows[CurrentTable.Rows.Count - 2];
                int? cellX = tableRow.LastCell.GetIntegerProperty("cellx");
                // A missing cellx on either row leaves the row where it is.
                if (!cellX.HasValue) return;
                int x1 = cellX.Value;
                cellX = prevRow.LastCell.GetIntegerProperty("cellx");
                if (!cellX.HasValue) return;
                int x2 = cellX.Value;
                if (x1 == x2) return;
                // Page 101: If a different column is being used, the row is detached from its previous row
                // and becomes a new row. If a row has more columns than the previous row, it becomes a sub-row of the 
                // last column in the previous row. If the current row has fewer columns than the previous row, 
                // the row becomes a super-row, and the first column spans all the columns it would normally occupy.

                // Now determine where the new row belongs. The new row has a nesting level equal to 
                // one more than the preceding row (that is, it becomes a sub-row of the preceding row).
                bool hasVertMerged = tableRow.Cells.Any(cell => cell.HasProperty("clvmrg"));
                // Any vertical merge marker keeps the row in its table, whatever its width.
                if (hasVertMerged) return;
                // The row is taken out of its table before being attached again, so it is never in
                // two tables.
                CurrentTable.RemoveLastRow();
                if (this.NestedTables.Any())
                {
                    // At nested depth, the current nested table is replaced on the stack by a new
                    // one started with this row in the enclosing cell, so the depth of the stack
                    // stays the same.
                    NestedTables.RemoveLast();
                    PushNestedTable(tableRow);
                }
                else
                {
                    this.AddTable(tableRow);
                }
            }
        }

        private void RemoveCurrentTableRow()
        {
            this.CurrentTable.RemoveLastRow();
        }

        /// <summary>
        /// Only the end of Parse passes cleanUp, which prunes empty tables at the end of the list.
        /// </summary>
        private void FinishTable(bool cleanUp = false)
        {
            if (cleanUp)
                this.RemoveEmptyTables();
        }

        /// <summary>
        /// Set by \intbl so that the table depth is checked after the next keyword that succeeds.
        /// </summary>
        private bool CheckTableLevelAfterNextKeyword;
        /// <summary>
        /// The depth given by the last \itap. \intbl clears it.
        /// </summary>
        private int? VerifiedTableLevel;

        /// <summary>
        /// Clears the flag first. If no \itap depth was recorded since \intbl, the paragraph counts
        /// as top level: any nested tables are popped, and 1 is recorded so later checks return at
        /// once.
        /// </summary>
        private void CheckTableLevel()
        {
            this.CheckTableLevelAfterNextKeyword = false;
            if (this.VerifiedTableLevel != null)
                return;
            EstablishTableLevel(1);
            VerifiedTableLevel = 1;
        }

        internal ErrorCode EcOnNesttablepropsKeyword()
        {
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// Without an unfinished row, \row returns EcOK and changes nothing.
        /// </summary>
        internal ErrorCode EcOnRowKeyword()
        {
            if (!this.HasUnfinishedTableRow())
            {
                return ErrorCode.EcOK;
            }
            this.PendingBorderPropertyDict = null;
            this.CloseCurrentTableRow();
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// CurrentTable already points at the innermost table, so \nestrow closes the innermost row
        /// exactly as \row does.
        /// </summary>
        internal ErrorCode EcOnNestrowKeyword()
        {
            return this.EcOnRowKeyword();
        }

        /// <summary>
        /// A \cell while a nested table is open is accepted only at one nested level whose current
        /// row has exactly one cell. That table is popped and its cell's contents move into the
        /// enclosing cell. Deeper nesting or more cells fail with EcBadTable.
        /// </summary>
        internal ErrorCode EcOnCellKeyword()
        {
            if (this.NestedTables.Any())
            {
                if (this.NestedTables.Count > 1)
                    return ErrorCode.EcBadTable;
                if (this.CurrentTableRow.Cells.Count != 1)
                    return ErrorCode.EcBadTable;
                // The cell is captured before the pop, because popping can remove the unfinished
                // row that holds it.
                var cell = this.CurrentTableCell;
                this.PopNestedTable();
                this.CurrentTableCell.TakeContentsFrom(cell);
            }
            // The cell is flagged before the move, so the flag lands on the cell being closed, not
            // on the next one.
            this.CurrentTableCell.IsUsed = true;
            this.OnCellKeywordCommon();
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// Works like \cell, but without unwinding nested tables.
        /// </summary>
        internal ErrorCode EcOnNestcellKeyword()
        {
            this.CurrentTableCell.IsUsed = true;
            this.OnCellKeywordCommon();
            return ErrorCode.EcOK;
        }
        /// <summary>
        /// Reuses an unfinished row or starts a new one, puts its table in definition mode and
        /// clears the row properties, so each \trowd starts from empty row settings.
        /// </summary>
        internal ErrorCode EcOnTrowdKeyword()
        {
            if (!this.HasUnfinishedTableRow())
                this.EstablishNewTableRow();
            this.SetTableDefinitionMode();
            this.CurrentTableRowProperties.Clear();
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// Accepted only while a row is in definition mode. The parameter is stored as the integer
        /// property "cellx" of the current cell before moving to the next cell, so successive
        /// \cellx words describe the cells from left to right. CloseCurrentTableRow reads this
        /// property later.
        /// </summary>
        internal ErrorCode EcOnCellxKeyword(int param)
        {
            if (!this.HasTableRowInDefinitionMode())
                return ErrorCode.EcUnexpectedKeyword;
            this.CurrentTableCellProperties["cellx"] = RtfPropertyValue.NewForInt("cellx", param);
            this.OnCellKeywordCommon();
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// Makes sure a row exists, switches its table to content mode, and arms the depth check
        /// for the next keyword.
        /// </summary>
        internal ErrorCode EcOnIntblKeyword()
        {
            if (!this.HasUnfinishedTableRow())
                this.EstablishNewTableRow();
            this.SetTableContentMode();
            this.VerifiedTableLevel = null;
            this.CheckTableLevelAfterNextKeyword = true;
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// Example: \itap2 with no nested tables open pushes one nested table into the current cell
        /// and records 2, so a pending depth check does nothing.
        /// </summary>
        internal ErrorCode EcOnItapKeyword(int param)
        {
            var ret = EstablishTableLevel(param);
            this.VerifiedTableLevel = param;
            return ret;
        }

        /// <summary>
        /// A failed push or pop stores its code, and Parse stops on the false that results.
        /// </summary>
        private bool PushRtfState()
        {
            return ReturnWithErrorCode(CurrentState.Push());
        }

        private bool PopRtfState()
        {
            return ReturnWithErrorCode(CurrentState.Pop(this));
        }

        /// <summary>
        /// Called right after a backslash. A non-letter is a control symbol and is consumed as a
        /// one-character keyword. Otherwise the letters form the name, followed by an optional '-'
        /// and digits for the parameter, and the '-' and the delimiting space are checked with
        /// PeekFor. Example: "\li-360 x" gives keyword "li" with param -360.
        /// </summary>
        private bool ParseRtfKeyword()
        {
            if (RtfReader.EndOfStream) return ReturnWithErrorCode(ErrorCode.EcEndOfFile);
            int ch = RtfReader.Peek();
            char currentChar = (char)ch;
            if (!char.IsLetter(currentChar))
            {
                RtfReader.Read();
                return TranslateKeyword(currentChar);
            }

            string keyword = RtfReader.ReadWhile(char.IsLetter);
            if (keyword.Length > 29) return ReturnWithErrorCode(ErrorCode.EcInvalidKeyword);
            bool negate = RtfReader.PeekFor('-');
            string paramStr = RtfReader.ReadWhile(char.IsDigit);
            RtfReader.PeekFor(' ');
            // A word without digits is looked up with a null parameter, even when a '-' was seen.
            if (string.IsNullOrEmpty(paramStr))
                return TranslateKeyword(keyword);
            if (paramStr.Length > 19) return ReturnWithErrorCode(ErrorCode.EcInvalidParam);
            int param = Convert.ToInt32(paramStr);
            if (negate)
            {
                param = -param;
            }
            return TranslateKeyword(keyword, param);
        }

        private bool TranslateKeyword(char keyChar)
        {
            return TranslateKeyword(keyChar.ToString());
        }

        /// <summary>
        /// An unknown keyword is ignored, returning true, unless SkipDestinationIfUnknown was set;
        /// in that case the current destination is skipped. The flag is cleared before the lookup,
        /// so it applies to exactly one keyword.
        /// </summary>
        private bool TranslateKeyword(string keyword, int? param = null)
        {
            bool skipDestination = SkipDestinationIfUnknown;
            SkipDestinationIfUnknown = false;
            if (!Keywords.ContainsKey(keyword))
            {
                if (skipDestination)
                {
                    DestinationState = DestinationState.DsSkip;
                }
                return true;
            }
            // The flag is read before Execute because the handler, such as \intbl, may set it. The
            // check therefore runs after the keyword that follows \intbl, not after \intbl itself.
            var checkTable = CheckTableLevelAfterNextKeyword;
            var kwEntry = Keywords[keyword];
            bool execSucceeded = ReturnWithErrorCode(kwEntry.Execute(param));
            if (execSucceeded && checkTable)
                this.CheckTableLevel();
            return execSucceeded;
        }

        private ErrorCode _ErrorCode = ErrorCode.EcOK;
        /// <summary>
        /// Every stored code passes through here, so ErrorCode always matches the reason for the
        /// last false that was returned.
        /// </summary>
        private bool ReturnWithErrorCode(ErrorCode errorCode)
        {
            ErrorCode = errorCode;
            return ReturnWithErrorCode();
        }

        private bool ReturnWithErrorCode()
        {
            return (ErrorCode == ErrorCode.EcOK);
        }

        /// <summary>
        /// In binary mode each char counts PendingBinChars down, and the char that reaches zero is
        /// still handled before normal mode resumes. Example: with 3 pending, the third char
        /// switches back. In a skipped destination the char is dropped after the countdown and the
        /// stored status is returned.
        /// </summary>
        private bool ParseChar(char currentChar)
        {
            if (InternalState == InternalState.IsBin)
            {
                if (--PendingBinChars <= 0)
                    InternalState = InternalState.IsNorm;
            }
            if (DestinationState == DestinationState.DsSkip)
                return ReturnWithErrorCode();
            return CharOut(currentChar);
        }
        /// <summary>
        /// Reports through ErrorCode, not a bool, for callers outside the main loop.
        /// </summary>
        internal ErrorCode EcParseChar(char ch)
        {
            if (!ParseChar(ch))
                return ErrorCode;
            return ErrorCode.EcOK;
        }

        /// <summary>
        /// Collect mode keeps chars out of table cells. Otherwise a char is kept only when an
        /// unfinished table row exists, so text outside tables is dropped. Always returns true.
        /// </summary>
        private bool CharOut(char currentChar)
        {
            if (DestinationState == DestinationState.DsCollect)
            {
                if (CurrentCharCollection != null)
                    CurrentCharCollection.Append(currentChar);
            }
            else
            {
                if (HasUnfinishedTableRow())
                    CurrentTableRow.AddChar(currentChar);
            }
            return true;
        }

        private FileInfo FileInfo;
        private byte[] RtfBytes;
        private StreamReader RtfReader;
        private Stream RtfStream;

        /// <summary>
        /// The reader and the stream are disposed in finally, even when Parse throws. A missing
        /// file returns false before any stream is opened.
        /// </summary>
        public bool ParseFile(string fileName)
        {
            this.FileInfo = new FileInfo(fileName);
            try
            {
                return FileInfo.Exists && Parse();
            }
            finally
            {
                this.RtfReader?.Dispose();
                this.RtfStream?.Dispose();
            }
        }

        public bool Parse(string rtfString)
        {
            // Strings of five chars or fewer are rejected before encoding. The rest is converted
            // with Encoding.Default and then read back through the ASCII reader.
            if (rtfString.Length <= 5) return false;
            this.RtfBytes = Encoding.Default.GetBytes(rtfString);
            return Parse();
        }

        public bool Parse(byte[] bytes)
        {
            // Arrays of five bytes or fewer are rejected, and MemoryStream reads the array in
            // place.
            if (bytes.Length <= 5) return false;
            this.RtfBytes = bytes;
            return Parse();
        }

        /// <summary>
        /// The main loop takes one char per pass. Binary mode bypasses brace and backslash
        /// handling, so raw data may contain them. Otherwise '{' and '}' push and pop the state,
        /// '\\' starts a keyword, raw CR and LF are ignored, and other chars are either text or
        /// halves of a hex pair, depending on InternalState.
        /// </summary>
        private bool Parse()
        {
            int ch;
            char currentChar;
            // Carries the first digit of a hex pair over to the next pass of the loop.
            char? firstHex = null;
            if (!InitializeReader()) return false;
            while (!RtfReader.EndOfStream)
            {
                ch = RtfReader.Read();
                currentChar = (char)ch;
                // Checked before each char, so an underflow stops the parse at the char after the
                // brace that caused it.
                if (GroupLevel < 0)
                {
                    return ReturnWithErrorCode(ErrorCode.EcStackUnderflow);
                }
                if (InternalState == InternalState.IsBin)
                {
                    if (!ParseChar(currentChar))
                        return ReturnWithErrorCode();
                    continue;
                }
                switch (currentChar)
                {
                    case '{':
                        if (!PushRtfState()) return ReturnWithErrorCode();
                        break;
                    case '}':
                        if (!PopRtfState()) return ReturnWithErrorCode();
                        break;
                    case '\\':
                        if (!ParseRtfKeyword()) return ReturnWithErrorCode();
                        break;
                    case '\n':
                    case '\r':
                        break;
                    default:
                        switch (InternalState)
                        {
                            case InternalState.IsNorm:
                                if (!ParseChar(currentChar))
                                    return ReturnWithErrorCode();
                                break;
                            case InternalState.IsHex:
                                if (!firstHex.HasValue)
                                {
                                    firstHex = currentChar;
                                    break;
                                }
                                // Example: the digits 'e' and '9' form "e9", which parses as 233
                                // and is passed on as char 233.
                                currentChar = (char)int.Parse(new string(new char[] { (char)firstHex, (char)currentChar }), NumberStyles.HexNumber);
                                firstHex = null;
                                if (!ParseChar(currentChar))
                                    return ReturnWithErrorCode();
                                // Normal mode resumes only after both digits have been read.
                                InternalState = InternalState.IsNorm;
                                break;
                            default:
                                // Any state other than normal or hex that reaches text handling is
                                // reported as EcAssertion.
                                return ReturnWithErrorCode(ErrorCode.EcAssertion);
                        }
                        break;
                }
            }
            if (GroupLevel < 0) return ReturnWithErrorCode(ErrorCode.EcStackUnderflow);

            // Once the input is used up, a positive level means at least one '{' was never closed.
            if (GroupLevel > 0) return ReturnWithErrorCode(ErrorCode.EcUnmatchedBrace);
            // Empty tables are pruned only when the whole input parsed without error.
            this.FinishTable(true);
            return ReturnWithErrorCode();
        }

        public MiniRtfParser()
        {
        }

        /// <summary>
        /// The top-level tables in document order. Nested tables are tracked in NestedTables and
        /// are never added here.
        /// </summary>
        public List<Table> Tables = new List<Table>();
    }
}
