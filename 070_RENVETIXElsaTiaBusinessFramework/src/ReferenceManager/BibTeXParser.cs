/*
 * Reads a BibTeX export and splits its text into entry headers, field lines and closing markers,
 * then builds a Reference for each entry, with TeX accent, symbol and Greek notations in field
 * values turned into Unicode characters. Process drives the flow: SplitBib produces a flat token
 * list, a two-state loop sets the type and key from each header token and regex-parses every field
 * token, and NormalizeContents and NormalizeNote clean each value before Reference.SetProperty
 * receives it. ToXml then writes every collected Reference under one records element and passes
 * each one a table from ReferenceType to EndnoteReferenceType. Separately, ResolveUrlPath maps an
 * attachment link to an existing local file. It tries, in order, the link itself, a library folder
 * beside the database, a data folder beside the import file, and a recursive search below the
 * import file's directory.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Text.ReferenceManager
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;

    using NLog;

    using RENVETIX.ElsaTia.Common;

    /// <summary>
    /// Between Process and ToXml, the parse results live in References. An instance has no other
    /// mutable state: EncodingMap is only read, and the path resolvers use nothing but their
    /// arguments.
    /// </summary>
    public class BibTeXParser
    {
        /// <summary>
        /// One NLog logger shared by the whole class. SplitBib and NormalizeContents report
        /// repaired braces, empty input and leftover braces through it instead of throwing.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Group names read back from regex matches. The patterns in Process and NormalizeContents
        /// spell "keyToken" and "valueToken" literally inside (?'...'), so renaming a constant also
        /// means editing those pattern strings.
        /// </summary>
        private const string KeyToken = "keyToken";
        /// <summary>
        /// In Process this group holds the text between a field's first brace after '=' and its
        /// last closing brace. In NormalizeContents it holds the text inside each brace pair.
        /// </summary>
        private const string ValueToken = "valueToken";

        /// <summary>
        /// StringWriter reports UTF-16 as its encoding by default. XmlWriter takes the encoding for
        /// its XML declaration from the underlying TextWriter, so this override makes ToXml's
        /// output declare UTF-8, even though the text itself is built in a .NET string.
        /// </summary>
        internal class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get
                {
                    return Encoding.UTF8;
                }
            }
        }

        /// <summary>
        /// Target record types for ToXml, paired with ReferenceType values in
        /// CreateReferenceMapping. Every value is assigned explicitly, and 14, 23 and 24 are
        /// skipped. A member added without an explicit value would take the previous member's value
        /// plus one, so each new member needs its own number.
        /// </summary>
        internal enum EndnoteReferenceType
        {
            JournalArticle = 0,
            Book = 1,
            Thesis = 2,
            ConferenceProceedings = 3,
            PersonalCommunication = 4,
            NewspaperArticle = 5,
            ComputerProgram = 6,
            BookSection = 7,
            MagazineArticle = 8,
            EditedBook = 9,
            Report = 10,
            Map = 11,
            AudiovisualMaterial = 12,
            Artwork = 13,
            Patent = 15,
            ElectronicSource = 16,
            Bill = 17,
            Case = 18,
            Hearing = 19,
            Manuscript = 20,
            FilmOrBroadcast = 21,
            Statute = 22,
            Figure = 25,
            ChartOrTable = 26,
            Equation = 27,
            ElectronicJournal = 28,
            ElectronicBook = 29,
            OnlineDatabase = 30,
            Generic = 31,
            GovernmentReportOrDocument = 32,
            ConferencePaper = 33,
            OnlineMultimedia = 34,
            ClassicalWorks = 35,
            LegalRuleDashRegulation = 36,
            UnpublishedWork = 37,
        }

        private enum State
        {
            Content,
            Header
        }

        /// <summary>
        /// Resolves the given URL of a reference to an existing local file path.
        /// </summary>
        /// <param name="url">The URL to resolve.</param>
        /// <param name="inputFilePath">The path of the imported file.</param>
        /// <param name="databasePath">The path of the reference database.</param>
        /// <returns>The resolved path or an empty string.</returns>
        public static string ResolveUrlPath(string url, string inputFilePath, string databasePath)
        {
            // ResolveUrl reads no instance members, so a fresh parser with an empty InputFilePath
            // and no references is enough to run it.
            var parser = new BibTeXParser();
            // Returns the first candidate that one of the resolution steps accepts, or an empty
            // string when none does. The answer depends on the file system at the time of the
            // call.
            return parser.ResolveUrl(url, inputFilePath, databasePath);
        }

        // Holds the input BibTeX file path.
        public string InputFilePath { get; internal set; } = string.Empty;

        // Holds the parsed references.
        public List<Reference> References { get; internal set; }

        // Holds some character mappings from BibTeX encodings for accented characteres and 'TEX' encodings
        private readonly Dictionary<string, string> EncodingMap = new Dictionary<string, string>
        {
            // Accented characters.
            { "{\\`A}", "À" },
            { "{\\`{A}}", "À" },
            { "{\\`a}", "à" },
            { "{\\`{a}}", "à" },
            { "{\\'A}", "Á" },
            { "{\\'{A}}", "Á" },
            { "{\\'a}", "á" },
            { "{\\'{a}}", "á" },
            { "{\\^A}", "Â" },
            { "{\\^{A}}", "Â" },
            { "{\\^a}", "â" },
            { "{\\^{a}}", "â" },
            { "{\\~A}", "Ã" },
            { "{\\~{A}}", "Ã" },
            { "{\\~a}", "ã" },
            { "{\\~{a}}", "ã" },
            { "{\\\"A}", "Ä" },
            { "{\\\"{A}}", "Ä" },
            { "{\\\"a}", "ä" },
            { "{\\\"{a}}", "ä" },
            { "{\\AA}", "Å" },
            { "{\\A{A}}", "Å" },
            { "{\\r A}", "Å" },
            { "{\\r {A}}", "Å" },
            { "{\\rA}", "Å" },
            { "{\\r{A}}", "Å" },
            { "{\\aa}", "å" },
            { "{\\a{a}}", "å" },
            { "{\\r a}", "å" },
            { "{\\r {a}}", "å" },
            { "{\\ra}", "å" },
            { "{\\r{a}}", "å" },
            { "{\\=A}", "Ā" },
            { "{\\={A}}", "Ā" },
            { "{\\=a}", "ā" },
            { "{\\={a}}", "ā" },
            { "{\\u A}", "Ă" },
            { "{\\u {A}}", "Ă" },
            { "{\\uA}", "Ă" },
            { "{\\u{A}}", "Ă" },
            { "{\\u a}", "ă" },
            { "{\\u {a}}", "ă" },
            { "{\\ua}", "ă" },
            { "{\\u{a}}", "ă" },
            { "{\\k A}", "Ą" },
            { "{\\k {A}}", "Ą" },
            { "{\\kA}", "Ą" },
            { "{\\k{A}}", "Ą" },
            { "{\\k a}", "ą" },
            { "{\\k {a}}", "ą" },
            { "{\\ka}", "ą" },
            { "{\\k{a}}", "ą" },
            { "{\\v A}", "Ǎ" },
            { "{\\v {A}}", "Ǎ" },
            { "{\\vA}", "Ǎ" },
            { "{\\v{A}}", "Ǎ" },
            { "{\\v a}", "ǎ" },
            { "{\\v {a}}", "ǎ" },
            { "{\\va}", "ǎ" },
            { "{\\v{a}}", "ǎ" },
            { "{\\AE}", "Æ" },
            { "{\\A{E}}", "Æ" },
            { "{\\ae}", "æ" },
            { "{\\a{e}}", "æ" },
            { "{\\c C}", "Ç" },
            { "{\\c {C}}", "Ç" },
            { "{\\cC}", "Ç" },
            { "{\\c{C}}", "Ç" },
            { "{\\c c}", "ç" },
            { "{\\c {c}}", "ç" },
            { "{\\cc}", "ç" },
            { "{\\c{c}}", "ç" },
            { "{\\k C}", "Ç" },
            { "{\\k {C}}", "Ç" },
            { "{\\kC}", "Ç" },
            { "{\\k{C}}", "Ç" },
            { "{\\k c}", "ç" },
            { "{\\k {c}}", "ç" },
            { "{\\kc}", "ç" },
            { "{\\k{c}}", "ç" },
            { "{\\'C}", "Ć" },
            { "{\\'{C}}", "Ć" },
            { "{\\'c}", "ć" },
            { "{\\'{c}}", "ć" },
            { "{\\^C}", "Ĉ" },
            { "{\\^{C}}", "Ĉ" },
            { "{\\^c}", "ĉ" },
            { "{\\^{c}}", "ĉ" },
            { "{\\.C}", "Ċ" },
            { "{\\.{C}}", "Ċ" },
            { "{\\.c}", "ċ" },
            { "{\\.{c}}", "ċ" },
            { "{\\v C}", "Č" },
            { "{\\v {C}}", "Č" },
            { "{\\vC}", "Č" },
            { "{\\v{C}}", "Č" },
            { "{\\v c}", "č" },
            { "{\\v {c}}", "č" },
            { "{\\vc}", "č" },
            { "{\\v{c}}", "č" },
            { "{\\v D}", "Ď" },
            { "{\\v {D}}", "Ď" },
            { "{\\vD}", "Ď" },
            { "{\\v{D}}", "Ď" },
            { "{\\v d}", "ď" },
            { "{\\v {d}}", "ď" },
            { "{\\vd}", "ď" },
            { "{\\v{d}}", "ď" },
            { "{\\DJ}", "Đ" },
            { "{\\D{J}}", "Đ" },
            { "{\\dj}", "đ" },
            { "{\\d{j}}", "đ" },
            { "{\\`E}", "È" },
            { "{\\`{E}}", "È" },
            { "{\\`e}", "è" },
            { "{\\`{e}}", "è" },
            { "{\\'E}", "É" },
            { "{\\'{E}}", "É" },
            { "{\\'e}", "é" },
            { "{\\'{e}}", "é" },
            { "{\\^E}", "Ê" },
            { "{\\^{E}}", "Ê" },
            { "{\\^e}", "ê" },
            { "{\\^{e}}", "ê" },
            { "{\\\"E}", "Ë" },
            { "{\\\"{E}}", "Ë" },
            { "{\\\"e}", "ë" },
            { "{\\\"{e}}", "ë" },
            { "{\\=E}", "Ē" },
            { "{\\={E}}", "Ē" },
            { "{\\=e}", "ē" },
            { "{\\={e}}", "ē" },
            { "{\\u E}", "Ĕ" },
            { "{\\u {E}}", "Ĕ" },
            { "{\\uE}", "Ĕ" },
            { "{\\u{E}}", "Ĕ" },
            { "{\\u e}", "ĕ" },
            { "{\\u {e}}", "ĕ" },
            { "{\\ue}", "ĕ" },
            { "{\\u{e}}", "ĕ" },
            { "{\\.E}", "Ė" },
            { "{\\.{E}}", "Ė" },
            { "{\\.e}", "ė" },
            { "{\\.{e}}", "ė" },
            { "{\\k E}", "Ę" },
            { "{\\k {E}}", "Ę" },
            { "{\\kE}", "Ę" },
            { "{\\k{E}}", "Ę" },
            { "{\\k e}", "ę" },
            { "{\\k {e}}", "ę" },
            { "{\\ke}", "ę" },
            { "{\\k{e}}", "ę" },
            { "{\\v E}", "Ě" },
            { "{\\v {E}}", "Ě" },
            { "{\\vE}", "Ě" },
            { "{\\v{E}}", "Ě" },
            { "{\\v e}", "ě" },
            { "{\\v {e}}", "ě" },
            { "{\\ve}", "ě" },
            { "{\\v{e}}", "ě" },
            { "{\\^G}", "Ĝ" },
            { "{\\^{G}}", "Ĝ" },
            { "{\\^g}", "ĝ" },
            { "{\\^{g}}", "ĝ" },
            { "{\\u G}", "Ğ" },
            { "{\\u {G}}", "Ğ" },
            { "{\\uG}", "Ğ" },
            { "{\\u{G}}", "Ğ" },
            { "{\\u g}", "ğ" },
            { "{\\u {g}}", "ğ" },
            { "{\\ug}", "ğ" },
            { "{\\u{g}}", "ğ" },
            { "{\\.G}", "Ġ" },
            { "{\\.{G}}", "Ġ" },
            { "{\\.g}", "ġ" },
            { "{\\.{g}}", "ġ" },
            { "{\\c G}", "Ģ" },
            { "{\\c {G}}", "Ģ" },
            { "{\\cG}", "Ģ" },
            { "{\\c{G}}", "Ģ" },
            { "{\\c g}", "ģ" },
            { "{\\c {g}}", "ģ" },
            { "{\\cg}", "ģ" },
            { "{\\c{g}}", "ģ" },
            { "{\\v G}", "Ǧ" },
            { "{\\v {G}}", "Ǧ" },
            { "{\\vG}", "Ǧ" },
            { "{\\v{G}}", "Ǧ" },
            { "{\\v g}", "ǧ" },
            { "{\\v {g}}", "ǧ" },
            { "{\\vg}", "ǧ" },
            { "{\\v{g}}", "ǧ" },
            { "{\\'G}", "Ǵ" },
            { "{\\'{G}}", "Ǵ" },
            { "{\\'g}", "ǵ" },
            { "{\\'{g}}", "ǵ" },
            { "{\\^H}", "Ĥ" },
            { "{\\^{H}}", "Ĥ" },
            { "{\\^h}", "ĥ" },
            { "{\\^{h}}", "ĥ" },
            { "{\\`I}", "Ì" },
            { "{\\`{I}}", "Ì" },
            { "{\\`\\i}", "ì" },
            { "{\\`\\{i}}", "ì" },
            { "{\\`i}", "ì" },
            { "{\\`{i}}", "ì" },
            { "{\\'I}", "Í" },
            { "{\\'{I}}", "Í" },
            { "{\\'\\i}", "í" },
            { "{\\'\\{i}}", "í" },
            { "{\\'i}", "í" },
            { "{\\'{i}}", "í" },
            { "{\\^I}", "Î" },
            { "{\\^{I}}", "Î" },
            { "{\\^\\i}", "î" },
            { "{\\^\\{i}}", "î" },
            { "{\\^i}", "î" },
            { "{\\^{i}}", "î" },
            { "{\\\"I}", "Ï" },
            { "{\\\"{I}}", "Ï" },
            { "{\\\"\\i}", "ï" },
            { "{\\\"\\{i}}", "ï" },
            { "{\\\"i}", "ï" },
            { "{\\\"{i}}", "ï" },
            { "{\\~I}", "Ĩ" },
            { "{\\~{I}}", "Ĩ" },
            { "{\\~\\i}", "ĩ" },
            { "{\\~\\{i}}", "ĩ" },
            { "{\\~i}", "ĩ" },
            { "{\\~{i}}", "ĩ" },
            { "{\\=I}", "Ī" },
            { "{\\={I}}", "Ī" },
            { "{\\=\\i}", "ī" },
            { "{\\=\\{i}}", "ī" },
            { "{\\=i}", "ī" },
            { "{\\={i}}", "ī" },
            { "{\\u I}", "Ĭ" },
            { "{\\u {I}}", "Ĭ" },
            { "{\\uI}", "Ĭ" },
            { "{\\u{I}}", "Ĭ" },
            { "{\\u\\i}", "ĭ" },
            { "{\\u\\{i}}", "ĭ" },
            { "{\\ui}", "ĭ" },
            { "{\\u{i}}", "ĭ" },
            { "{\\k I}", "Į" },
            { "{\\k {I}}", "Į" },
            { "{\\kI}", "Į" },
            { "{\\k{I}}", "Į" },
            { "{\\k i}", "į" },
            { "{\\k {i}}", "į" },
            { "{\\ki}", "į" },
            { "{\\k{i}}", "į" },
            { "{\\.I}", "İ" },
            { "{\\.{I}}", "İ" },
            { "{\\i}", "ı" },
            { "{\\{i}}", "ı" },
            { "{\\v I}", "Ǐ" },
            { "{\\v {I}}", "Ǐ" },
            { "{\\vI}", "Ǐ" },
            { "{\\v{I}}", "Ǐ" },
            { "{\\v\\i}", "ǐ" },
            { "{\\v\\{i}}", "ǐ" },
            { "{\\vi}", "ǐ" },
            { "{\\v{i}}", "ǐ" },
            { "{\\^J}", "Ĵ" },
            { "{\\^{J}}", "Ĵ" },
            { "{\\^j}", "ĵ" },
            { "{\\^{j}}", "ĵ" },
            { "{\\c K}", "Ķ" },
            { "{\\c {K}}", "Ķ" },
            { "{\\cK}", "Ķ" },
            { "{\\c{K}}", "Ķ" },
            { "{\\c k}", "ķ" },
            { "{\\c {k}}", "ķ" },
            { "{\\ck}", "ķ" },
            { "{\\c{k}}", "ķ" },
            { "{\\v K}", "Ǩ" },
            { "{\\v {K}}", "Ǩ" },
            { "{\\vK}", "Ǩ" },
            { "{\\v{K}}", "Ǩ" },
            { "{\\v k}", "ǩ" },
            { "{\\v {k}}", "ǩ" },
            { "{\\vk}", "ǩ" },
            { "{\\v{k}}", "ǩ" },
            { "{\\'L}", "Ĺ" },
            { "{\\'{L}}", "Ĺ" },
            { "{\\'l}", "ĺ" },
            { "{\\'{l}}", "ĺ" },
            { "{\\c L}", "Ļ" },
            { "{\\c {L}}", "Ļ" },
            { "{\\cL}", "Ļ" },
            { "{\\c{L}}", "Ļ" },
            { "{\\c l}", "ļ" },
            { "{\\c {l}}", "ļ" },
            { "{\\cl}", "ļ" },
            { "{\\c{l}}", "ļ" },
            { "{\\v L}", "Ľ" },
            { "{\\v {L}}", "Ľ" },
            { "{\\vL}", "Ľ" },
            { "{\\v{L}}", "Ľ" },
            { "{\\v l}", "ľ" },
            { "{\\v {l}}", "ľ" },
            { "{\\vl}", "ľ" },
            { "{\\v{l}}", "ľ" },
            { "{L\\hspace-0.35em\\cdot}", "Ŀ" },
            { "{L\\hspace-0.35em\\cdo{t}}", "Ŀ" },
            { "{l\\cdot}", "ŀ" },
            { "{l\\cdo{t}}", "ŀ" },
            { "{\\L}", "Ł" },
            { "{\\{L}}", "Ł" },
            { "{\\l}", "ł" },
            { "{\\{l}}", "ł" },
            { "{\\~N}", "Ñ" },
            { "{\\~{N}}", "Ñ" },
            { "{\\~n}", "ñ" },
            { "{\\~{n}}", "ñ" },
            { "{\\'N}", "Ń" },
            { "{\\'{N}}", "Ń" },
            { "{\\'n}", "ń" },
            { "{\\'{n}}", "ń" },
            { "{\\c N}", "Ņ" },
            { "{\\c {N}}", "Ņ" },
            { "{\\cN}", "Ņ" },
            { "{\\c{N}}", "Ņ" },
            { "{\\c n}", "ņ" },
            { "{\\c {n}}", "ņ" },
            { "{\\cn}", "ņ" },
            { "{\\c{n}}", "ņ" },
            { "{\\v N}", "Ň" },
            { "{\\v {N}}", "Ň" },
            { "{\\vN}", "Ň" },
            { "{\\v{N}}", "Ň" },
            { "{\\v n}", "ň" },
            { "{\\v {n}}", "ň" },
            { "{\\vn}", "ň" },
            { "{\\v{n}}", "ň" },
            { "{\\n}", "ŉ" },
            { "{\\{n}}", "ŉ" },
            { "{\\`O}", "Ò" },
            { "{\\`{O}}", "Ò" },
            { "{\\`o}", "ò" },
            { "{\\`{o}}", "ò" },
            { "{\\'O}", "Ó" },
            { "{\\'{O}}", "Ó" },
            { "{\\'o}", "ó" },
            { "{\\'{o}}", "ó" },
            { "{\\^O}", "Ô" },
            { "{\\^{O}}", "Ô" },
            { "{\\^o}", "ô" },
            { "{\\^{o}}", "ô" },
            { "{\\~O}", "Õ" },
            { "{\\~{O}}", "Õ" },
            { "{\\~o}", "õ" },
            { "{\\~{o}}", "õ" },
            { "{\\\"O}", "Ö" },
            { "{\\\"{O}}", "Ö" },
            { "{\\\"o}", "ö" },
            { "{\\\"{o}}", "ö" },
            { "{\\O}", "Ø" },
            { "{\\{O}}", "Ø" },
            { "{\\o}", "ø" },
            { "{\\{o}}", "ø" },
            { "{\\=O}", "Ō" },
            { "{\\={O}}", "Ō" },
            { "{\\=o}", "ō" },
            { "{\\={o}}", "ō" },
            { "{\\u O}", "Ŏ" },
            { "{\\u {O}}", "Ŏ" },
            { "{\\uO}", "Ŏ" },
            { "{\\u{O}}", "Ŏ" },
            { "{\\u o}", "ŏ" },
            { "{\\u {o}}", "ŏ" },
            { "{\\uo}", "ŏ" },
            { "{\\u{o}}", "ŏ" },
            { "{\\H O}", "Ő" },
            { "{\\H {O}}", "Ő" },
            { "{\\HO}", "Ő" },
            { "{\\H{O}}", "Ő" },
            { "{\\H o}", "ő" },
            { "{\\H {o}}", "ő" },
            { "{\\Ho}", "ő" },
            { "{\\H{o}}", "ő" },
            { "{\\v O}", "Ǒ" },
            { "{\\v {O}}", "Ǒ" },
            { "{\\vO}", "Ǒ" },
            { "{\\v{O}}", "Ǒ" },
            { "{\\v o}", "ǒ" },
            { "{\\v {o}}", "ǒ" },
            { "{\\vo}", "ǒ" },
            { "{\\v{o}}", "ǒ" },
            { "{\\k O}", "Ǫ" },
            { "{\\k {O}}", "Ǫ" },
            { "{\\kO}", "Ǫ" },
            { "{\\k{O}}", "Ǫ" },
            { "{\\k o}", "ǫ" },
            { "{\\k {o}}", "ǫ" },
            { "{\\ko}", "ǫ" },
            { "{\\k{o}}", "ǫ" },
            { "{\\OE}", "Œ" },
            { "{\\O{E}}", "Œ" },
            { "{\\oe}", "œ" },
            { "{\\o{e}}", "œ" },
            { "{\\'R}", "Ŕ" },
            { "{\\'{R}}", "Ŕ" },
            { "{\\'r}", "ŕ" },
            { "{\\'{r}}", "ŕ" },
            { "{\\c R}", "Ŗ" },
            { "{\\c {R}}", "Ŗ" },
            { "{\\cR}", "Ŗ" },
            { "{\\c{R}}", "Ŗ" },
            { "{\\c r}", "ŗ" },
            { "{\\c {r}}", "ŗ" },
            { "{\\cr}", "ŗ" },
            { "{\\c{r}}", "ŗ" },
            { "{\\v R}", "Ř" },
            { "{\\v {R}}", "Ř" },
            { "{\\vR}", "Ř" },
            { "{\\v{R}}", "Ř" },
            { "{\\v r}", "ř" },
            { "{\\v {r}}", "ř" },
            { "{\\vr}", "ř" },
            { "{\\v{r}}", "ř" },
            { "{\\'S}", "Ś" },
            { "{\\'{S}}", "Ś" },
            { "{\\'s}", "ś" },
            { "{\\'{s}}", "ś" },
            { "{\\^S}", "Ŝ" },
            { "{\\^{S}}", "Ŝ" },
            { "{\\^s}", "ŝ" },
            { "{\\^{s}}", "ŝ" },
            { "{\\c S}", "Ş" },
            { "{\\c {S}}", "Ş" },
            { "{\\cS}", "Ş" },
            { "{\\c{S}}", "Ş" },
            { "{\\c s}", "ş" },
            { "{\\c {s}}", "ş" },
            { "{\\cs}", "ş" },
            { "{\\c{s}}", "ş" },
            { "{\\v S}", "Š" },
            { "{\\v {S}}", "Š" },
            { "{\\vS}", "Š" },
            { "{\\v{S}}", "Š" },
            { "{\\v s}", "š" },
            { "{\\v {s}}", "š" },
            { "{\\vs}", "š" },
            { "{\\v{s}}", "š" },
            { "{\\ss}", "ß" },
            { "{\\s{s}}", "ß" },
            { "{\\c T}", "Ţ" },
            { "{\\c {T}}", "Ţ" },
            { "{\\cT}", "Ţ" },
            { "{\\c{T}}", "Ţ" },
            { "{\\c t}", "ţ" },
            { "{\\c {t}}", "ţ" },
            { "{\\ct}", "ţ" },
            { "{\\c{t}}", "ţ" },
            { "{\\v T}", "Ť" },
            { "{\\v {T}}", "Ť" },
            { "{\\vT}", "Ť" },
            { "{\\v{T}}", "Ť" },
            { "{\\v t}", "ť" },
            { "{\\v {t}}", "ť" },
            { "{\\vt}", "ť" },
            { "{\\v{t}}", "ť" },
            { "{\\`U}", "Ù" },
            { "{\\`{U}}", "Ù" },
            { "{\\`u}", "ù" },
            { "{\\`{u}}", "ù" },
            { "{\\'U}", "Ú" },
            { "{\\'{U}}", "Ú" },
            { "{\\'u}", "ú" },
            { "{\\'{u}}", "ú" },
            { "{\\^U}", "Û" },
            { "{\\^{U}}", "Û" },
            { "{\\^u}", "û" },
            { "{\\^{u}}", "û" },
            { "{\\\"U}", "Ü" },
            { "{\\\"{U}}", "Ü" },
            { "{\\\"u}", "ü" },
            { "{\\\"{u}}", "ü" },
            { "{\\~U}", "Ũ" },
            { "{\\~{U}}", "Ũ" },
            { "{\\~u}", "ũ" },
            { "{\\~{u}}", "ũ" },
            { "{\\=U}", "Ū" },
            { "{\\={U}}", "Ū" },
            { "{\\=u}", "ū" },
            { "{\\={u}}", "ū" },
            { "{\\u U}", "Ŭ" },
            { "{\\u {U}}", "Ŭ" },
            { "{\\uU}", "Ŭ" },
            { "{\\u{U}}", "Ŭ" },
            { "{\\u u}", "ŭ" },
            { "{\\u {u}}", "ŭ" },
            { "{\\uu}", "ŭ" },
            { "{\\u{u}}", "ŭ" },
            { "{\\r U}", "Ů" },
            { "{\\r {U}}", "Ů" },
            { "{\\rU}", "Ů" },
            { "{\\r{U}}", "Ů" },
            { "{\\r u}", "ů" },
            { "{\\r {u}}", "ů" },
            { "{\\ru}", "ů" },
            { "{\\r{u}}", "ů" },
            { "{\\H U}", "Ű" },
            { "{\\H {U}}", "Ű" },
            { "{\\HU}", "Ű" },
            { "{\\H{U}}", "Ű" },
            { "{\\H u}", "ű" },
            { "{\\H {u}}", "ű" },
            { "{\\Hu}", "ű" },
            { "{\\H{u}}", "ű" },
            { "{\\k U}", "Ų" },
            { "{\\k {U}}", "Ų" },
            { "{\\kU}", "Ų" },
            { "{\\k{U}}", "Ų" },
            { "{\\k u}", "ų" },
            { "{\\k {u}}", "ų" },
            { "{\\ku}", "ų" },
            { "{\\k{u}}", "ų" },
            { "{\\v U}", "Ǔ" },
            { "{\\v {U}}", "Ǔ" },
            { "{\\vU}", "Ǔ" },
            { "{\\v{U}}", "Ǔ" },
            { "{\\v u}", "ǔ" },
            { "{\\v {u}}", "ǔ" },
            { "{\\vu}", "ǔ" },
            { "{\\v{u}}", "ǔ" },
            { "{\\^W}", "Ŵ" },
            { "{\\^{W}}", "Ŵ" },
            { "{\\^w}", "ŵ" },
            { "{\\^{w}}", "ŵ" },
            { "{\\'Y}", "Ý" },
            { "{\\'{Y}}", "Ý" },
            { "{\\'y}", "ý" },
            { "{\\'{y}}", "ý" },
            { "{\\^Y}", "Ŷ" },
            { "{\\^{Y}}", "Ŷ" },
            { "{\\^y}", "ŷ" },
            { "{\\^{y}}", "ŷ" },
            { "{\\\"Y}", "Ÿ" },
            { "{\\\"{Y}}", "Ÿ" },
            { "{\\\"y}", "ÿ" },
            { "{\\\"{y}}", "ÿ" },
            { "{\\'Z}", "Ź" },
            { "{\\'{Z}}", "Ź" },
            { "{\\'z}", "ź" },
            { "{\\'{z}}", "ź" },
            { "{\\.Z}", "Ż" },
            { "{\\.{Z}}", "Ż" },
            { "{\\.z}", "ż" },
            { "{\\.{z}}", "ż" },
            { "{\\v Z}", "Ž" },
            { "{\\v {Z}}", "Ž" },
            { "{\\vZ}", "Ž" },
            { "{\\v{Z}}", "Ž" },
            { "{\\v z}", "ž" },
            { "{\\v {z}}", "ž" },
            { "{\\vz}", "ž" },
            { "{\\v{z}}", "ž" },
            { "{\\null}", "\u200B"}, // We have to change this to something, since a single \0 in a string indicates a read error; \null is normally used to signal an invalid (“null”) value of some data type.
            { "{\\nul{l}}", "\u200B"}, // We have to change this to something, since a single \0 in a string indicates a read error; \null is normally used to signal an invalid (“null”) value of some data type.
            // Greek alphabeth, min-mode.
            { "$\\Alpha$", "Α" },
            { "$\\Beta$", "Β" },
            { "$\\Gamma$", "Γ" },
            { "$\\Delta$", "Δ" },
            { "$\\Epsilon$", "Ε" },
            { "$\\Zeta$", "Ζ" },
            { "$\\Eta$", "Η" },
            { "$\\Theta$", "Θ" },
            { "$\\Iota$", "Ι" },
            { "$\\Kappa$", "Κ" },
            { "$\\Lambda$", "Λ" },
            { "$\\Mu$", "Μ" },
            { "$\\Nu$", "Ν" },
            { "$\\Xi$", "Ξ" },
            { "$\\Omicron$", "Ο" },
            { "$\\Pi$", "Π" },
            { "$\\Rho$", "Ρ" },
            { "$\\Sigma$", "Σ" },
            { "$\\Tau$", "Τ" },
            { "$\\Upsilon$", "Υ" },
            { "$\\Phi$", "Φ" },
            { "$\\Chi$", "Χ" },
            { "$\\Psi$", "Ψ" },
            { "$\\Omega$", "Ω" },
            { "$\\alpha$", "α" },
            { "$\\beta$", "β" },
            { "$\\gamma$", "γ" },
            { "$\\delta$", "δ" },
            { "$\\epsilon$", "ε" },
            { "$\\zeta$", "ζ" },
            { "$\\eta$", "η" },
            { "$\\theta$", "θ" },
            { "$\\iota$", "ι" },
            { "$\\kappa$", "κ" },
            { "$\\lambda$", "λ" },
            { "$\\mu$", "μ" },
            { "$\\nu$", "ν" },
            { "$\\xi$", "ξ" },
            { "$\\omicron$", "ο" },
            { "$\\pi$", "π" },
            { "$\\rho$", "ρ" },
            { "$\\sigma$", "σ" },
            { "$\\tau$", "τ" },
            { "$\\upsilon$", "υ" },
            { "$\\phi$", "φ" },
            { "$\\chi$", "χ" },
            { "$\\psi$", "ψ" },
            { "$\\omega$", "ω" },
            // Other characters.
            { "{\\textmu}", "µ" },
            { "{\\textm{u}}", "µ" },
            { "{\\mu}", "µ" },
            { "{\\m{u}}", "µ" },
            { "{---}", "—" },
            { "{--{-}}", "—" },
            { "{\\textemdash}", "—" },
            { "{\\textemdas{h}}", "—" },
            { "{--}", "–" },
            { "{-{-}}", "–" },
            { "{\\textendash}", "–" },
            { "{\\textendas{h}}", "–" },
            { "{\\ldots}", "…" },
            { "{\\ldot{s}}", "…" },
            { "{\\textellipsis}", "…" },
            { "{\\textellipsi{s}}", "…" },
            { "{``}", "“" },
            { "{`{`}}", "“" },
            { "{\\textquotedblleft}", "“" },
            { "{\\textquotedbllef{t}}", "“" },
            { "{\"}", "”" },
            { "{{\"}}", "”" },
            { "{''}", "”" },
            { "{'{'}}", "”" },
            { "{\\textquotedblright}", "”" },
            { "{\\textquotedblrigh{t}}", "”" },
            { "{`}", "‘" },
            { "{{`}}", "‘" },
            { "{\\textquoteleft}", "‘" },
            { "{\\textquotelef{t}}", "‘" },
            { "{'}", "’" },
            { "{{'}}", "’" },
            { "{\\textquoteright}", "’" },
            { "{\\textquoterigh{t}}", "’" },
            { "{\\textasciiacutex}", "′" },
            { "{\\textasciiacute{x}}", "′" },
            { "{\\textasciiacute}", "´" },
            { "{\\textasciiacut{e}}", "´" },
            { "{\\'}", "´" },
            { "{\\{'}}", "´" },
            { "{\\textacutedbl}", "″" },
            { "{\\textacutedb{l}}", "″" },
            { "{\\textasciigrave}", "‵" },
            { "{\\textasciigrav{e}}", "‵" },
            { "{\\`}", "‵" },
            { "{\\{`}}", "‵" },
            { "{\\textasciicircum}", "⌃" },
            { "{\\textasciicircu{m}}", "⌃" },
            { "{\\textasciicedilla}", "¸" },
            { "{\\textasciicedill{a}}", "¸" },
            { "{\\textasciidieresis}", "¨" },
            { "{\\textasciidieresi{s}}", "¨" },
            { "{\\textasciimacron}", "¯" },
            { "{\\textasciimacro{n}}", "¯" },
            { "{\\textuparrow}", "↑" },
            { "{\\textuparro{w}}", "↑" },
            { "{\\textdownarrow}", "↓" },
            { "{\\textdownarro{w}}", "↓" },
            { "{\\textrightarrow}", "→" },
            { "{\\textrightarro{w}}", "→" },
            { "{\\textleftarrow}", "←" },
            { "{\\textleftarro{w}}", "←" },
            { "{\\textlangle}", "〈" },
            { "{\\textlangl{e}}", "〈" },
            { "{\\textrangle}", "〉" },
            { "{\\textrangl{e}}", "〉" },
            { "{\\textbrokenbar}", "¦" },
            { "{\\textbrokenba{r}}", "¦" },
            { "{\\textsection}", "§" },
            { "{\\textsectio{n}}", "§" },
            { "{\\S}", "§" },
            { "{\\{S}}", "§" },
            { "{\\textordfeminine}", "ª" },
            { "{\\textordfeminin{e}}", "ª" },
            { "{^a}", "ª" },
            { "{^{a}}", "ª" },
            { "{\\textlnot}", "¬" },
            { "{\\textlno{t}}", "¬" },
            { "{\\textparagraph}", "¶" },
            { "{\\textparagrap{h}}", "¶" },
            { "{\\textperiodcentered}", "·" },
            { "{\\textperiodcentere{d}}", "·" },
            { "{\\textordmasculine}", "º" },
            { "{\\textordmasculin{e}}", "º" },
            { "{\\textbardbl}", "‖" },
            { "{\\textbardb{l}}", "‖" },
            { "{\\textdagger}", "†" },
            { "{\\textdagge{r}}", "†" },
            { "{\\textdaggerdbl}", "‡" },
            { "{\\textdaggerdb{l}}", "‡" },
            { "{\\textbullet}", "•" },
            { "{\\textbulle{t}}", "•" },
            { "{\\textestimated}", "℮" },
            { "{\\textestimate{d}}", "℮" },
            { "{\\textopenbullet}", "┶" },
            { "{\\textopenbulle{t}}", "┶" },
            { "{\\textlquill}", "⁅" },
            { "{\\textlquil{l}}", "⁅" },
            { "{\\textrquill}", "⁆" },
            { "{\\textrquil{l}}", "⁆" },

            { "{\\enspace}", "\u2002" },
            { "{\\enspac{e}}", "\u2002" },
            { "{\\hspace.5em}", "\u2002" },
            { "{\\hspace.5e{m}}", "\u2002" },
            { "{\\emspace}", "\u2003" },
            { "{\\emspac{e}}", "\u2003" },
            { "{\\hspace1em}", "\u2003" },
            { "{\\hspace1e{m}}", "\u2003" },
            { "{\\thinspace}", "\u2009" },
            { "{\\thinspac{e}}", "\u2009" },
            { "{\\textnospace}", "\u200B" },
            { "{\\textnospac{e}}", "\u200B" },
            { "{\\textvisiblespace}", "␣" },
            { "{\\textvisiblespac{e}}", "␣" },
            { "{\\texttimes}", "×" },
            { "{\\texttime{s}}", "×" },
            { "{\\textdiv}", "÷" },
            { "{\\textdi{v}}", "÷" },
            { "{\\textpm}", "±" },
            { "{\\textp{m}}", "±" },
            { "{\\textonequarter}", "¼" },
            { "{\\textonequarte{r}}", "¼" },
            { "{\\textonehalf}", "½" },
            { "{\\textonehal{f}}", "½" },
            { "{\\textthreequarters}", "¾" },
            { "{\\textthreequarter{s}}", "¾" },
            { "{\\texttenthousand}", "‰" },
            { "{\\texttenthousan{d}}", "‰" },
            { "{\\textpertenthousand}", "‱" },
            { "{\\textpertenthousan{d}}", "‱" },
            { "{\\textfractionsolidus}", "⁄" },
            { "{\\textfractionsolidu{s}}", "⁄" },
            { "{\\textcelcius}", "℃" },
            { "{\\textcelciu{s}}", "℃" },
            { "{\\textnumero}", "№" },
            { "{\\textnumer{o}}", "№" },
            { "{\\textohm}", "Ω" },
            { "{\\textoh{m}}", "Ω" },
            { "{\\textmho}", "℧" },
            { "{\\textmh{o}}", "℧" },
            { "{\\textsurd}", "√" },
            { "{\\textsur{d}}", "√" },
            { "{\\textonesuperior}", "¹" },
            { "{\\textonesuperio{r}}", "¹" },
            { "{^1}", "¹" },
            { "{^{1}}", "¹" },
            { "{\\texttwosuperior}", "²" },
            { "{\\texttwosuperio{r}}", "²" },
            { "{^2}", "²" },
            { "{^{2}}", "²" },
            { "{\\textthreesuperior}", "³" },
            { "{\\textthreesuperio{r}}", "³" },
            { "{^3}", "³" },
            { "{^{3}}", "³" },
            { "{^4}", "⁴" },
            { "{^{4}}", "⁴" },
            { "{^5}", "⁵" },
            { "{^{5}}", "⁵" },
            { "{^6}", "⁶" },
            { "{^{6}}", "⁶" },
            { "{^7}", "⁷" },
            { "{^{7}}", "⁷" },
            { "{^8}", "⁸" },
            { "{^{8}}", "⁸" },
            { "{^9}", "⁹" },
            { "{^{9}}", "⁹" },
            { "{^+}", "⁺" },
            { "{^{+}}", "⁺" },
            { "{^-}", "⁻" },
            { "{^{-}}", "⁻" },
            { "{^=}", "⁼" },
            { "{^{=}}", "⁼" },
            { "{^(}", "⁽" },
            { "{^{(}}", "⁽" },
            { "{^)}", "⁾" },
            { "{^{)}}", "⁾" },
            { "{^n}", "ⁿ" },
            { "{^{n}}", "ⁿ" },
            { "{_0}", "₀" },
            { "{_{0}}", "₀" },
            { "{_1}", "₁" },
            { "{_{1}}", "₁" },
            { "{_2}", "₂" },
            { "{_{2}}", "₂" },
            { "{_3}", "₃" },
            { "{_{3}}", "₃" },
            { "{_4}", "₄" },
            { "{_{4}}", "₄" },
            { "{_5}", "₅" },
            { "{_{5}}", "₅" },
            { "{_6}", "₆" },
            { "{_{6}}", "₆" },
            { "{_7}", "₇" },
            { "{_{7}}", "₇" },
            { "{_8}", "₈" },
            { "{_{8}}", "₈" },
            { "{_9}", "₉" },
            { "{_{9}}", "₉" },
            { "{\\cdot}", "·" },
            { "{\\cdo{t}}", "·" },
            { "{^.}", "·" },
            { "{^{.}}", "·" },
            { "{\\to}", "\u0890" },
            { "{\\t{o}}", "\u0890" },
            { "{\\textexclamdown}", "¡" },
            { "{\\textexclamdow{n}}", "¡" },
            { "{\\textquestiondown}", "¿" },
            { "{\\textquestiondow{n}}", "¿" },
            { "{\\textcent}", "¢" },
            { "{\\textcen{t}}", "¢" },
            { "{\\textsterling}", "£" },
            { "{\\textsterlin{g}}", "£" },
            { "{\\pounds}", "£" },
            { "{\\pound{s}}", "£" },
            { "{\\textyen}", "¥" },
            { "{\\textye{n}}", "¥" },
            { "{\\textflorin}", "ƒ" },
            { "{\\textflori{n}}", "ƒ" },
            { "{\\textbaht}", "฿" },
            { "{\\textbah{t}}", "฿" },
            { "{\\textfrenchfranc}", "₣" },
            { "{\\textfrenchfran{c}}", "₣" },
            { "{\\textlira}", "₤" },
            { "{\\textlir{a}}", "₤" },
            { "{\\textnaira}", "₦" },
            { "{\\textnair{a}}", "₦" },
            { "{\\textwon}", "₩" },
            { "{\\textwo{n}}", "₩" },
            { "{\\textdong}", "₫" },
            { "{\\textdon{g}}", "₫" },
            { "{\\texteuro}", "€" },
            { "{\\texteur{o}}", "€" },
            { "{\\textcopyright}", "©"},
            { "{\\textcopyrigh{t}}", "©" },
            { "{\\textregistered}", "®" },
            { "{\\textregistere{d}}", "®" },
            { "{\\texttrademark}", "™" },
            { "{\\texttrademar{k}}", "™" },
            { "{^TM}", "™" },
            { "{^T{M}}", "™" },
            { "{\\textservicemark}", "℠" },
            { "{\\textservicemar{k}}", "℠" },
            { "{^SM}", "℠" },
            { "{^S{M}}", "℠" },
            { "{\\textcircledP}", "℗" },
            { "{\\textcircled{P}}", "℗" },
            { "{\\#}", "#" },
            { "{\\{#}}", "#" },
            { "{\\$}", "$" },
            { "{\\{$}}", "$" },
            { "{\\textdollar}", "$" },
            { "{\\textdolla{r}}", "$" },
            { "{\\%}", "%" },
            { "{\\{%}}", "%" },
            { "{\\&}", "&" },
            { "{\\{&}}", "&" },
            { "{\\_}", "_" },
            { "{\\{_}}", "_" },
            { "{\\textunderscore}", "_" },
            { "{\\textunderscor{e}}", "_" },
            { "{\\{}", "{" },
            { "{\\{{}}", "{" },
            { "{\\textbraceleft}", "{" },
            { "{\\textbracelef{t}}", "{" },
            { "{\\}}", "}" },
            { "{\\{}}}", "}" },
            { "{\\textbraceright}", "}" },
            { "{\\textbracerigh{t}}", "}" },
            { "{\\~}", "~" },
            { "{\\{~}}", "~" },
            { "{\\textasciitilde}", "~" },
            { "{\\textasciitild{e}}", "~" },
            { "{\\backslash}", "\\" },
            { "{\\backslas{h}}", "\\" },
            { "{\\textdegree}", "°" },
            { "{\\textdegre{e}}", "°" },
            { "{^\\circ}", "°" },
            { "{^\\cir{c}}", "°" },
            { "{\\dq}", "\"" },
        };

        /// <summary>
        /// Contructs a default instance of the BibTeX parser.
        /// </summary>
        public BibTeXParser()
        {
            // References starts as an empty list, never null. Process appends to it and ToXml
            // reads it.
            this.References = new List<Reference>();
        }

        /// <summary>
        /// Constructs an instance with the BibTeX parser and sets the input path.
        /// </summary>
        /// <param name="inputFilePath">The path the input file to open.</param>
        public BibTeXParser(string inputFilePath)
        {
            // Stored as given, without checks. Process later reads this file and passes its
            // directory to every SetProperty call.
            this.InputFilePath = inputFilePath;
            this.References = new List<Reference>();
        }

        /// <summary>
        /// Parses the BibTeX file at <see cref="InputFilePath"/> an creates a list of <see cref="Reference"/> instances in <see cref="References"/>.
        /// </summary>
        /// <returns>The number of references found in the file.</returns>
        public int Process()
        {
            // Path.GetDirectoryName returns an empty string for a bare file name, so SetProperty
            // can receive an empty directory.
            string importDirectory = Path.GetDirectoryName(this.InputFilePath);
            // File.ReadAllText reads the whole file in one call, honouring a byte-order mark and
            // otherwise decoding UTF-8. SplitBib then turns the text into header, field and '}'
            // tokens in file order.
            var tokens = SplitBib(File.ReadAllText(this.InputFilePath));

            // Matches field tokens such as 'title = {A, B},'. The key group is the word before
            // '=', and with Singleline the greedy value group runs from the first '{' after '=' to
            // the last '}' before any trailing commas. Inner braces therefore stay in the value,
            // and 'A, B' is captured here. The match is not anchored at the start of the token. A
            // value delimited only by double quotes, with no braces, does not match, so that field
            // is not set.
            Regex regex = new Regex("(?'keyToken'\\w+)\\s*=\\s*\\{(?'valueToken'.*)\\},*$", RegexOptions.Singleline);

            // Parse the tokens.
            var state = State.Header;
            // The Reference under construction. It joins References only when its entry's '}'
            // token arrives, and a new one replaces it right afterwards.
            var reference = new Reference(this.InputFilePath);

            foreach (var token in tokens)
            {
                switch (state)
                {
                    case State.Header:
                        // A header token is the entry text up to its first top-level comma, plus
                        // the ',' that SplitBib adds back, e.g. '@article{smith2020,'. Blocks
                        // without a top-level comma, such as '@string{foo = {bar}}', reach this
                        // state as '@string{foo = {bar}' followed by '}'. Both fail this test and
                        // are dropped.
                        if (token.StartsWith("@") && token.EndsWith(","))
                        {
                            // Switches to Content even when no '{' is found below. The fields are
                            // then still collected into a Reference on which SetType was never
                            // called.
                            state = State.Content;
                            int separatorPos = token.IndexOf("{", StringComparison.CurrentCultureIgnoreCase);
                            // A position of 0 would leave no type text before the brace, so only a
                            // positive position yields a type and a key.
                            if (separatorPos > 0)
                            {
                                // For '@article{smith2020,' (19 characters) the brace is at 8. The
                                // type is Substring(1, 7) = 'article', and the key is Substring(9,
                                // 19 - 8 - 2 = 9) = 'smith2020', where the -2 drops the brace and
                                // the final comma.
                                string type = token.Substring(1, separatorPos - 1);
                                string key = token.Substring(separatorPos + 1, token.Length - separatorPos - 2);
                                // The type keeps the letter case it has in the file; only field
                                // keys are lower-cased below.
                                reference.SetType(type, key);
                            }
                        }

                        break;
                    case State.Content:
                        // SplitBib emits a lone '}' after every entry, including the one it
                        // appends when the text ends inside an entry. Each entry that reached
                        // Content is therefore added here.
                        if (token == "}")
                        {
                            // Added even when no field matched or SetType was skipped, so
                            // References can hold entries without type or properties.
                            this.References.Add(reference);
                            reference = new Reference(this.InputFilePath);
                            state = State.Header;
                        }
                        else
                        {
                            // A token that fails the field pattern, for example a line with no '=
                            // {', is ignored without any log entry.
                            Match match = regex.Match(token);
                            if (match.Success)
                            {
                                // Keys are lower-cased with the invariant culture, so 'Title',
                                // 'TITLE' and 'title' become the same property.
                                string property = match.Groups[KeyToken].Value.ToLower(CultureInfo.InvariantCulture);
                                // NormalizeContents can strip one more brace layer. A value
                                // written as {{Deep Learning}} arrives here as '{Deep Learning}'
                                // (15 characters) and leaves as Substring(1, 13) = 'Deep
                                // Learning'.
                                string value = NormalizeContents(match.Groups[ValueToken].Value);

                                // Only the 'note' field goes through the \href rewrite, which may
                                // rename it to 'url'.
                                if (property == "note")
                                {
                                    (property, value) = NormalizeNote(property, value);
                                }

                                // The key group \w+ cannot hold a hyphen, and the match is not
                                // anchored, so for 'local-url = {…}' only 'url' is captured as the
                                // key. This test on the raw token restores the full name. It is
                                // case-sensitive and runs after the note rewrite.
                                if (token.Trim().StartsWith("local-url"))
                                {
                                    // Normalize, because MacOs user have a different name for that property.
                                    property = "local-url";
                                }

                                // SetProperty receives the lower-cased key, the cleaned value and
                                // the import directory. A key that appears twice in one entry
                                // leads to two calls.
                                reference.SetProperty(property.ToLower(), value, importDirectory);
                            }
                        }

                        break;
                }
            }

            // References is not cleared at the start of Process. Calling Process twice on one
            // instance appends the file's entries again, and the returned count includes both
            // runs.
            return this.References.Count();
        }

        internal static IList<string> SplitBib(string input)
        {
            var result = new List<string>();
            // The line break is CRLF if CRLF occurs anywhere in the text, otherwise LF. This
            // choice decides where entries may start and which breaks are removed from tokens.
            var lineBreak = input.Contains("\r\n") ? "\r\n" : "\n";
            // Every entry after the first must begin with '@' right after a line break. An '@'
            // that is indented, or in the middle of a line, never starts an entry.
            var splitToken = lineBreak + "@";
            int startPosition = 0;
            // NOTE: Remove line break from each line and add a separate line break because when it's a long line and the line breaks isn't relevant it doesn't lead to problems and otherwise when the second kind of line break exceeds the max. length for a line leads to a failed import.
            input = string.Join(lineBreak, input.Split(lineBreak, StringSplitOptions.None).Select(item => item.TrimEnd()));
            // Length of the text after trailing whitespace has been trimmed from each line. Every
            // index below refers to this trimmed text.
            var inputLength = input.Length;
            // Stays false only when the loop ends because an entry never closed. In that case the
            // closing-brace repair below runs. Empty input sets it to true, because IndexOf finds
            // nothing.
            var noFurtherEntry = false;
            // Offset at the start of each pass. A closed entry always moves startPosition forward,
            // so the do-while ends only when an entry runs to the end of the text unclosed, or by
            // the break when no further entry starts.
            int beforeStartPosition;
            do
            {
                int startingAtPosition;
                // The first entry may start at offset 0 with no line break before it. Setting -1
                // makes the scan below begin at 0, on the '@' itself.
                if ((0 == startPosition) && (inputLength > 0) && ('@' == input[0]))
                {
                    startingAtPosition = -1;
                }
                else
                {
                    // For later entries this is the position of the line break before '@'. The
                    // scan starts one character later: on '@' for LF, or on the LF of a CRLF,
                    // which Trim later removes from the header token.
                    startingAtPosition = (input.IndexOf(splitToken, startPosition, StringComparison.InvariantCulture));
                    if (-1 == startingAtPosition) // Not found at current start pos.
                    {
                        // The normal end of the text. Anything after the last closing brace that
                        // has no '@' at a line start is ignored.
                        noFurtherEntry = true;
                        break;
                    }
                }

                StringBuilder tokenBuilder = new StringBuilder();
                // Brace nesting depth, counted from the entry's own opening brace. Depth 1 is the
                // field level, where commas separate fields.
                int depth = 0;
                // 1 inside a double-quoted stretch and 0 outside it, driven by toggle. Quotes
                // after a backslash are not counted.
                int quoteCount = 0;
                bool toggle = true;
                // The previous character appended to the token. It lets escaped quotes and braces,
                // such as \{ or \", be skipped in the counting. Separator commas are not stored
                // here.
                char lastChar = '\0';
                beforeStartPosition = startPosition;
                for (int candidatePos = startingAtPosition + 1; candidatePos < inputLength; candidatePos++)
                {
                    char inputChar = input[candidatePos];
                    // Only a comma at depth 1 ends a field. Commas inside nested braces, as in {A,
                    // B}, sit at depth 2 or more and stay in the value.
                    if ((1 == depth) && (',' == inputChar))
                    {
                        var lineBreakMatch = true;
                        // Inside quotes, a comma separates fields only when a line break follows
                        // it directly. So in 'title = "A, B",' the inner comma, which is followed
                        // by a space, stays in the value.
                        if (0 != quoteCount)
                        {
                            const int lineBreaksCount = 1;
                            // Compares the characters after the comma with the line break. Offsets
                            // 1 to lineBreak.Length are checked against lineBreak[0] onward; for
                            // CRLF that means input[pos+1] must be CR and input[pos+2] must be LF.
                            int searchToIndex = 1 + lineBreak.Length;
                            lineBreakMatch = true;
                            for (int lineBreakIndex = lineBreaksCount; lineBreakIndex < searchToIndex; lineBreakIndex++)
                            {
                                if (input[candidatePos + lineBreakIndex] != lineBreak[lineBreakIndex - 1])
                                {
                                    lineBreakMatch = false;
                                    break;
                                }
                            }
                        }

                        if (lineBreakMatch)
                        {
                            // Line breaks inside the field are removed, not replaced by spaces. A
                            // value wrapped over two lines is joined with only the next line's own
                            // leading whitespace in between. The separator comma is added back so
                            // Process can recognise header tokens.
                            var token = tokenBuilder.ToString().Replace(lineBreak, string.Empty).Trim() + ",";
                            result.Add(token);
                            tokenBuilder.Clear();
                            // Quote counting restarts for each field.
                            quoteCount = 0;
                            // continue skips appending the comma and leaves lastChar unchanged.
                            continue;
                        }
                    }

                    // A character that follows a backslash is appended, but it changes neither the
                    // quote count nor the brace depth, so \{, \} and \" are literal text.
                    if ('\\' != lastChar)
                    {
                        if ('"' == inputChar)
                        {
                            // Alternates +1 and -1, so quoteCount is 1 between an opening and a
                            // closing quote and 0 otherwise.
                            quoteCount += toggle ? 1 : -1;
                            toggle = !toggle;
                        }
                        else if ('{' == inputChar)
                        {
                            ++depth;
                        }
                        else if ('}' == inputChar)
                        {
                            --depth;
                            // Depth 0 means the entry's own closing brace. The pending last field,
                            // which has no trailing comma, is emitted, then the '}' marker, and
                            // the next pass resumes just after the brace. The brace itself is
                            // never appended to a token.
                            if (0 == depth)
                            {
                                var token = tokenBuilder.ToString().Replace(lineBreak, string.Empty).Trim();
                                // When the last field already ended with a comma, only whitespace
                                // is left here, so no empty token is emitted.
                                if (token.Length > 0)
                                {
                                    result.Add(token);
                                }
                                result.Add("}");
                                startPosition = candidatePos + 1;
                                break;
                            }
                        }
                    }

                    // Every other character, including the braces and quotes of values, goes into
                    // the current token.
                    tokenBuilder.Append(inputChar);
                    lastChar = inputChar;
                }
            } while (startPosition != beforeStartPosition);

            // Make sure that we have matching curly braces.
            if (!noFurtherEntry && result.Count > 0)
            {
                // Reached only when an entry opened and the scan hit the end of the text before
                // its final brace. Only the '}' marker is added, so Process still stores the
                // entry; the text collected for the unfinished last field is not emitted.
                Log.Fatal("Added missing closing curly brace.");
                result.Add("}");
            }

            // Verify we found at least one reference starting tag.
            if (result.Count == 0)
            {
                // Logs at most the first 100 characters, followed by an ellipsis, and still
                // returns the empty list. Process then finds no entries and returns 0.
                var message = input.Length > 100 ? input.Substring(0, 100) + "…" : input;
                Log.Error("Could not find any tokens in BibTeX file contents: '{Content}'", message);
            }

            return result;
        }

        /// <summary>
        /// Converts contents from the format they are in in the BibTeX file.
        ///
        /// BibTeX files allow specifing some text modifications in various ways. This processing step is necessary
        /// to extract the actual contents in a sane way.
        /// </summary>
        private string NormalizeContents(string contents)
        {
            // Starts from the raw value. The replacement steps below look for keys and brace
            // groups in the original contents but edit this copy.
            var normalizedContents = contents;

            // First, check for outer brackets, because they can make the nested content and mapping complicated.
            if ((contents.StartsWith("{{") && (contents.EndsWith("}},") || contents.EndsWith("}}"))))
            {
                // Strips a double brace layer. '{{Title}}' (9 characters) becomes Substring(2, 9 -
                // 4 = 5) = 'Title'. With a trailing comma, 5 characters are dropped instead of 4.
                normalizedContents = contents.Substring(2, contents.Length - (contents.EndsWith("}},") ? 5 : 4));
            }
            else if (contents.StartsWith("{") && (contents.EndsWith("},") || contents.EndsWith("}")))
            {
                // Single layer: '{x},' loses the brace and the '},' (3 characters in all), while
                // '{x}' loses just its two braces. The test looks only at the two ends of the
                // value.
                normalizedContents = contents.Substring(1, contents.Length - (contents.EndsWith("},") ? 3 : 2));
            }
            else if (contents.StartsWith("\"") && (contents.EndsWith("\",") || contents.EndsWith("\"")))
            {
                // Same rule for a value wrapped in double quotes, with or without a trailing
                // comma.
                normalizedContents = contents.Substring(1, contents.Length - (contents.EndsWith("\",") ? 3 : 2));
            }

            // Do replacements of special characters.
            foreach (var encodingMap in this.EncodingMap.Where(encodingMap => contents.Contains(encodingMap.Key)))
            {
                // Each EncodingMap key found in the original contents is replaced in the working
                // copy. For example, M{\"u}ller becomes Müller and $\alpha$ becomes α. Every key
                // carries its own braces or dollar signs, so a bare \"u with no braces stays as it
                // is.
                normalizedContents = normalizedContents.Replace(encodingMap.Key, encodingMap.Value);
            }

            // Replace spaces within braces, so we don't split them into multiple spaces, i.e. use no-breaking spaces instead.
            Regex braceRegex = new Regex("{(?'valueToken'.*?)}", RegexOptions.Singleline);
            // Lazy matching pairs each '{' with the nearest following '}'. Brace groups already
            // turned into characters above no longer occur in normalizedContents, so their Replace
            // has no effect.
            foreach (var match in braceRegex.Matches(contents))
            {
                // In {New York} the value is 'New York'. It replaces '{New York}' with its spaces
                // changed to U+00A0.
                var value = (match as Match).Groups[ValueToken].Value;
                var before = "{" + value + "}";
                var replaced = value.Replace(" ", "\u00A0");// HTML '&nbsp;';
                // String.Replace changes every copy of the same braced text at once. A later match
                // with identical text then finds nothing left to change.
                normalizedContents = normalizedContents.Replace(before, replaced);
            }

            // Log if we think we have something we couldn't replace.
            if (normalizedContents.Contains("{"))
            {
                // Only the first remaining '{' is checked. A brace at index 0, or one preceded by
                // a backslash, is not reported.
                var index = normalizedContents.IndexOf("{", StringComparison.InvariantCulture);
                if (index > 0 && normalizedContents[index - 1] != '\\')
                {
                    // Extract some context for logging.
                    var start = index > 20 ? index - 20 : 0;
                    // The context is up to 40 characters, starting 20 before the brace. At index
                    // 50 in a 200-character value it covers characters 30 to 69; near the end of
                    // the value the length shrinks to what remains.
                    var length = start + 40 > normalizedContents.Length ? normalizedContents.Length - start : 40;
                    var context = normalizedContents.Substring(start, length);
                    // Only a warning: the value is still returned with the brace in it.
                    Log.Warn("Open braces found around: '" + context + "'");
                }
            }

            return normalizedContents;
        }

        /// <summary>
        /// Turns a note written as \href{target}{Link} into a 'url' property. NormalizeContents has
        /// already removed those braces, leaving '\hreftargetLink', and here the prefix and suffix
        /// are cut off. Any other note keeps its key and is only trimmed.
        /// </summary>
        private Tuple<string, string> NormalizeNote(string key, string note)
        {
            var normalizedNote = note.Trim();
            var normalizedKey = key;

            // The test uses the untrimmed note, so a note with surrounding whitespace keeps the
            // 'note' key. Both the '\href' and 'Link' checks are case-sensitive.
            if (note.StartsWith("\\href") && note.EndsWith("Link"))
            {
                normalizedKey = "url";
                // Substring(5, length - 5 - 4). For '\hreftargetLink' (15 characters) this is
                // Substring(5, 6) = 'target'.
                normalizedNote = normalizedNote.Substring("\\href".Length, normalizedNote.Length - "\\href".Length - "Link".Length);
            }

            return new Tuple<string, string>(normalizedKey, normalizedNote);
        }

        /// <summary>
        /// Maps the types of BibTeX references to the 'Endnote' types used for defining a references structure in XML.
        /// </summary>
        /// <returns>Returns a mapping of the imported reference types to the Endnote reference types.</returns>
        private Dictionary<ReferenceType, EndnoteReferenceType> CreateReferenceMapping()
        {
            // Several source types share a target. Booklet goes with Book, Inbook and Incollection
            // both become BookSection, Conference, Inproceedings and Proceedings all become
            // ConferenceProceedings, both thesis kinds become Thesis, and TechnicalDocumentation,
            // Misc and Techreport become Generic. A ReferenceType not listed here has no entry in
            // the table.
            var mapping = new Dictionary<ReferenceType, EndnoteReferenceType>
            {
                [ReferenceType.Article] = EndnoteReferenceType.JournalArticle,
                [ReferenceType.Book] = EndnoteReferenceType.Book,
                [ReferenceType.Booklet] = EndnoteReferenceType.Book,
                [ReferenceType.Conference] = EndnoteReferenceType.ConferenceProceedings,
                [ReferenceType.EBook] = EndnoteReferenceType.ElectronicBook,
                [ReferenceType.Inbook] = EndnoteReferenceType.BookSection,
                [ReferenceType.Incollection] = EndnoteReferenceType.BookSection,
                [ReferenceType.Inproceedings] = EndnoteReferenceType.ConferenceProceedings,
                [ReferenceType.TechnicalDocumentation] = EndnoteReferenceType.Generic,
                [ReferenceType.Mastersthesis] = EndnoteReferenceType.Thesis,
                [ReferenceType.Misc] = EndnoteReferenceType.Generic,
                [ReferenceType.Patent] = EndnoteReferenceType.Patent,
                [ReferenceType.Phdthesis] = EndnoteReferenceType.Thesis,
                [ReferenceType.Proceedings] = EndnoteReferenceType.ConferenceProceedings,
                [ReferenceType.Periodical] = EndnoteReferenceType.MagazineArticle,
                [ReferenceType.Techreport] = EndnoteReferenceType.Generic,
                [ReferenceType.Unpublished] = EndnoteReferenceType.UnpublishedWork,
            };

            // Each call builds a new dictionary, so each ToXml run works with its own table.
            return mapping;
        }

        /// <summary>
        /// Serializes all reference into a string that contains the XML serializoation of the references.
        /// </summary>
        /// <returns>A string containing an XML serialization of all references</returns>
        public string ToXml()
        {
            // Create the mapping of reference types.
            var mapping = this.CreateReferenceMapping();

            // Set up writer
            var stringWriter = new Utf8StringWriter();
            // Indent affects only whitespace. The XML declaration written by WriteStartDocument
            // takes its encoding name from Utf8StringWriter.
            var xmlWriterSettings = new XmlWriterSettings { Indent = true };
            var xmlWriter = XmlWriter.Create(stringWriter, xmlWriterSettings);

            // Set up XML.
            xmlWriter.WriteStartDocument();
            // The outer element is named 'xml' and wraps a single 'records' element, into which
            // each Reference.ToXml call writes.
            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("records");

            // Run over all references
            foreach (var reference in this.References)
            {
                // Every reference gets the same writer and the same mapping table. An empty
                // References list yields just the two wrapper elements.
                reference.ToXml(xmlWriter, mapping);
            }

            // Tear down XML.
            xmlWriter.WriteEndElement();
            // Closes 'records' first, then 'xml', in reverse order of opening.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            // Close flushes the XmlWriter's buffer into stringWriter. Reading stringWriter before
            // this call could return incomplete XML.
            xmlWriter.Close();

            return stringWriter.ToString();
        }

        /// <summary>
        /// Tries each strategy in turn and returns the first non-empty result. The order is: the
        /// link itself or a rooted form of it, the database's library PDF folder, the import file's
        /// data folder, a folder chain matched below the import directory, and finally the bare
        /// file name searched anywhere below that directory.
        /// </summary>
        private string ResolveUrl(string url, string inputFilePath, string databasePath)
        {
            string sub;
            int index = url.IndexOf("://".NlsNeutral());
            if (index != -1)
            {
                sub = url.Substring(index + 3);
            }
            else
            {
                sub = url;
            }
            // The first strategy needs no base directory. The link itself, its rooted form, or its
            // URI path must name an existing file.
            string resolvedAbsolutePath = ResolveAbsolutePath(sub);
            if (!string.IsNullOrEmpty(resolvedAbsolutePath))
            {
                return resolvedAbsolutePath;
            }


            // Splitting on both separators turns links written on either platform into the same
            // folder and file names. A leading separator yields an empty first fragment, which
            // Path.Combine ignores.
            string[] pathFragments = sub.Split(new[] { '\\', '/' });

            // The library lookup runs only when a database path is given.
            if (!string.IsNullOrEmpty(databasePath))
            {
                resolvedAbsolutePath = this.ResolveUrlInLibrary(databasePath, pathFragments);
                if (!string.IsNullOrEmpty(resolvedAbsolutePath))
                {
                    return resolvedAbsolutePath;
                }
            }

            // Also called when inputFilePath is empty; in that case it returns an empty string at
            // once.
            resolvedAbsolutePath = this.ResolvePathInLocalDataDirectory(inputFilePath, pathFragments);
            if (!string.IsNullOrEmpty(resolvedAbsolutePath))
            {
                return resolvedAbsolutePath;
            }

            if (!string.IsNullOrEmpty(inputFilePath))
            {
                // A path with folders has to match its first folder name somewhere in the tree
                // below the import directory.
                if (pathFragments.Length > 1)
                {
                    // Searches downward from the import file's own directory. An empty first
                    // fragment from a leading separator never equals a folder name, so such a link
                    // falls through to the file-name search.
                    resolvedAbsolutePath = ResolvePathInExportDirectory(Path.GetDirectoryName(inputFilePath),
                        pathFragments);
                    if (!string.IsNullOrEmpty(resolvedAbsolutePath))
                    {
                        return resolvedAbsolutePath;
                    }
                }

                // A bare file name is looked for anywhere below the import directory. As the last
                // resort, a path with folders is searched for by its final name alone, ignoring its
                // folders. A file with the same name in another subfolder can be returned.
                resolvedAbsolutePath = ResolveFileInExportDirectory(Path.GetDirectoryName(inputFilePath),
                    pathFragments.Last());
            }

            // Still empty when inputFilePath is empty, because both directory searches are
            // skipped.
            if (!string.IsNullOrEmpty(resolvedAbsolutePath))
            {
                return resolvedAbsolutePath;
            }

            return string.Empty;
        }

        /// <summary>
        /// Checks up to three candidates against the file system and returns the first one that
        /// exists, or an empty string. For ':dir/x.pdf' the candidates are ':dir/x.pdf' and then
        /// '/dir/x.pdf'.
        /// </summary>
        private string ResolveAbsolutePath(string url)
        {
            // A relative url is checked against the process's current directory.
            if (File.Exists(url))
            {
                return url;
            }

            string absolutePath = string.Empty;
            if (url.StartsWith(':'))
            {
                absolutePath = url.Substring(1);
            }
            else
            {
                absolutePath = url;
            }
            // Forces a rooted form, so 'dir/x.pdf' is tried as '/dir/x.pdf'.
            if (!absolutePath.StartsWith("/"))
            {
                absolutePath = "/" + absolutePath;
            }
            if (File.Exists(absolutePath))
            {
                return absolutePath;
            }

            // Last attempt: if the rooted text parses as an absolute URI, the path part of that
            // URI is checked as well.
            if (Uri.IsWellFormedUriString(absolutePath, UriKind.Absolute))
            {
                Uri uri = new Uri(absolutePath);
                absolutePath = uri.AbsolutePath;
                if (File.Exists(absolutePath))
                {
                    return absolutePath;
                }
                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Looks beside the database file for a folder named after the database without its
        /// extension, or that name with the '.Data' literal appended. Inside that folder it uses
        /// the 'PDF' subfolder.
        /// </summary>
        private string ResolveUrlInLibrary(string databasePath, string[] fragments)
        {
            if (string.IsNullOrEmpty(databasePath))
            {
                return string.Empty;
            }

            // Any exception from the path calls gives an empty result. For example,
            // Path.GetDirectoryName returns null for a root path, and Path.Combine then throws.
            try
            {
                string directory = Path.GetDirectoryName(databasePath);
                string dbName = Path.GetFileNameWithoutExtension(databasePath);
                string libraryRoot = Path.Combine(directory, dbName);
                // When both folders exist, the one without the suffix is used.
                if (!Directory.Exists(libraryRoot))
                {
                    libraryRoot = Path.Combine(directory, dbName + ".Data".NlsNeutral());
                    if (!Directory.Exists(libraryRoot))
                    {
                        return string.Empty;
                    }
                }

                // Without a 'PDF' subfolder, nothing in the library is tried.
                libraryRoot = Path.Combine(libraryRoot, "PDF".NlsNeutral());
                if (!Directory.Exists(libraryRoot))
                {
                    return string.Empty;
                }

                // ResolvePath does not touch the disk. Once the PDF folder exists, this returns
                // the joined path whether or not the file is there, and ResolveUrl returns it
                // without trying the later strategies.
                return ResolvePath(libraryRoot, fragments);
            }
            catch (Exception)
            {
                // Ignore exception
                return string.Empty;
            }
        }

        /// <summary>
        /// Looks in the data folder that sits next to the import file and shares its base name:
        /// first directly, then in its 'PDF' subfolder. Unlike the library lookup, the result must
        /// exist as a file.
        /// </summary>
        private string ResolvePathInLocalDataDirectory(string importFileName, string[] fragments)
        {
            if (string.IsNullOrEmpty(importFileName))
            {
                return string.Empty;
            }
            var importDirectory = Path.GetDirectoryName(importFileName);
            // For '/exp/refs.bib', any subfolder of '/exp' whose name without extension is 'refs'
            // qualifies, such as 'refs' or 'refs.Data'.
            string dataDirectory = GetDataDirectory(importDirectory, Path.GetFileNameWithoutExtension(importFileName));

            if (string.IsNullOrEmpty(dataDirectory))
            {
                return string.Empty;
            }

            string potentialPath = ResolvePath(dataDirectory, fragments);
            // File.Exists is false for a directory, so a path that names a folder also leads to
            // the second try.
            if (!File.Exists(potentialPath))
            {
                // go down one level searching for file with name
                dataDirectory = Path.Combine(dataDirectory, "PDF".NlsNeutral());
                potentialPath = ResolvePath(dataDirectory, fragments);
            }

            if (File.Exists(potentialPath))
            {
                return potentialPath;
            }

            return string.Empty;
        }

        /// <summary>
        /// Joins the folder with every fragment in order and never checks the disk. The
        /// one-fragment branch gives the same result as the loop would. Path.Combine ignores empty
        /// fragments and drops earlier parts when a fragment is rooted.
        /// </summary>
        private string ResolvePath(string pdfFolder, string[] fragments)
        {
            string absolutePath = string.Empty;
            if (fragments.Length == 1)
            {
                absolutePath = Path.Combine(pdfFolder, fragments.First());
                return absolutePath;
            }

            // handle more complicated paths as specified by user
            absolutePath = pdfFolder;
            foreach (var fragment in fragments)
            {
                absolutePath = Path.Combine(absolutePath, fragment);
            }
            return absolutePath;
        }

        /// <summary>
        /// Depth-first search for a directory that has a child folder named like the first
        /// fragment. The first such directory decides, and ResolveLocalPath must follow the whole
        /// chain from there. For ['papers', 'scans', 'a.pdf'] with the file at
        /// &lt;import&gt;/old/papers/scans/a.pdf: the import folder has no 'papers' child, its
        /// child 'old' does, and the chain resolves from 'old'.
        /// </summary>
        private string ResolvePathInExportDirectory(string directory, string[] fragments)
        {
            var start = fragments.FirstOrDefault();
            // Guards against an empty fragment array. Split on a string always returns at least
            // one element.
            if (start == null)
            {
                return string.Empty;
            }

            // The folder name comparison is ordinal and case-sensitive.
            if (Directory.GetDirectories(directory).Any(s => start.Equals(Path.GetFileName(s))))
            {
                // Returns even when the chain fails from here, so other folders further down that
                // also contain the first name are not searched.
                return ResolveLocalPath(directory, fragments);
            }

            // go one level deeper AND check current directory
            foreach (var childDirectory in Directory.GetDirectories(directory))
            {
                // Recurses into each child in the order Directory.GetDirectories returns them, and
                // stops at the first non-empty result.
                string absolutePath = ResolvePathInExportDirectory(childDirectory, fragments);
                if (!string.IsNullOrEmpty(absolutePath))
                {
                    return absolutePath;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Depth-first search for an exact file name. The current directory is checked first, then
        /// each child in the order Directory.GetDirectories returns, stopping at the first hit.
        /// </summary>
        private string ResolveFileInExportDirectory(string directory, string fileName)
        {
            var path = Path.Combine(directory, fileName);
            if (File.Exists(path))
            {
                return path;
            }

            foreach (var childDirectory in Directory.GetDirectories(directory))
            {
                string absolutePath = this.ResolveFileInExportDirectory(childDirectory, fileName);
                if (!string.IsNullOrEmpty(absolutePath))
                {
                    return absolutePath;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Walks the folder chain one fragment per call. For ['papers', 'a.pdf'] it moves into
        /// 'papers' and then resolves 'a.pdf' there. A folder missing on the way ends the walk with
        /// an empty string.
        /// </summary>
        private string ResolveLocalPath(string directory, string[] pathFragments)
        {
            if (!Directory.Exists(directory) || pathFragments.Length == 0)
            {
                return string.Empty;
            }

            if (pathFragments.Length == 1)
            {
                string path = Path.Combine(directory, pathFragments[0]);
                if (File.Exists(path))
                {
                    return path;
                }

                // When the file is not directly in the last folder, every file with the same
                // extension anywhere below it is enumerated, and the first with exactly the same
                // name wins. The pattern narrows the enumeration, and the ordinal Equals rejects
                // pattern matches with a different name.
                string pattern = "*".NlsNeutral() + Path.GetExtension(path);
                string fileName = Path.GetFileName(path);
                foreach (string foundPath in Directory.EnumerateFiles(directory, pattern, SearchOption.AllDirectories))
                {
                    if (Path.GetFileName(foundPath).Equals(fileName))
                    {
                        return foundPath;
                    }
                }
            }
            else
            {
                // Takes the first fragment as the next folder and passes the remaining fragments
                // on to the recursive call.
                string subDir = pathFragments[0];
                var subDirectory = Path.Combine(directory, subDir);
                var nextFragments = pathFragments.Skip(1).ToArray();
                return ResolveLocalPath(subDirectory, nextFragments);
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the first subfolder of importDirectory whose name, without its last extension,
        /// equals dataFolder, compared case-sensitively. Directory.GetDirectories returns full
        /// paths, so the result can be combined directly.
        /// </summary>
        private string GetDataDirectory(string importDirectory, string dataFolder)
        {
            foreach (var directory in Directory.GetDirectories(importDirectory))
            {
                if (dataFolder.Equals(Path.GetFileNameWithoutExtension(directory)))
                {
                    return directory;
                }
            }

            return string.Empty;
        }
    }
}
