/*
 * Post-processes HTML produced by a document conversion into normalized markup where most elements
 * carry numeric ids. ProcessInMemory first applies regex rewrites to the raw text, covering
 * non-breaking spaces, carriage returns, a few inline styles and letter spacing. CheckHTML then
 * parses the text with HtmlAgilityPack, repairs the head's charset, metadata and styles, and runs
 * FlattenHierachy, FindAnchorIDs and CheckBranch over the body. Handlespan finally numbers every
 * element still lacking an id and rewrites void tags as self-closing. AtlasID is the shared
 * counter threaded through these steps: the body gets 0, anchors are numbered next, and Handlespan
 * continues from there. Results, renamed images and errors go to the optional IConverterCallback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using RENVETIX.ElsaTia.Common;
using NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    /// <summary>
    /// Holds per-document state: the id counter, the anchor map, the image map and the output
    /// directory. An instance therefore converts one document at a time, and CheckHTML resets that
    /// state at the start of each run.
    /// </summary>
    public class RENVETIXConverter
    {
        private static readonly Logger Log = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Optional receiver for URLs, images, status codes and error codes. Every use checks for
        /// null, so conversion also works without one.
        /// </summary>
        protected readonly IConverterCallback CallbackReceiver;
        /// <summary>
        /// Next numeric id to hand out. CheckHTML sets it to 1 because the body takes 0.
        /// FindAnchorIDs, Handlespan and GetAtlasID each advance it by one per id they assign.
        /// </summary>
        protected int AtlasID;
        /// <summary>
        /// Reusable buffer for GetAtlasID. It is cleared on every call, so the returned string
        /// never carries text from an earlier call.
        /// </summary>
        protected StringBuilder AtlasIDBuilder;
        /// <summary>
        /// Counts spans that CheckBranch removed or merged. CheckHTML resets it per document, and
        /// it is only written to the trace log.
        /// </summary>
        protected uint Spanner;
        /// <summary>
        /// Incremented on every descent into child nodes in CheckBranch. It is reset only in Init,
        /// so it accumulates across documents converted by the same instance.
        /// </summary>
        protected uint RecursionCounter;

        /// <summary>
        /// Maps an image src value to its hash-based file name, so repeated references to the same
        /// source reuse the first rename instead of moving the file again.
        /// </summary>
        protected Dictionary<string, string> Filelist;
        /// <summary>
        /// Maps an original anchor name or id value to the numeric id that replaced it. CheckBranch
        /// uses it to rewrite '#' links.
        /// </summary>
        protected Dictionary<string, int> AnchorTargets;

        // options for file output
        protected string OutDir;
        /// <summary>
        /// Set by setDocumentName. It goes into the "document name" meta only when OriginalFile is
        /// null.
        /// </summary>
        protected string DocumentName;
        public string Password;
        /// <summary>
        /// Directory handed to Helper.WriteExceptionData when RenameFile fails. Init sets it to
        /// empty.
        /// </summary>
        public string Logpath;
        /// <summary>
        /// When non-null, it is preferred over DocumentName for the "document name" meta.
        /// </summary>
        public string OriginalFile;
        /// <summary>
        /// Application and ApplicationVersion each become a meta element only when they are
        /// non-null.
        /// </summary>
        public string Application;
        public string ApplicationVersion;

        /// <summary>
        /// Lowercase tag names that IsBlockElement treats as block level. FlattenHierachy lifts
        /// these out of their parents, and the br and default cases of CheckBranch use them to find
        /// the enclosing block.
        /// </summary>
        protected string[] BlockElements;


        /// <summary>
        /// Without a callback, status, images and errors are not reported anywhere, apart from the
        /// log.
        /// </summary>
        public RENVETIXConverter()
        {
            Init();
        }

        /// <summary>
        /// All later reports such as URL, Status, Image and Exception go to this receiver.
        /// </summary>
        public RENVETIXConverter(IConverterCallback converterCallback)
        {
            CallbackReceiver = converterCallback;
            Init();
        }

        /// <summary>
        ///     Initializer for class RENVETIXConverter
        /// </summary>
        protected virtual void Init()
        {
            // Library versions are logged only when trace logging is on, so the string building
            // costs nothing otherwise.
            if (Log.IsTraceEnabled) Log.Trace("aspose words version: " + Aspose.Words.BuildVersionInfo.Version);
            if (Log.IsTraceEnabled) Log.Trace("aspose imaging version: " + Aspose.Imaging.BuildVersionInfo.FileVersion);
            // Because both constructors call this virtual method, an override runs before the
            // derived constructor's own body, and it must call this base version to get these
            // defaults.
            Password = null;
            OriginalFile = null;
            Application = null;
            ApplicationVersion = null;
            // Starts at 0 here; CheckHTML later moves it to 1 once the body has taken id 0.
            AtlasID = 0;
            Logpath = string.Empty;
            RecursionCounter = 0;
            AtlasIDBuilder = new StringBuilder();
            // Entries are lowercase because IsBlockElement lowercases the name before looking it
            // up.
            BlockElements = new[]
            {
                "p",
                "h1",
                "h2",
                "h3",
                "h4",
                "h5",
                "h6",
                "div",
                "table",
                "ol",
                "ul",
                "blockquote",
                "pre"
            };
        }

        /// <summary>
        /// 	Creates empty html file in <paramref name="outfile" />
        /// </summary>
        /// <param name="outfile">	</param>
        public void SaveEmpty(string outfile)
        {
            // Builds a minimal document with the same id scheme as converted output: body 0,
            // paragraph 1 and span 2 holding a single space. CreateHeader leaves html open and
            // this string closes it. Any existing file at outfile is overwritten.
            var emptyHTML = CreateHeader() + "<body style=\"white-space:pre-wrap\" id=\"0\"><p id=\"1\"><span id=\"2\"> </span></p></body></html>";
            File.WriteAllText(outfile, emptyHTML);
        }

        /// <summary>
        /// Returns an attribute fragment with a leading space, ready to splice into a tag, and
        /// advances the counter. For example, with AtlasID at 5 it returns ` id="5"` and leaves 6.
        /// If the builder is null it returns an empty string and consumes no id.
        /// </summary>
        protected string GetAtlasID()
        {
            var atlasIDBuilder = AtlasIDBuilder;
            if (atlasIDBuilder != null)
            {
                atlasIDBuilder.Clear();
                atlasIDBuilder.Append(" id=\"");
                atlasIDBuilder.Append(AtlasID++);
                atlasIDBuilder.Append("\"");
                return atlasIDBuilder.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Renames a finished output file to the hex form of its PartialMD5 hash, keeping its
        /// directory and extension, then reports the new path and status 0. Any failure ends in the
        /// catch, which writes error data and reports FINALIZEERROR instead.
        /// </summary>
        public void RenameFile(string outfile)
        {
            var result = string.Empty;
            try
            {
                var hash = PartialMD5.ComputeHash(outfile);
                if (hash == null)
                {
                    // A missing hash is turned into an exception so it takes the same catch path
                    // as an I/O failure.
                    throw new ArithmeticException("Could not create hash for " + outfile);
                }

                // BitConverter produces pairs separated by dashes, such as "0A-1F"; removing the
                // dashes gives a plain hex name such as "0A1F".
                var filename = BitConverter.ToString(hash).Replace("-", string.Empty);
                var oldname = Path.GetFileNameWithoutExtension(outfile);
                // in case another document with the same name has been converted before
                result = Path.Combine(Path.GetDirectoryName(outfile) ?? string.Empty, filename + Path.GetExtension(outfile));
                File.Move(outfile, result);
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.URL(result);
                    CallbackReceiver.Status(0);
                }
            }
            catch (Exception ex)
            {
                // result is assigned only after hashing succeeds, so error details are written
                // only when a directory can still be derived from it and a log path is set.
                string errdir = Path.GetDirectoryName(result);
                if (errdir != null)
                {
                    string path = Logpath;
                    if (path != null) Helper.WriteExceptionData(ex, outfile, errdir, path);
                }
                if (CallbackReceiver != null) CallbackReceiver.Exception(Exceptions.FINALIZEERROR);
            }
        }

        /// <summary>
        /// 	Checks HTML code for legal tags, converts it to modern HTML5 standards
        /// </summary>
        /// <param name="html"> HTML code </param>
        /// <param name="outdir">	output directory</param>
        /// <returns> certificated HTML code or null, if a parsing problem occurred</returns>
        public string CheckHTML(string html, string outdir)
        {
            // prepare the document
            var doc = new HtmlDocument();
            // Set before loading so empty elements are written in self-closing form when the tree
            // is serialized.
            doc.OptionWriteEmptyNodes = true;
            doc.LoadHtml(html);
            doc.OptionDefaultStreamEncoding = Encoding.UTF8;
            // The suppressed-span counter is per document.
            Spanner = 0;
            // The input must contain a head element; everything below appends to it.
            var head = doc.DocumentNode.SelectSingleNode("//head");
            // The match on the http-equiv value is exact and case-sensitive.
            var metaElements = head.Descendants("meta").Where(n => n.GetAttributeValue("http-equiv", string.Empty).Equals("Content-Type"));
            var hasMeta = false;
            if (!metaElements.Any())
            {
                hasMeta = false;
            }
            else
            {
                // Only the exact content string counts. For example, "text/html; charset=UTF-8" is
                // treated as missing, and both utf-8 metas are appended while the old one stays.
                foreach (var metaElement in metaElements)
                {
                    if (metaElement.GetAttributeValue("content", string.Empty).Equals("text/html; charset=utf-8"))
                    {
                        hasMeta = true;
                        break;
                    }
                }
            }

            // Both the charset and the Content-Type meta are appended at the end of the head, so
            // any earlier non-matching Content-Type meta remains in front of them.
            if (!hasMeta)
            {
                //probably not a well formed document
                head.AppendChild(HtmlNode.CreateNode("<meta charset=\"utf-8\"/>"));
                head.AppendChild(
                    HtmlNode.CreateNode(
                        "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/>"));
            }
            else
            {
                // meta tags may indicate utf8, we need the meta charset, too
                if (!head.FirstChild.GetAttributeValue("charset", string.Empty).Equals("utf-8"))
                    head.InsertAfter(HtmlNode.CreateNode("<meta charset=\"utf-8\"/>"), head.FirstChild);
            }

            // append our specific metadata
            string assemblyname = string.Empty, 
                assemblyVersion = string.Empty;
            // GetAssemblyMetadata reads the calling assembly, which here is the assembly
            // containing this class.
            GetAssemblyMetadata(ref assemblyname, ref assemblyVersion);
            head.AppendChild(HtmlNode.CreateNode("<meta name=\"assembly name\" content=\"" + assemblyname + "\"/>"));
            head.AppendChild(HtmlNode.CreateNode("<meta name=\"assembly version\" content=\"" + assemblyVersion + "\"/>"));
            // Concatenating a null DocumentName yields an empty content value, so the meta is
            // always present.
            if (OriginalFile != null)
            {
                head.AppendChild(HtmlNode.CreateNode("<meta name=\"document name\" content=\"" + OriginalFile + "\"/>"));
            }
            else
            {
                head.AppendChild(HtmlNode.CreateNode("<meta name=\"document name\" content=\"" + DocumentName + "\"/>"));
            }
            if (Application != null)
                head.AppendChild(HtmlNode.CreateNode("<meta name=\"application\" content=\"" + Application + "\"/>"));
            if (ApplicationVersion != null)
                head.AppendChild(HtmlNode.CreateNode("<meta name=\"application version\" content=\"" + ApplicationVersion + "\"/>"));

            // some outputs put heaps of styles in the header
            // we need to check 'em, unfortunately
            var headstyles = head.Descendants("style");
            // Existing head styles are cleaned rule by rule with the same CleanStyle filter used
            // for inline styles, before the base CSS is added.
            if (headstyles.Any())
            {
                CheckHeadStyle(ref headstyles);
            }

            // base css a la Word
            StringBuilder sb = new StringBuilder();
            // The base CSS is appended after any existing head styles, so at equal specificity
            // these rules win by cascade order. Paragraphs get zero vertical margins, and tables
            // get fixed layout, collapsed borders and word wrapping.
            sb.Append("<style type=\"text/css\">");
            sb.Append("p { ");
            sb.Append("margin-top: 0px; ");
            sb.Append("margin-bottom: 0px; ");
            sb.Append("} ");
            sb.Append("table { ");
            sb.Append("table-layout: fixed; ");
            sb.Append("word-wrap: break-word; ");
            sb.Append("border-collapse: collapse; ");
            sb.Append("}");
            sb.Append("</style>");
            var baseStyle = sb.ToString();
            sb.Clear();
            var style = HtmlNode.CreateNode(baseStyle);
            head.AppendChild(style);
            // Adds an empty title when the document has none.
            if (!head.Descendants("title").Any()) head.AppendChild(HtmlNode.CreateNode("<title>"));
            // Forces a full collection and waits for finalizers between phases; this affects
            // memory only, not the output.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Without a body the document is reported as UNKNOWNFORMAT and null is returned, which
            // ProcessInMemory then reports as status -1.
            var body = doc.DocumentNode.SelectSingleNode("//body");
            if (body == null)
            {
                if (CallbackReceiver != null) CallbackReceiver.Exception(Exceptions.UNKNOWNFORMAT);
                return null;
            }
            // parser should not clean this
            body.SetAttributeValue("style", "white-space:pre-wrap");
            // bootstrap our counter
            body.SetAttributeValue("id", "0");
            // The body took id 0, so numbering continues at 1. Anchors get the lowest numbers, in
            // document order.
            AtlasID = 1;
            // Both maps are recreated per document, so anchor numbers and image renames never
            // carry over from an earlier call.
            AnchorTargets = new Dictionary<string, int>();
            Filelist = new Dictionary<string, string>();
            OutDir = outdir;

            // sanity checks
            FlattenHierachy(body.ChildNodes);
            FindAnchorIDs(body.ChildNodes);
            // Descendants covers every node, and CheckBranch also recurses into children, so nodes
            // can be visited more than once; each case below is written to be repeatable.
            CheckBranch(body.Descendants());
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Log.IsTraceEnabled) Log.Trace("surpressed " + Spanner + " spans");
            // SelectNodes returns null when nothing matches, hence the null check. A paragraph
            // holding only an empty text node still has a child, so it is kept here.
            var paras = doc.DocumentNode.SelectNodes("//p");
            if (paras != null)
                foreach (var emptypara in paras)
                {
                    if (!emptypara.HasChildNodes)
                    {
                        if (Log.IsTraceEnabled) Log.Trace("found empty paragraph");
                        emptypara.Remove();
                    }
                }

            // FormC composes base letters with following combining marks where a precomposed form
            // exists. For example, "e" followed by U+0301 becomes U+00E9.
            return doc.DocumentNode.OuterHtml.Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Lifts block elements out of the given sibling level. For example,
        /// &lt;p&gt;a&lt;h1&gt;b&lt;/h1&gt;c&lt;/p&gt; becomes
        /// &lt;p&gt;a&lt;/p&gt;&lt;h1&gt;b&lt;/h1&gt;&lt;p&gt;c&lt;/p&gt;: the h1 is moved after
        /// the p, a shallow clone of the p is inserted after the h1, and the trailing inline
        /// content moves into the clone. Nodes is the body's live child collection, so each pass
        /// re-reads it. A lifted block is therefore flattened in the next pass, and passes repeat
        /// until nothing moves.
        /// </summary>
        private void FlattenHierachy(IEnumerable<HtmlNode> Nodes)
        {
            if (Nodes == null)
                return;
            bool found;
            do
            {
                // A snapshot per pass, because the loop inserts siblings into the live collection
                // it came from.
                var list = Nodes.ToList();
                found = false;
                foreach (var node in list)
                {
                    // don't remove contents, if a table is encountered

                    // standardize divs
                    if (string.Equals(node.Name, "div", StringComparison.OrdinalIgnoreCase))
                        node.Name = "p";
                    // Tables keep their whole content, including any block-level cells' children.
                    if (node.HasChildNodes && !string.Equals(node.Name, "table", StringComparison.OrdinalIgnoreCase))
                    {
                        var parentNodes = node.ChildNodes.ToList();
                        var pos = node;
                        foreach (var childnode in parentNodes)
                        {
                            if (IsBlockElement(childnode.Name))
                            {
                                found = true;
                                childnode.Remove();
                                node.ParentNode.InsertAfter(childnode, pos);
                                // The clone copies the name and attributes but no children. If the
                                // block was the last child, the clone stays empty and is removed
                                // later by the empty paragraph pass in CheckHTML.
                                pos = node.CloneNode(false);
                                node.ParentNode.InsertAfter(pos, childnode);
                            }
                            else if (!pos.Equals(node))
                            {
                                found = true;
                                childnode.Remove();
                                pos.AppendChild(childnode);
                            }
                        }
                        parentNodes.Clear();
                    }
                }
                list.Clear();
            } while (found);
        }

        /// <summary>
        /// Walks the tree depth first and replaces every name or id attribute with a fresh numeric
        /// id, recording old value to new number in AnchorTargets. For example, with AtlasID at 1,
        /// &lt;a name="x"&gt; becomes &lt;a id="1"&gt;, AnchorTargets["x"] becomes 1, and AtlasID
        /// becomes 2. Ids are replaced whether or not any link points to them.
        /// </summary>
        private void FindAnchorIDs(IEnumerable<HtmlNode> Nodes)
        {
            if (Nodes == null)
                return;
            var list = Nodes.ToList();
            var countnodes = list.Count;
            for (var i = 0; i < countnodes; i++)
            {
                var node = list[i];
                // anchor
                if (node.Attributes["name"] != null)
                {
                    // A name attribute takes precedence: the element's own id is dropped and the
                    // name becomes the key.
                    node.Attributes.Remove("id");
                    // If the name was already seen, this element gets no id at all, so only the
                    // first element with a given name becomes the link target. The name attribute
                    // is removed in either case.
                    if (AnchorTargets?.ContainsKey(node.Attributes["name"].Value) == false)
                    {
                        node.Attributes.Add("id", AtlasID.ToString());
                        AnchorTargets.Add(node.Attributes["name"].Value, AtlasID);
                        AtlasID++;
                        if (Log.IsTraceEnabled) Log.Trace("replaced anchor " + node.InnerHtml);
                    }
                    node.Attributes.Remove("name");
                }
                else
                {
                    // Without a name, an existing id is treated the same way, with its value as
                    // the key.
                    if (node.Attributes["id"] != null)
                    {
                        var key = node.Attributes["id"].Value;
                        node.Attributes.Remove("id");
                        if (AnchorTargets?.ContainsKey(key) == false)
                        {
                            node.Attributes.Add("id", AtlasID.ToString());
                            AnchorTargets.Add(key, AtlasID);
                            AtlasID++;
                            if (Log.IsTraceEnabled) Log.Trace("replaced anchor " + node.InnerHtml);
                        }
                    }
                }
                // Recursion depth equals the depth of the element tree.
                if (node.HasChildNodes) FindAnchorIDs(node.ChildNodes);
            }
            list.Clear();
        }

        /// <summary>
        /// Repairs a list of nodes in repeated passes. It recurses into children, cleans styles,
        /// rewrites anchor links and fixes nodes case by case by tag name. Whenever a case changes
        /// the tree, pleaseBreakUp stops the pass, and a fresh snapshot is processed. It returns
        /// true when a restart was needed or the final cleanup removed or merged something. A
        /// recursive caller then abandons its own pass too, so a change deep in the tree restarts
        /// every enclosing level.
        /// </summary>
        private bool CheckBranch(IEnumerable<HtmlNode> Nodes)
        {
            if (Nodes == null)
                return false;
            // we skip the rest of the creation, if we find a node
            bool found = false;
            // Means the current snapshot no longer matches the tree and the pass must start over.
            bool pleaseBreakUp;
            List<HtmlNode> nodelist;
            // Shared buffer for the wrapper markup built in the default case; it is cleared after
            // each use.
            var sb = new StringBuilder();
            do
            {
                pleaseBreakUp = false;
                // A snapshot taken per pass, because cases below remove, replace and move nodes
                // while the loop runs.
                nodelist = Nodes.ToList();
                foreach (var node in nodelist)
                {
                    // Childless elements and empty text nodes are only logged here; they still go
                    // through the attribute and tag handling below.
                    if (!node.HasChildNodes && node.NodeType != HtmlNodeType.Text)
                    {
                        //the child/leaf
                        if (Log.IsTraceEnabled) Log.Trace("node: " + node.OuterHtml);
                    }
                    else
                    {
                        if ((node.NodeType == HtmlNodeType.Text) && node.InnerText.Length == 0)
                        {
                            //the child/leaf
                            if (Log.IsTraceEnabled) Log.Trace("empty text node: " + node.OuterHtml);
                        }
                        else
                        {
                            if (node.HasChildNodes)
                            {
                                RecursionCounter++;
                                pleaseBreakUp = CheckBranch(node.ChildNodes);
                                // Breaking skips this node's remaining handling for now; the
                                // repeated pass does it again on the fresh snapshot.
                                if (pleaseBreakUp)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // Removing and re-adding the cleaned style moves that attribute to the end of
                    // the attribute list.
                    if (node.HasAttributes)
                    {
                        if (node.Attributes.Contains("style"))
                        {
                            var style = node.Attributes["style"].Value;
                            if (CleanStyle(ref style))
                            {
                                node.Attributes.Remove("style");
                                node.Attributes.Add("style", style);
                            }
                        }
                        if (node.Attributes["href"] != null)
                        {
                            var href = node.Attributes["href"].Value ?? string.Empty;
                            // The first character, normally '#', is dropped before the lookup. For
                            // example, href="#x" with AnchorTargets["x"] = 3 becomes "#3". An
                            // external link such as "http..." loses its first letter only for the
                            // lookup and normally finds no key, so it is left as is.
                            var targetAnchor = href.Length > 0 ? href.Substring(1) : href;
                            if (AnchorTargets != null && AnchorTargets.ContainsKey(targetAnchor))
                            {
                                node.Attributes.Remove("href");
                                node.Attributes.Add("href", "#" + AnchorTargets[targetAnchor]);
                            }
                        }
                    }
                    if (node.NodeType == HtmlNodeType.Text)
                    {
                        // Only a text node that is the sole child of a p, div or body is wrapped;
                        // text that has element siblings stays bare.
                        if (node.ParentNode != null && node.ParentNode.ChildNodes.Count <= 1)
                        {
                            //it is surronded only by text, so we gonna surround it with a <span>
                            var parentname = node.ParentNode.Name.ToLower();
                            if (parentname == "p" || parentname == "div" || parentname == "body")
                            {
                                if (Log.IsTraceEnabled) Log.Trace("found text outside, wrap it in a span");
                                var spanper = HtmlNode.CreateNode("<span></span>");
                                var parentper = node.ParentNode;
                                // The span takes the text's place and then receives the text, so
                                // the text keeps its position.
                                parentper.ReplaceChild(spanper, node);
                                spanper.AppendChild(node);
                            }
                        }
                    }
                    else
                    {
                        switch (node.Name.ToLower())
                        {
                            // An empty link is given a span holding a space so that later
                            // empty-node pruning keeps it. The link's attributes, such as the id
                            // and href, survive.
                            case "a":
                                if (!node.HasChildNodes)
                                {
                                    if (Log.IsTraceEnabled) Log.Trace("empty a node");
                                    var space = HtmlNode.CreateNode("<span> </span>");
                                    node.AppendChild(space);
                                    pleaseBreakUp = true;
                                }
                                break;

                            // An empty paragraph is detached directly rather than through
                            // RemoveNode, so its ancestors are not pruned.
                            case "p":
                                if (node.HasChildNodes)
                                    break;
                                if (Log.IsTraceEnabled) Log.Trace("empty p node");
                                if (node.ParentNode == null)
                                    break;
                                node.ParentNode.RemoveChild(node);
                                pleaseBreakUp = true;
                                break;

                            // Swaps src for the hash-based name from GetImageFileName. In these
                            // cases, continue skips to the next node of the foreach. When either
                            // map or directory is missing, or no name is found, src stays
                            // unchanged.
                            case "img":
                                var imageDir = OutDir;
                                if (imageDir == null)
                                    continue;
                                var images = Filelist;
                                if (images == null)
                                    continue;
                                var source = node.Attributes["src"].Value;
                                var imageName = GetImageFileName(imageDir, images, source);
                                if (imageName == null)
                                    continue;
                                node.Attributes["src"].Value = imageName;
                                break;

                            // Moves trailing line breaks out of their block. The walk goes up from
                            // the br while each level ends with the element just left. Reaching a
                            // block then moves the br, and the br siblings directly before it,
                            // into paragraphs of their own after that block. For example,
                            // <p>t<br/><br/></p> becomes <p>t</p><p><br/></p><p><br/></p>. A br
                            // that is not at the end of its level, or one inside a td, stays where
                            // it is.
                            case "br":
                                //handle a careless empty <br/>
                                var foundp = false;
                                var parentnode = node.ParentNode;
                                if (parentnode == null)
                                    continue;
                                var previous = node;
                                if (string.Equals(parentnode.Name, "body", StringComparison.OrdinalIgnoreCase))
                                {
                                    // a line break directly in the body gets its own paragraph
                                    var lonebreak = node.Clone();
                                    var breakpara = HtmlNode.CreateNode("<p>");
                                    breakpara.AppendChild(lonebreak);
                                    parentnode.ReplaceChild(breakpara, node);
                                    continue;
                                }
                                var neighbourrule = true;
                                while (!string.Equals(parentnode.Name, "body", StringComparison.OrdinalIgnoreCase))
                                {
                                    // we have found something to the end
                                    if (parentnode.LastChild.Equals(previous))
                                    {
                                        foundp = true;
                                    }
                                    else
                                    {
                                        foundp = false;
                                        neighbourrule = false;
                                        break;
                                    }
                                    if (IsBlockElement(parentnode.Name))
                                    {
                                        if (foundp)
                                        {
                                            var child = node;
                                            // except for paragraphs, which only contain one child,
                                            // this case is handled elsewhere differently
                                            if (string.Equals(parentnode.Name, "p", StringComparison.OrdinalIgnoreCase) && parentnode.ChildNodes.Count == 1)
                                            {
                                                break;
                                            }
                                            // at least move the previous block elements to paragraph next to current parent
                                            do
                                            {
                                                var lastsibling = child.PreviousSibling;
                                                child.Remove();
                                                var mempara = HtmlNode.CreateNode("<p>");
                                                mempara.AppendChild(child);
                                                parentnode.ParentNode.InsertAfter(mempara, parentnode);
                                                child = lastsibling;
                                                // last <br/> must be surpressed
                                                // otherwise we are going to fall down again
                                                if (parentnode.ChildNodes.Count <= 1 || child == null)
                                                {
                                                    break;
                                                }
                                            }
                                            while (string.Equals(child.Name, "br", StringComparison.OrdinalIgnoreCase));
                                        }
                                        break;
                                    }
                                    if (string.Equals(parentnode.Name, "td", StringComparison.OrdinalIgnoreCase))
                                    {
                                        neighbourrule = false;
                                        break;
                                    }
                                    previous = parentnode;
                                    parentnode = parentnode.ParentNode;
                                }
                                if (neighbourrule)
                                {
                                    // When no trailing chain was found and the br is not directly
                                    // in a p, the br is wrapped in its own paragraph and placed
                                    // right after its former parent.
                                    if (!foundp)
                                    {
                                        //only when the parent is not a p already
                                        if (!string.Equals(node.ParentNode?.Name, "p", StringComparison.OrdinalIgnoreCase))
                                        {
                                            //here we remove the node from its current place and surround this
                                            //newly standalone node with a paragraph
                                            var parent = node.ParentNode;
                                            node.Remove();
                                            var paranew = HtmlNode.CreateNode("<p>");
                                            paranew.AppendChild(node);
                                            // insert a copied node to keep sane tree
                                            if (parent == null)
                                                continue;
                                            parent.ParentNode.InsertAfter(paranew, parent);
                                        }
                                    }
                                }
                                break;

                            // Gives each table one direct colgroup and groups its direct rows in a
                            // tbody. ContainsNode compares names only, so these checks mean "has a
                            // direct colgroup or tbody child", which keeps repeated visits from
                            // adding the parts twice.
                            case "table":
                                var nodecol = node.ChildNodes;
                                var colgr = HtmlNode.CreateNode("<colgroup>");
                                //only a one time operation
                                if (!ContainsNode(colgr, nodecol))
                                {
                                    // Rows and cells are searched as descendants, so nested tables
                                    // count too, and th cells do not. For example, rows with 2 and
                                    // 3 td cells yield 3 col elements. With no td cells at all, an
                                    // empty colgroup is added.
                                    var rows = node.SelectNodes(".//tr");
                                    int maxCols = 0;
                                    int countr = rows?.Count ?? 0;
                                    for (int i = 0; i < countr; i++)
                                    {
                                        var cols = rows[i].SelectNodes(".//td");
                                        if (cols != null && cols.Count > maxCols)
                                        {
                                            maxCols = cols.Count;
                                        }
                                    }
                                    if (maxCols > 0)
                                    {
                                        for (int j = 0; j < maxCols; j++)
                                        {
                                            var col = HtmlNode.CreateNode("<col />");
                                            colgr.AppendChild(col);
                                        }
                                    }
                                    nodecol = node.ChildNodes;
                                }
                                else
                                {
                                    colgr = null;
                                }
                                var tbody = HtmlNode.CreateNode("<tbody>");
                                // sanity check
                                if (!ContainsNode(tbody, nodecol))
                                {
                                    var childrow = nodecol.ToList();
                                    foreach (var row in childrow)
                                    {
                                        //append only nodes identified as tbody childs
                                        if (string.Equals(row.Name, "tr", StringComparison.OrdinalIgnoreCase))
                                        {
                                            node.RemoveChild(row);
                                            tbody.AppendChild(row);
                                        }
                                    }
                                    childrow.Clear();
                                    node.AppendChild(tbody);
                                }
                                else
                                {
                                    //remove superfluous tbody tag, will cause errors, if nested
                                    if (string.Equals(node.LastChild.Name, "tbody", StringComparison.OrdinalIgnoreCase)
                                        && !node.LastChild.HasChildNodes
                                        && node.ChildNodes.Count(c => string.Equals(c.Name, "tbody", StringComparison.OrdinalIgnoreCase)) > 1)
                                    {
                                        node.RemoveChild(node.LastChild);
                                    }
                                }
                                // append colgroup to table, but prepend to enclosed tbody
                                if (colgr != null)
                                {
                                    // Prepending makes the colgroup the first child, ahead of the
                                    // tbody appended above.
                                    node.PrependChild(colgr);
                                }
                                break;

                            // An empty div is removed, pruning any ancestors that become empty. A
                            // div directly inside a span, p or div is dissolved instead: its
                            // children are appended at the end of the parent, not at the div's own
                            // position.
                            case "div":
                                if (!node.HasChildNodes)
                                {
                                    if (Log.IsTraceEnabled) Log.Trace("empty div node");
                                    RemoveNode(node);
                                    pleaseBreakUp = true;
                                    break;
                                }
                                var divsParent = node.ParentNode;
                                if (divsParent == null)
                                    break;
                                var parentdivsName = divsParent.Name.ToLower();
                                if (!parentdivsName.Equals("span")
                                    && !parentdivsName.Equals("p")
                                    && !parentdivsName.Equals("div"))
                                    break;
                                // <div> is an illegal child of spans/p or div
                                divsParent.AppendChildren(node.ChildNodes);
                                node.Remove();
                                pleaseBreakUp = true;
                                break;

                            // Moves a horizontal rule out to the body level, in front of the
                            // top-level element that contained it. For example,
                            // <p><span>a<hr/></span></p> becomes <hr/><p><span>a</span></p>. The
                            // original rule is removed with pruning, so containers left empty
                            // disappear.
                            case "hr":
                                var parenthr = node.ParentNode;
                                if (string.Equals(parenthr?.Name, "body", StringComparison.OrdinalIgnoreCase)) break;
                                var endpoint = parenthr;
                                while (endpoint?.ParentNode != null && !string.Equals(endpoint.ParentNode.Name, "body", StringComparison.OrdinalIgnoreCase))
                                    endpoint = endpoint.ParentNode;
                                var horizontal = node.Clone();
                                endpoint?.ParentNode?.InsertBefore(horizontal, endpoint);
                                RemoveNode(node);
                                pleaseBreakUp = true;
                                break;

                            // Tracked insertions and deletions are dropped together with their
                            // content. Each non-empty one visited reports CHANGEDDOCUMENT.
                            case "del":
                            case "ins":
                                if (!node.HasChildNodes)
                                {
                                    if (Log.IsTraceEnabled) Log.Trace("found empty node: " + node.Name);
                                }
                                else
                                {
                                    if (CallbackReceiver != null) CallbackReceiver.Exception(Exceptions.CHANGEDDOCUMENT);
                                }
                                RemoveNode(node);
                                break;

                            // Form controls are removed, along with any ancestors left empty.
                            case "input":
                            case "button":
                                RemoveNode(node);
                                if (Log.IsTraceEnabled) Log.Trace("a form node " + node.Name);
                                break;

                            // These elements are removed with all their content, including any
                            // text inside, for example the text in a font element.
                            case "map":
                            case "xml":
                            case "area":
                            case "font":
                            case "ruby":
                            case "form":
                            case "label":
                            case "video":
                            case "audio":
                            case "embed":
                            case "meter":
                            case "style":
                            case "frame":
                            case "legend":
                            case "keygen":
                            case "object":
                            case "iframe":
                            case "option":
                            case "select":
                            case "output":
                            case "fieldset":
                            case "frameset":
                            case "datalist":
                            case "optgroup":
                            case "progress":
                            case "textarea":
                                RemoveNode(node);
                                if (Log.IsTraceEnabled) Log.Trace("found illegal node " + node.Name + " and removed it");
                                break;

                            // An empty tbody gets a single row with one cell holding a br, so the
                            // table still has a cell.
                            case "tbody":
                                if (node.HasChildNodes)
                                    continue;
                                var tr = HtmlNode.CreateNode("<tr>");
                                node.AppendChild(tr);
                                var td = HtmlNode.CreateNode("<td>");
                                tr.AppendChild(td);
                                var br = HtmlNode.CreateNode("<br/>");
                                td.AppendChild(br);
                                break;

                            // An empty cell gets a br so that it keeps a line of height rather
                            // than collapsing.
                            case "th":
                            case "td":
                                if (node.HasChildNodes)
                                    continue;
                                var cellbreak = HtmlNode.CreateNode("<br/>");
                                node.AppendChild(cellbreak);
                                break;

                            case "nav":
                            case "pre":
                            case "sub":
                            case "sup":
                            case "tfoot":
                            case "aside":
                            case "address":
                            case "article":
                            case "section":
                            case "footer":
                            case "strong":
                            case "figure":
                            case "main":
                            case "canvas":
                            case "blockquote":
                            case "figcaption":
                            case "noscript":
                            case "h1":
                            case "h2":
                            case "h3":
                            case "h4":
                            case "h5":
                            case "h6":
                            case "li":
                            case "dd":
                            case "dl":
                            case "em":
                            case "tr":
                            case "b":
                            case "i":
                            case "q":
                                // These elements are dropped only when they are empty; RemoveNode
                                // also prunes ancestors that become empty as a result.
                                if (!node.HasChildNodes)
                                {
                                    if (Log.IsTraceEnabled) Log.Trace("found empty node: " + node.Name);
                                    RemoveNode(node);
                                }
                                break;

                            case "span":
                                var spanNode = node;
                                // An empty span survives only if a width in its style earned it a
                                // space; otherwise it is removed, counted in Spanner, and the pass
                                // restarts.
                                if (!node.HasChildNodes)
                                {
                                    if (node.Attributes.Contains("style"))
                                    {
                                        var style = node.Attributes["style"].Value;
                                        if (style.Contains("width:"))
                                        {
                                            //too bad, but a workaround to keep Aspose from 
                                            //setting an empty span to zero size
                                            var textnode = (HtmlTextNode)HtmlNode.CreateNode(" ");
                                            node.AppendChild(textnode);
                                        }
                                    }
                                    if (node.HasChildNodes)
                                        continue;
                                    if (Log.IsTraceEnabled) Log.Trace("found empty span, removed it");
                                    RemoveNode(node);
                                    spanNode = null;
                                    Spanner++;
                                    pleaseBreakUp = true;
                                    continue;
                                }
                                //plain text, no childs
                                if (spanNode.ChildNodes.Count() == 1 && spanNode.FirstChild.NodeType == HtmlNodeType.Text)
                                {
                                    var txtNode = spanNode.FirstChild;
                                    var section = txtNode.InnerText;
                                    if (section.Length > 0)
                                    {
                                        if (IsCombiningDiacriticalMark(section[0]))
                                        {
                                            var prevNeighbour = spanNode.PreviousSibling;
                                            if (prevNeighbour != null && string.Equals(prevNeighbour.Name, "span", StringComparison.OrdinalIgnoreCase))
                                            {
                                                var childNode = prevNeighbour.FirstChild;
                                                if (childNode != null)
                                                {
                                                    var prependDiacrits = new StringBuilder();
                                                    prependDiacrits.Append(section[0]);
                                                    int pos;
                                                    for (pos = 1; pos < section.Length; pos++)
                                                    {
                                                        var next = section[pos];
                                                        if (!IsCombiningDiacriticalMark(next))
                                                            break;
                                                        prependDiacrits.Append(next);
                                                    }
                                                    var foundDiacrits = prependDiacrits.ToString();
                                                    if (foundDiacrits.Length > 0)
                                                    {
                                                        txtNode.InnerHtml = section.Substring(foundDiacrits.Length);
                                                        prependDiacrits.Insert(0, childNode.InnerHtml);
                                                        childNode.InnerHtml = prependDiacrits.ToString();
                                                    }
                                                    // The span is removed when the marks were its whole
                                                    // text.
                                                    if (txtNode.InnerText.Length == 0)
                                                    {
                                                        RemoveNode(spanNode);
                                                    }
                                                }
                                                else
                                                {
                                                    RemoveNode(spanNode);
                                                }
                                            }
                                            else
                                            {
                                                RemoveNode(spanNode);
                                            }
                                        }
                                    }
                                }
                                if (spanNode == null || spanNode.ParentNode == null) break;
                                // Moves an inner span out of its outer span, appending a copy at
                                // the end of the nearest enclosing block. For example,
                                // <p><span>a<span>b</span>c</span></p> becomes
                                // <p><span>ac</span><span>b</span></p>.
                                if (string.Equals(spanNode.ParentNode.Name, "span", StringComparison.OrdinalIgnoreCase))
                                {
                                    // remove illegal nesting of spans
                                    var parentSpan = FindParent(spanNode);
                                    if (parentSpan == null)
                                        continue;
                                    var span = spanNode.Clone();
                                    parentSpan.AppendChild(span);
                                    RemoveNode(spanNode);
                                    pleaseBreakUp = true;
                                }
                                else if (string.Equals(spanNode.ParentNode.Name, "tr", StringComparison.OrdinalIgnoreCase))
                                {
                                    // remove illegal nesting of <row><span/>...</row>
                                    spanNode.ParentNode.AppendChildren(spanNode.ChildNodes);
                                    // it IS advisable to remove the id, too many nested spans set an id
                                    spanNode.Attributes.Remove("id");
                                    // adopt all our attributes first
                                    foreach (var spanAttribute in spanNode.Attributes)
                                    {
                                        if (spanNode.ParentNode.Attributes.Contains(spanAttribute.Name))
                                        {
                                            //append our own styles
                                            var ownStyle = spanNode.ParentNode.Attributes[spanAttribute.Name];
                                            spanNode.ParentNode.Attributes.Remove(ownStyle);
                                            ownStyle.Value = ownStyle.Value + "; " + spanAttribute.Value;
                                            spanNode.ParentNode.Attributes.Append(ownStyle);
                                        }
                                        else
                                            spanNode.ParentNode.Attributes.Append(spanAttribute);
                                    }
                                    spanNode.Remove();
                                }
                                break;

                            default:
                                // A non-block element directly under the body, such as a bare b or
                                // a, is wrapped as <p><span>…</span></p>. The wrapper is built by
                                // reparsing the element's markup, so the element in the tree is a
                                // new copy.
                                if (!IsBlockElement(node.Name))
                                {
                                    if (node.ParentNode != null && string.Equals(node.ParentNode.Name, "body", StringComparison.OrdinalIgnoreCase))
                                    {
                                        //inline elements outside a block (paragraph) context?
                                        //a warning is pretty useless, just patch them
                                        if (Log.IsTraceEnabled) Log.Trace("detected inline element without surrounding: " + node.Name + node.InnerText);
                                        sb.Append("<p><span>");
                                        sb.Append(node.OuterHtml);
                                        sb.Append("</span></p>");
                                        var newnode = HtmlNode.CreateNode(sb.ToString());
                                        node.ParentNode.ReplaceChild(newnode, node);
                                        sb.Clear();
                                    }
                                }
                                break;
                        }
                    }
                }

                // Makes this call report a change to its caller as well.
                if (pleaseBreakUp)
                    // in case of found replacements, process again, since sanity check list isn't valid anymore
                    found = true;
            } while (pleaseBreakUp);
            // finally remove empty nodes
            foreach (var node in nodelist)
            {
                if (!node.HasChildNodes && node.NodeType == HtmlNodeType.Text && node.InnerText.Length == 0)
                {
                    if (Log.IsTraceEnabled) Log.Trace("found empty text node" + node.Name);
                    RemoveNode(node);
                    found = true;
                }
                else
                {
                    if (!node.HasChildNodes)
                    {
                        if (string.Equals(node.Name, "span", StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(node.Name, "li", StringComparison.OrdinalIgnoreCase) ||
                            IsBlockElement(node.Name))
                        {
                            // this is no standalone node, remove it
                            if (Log.IsTraceEnabled) Log.Trace("found empty node, remove it " + node.Name);
                            RemoveNode(node);
                            found = true;
                            continue;
                        }
                    }
                    // there is an empty span at the beginning and the next node as child node
                    if (node.HasChildNodes && node.ChildNodes.Count == 1 &&
                        node.FirstChild.NodeType == HtmlNodeType.Text &&
                        string.Equals(node.Name, "span", StringComparison.OrdinalIgnoreCase))
                    {
                        var prev = node.PreviousSibling;
                        if (prev != null && prev.HasChildNodes && prev.ChildNodes.Count == 1
                            && prev.FirstChild.NodeType == HtmlNodeType.Text &&
                            string.Equals(prev.Name, "span", StringComparison.OrdinalIgnoreCase))
                        {
                            string prevstyle = null;
                            if (prev.Attributes.Contains("style"))
                            {
                                prevstyle = prev.Attributes["style"].Value;
                            }
                            string ownstyle = null;
                            if (node.Attributes.Contains("style"))
                            {
                                ownstyle = node.Attributes["style"].Value;
                            }
                            // Spans merge only when both have no style or both have identical
                            // style strings. Other attributes, such as ids, are not compared, and
                            // the later span's attributes are lost.
                            bool matching = false;
                            if (prevstyle == null && ownstyle == null)
                            {
                                matching = true;
                            }
                            else if (prevstyle != null && ownstyle != null &&
                                     prevstyle.Equals(ownstyle))
                            {
                                matching = true;
                            }
                            if (matching)
                            {
                                var keeper = prev.FirstChild;
                                var ownContent = node.FirstChild.InnerText;
                                keeper.InnerHtml = keeper.InnerText + ownContent;
                                node.Remove();
                                if (Log.IsTraceEnabled) Log.Trace("remove superfluous span");
                                Spanner++;
                                found = true;
                            }
                        }
                    }
                }
            }
            nodelist.Clear();

            // Changes made in this cleanup are not looped over here; a recursive caller that sees
            // true starts its own pass again.
            return found;
        }

        /// <summary>
        /// Compares tag names only, returning on the first direct child with the same name;
        /// attributes and content are ignored.
        /// </summary>
        private bool ContainsNode(HtmlNode node, HtmlNodeCollection collection)
        {
            foreach (var child in collection)
            {
                if (node.Name.Equals(child.Name))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Detaches the node, then walks up removing each ancestor that became empty. Pruning stops
        /// at the first ancestor that still has content, and never goes beyond a td, tbody or body.
        /// For example, removing the only span in
        /// &lt;body&gt;&lt;p&gt;&lt;span/&gt;&lt;/p&gt;&lt;/body&gt; removes the span and the now
        /// empty p, then stops at the body. It returns the ancestor where pruning stopped.
        /// </summary>
        private HtmlNode RemoveNode(HtmlNode node)
        {
            var previous = node;
            var parent = node.ParentNode;
            previous.Remove();
            var prune = true;
            while (prune && parent != null)
            {
                previous.Remove();
                var name = parent.Name.ToLower();
                switch (name)
                {
                    // An emptied link with attributes is kept alive by a span holding a space, so
                    // its id or href target still exists. An emptied link without attributes is
                    // pruned.
                    case "a":
                        if (!parent.HasChildNodes)
                        {
                            if (parent.HasAttributes)
                            {
                                //keep the link as anchor
                                var newnode = HtmlNode.CreateNode("<span name='added'> </span>");
                                parent.AppendChild(newnode);
                                prune = false;
                            }
                        }
                        else
                        {
                            prune = false;
                        }
                        break;

                    case "span":
                    case "div":
                    case "h1":
                    case "h2":
                    case "h3":
                    case "h4":
                    case "h5":
                    case "h6":
                    case "li":
                    case "ul":
                    case "ol":
                    case "tr":
                    case "table":
                    case "p":
                        if (parent.HasChildNodes)
                            prune = false;
                        break;

                    // A cell is never removed; an emptied cell gets a br so that the row keeps its
                    // cell count.
                    case "td":
                        if (!parent.HasChildNodes)
                        {
                            var newcell = HtmlNode.CreateNode("<br>");
                            parent.AppendChild(newcell);
                        }
                        prune = false;
                        break;

                    case "body":
                    case "tbody":
                        prune = false;
                        break;
                }
                if (prune)
                {
                    previous = parent;
                    parent = parent.ParentNode;
                }
            }
            return parent;
        }

        /// <summary>
        /// Returns the nearest ancestor whose name is in the list for the node's tag, or the body,
        /// or null past the root. In CheckBranch it is used only for spans, so the default list of
        /// paragraph-like containers applies. The list lookup is case-sensitive, while the body
        /// test ignores case.
        /// </summary>
        private HtmlNode FindParent(HtmlNode node)
        {
            string[] enclosers;
            switch (node.Name.ToLower())
            {
                case "li":
                    enclosers = new[] { "ul", "ol" };
                    break;
                case "td":
                    enclosers = new[] { "th", "tr" };
                    break;
                case "tr":
                    enclosers = new[] { "tbody" };
                    break;
                case "div":
                    enclosers = new[] { "body", "div" };
                    break;
                default:
                    enclosers = new[] { "p", "h1", "h2", "h3", "h4", "h5", "h6", "li", "blockquote", "pre", "td" };
                    break;
            }
            var parent = node.ParentNode;
            while (parent != null && !enclosers.Contains(parent.Name) && !string.Equals(parent.Name, "body", StringComparison.OrdinalIgnoreCase))
            {
                parent = parent.ParentNode;
            }
            return parent;
        }

        private bool IsBlockElement(string nodeName)
        {
            // Lowercases the name first, because BlockElements holds lowercase entries only.
            return (BlockElements ?? Array.Empty<string>()).Contains(nodeName.ToLower());
        }

        /// <summary>
        /// True for the spacing, non-spacing and enclosing mark categories, such as U+0301. The
        /// test works on single UTF-16 chars, so a mark encoded as a surrogate pair is reported as
        /// a surrogate, not as a mark.
        /// </summary>
        private bool IsCombiningDiacriticalMark(char c)
        {
            var cat = char.GetUnicodeCategory(c);
            return cat == UnicodeCategory.SpacingCombiningMark || cat == UnicodeCategory.NonSpacingMark || cat == UnicodeCategory.EnclosingMark;
        }

        private void CheckHeadStyle(ref IEnumerable<HtmlNode> headStyles)
        {
            foreach (var headStyle in headStyles)
            {
                var modified = false;
                var processed = new List<string>();
                var styles = headStyle.InnerHtml.Split('}');
                foreach (var style in styles)
                {
                    var styleProperties = style.Split('{');
                    //take the style key as is, just edit the style properties
                    if (styleProperties.Length == 2)
                    {
                        // Cleans the declarations in place inside the array, so joining the array
                        // rebuilds the rule with the selector untouched.
                        if (CleanStyle(ref styleProperties[1]))
                        {
                            processed.Add(string.Join("{", styleProperties));
                            modified = true;
                        }
                        else
                        {
                            processed.Add(style);
                        }
                    }
                    else
                    {
                        processed.Add(style);
                    }
                    Array.Clear(styleProperties, 0, styleProperties.Length);
                }
                Array.Clear(styles, 0, styles.Length);
                if (modified)
                {
                    headStyle.InnerHtml = string.Join("}", processed);
                }
                processed.Clear();
            }
        }

        /// <summary>
        /// Removes style properties that Aspose doesn't support
        /// </summary>
        /// <param name="styleString">style string or css definition</param>
        /// <returns>true, if the style has changed</returns>
        protected bool CleanStyle(ref string styleString)
        {
            var found = false;
            var processed = new List<string>();
            var properties = styleString.Split(';');
            foreach (var prop in properties)
            {
                if (prop.Contains("position:absolute"))
                {
                    // don't keep it, Aspose cannot handle it well
                    found = true;
                } else if (prop.Contains("display"))
                {
                    // remove completely, screws Aspose and our model
                    found = true;
                }
                else if (prop.Contains("\"inherit\""))
                {
                    // Aspose fails, if one tries to inherit from its css font-definitions
                    // it is replaced by the suggested 'inherit' keyword for that style attribute
                    processed.Add(prop.Replace("\"inherit\"", "inherit"));
                    found = true;
                }
                else if (prop.Contains("'inherit'"))
                {
                    processed.Add(prop.Replace("'inherit'", "inherit"));
                    found = true;
                }
                else processed.Add(prop);
            }
            Array.Clear(properties, 0, properties.Length);
            if (found)
            {
                // styleString is reassigned only when something matched, so unchanged input keeps
                // its exact original text.
                styleString = string.Join(";", processed);
            }
            processed.Clear();
            return found;
        }

        /// <summary>
        /// Reads the file, processes it and overwrites it in place only when processing succeeds;
        /// on false the file is left as it was.
        /// </summary>
        public bool ProcessResult(string filename, string outdir)
        {
            var rawHtml = File.ReadAllText(filename);
            var fresh = ProcessInMemory(rawHtml, outdir);
            if (fresh != null)
            {
                File.WriteAllText(filename, fresh);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the whole pipeline on a string: regex cleanup, then CheckHTML, then Handlespan for
        /// ids. It returns the final markup, or null after reporting status -1.
        /// </summary>
        public string ProcessInMemory(string rawText, string outdir)
        {
            // non breaking space has to be replaced
            // /u00A0 is regex encoding
            // &#xa0; is HTML encoding
            // &nbsp; is HTML Escape
            var firstcheck =
                Regex.Replace(
                    Regex.Replace(Regex.Replace(Regex.Replace(rawText, @"\u00A0", " "), "&#xa0;", " "), @"\r",
                        string.Empty), "&nbsp;", " ");
            //remove absolute positions and letter spacing
            var secondcheck = 
                Regex.Replace(
                    Regex.Replace(
                        Regex.Replace(firstcheck, "style=\"width:35.45pt; text-indent:0pt; display:inline-block\">", "class='pre-ws'>\t"), 
                        "</span><span style=\"font-family:'Apple Color Emoji'; color:#?\\w{6}?\">", 
                        string.Empty), 
                    "\\s*letter-spacing:-?\\d+\\.?(\\d+)?pt;?", string.Empty);
            // Every rewrite in the second stage shortens the text, so a length difference means at
            // least one of them matched. In that case a warning is issued through a
            // CallbackHandler that forwards to the receiver when one is set.
            if (secondcheck.Length != firstcheck.Length)
            {
                var fixer = new CallbackHandler();
                if (CallbackReceiver != null)
                {
                    fixer.SetCallbackConverter(CallbackReceiver);
                }
                fixer.Warning("found absolute positions");
            }
            // Dropping the reference lets the forced collection reclaim the intermediate copy
            // before parsing.
            firstcheck = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Log.IsTraceEnabled) Log.Trace("### check html ###");
            var fixedHtml = CheckHTML(secondcheck, outdir);
            if (fixedHtml != null)
            {
                if (Log.IsTraceEnabled) Log.Trace("###################################### handlespan ############");
                // inner spans need to be moved to character level
                var add2ids = Handlespan(fixedHtml);
                fixedHtml = null;
                if (Log.IsTraceEnabled) Log.Trace("###################################### store it ############");
                if (Log.IsTraceEnabled) Log.Trace("###################################### did it ############");
                return add2ids;
            }
            if (CallbackReceiver != null) CallbackReceiver.Status(-1);
            return null;
        }

        /// <summary>
        /// Resolves an image source to a hash-based file name in outdir, moving the file on first
        /// use. For example, "img/pic.png" becomes "img/&lt;hex of hash&gt;.png", keeping the
        /// folder and extension. A source that resolves outside outdir, such as "../pic.png", or
        /// one that cannot be hashed, returns null, so the caller keeps the old src.
        /// </summary>
        private string GetImageFileName(string outdir, Dictionary<string, string> filelist, string image)
        {
            if (!filelist.TryGetValue(image, out var filename))
            {
                var origin = Path.Combine(outdir, image);
                if (!IsWithinDirectory(outdir, origin))
                    return null;
                var hash = PartialMD5.ComputeHash(origin);
                if (hash == null)
                    return null;
                var hashString = BitConverter.ToString(hash);
                // Clears the hash bytes once the hex string has been built from them.
                Array.Clear(hash, 0, hash.Length);
                var oldname = hashString.Replace("-", string.Empty);
                filename = image.Replace(Path.GetFileNameWithoutExtension(image), oldname);
                var destination = Path.Combine(outdir, filename);
                // If a file with that hash name already exists, such as an identical image under
                // another source name, nothing is moved or recorded, but the hash name is still
                // returned.
                if (!File.Exists(destination))
                {
                    try
                    {
                        File.Move(origin, destination);
                        filelist.Add(image, filename);
                        if (CallbackReceiver != null) CallbackReceiver.Image(destination);
                    }
                    catch (IOException ex)
                    {
                        // A failed move is only logged; the hash name is still returned and the
                        // source is not recorded in filelist.
                        Log.Error("exception during image copy occured: " + ex);
                    }
                }
                else
                {
                    if (Log.IsTraceEnabled) Log.Trace("I had already converted this file: " + destination + " was " + image);
                }
            }
            return filename;
        }

        private static bool IsWithinDirectory(string directory, string path)
        {
            try
            {
                // A trailing separator is appended so that a sibling such as "out2" is not taken
                // as lying inside "out". The comparison ignores case, and any exception from
                // resolving a path counts as outside.
                var root = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reparses the checked markup and gives every element that lacks an id the next AtlasID,
        /// in document order; text nodes get none. It then rewrites meta, br, img, hr and col tags
        /// into self-closing form, for example &lt;br&gt; becomes &lt;br/&gt;, and applies FormC
        /// normalization again. The input must contain a body, which CheckHTML guarantees.
        /// </summary>
        private string Handlespan(string source)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(source);
            var elements = doc.DocumentNode.SelectSingleNode("//body").Descendants();
            if (elements != null)
            {
                var list = elements.ToList();
                foreach (var item in list)
                {
                    //this is for pdftotext output artefacts without ids
                    if (item.HasAttributes)
                    {
                        if (item.Attributes["id"] == null)
                        {
                            item.Attributes.Add("id", AtlasID.ToString());
                            AtlasID++;
                        }
                    }
                    else
                    {
                        if (item.NodeType != HtmlNodeType.Text)
                        {
                            item.Attributes.Add("id", AtlasID.ToString());
                            AtlasID++;
                        }
                    }
                }
                list.Clear();
            }
            var result = doc.DocumentNode.OuterHtml;
            doc = null;
            return
                Regex.Replace(
                    Regex.Replace(
                        Regex.Replace(
                            Regex.Replace(
                                Regex.Replace(result, @"<meta(.*?)>", "<meta$1/>"), @"<br(.*?)>", "<br$1/>"),
                            @"<img(.*?)>", "<img$1/>"), @"<hr(.*?)>", "<hr$1/>"), @"<col (.*?)>", "<col $1/>").Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Keeps only the file name with its extension, so "C:\docs\a.docx" gives "a.docx".
        /// </summary>
        public void setDocumentName(string filepath)
        {
            DocumentName = Path.GetFileName(filepath);
        }

        /// <summary>
        /// Splits the assembly's full name on commas. The first field is the simple name, and the
        /// part after '=' in the second field is the Version value. GetCallingAssembly yields the
        /// assembly of the method that called this one.
        /// </summary>
        protected void GetAssemblyMetadata(ref string name, ref string version)
        {
            var assemblyname = Assembly.GetCallingAssembly().FullName;
            if (assemblyname == null)
            {
                throw new ArithmeticException("Could not determine current assembly name");
            }
            var originalname = assemblyname.Split(',');
            var valuepair = originalname[1].Split('=');
            name = originalname[0];
            version = valuepair[1];
        }

        /// <summary>
        /// Builds the doctype, the opening html tag and a complete head with both utf-8 metas, a
        /// generator meta and a fixed title. The html element is left open, so the caller must
        /// append the body and the closing tag, as SaveEmpty does.
        /// </summary>
        public string CreateHeader()
        {
            var sb = new StringBuilder();
            sb.Append("<!DOCTYPE html>\n<html>");
            sb.Append("<head>");
            sb.Append("<meta charset=\"utf-8\"/><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/>");
            sb.Append("<meta name=\"generator\" content=\"pure text\"/>");
            sb.Append("<title>ATLAS.ti</title>");
            sb.Append("</head>");
            return sb.ToString();
        }
    }

}
