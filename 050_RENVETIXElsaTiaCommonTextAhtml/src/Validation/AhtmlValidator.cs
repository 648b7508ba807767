using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using AngleSharp.Css;
using AngleSharp.Css.Dom;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Validation
{
    // Raw implementation of the AHTML rules.
    public sealed class AhtmlValidator
    {
        /// <summary>
        /// One validator instance is built per document and collects failures for that document
        /// only.
        /// </summary>
        private IHtmlDocument Document { get; }
        /// <summary>
        /// Failures accumulate across every rule run on this instance; GetValidationErrors returns
        /// them all at once.
        /// </summary>
        private readonly List<DocumentValidationError> ValidationErrors = new List<DocumentValidationError>();

        /// <summary>
        /// Chapter and section of the rule being run, stamped onto each failure by Fail, so
        /// SetCurrent must run before a rule body.
        /// </summary>
        private int CurrentChapter;
        private int CurrentSection;

        /// <summary>
        /// Private so callers go through the static entry points, which build a fresh instance per
        /// call and never reuse collected errors.
        /// </summary>
        private AhtmlValidator(IHtmlDocument document)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Document = document;
        }

        /// <summary>
        /// Opens the file only for the duration of parsing; the stream is disposed once validation
        /// returns.
        /// </summary>
        public static DocumentValidationError[] ValidateDocumentPath(string htmlPath)
        {
            Contract.RequiresNotEmptyOrWhiteSpace(htmlPath, nameof(htmlPath));
            using (var file = File.OpenRead(htmlPath))
                return ValidateDocumentStream(file);
        }

        /// <summary>
        /// The stream is parsed with no extra parser options and then validated against every rule.
        /// </summary>
        public static DocumentValidationError[] ValidateDocumentStream(Stream html)
        {
            Contract.RequiresNotNull(html, nameof(html));
            var document = Utilities.ParseHtmlDocument(html, (string)null);
            var errors   = ValidateDocument(document);
            return errors;
        }

        /// <summary>
        /// True only when the full rule set reports no failure at all.
        /// </summary>
        public static bool IsDocumentStreamValid(Stream html)
        {
            Contract.RequiresNotNull(html, nameof(html));
            var document = Utilities.ParseHtmlDocument(html, (string)null);
            return IsDocumentValid(document);
        }

        /// <summary>
        /// Runs a single rule on a parsed stream; an unknown chapter or section runs nothing and
        /// yields null.
        /// </summary>
        public static DocumentValidationError[] ValidateRuleStream(Stream html, int chapter, int section)
        {
            Contract.RequiresNotNull(html, nameof(html));
            var document = Utilities.ParseHtmlDocument(html, (string)null);
            var errors   = ValidateRule(document, chapter, section);
            return errors;
        }

        public static bool IsRuleValidStream(Stream html, int chapter, int section)
        {
            Contract.RequiresNotNull(html, nameof(html));
            var document = Utilities.ParseHtmlDocument(html, (string)null);
            return IsRuleValid(document, chapter, section);
        }

        /// <summary>
        /// Returns null, not an empty array, when the document passes every rule.
        /// </summary>
        public static DocumentValidationError[] ValidateDocument(IHtmlDocument document)
        {
            var validator = new AhtmlValidator(document);
            validator.ValidateDocument();
            return validator.GetValidationErrors();
        }

        /// <summary>
        /// Relies on ValidateDocument returning null for zero failures; an empty array would never
        /// occur here.
        /// </summary>
        public static bool IsDocumentValid(IHtmlDocument document)
            => ValidateDocument(document) == null;

        /// <summary>
        /// Validates one rule in isolation, with the same null-on-success contract as
        /// ValidateDocument.
        /// </summary>
        public static DocumentValidationError[] ValidateRule(IHtmlDocument document, int chapter, int section)
        {
            var validator = new AhtmlValidator(document);
            validator.ValidateRule(chapter, section);
            return validator.GetValidationErrors();
        }

        public static bool IsRuleValid(IHtmlDocument document, int chapter, int section)
            => ValidateRule(document, chapter, section) == null;

        /// <summary>
        /// Null signals success; callers test for null, so returning an empty array would make a
        /// valid document look invalid.
        /// </summary>
        private DocumentValidationError[] GetValidationErrors()
        {
            if (ValidationErrors.Count == 0) return null;
            return ValidationErrors.ToArray();
        }

        /// <summary>
        /// Rules run in chapter order so failures come out grouped by rule. A single rule may add
        /// several failures or stop after the first.
        /// </summary>
        private void ValidateDocument()
        {
            // NOTE: Notice that the keyword 'this' is required due to R# incorrectly complaining about duplicate calls!

            this.ValidateRule(3, 1);
            this.ValidateRule(3, 2);
            this.ValidateRule(3, 3);
            this.ValidateRule(3, 4);
            this.ValidateRule(3, 5);
            this.ValidateRule(3, 6);
            this.ValidateRule(3, 7);
            this.ValidateRule(3, 8);
            this.ValidateRule(3, 9);
            this.ValidateRule(3, 10);
            this.ValidateRule(3, 11);
            this.ValidateRule(3, 12);
            this.ValidateRule(3, 13);
            this.ValidateRule(3, 14);

            this.ValidateRule(5, 1);
            this.ValidateRule(5, 2);
            this.ValidateRule(5, 3);
            // Runs the 5.8 check once; requesting any section from 5.4 to 5.8 through ValidateRule
            // lands on the same structural walk.
            this.ValidateRule(5, 8); // 5.4, 5.5, 5.6, 5.7 is included in 5.8

            this.ValidateRule(6, 1);
            this.ValidateRule(6, 2);
            this.ValidateRule(6, 3);
        }

        /// <summary>
        /// Dispatches one rule. Sections with no matching branch run nothing but still update the
        /// current chapter and section.
        /// </summary>
        private void ValidateRule(int chapter, int section)
        {
            SetCurrent(chapter, section);

            if (chapter == 3)
            {
                if (section == 1) ValidateRule_3_1();
                if (section == 2) ValidateRule_3_2();
                if (section == 3) ValidateRule_3_3();
                if (section == 4) ValidateRule_3_4();
                if (section == 5) ValidateRule_3_5();
                if (section == 6) ValidateRule_3_6();
                if (section == 7) ValidateRule_3_7();
                if (section == 8) ValidateRule_3_8();
                if (section == 9) ValidateRule_3_9();
                if (section == 10) ValidateRule_3_10();
                if (section == 11) ValidateRule_3_11();
                if (section == 12) ValidateRule_3_12();
                if (section == 13) ValidateRule_3_13();
                if (section == 14) ValidateRule_3_14();
            }
            else if (chapter == 5)
            {
                if (section == 1) ValidateRule_5_1(); 
                if (section == 2) ValidateRule_5_2();
                if (section == 3) ValidateRule_5_3();
                // Sections 4 to 8 share one structural check, so asking for any of them repeats
                // the same work.
                if (section >= 4 && section <= 8) ValidateRule_5_8();
            }
            else if (chapter == 6)
            {
                if (section == 1) ValidateRule_6_1();
                if (section == 2) ValidateRule_6_2();
                if (section == 3) ValidateRule_6_3();
            }
        }

        private void SetCurrent(int chapter, int section)
        {
            CurrentChapter = chapter;
            CurrentSection = section;
        }

        /// <summary>
        /// Every failure carries whatever rule was set most recently, so call this only inside a
        /// rule body.
        /// </summary>
        private void Fail(string message)
            => ValidationErrors.Add(new DocumentValidationError(CurrentChapter, CurrentSection, message));

        // Task: Check that document has correct encoding and language
        private void ValidateRule_3_1()
        {
            // Checks the charset the parser ended up with, independent of what the META elements
            // declare.
            if (!Document.CharacterSet.Is("utf-8"))
                Fail("3.1 Document must be UTF-8 encoded.");

            var metaElements = Document.Head.GetElementsByTagName("meta").OfType<IHtmlMetaElement>();

            // Look for a META element with HTTP-EQUIV = Content-Type plus a valid CONTENT element
            if (metaElements.Any(m => m.HttpEquivalent.Is("content-type") && m.Content.Is("text/html; charset=utf-8")))
                return;

            // Look for a valid charset META element. This format is only used under HTML 5 and must contain charset="utf-8".
            if (metaElements.Any(m => m.Charset.Is("utf-8")))
                return;

            Fail("Documents must have META Content-Type, charset element.");
        }

        // Task: Check that there are no invalid linebreaks in text
        private void ValidateRule_3_2()
        {
            // Carriage returns are searched across the whole document, HEAD included, while line
            // feeds below are only searched inside BODY.
            if (!Document.DocumentElement.VisitTree(
                node =>
                {
                    var text = node.TextContent;
                    if (text == null) return true;
                    // TextContent of an element includes all its descendants' text, so a hit is
                    // found at the highest enclosing node first.
                    return text.IndexOf("\r") == -1;
                }))
            {
                Fail("Document may not contain CARRIAGE RETURN (Ascii 13).");
            }

            if (!Document.Body.VisitTree(
                node =>
                {
                    var text = node.TextContent;
                    if (text == null) return true;
                    return text.IndexOf("\n") == -1;
                }))
            {
                Fail("LINE FEED (Ascii 10) inside the BODY must be encoded using BR tags.");
            }
        }

        // Task: Check that texts are unicode normalized
        private void ValidateRule_3_3()
        {
            // Compares each node's text with its NFC form; any difference, including length, means
            // the text was not already normalized.
            if (!Document.DocumentElement.VisitTree(
                node =>
                {
                    var content = node.TextContent;
                    if (content == null) return true;
                    if (content.Length == 0) return true;
                    var normalized = content.Normalize(System.Text.NormalizationForm.FormC);
                    // A length change already proves the strings differ, so the ordinal comparison
                    // is skipped in that case.
                    if (content.Length != normalized.Length) return false;
                    return content.Equals(normalized, System.StringComparison.Ordinal);
                }))
            {
                Fail("Texts must be normalized using the Unicode Normalization Form C (NFC).");
            }
        }

        // Task: Check that whitespacing rules are followed (white-space: pre-wrap in BODY element)
        private void ValidateRule_3_4()
        {
            // Uses the computed style so a value inherited or set by a stylesheet also counts for
            // BODY.
            var style = Document.Body.ComputeCurrentStyle();

            // Root element must have 'WHITE-SPACE: pre-wrap' style
            if (!style.GetWhiteSpace().Is("pre-wrap"))
            {
                Fail("The BODY element must have the 'white-space:pre-wrap' style.");
                // Descendants are not checked once BODY itself fails, so only one failure is
                // reported for this rule.
                return;
            }

            // Behavior of elements in HTML can change with style and change the display or the whitespacing.
            // This task checks that style is not changed/overriden in any child/descendant node of BODY.
            if (!Document.Body.VisitTree(
                    node =>
                    {
                        if (!(node is IHtmlElement element)) return true;
                        // Only inline style attributes are checked on descendants; empty or
                        // missing values mean BODY's value is kept.
                        style = element.GetStyle();

                        // Style is not changed or overriden in the inner elements of BODY element
                        if (style == null) return true;
                        var value = style.GetWhiteSpace();
                        if (value == null || value.Length == 0) return true;
                        return value == "pre-wrap" || value == "inherit"; // pre-wrap or inherit are the only allowed values here
                    }))
            {
                Fail("The 'white-space:pre-wrap' style may not be changed / overridden in children or descendant elements of the BODY element.");
            }
        }

        // Task: Check that all elements are nested correctly
        private void ValidateRule_3_5()
        {
            // The ids collected are strings, so the same id is found even where it is not numeric.
            var ids = new HashSet<string>();

            bool AreAllIdsValid(INode node)
            {
                if (!(node is IHtmlElement element)) return true;
                var id = element.Id;
                if (id == null || id.Length == 0) return true;
                // A repeated id stops the walk at the first duplicate.
                if (ids.Contains(id)) return false;
                ids.Add(id);
                return true;
            }

            // Check that no element ID occurs more than once in DOM-traversal
            if (!Document.Body.VisitTree(AreAllIdsValid))
                Fail("Elements must be correctly nested and may not overlap.");
        }

        // Task: Check that document starts with DOCTYPE declaration
        private void ValidateRule_3_6()
        {
            // first check that the document type declaration is the very firstn node that exists in the document
            var doctype = Document.Doctype;
            // Only a bare html doctype passes; any public or system identifier fails the rule.
            if (doctype == null || !doctype.Name.Is("html") ||
                !string.IsNullOrEmpty(doctype.PublicIdentifier) || !string.IsNullOrEmpty(doctype.SystemIdentifier))
            {
                Fail(
                    "HTML Documents must have a document type declaration as the very first content in the document. Add: <!DOCTYPE html>");
            }
        }

        // Task: Missing, skipped
        private void ValidateRule_3_7()
        {
        }

        // Task: Check that BODY element has ID 0 and all other elements have valid unique IDs
        private void ValidateRule_3_8()
        {
            // Compared as a string, so an id such as 00 fails even though it parses as zero.
            void ValidateBodyElementId()
            {
                if (Document.Body.Id != "0") Fail("The BODY element must always have the ID 0 (zero).");
            }

            void ValidateElementIds()
            {
                // IDs must be unique and use 31-bit unsigned integer
                var ids = new HashSet<int>();

                // Every element under BODY, BODY included, must carry an id that GetElementId can
                // turn into a number; any element without one fails the walk.
                bool AreAllIdsValid(INode node)
                {
                    if (!(node is IHtmlElement element)) return true;

                    var id = element.GetElementId();
                    if (id == null) return false;

                    // Ids must lie in 0 to 2147483647, the non-negative range of int.
                    if (id < 0 || id > int.MaxValue) return false;
                    if (ids.Contains(id.Value)) return false;

                    ids.Add(id.Value);
                    return true;
                }

                if (!Document.Body.VisitTree(AreAllIdsValid)) 
                {
                    Fail("The BODY element and all elements directly or indirectly descendent under the BODY element must have unique IDs.");
                    // Both messages are added for any id failure, since the walk does not report
                    // which condition failed.
                    Fail("The IDs must be parsable to 31-bit unsigned integer. That is in the range 0 ... 2147483647.");
                }
            }

            ValidateBodyElementId();
            ValidateElementIds();
        }

        // Task: Check that no mixing of text and inline elements occurs somewhere
        // Note: like ValidateElementYContainsOnlyZOrX
        private void ValidateRule_3_9()
        {
            INode failedNode = null;

            bool formattingAfterBody = false;

            // no node inserted anywhere in document body may neither contain neither whitespace nodes nor both elements and text-nodes (element nodes ca have only whitespaces)!
            if (!Document.Body.VisitTree(
                node =>
                {
                    // A text node with any sibling means text is mixed with other nodes in the
                    // same parent.
                    if (node.NodeType == NodeType.Text)
                    {
                        // Look for non-standard text-node containing XML element content only
                        if (node.NextSibling != null || node.PreviousSibling != null)
                        {
                            // Mixing of elements and text content!

                            // Whitespace formatting after the BODY which is not good.
                            if (node.NextSibling == null && node.Parent == Document.Body) formattingAfterBody = true;

                            failedNode = node;
                            return false;
                        }

                        return true;
                    }

                    // Elements pass here; their own children are checked when the walk reaches
                    // them.
                    if (node.NodeType == NodeType.Element)
                    {
                        return true;
                    }

                    // These are not allowed.
                    failedNode = node;

                    return false;
                }))
            {
                Fail("Elements (inside the BODY) may contain one and only one of: (text-nodes, One or more element-nodes, nothing).");
                if (formattingAfterBody) Fail("No formatting whitespaces may exists after the closing BODY and closing HTML tags.");
                else Fail("Elements may not contain both text and other child elements (this requirement is similar to XML).");
                // Gives the failing node and its parent id to help locate it; both may print
                // empty.
                Fail("Check node " + failedNode + " (parent ID " + (failedNode?.Parent as IHtmlElement)?.Id + ").");
            }
        }

        // Task: # Check that no general (naked) text exists directly under BODY element or any other block element
        // Text nodes can only be located under inline elements such as B, SPAN, FONT, I, U, A, etc.
        private void ValidateRule_3_10()
        {
            // Text must sit under an inline element, except PRE content and a final whitespace
            // node directly under BODY.
            if (!Document.Body.VisitTree(
                node =>
                {
                    // Find text node
                    if (node.NodeType != NodeType.Text) return true;

                    // Text nodes must be under an inline element
                    if (node.Parent.IsInlineElement()) return true;

                    // The last text node under document body is allowed to be formatting whitespaces
                    if (node.NextSibling == null && node.Parent == Document.Body)
                        return true;

                    // Text nodes directly under a PRE element are allowed
                    if (node.Parent.IsElement("pre")) return true;

                    return false;
                }))
            {
                Fail("Any text node must be wrapped inside an inline element. Its direct parent may not be a block element.");
            }
        }

        // Task: Check that every element with children contains content
        private void ValidateRule_3_11()
        {
            IHtmlElement failedNode = null;

            if (!Document.Body.VisitTree(
                node =>
                {
                    if (node.NodeType != NodeType.Element) return true;

                    // BR, IMG, HR and COL are special cases that cannot have children according to AHTML. 
                    // And BODY is of course allowed by definition to have children...
                    if (node.IsElement("br", "img", "hr", "col", "body")) return true;

                    var hasChild = node.HasChildNodes;

                    if (!hasChild)
                    {
                        failedNode = node as IHtmlElement;
                    }

                    return hasChild;
                }))
            {
                Fail("An HTML element that under normal circumstances can have contents is not allowed to be empty. It must have content or be removed. (" + failedNode?.TagName + " " + failedNode?.Id + ")");
            }
        }

        // Task: Check that P elements are not empty
        private void ValidateRule_3_12()
        {
            if (!Document.Body.VisitTree(
                node =>
                {
                    // A P is non-empty with any child node, so a P holding only a BR passes.
                    return node.IsElement("p") ? node.HasChildNodes : true;
                }))
            {
                Fail("P elements may not be empty.");
                Fail("If the paragraph is used as an empty line separator, it must contain a single BR element.");
            }
        }

        // Task: Check that comments are not present along content
        private void ValidateRule_3_13()
        {
            if (!Document.Body.VisitTree(node =>
            {
                if (node.NodeType == NodeType.Comment) return false;
                return true;
            }))
            {
                Fail("No comments are allowed anywhere inside the BODY element.");
            }
        }

        private void ValidateRule_3_14()
        {
        }

        // Task: Check that no HTML-elements have display set in style attribute
        private void ValidateRule_5_1()
        {
            IHtmlElement failedNode = null;

            if (!Document.Body.VisitTree(
                node =>
                {
                    var htmlNode = node as IHtmlElement;
                    if (htmlNode == null)
                        return true;

                    // Check if style has display property
                    var display = htmlNode.GetStyle().GetDisplay();
                    if (string.IsNullOrEmpty(display))
                        return true;

                    // Allow tab spacing.
                    if (node.IsElement("span") && display.Is("inline-block") &&
                        node.TextContent == "\t") return true;

                    failedNode = node as IHtmlElement;

                    return false;
                }))
            {
                Fail("It is forbidden to change an element’s CSS display behaviour via style: " + failedNode?.TagName + " " + failedNode?.Id);
            }
        }
        // Task: Check that all nodes under body are block elements
        private void ValidateRule_5_2()
        {
            // Only BODY's direct children are checked here; deeper nesting is handled by the 5.8
            // walk.
            if (!Document.Body.VisitChildren(node => { return node.IsBlockElement(); }))
            {
                Fail("BODY element may only contain block elements.");
            }
        }

        // Task: Check that the head element only has children that are meta, title or style elements.
        private void ValidateRule_5_3()
        {
            bool hasTitle = false;

            // Check that only allowed elements reside in HEAD element.
            if (!Document.Head.VisitTree(
                node =>
                {
                    // The HEAD node itself is visited first and skipped.
                    if (node == Document.Head) return true;

                    // skip comments
                    if (node.NodeType != NodeType.Element) return true;

                    // Allways ONE and only one title node.
                    if (node.IsElement("title"))
                    {
                        // A second TITLE fails the walk, so at most one is accepted.
                        if (hasTitle) return false;
                        hasTitle = true;
                        return true;
                    }

                    if (node.IsElement("meta", "style")) return true;

                    // Adds its own failure before the general HEAD failure below, so two messages
                    // are recorded.
                    Fail("Unknown element in HEAD that we don't explicitly allow.");
                    return false;
                }))
            {
                Fail("The HEAD element may only contain: META*, TITLE, STYLE*");
            }

            if (!hasTitle) Fail("The HEAD element must contain TITLE.");
        }

        // Task: Check that the structure follows AHTML specification
        private void ValidateRule_5_8()
        {
            // The walk always continues, so every element is checked and each offending one adds
            // its own failure.
            Document.Body.VisitTree(
                node =>
                {
                    if (!(node is IHtmlElement element)) return true;

                    // Lower-cased so tag matching does not depend on the parser's tag casing.
                    var tag = element.TagName.ToLower();

                    bool ret = true;

                    switch (tag)
                    {
                   
                        case "body":
                            return true;

                        case "p":
                        case "h1":
                        case "h2":
                        case "h3":
                        case "h4":
                        case "h5":
                        case "h6":
                            ret = node.VisitChildren(child => child.IsInlineElement());
                            break;

                        case "div":
                            ret = node.VisitChildren(child => child.IsBlockElement());
                            break;

                        case "ol":
                        case "ul":
                            // A list must have at least one child, and every child must be LI.
                            ret = node.HasChildNodes && node.VisitChildren(child => child.IsElement("li"));
                            break;

                        case "hr":
                            ret = !node.HasChildNodes;
                            break;

                        case "blockquote":
                            ret = node.VisitChildren(child => child.IsBlockElement());
                            break;

                        case "pre":
                            // PRE may hold text nodes only; no inline markup is accepted inside
                            // it.
                            ret = node.VisitChildren(child => child.NodeType == NodeType.Text);
                            break;

                        case "table":
                            ret = ValidateTable(node);
                            break;

                        case "b":
                        case "code":
                        case "em":
                        case "i":
                        case "q":
                        case "span":
                        case "strong":
                        case "sub":
                        case "sup":
                        case "u":
                        case "a":
                            ret = node.VisitChildren(child => child.NodeType == NodeType.Text || child.IsInlineElement());

                            break;

                        case "br":
                        case "img":
                            ret = !node.HasChildNodes;

                            break;

                        case "li":
                            ret = node.VisitChildren(child => child.IsInlineElement() || child.IsBlockElement());

                            break;

                        case "colgroup":
                            ret = node.HasChildNodes && node.VisitChildren(child => child.IsElement("col"));

                            break;

                        case "col":
                            ret = !node.HasChildNodes;

                            break;

                        case "tbody":
                        case "thead":
                        case "tfoot":
                            ret = node.VisitChildren(child => child.IsElement("tr"));

                            break;

                        case "tr":
                            ret = node.HasChildNodes && node.VisitChildren(child => child.IsElement("td") || child.IsElement("th"));

                            break;

                        case "td":
                        case "th":
                            ret = node.VisitChildren(child => child.IsInlineElement() || child.IsBlockElement());

                            break;

                        // An unknown tag is reported but the walk keeps going into its children.
                        default: 
                            Fail($"Element *{tag}* is not on the AHTML white-list."); // and therefore not valid
                            return true;
                    }

                    if (!ret) 
                    {
                        var id = element.Id;
                        // Formats the id for the message; an empty id still prints as id = with
                        // nothing after it.
                        if (id != null) id = " (id = " + id + ")";
                        Fail($"Element *{tag}*{id} contains illegal or missing element(s).");
                    }

                    return true;
                });
        }

        // Task: valid table must have following structure: <table> ... <colgroup>? <thead>? <tfoot>? <tbody> ... </table>
        private bool ValidateTable(INode table)
        {
            var colgroup = false;
            var thead    = false;
            var tfoot    = false;
            var tbody    = false;

            // Any non-element child, including whitespace text, fails the table at once.
            if (!table.VisitChildren(
                child =>
                {
                    if (child.NodeType != NodeType.Element) return false;

                    var tag = (child as IHtmlElement)?.TagName;
                    if (tag == null || tag.Length == 0) return false;
                    tag = tag.ToLower();

                    if (tag == "colgroup")
                    {
                        // Sections must appear in order: colgroup, then thead, then tfoot, then
                        // tbody. One appearing earlier than one already seen fails.
                        if (thead | tfoot | tbody) return false;
                        colgroup = true;
                    }

                    if (tag == "thead")
                    {
                        if (thead) return false;
                        if (tfoot | tbody) return false;
                        thead = true;
                    }

                    if (tag == "tfoot")
                    {
                        if (tfoot) return false;
                        if (tbody) return false;
                        tfoot = true;
                    }

                    if (tag == "tbody")
                    {
                        // Several tbody elements are accepted; only earlier sections may not
                        // repeat.
                        tbody = true;
                    }

                    return true;
                }))
            {
                return false;
            }

            // A table with no colgroup or no tbody fails even when the order is right.
            if (!colgroup) return false; // colgroup is required
            if (!tbody) return false; // Atleast one tbody is required!

            // Validate table attributes.
            return ValidateTableAttributes(table);
        }
        private bool ValidateTableAttributes(INode table)
        {
            return true;
        }
        
        // Task: Check that only static positioning is allowed
        private void ValidateRule_6_1()
        {
            if (!Document.Body.VisitTree(
                node =>
                {
                    // Only element nodes are of interest
                    if (!(node is IHtmlElement element))
                        return true;

                    // if there are no styles it cannot be positioned by style attribute
                    var style = element.GetStyle();
                    if (style == null) return true;
                    
                    var position = style.GetPosition();
                    if (string.IsNullOrEmpty(position))
                        return true;

                    // Only a missing, empty or static position passes.
                    return position.Is("static"); // position:static is specifically allowed
                }))
            {
                Fail("Positioning of elements with CSS position property, especially absolute positioning is strictly forbidden.");
            }
        }

        // Task: Check that no line feed is allowed as the last character inside a block-element.
        private void ValidateRule_6_2()
        {
            // Holds the id of the last block element visited; on failure it names the block that
            // stopped the walk.
            string blockElemId = string.Empty;
            if (!Document.Body.VisitTree(
                node =>
                {
                    // Find block elements
                    if (!node.IsBlockElement())
                        return true;

                    var blockElem = (IHtmlElement)node;
                    blockElemId = blockElem.Id;

                    // Find last text node and verify that it does not end with \n
                    INode lastParent = null;
                    if (node.IsValidBlockParentForBreakElement()) lastParent = node;
                    // Follows the last-child chain down from the block to find the trailing
                    // content.
                    for (var child = node.LastChild; child != null; child = child.LastChild)
                    {
                        if (child.NodeType == NodeType.Text)
                        {
                            var text = child.TextContent;

                            if (string.IsNullOrEmpty(text))
                                return true;

                            // Last text node must not end with \n
                            if (text[text.Length - 1] == '\n')
                                return false;
                        }
                        else if (child.NodeType == NodeType.Element)
                        {
                            if (child.IsValidBlockParentForBreakElement())
                                lastParent = child;

                            // If we find a break-node check that it is the last child of its parent.
                            if (child.IsElement("br"))
                            {
                                // A BR with no enclosing valid break parent fails.
                                if (lastParent == null) return false;

                                for (var next = lastParent; next != null; next = next.FirstChild)
                                {
                                    if (next == child) break; // break found after child!
                                    // A node on the path with several children means the BR is not
                                    // the sole trailing content.
                                    if (next.FirstChild != next.LastChild ) return false; // multiple child nodes => BR is not the last child node and therefore does not trigger a line feed.
                                }
                            }
                        }
                    }

                    return true;
                }))
            {
                Fail("No LINE FEED (Ascii 10) or BR element is allowed as the last text character (or BR element) inside a block-element, except a BR element on an empty line. Check elem with id: " + blockElemId);
            }
        }

        // Task: Check tables have styles specified
        private void ValidateRule_6_3()
        {
            // traverse all elements
            var blockElemId = string.Empty;
            if (!Document.Body.VisitTree(
                node =>
                {
                    var blockElem = node as IHtmlElement;
                    if (blockElem == null) return true;
                    blockElemId = blockElem.Id;

                    if (node.IsElement("table"))
                    {
                        // Table must have table-layout: fixed, word-wrap: break-word and border-collapse: collapse styles
                        var style = blockElem.ComputeCurrentStyle();
                        // All three styles are required together; missing any one fails the table.
                        return style.GetTableLayout().Is("fixed") && style.GetWordWrap().Is("break-word") && style.GetBorderCollapse().Is("collapse");
                    }

                    return true;
                }))
            {
                Fail("Table needs styles according to rule 6.3.1 to 6.3.3. Check table with id: " + blockElemId);
            }
        }
    }
}
