/*
 * Post-processes converted HTML into a normalized form in which elements carry sequential numeric
 * id attributes. ProcessResult or ProcessInMemory strips stray whitespace and style fragments with
 * regular expressions. CheckHTML then parses the markup, rewrites the head, hoists nested blocks
 * with FlattenHierachy, renumbers anchors with FindAnchorIDs, and prunes and restructures the body
 * with CheckBranch, which uses RemoveNode and FindParent for its edits. Handlespan re-parses that
 * result, gives ids to the remaining elements and closes void tags. AtlasID counts on across
 * CheckHTML and Handlespan in that order, while AnchorTargets, Filelist and OutDir are reset on
 * every CheckHTML call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using HtmlAgilityPack;
using RENVETIX.ElsaTia.Common;
using NLog;
using System.Reflection;
using System.Globalization;
using System.Security.Cryptography;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    /// <summary>
    /// Holds the state of one conversion run, so one instance should process one document at a
    /// time: the id counter, anchor map and image map are fields that CheckHTML resets and its
    /// helpers mutate.
    /// </summary>
    public class RENVETIXConverter
    {
        /// <summary>
        /// Null when the parameterless constructor was used; every notification below checks for
        /// null first, so a converter without a receiver just skips image, warning, error and
        /// status reporting.
        /// </summary>
        protected readonly IConverterCallback CallbackReceiver;
        /// <summary>
        /// Next numeric id to hand out. Init sets it to 0, CheckHTML restarts it at 1 because body
        /// always receives id 0, FindAnchorIDs consumes ids for anchors, and Handlespan continues
        /// from wherever that left off.
        /// </summary>
        protected int AtlasID;
        /// <summary>
        /// Reused by GetAtlasID so each call clears and refills one buffer instead of allocating a
        /// new one.
        /// </summary>
        protected StringBuilder AtlasIDBuilder;
        /// <summary>
        /// Counts spans removed or merged during one CheckHTML call; it is reset there and only
        /// written to the trace log.
        /// </summary>
        protected uint Spanner;
        /// <summary>
        /// Incremented on each recursive descent of CheckBranch and never decremented, so it is a
        /// running total of descents since Init rather than the current depth.
        /// </summary>
        protected uint RecursionCounter;

        /// <summary>
        /// Maps an original img src value to its hash-based replacement, so repeated references to
        /// the same image within one CheckHTML call reuse the first rename instead of hashing and
        /// moving again.
        /// </summary>
        protected Dictionary<string, string> Filelist;
        /// <summary>
        /// Maps an original anchor key, taken from either a name or an id attribute, to the numeric
        /// id it was given; both attributes share this single key space and the first node seen
        /// with a key wins.
        /// </summary>
        protected Dictionary<string, int> AnchorTargets;
        /// <summary>
        /// Directory against which relative img src values are resolved and where renamed images
        /// end up; set from the outdir argument of CheckHTML.
        /// </summary>
        protected string OutDir;
        /// <summary>
        /// File name without directory, set by setDocumentName; used for the document name meta
        /// only when OriginalFile is null.
        /// </summary>
        protected string DocumentName;
        public string Password;
        /// <summary>
        /// Passed to Helper.WriteExceptionData when renaming the output file fails.
        /// </summary>
        public string Logpath;
        /// <summary>
        /// When set, takes precedence over DocumentName as the content of the document name meta
        /// element.
        /// </summary>
        public string OriginalFile;
        /// <summary>
        /// Written into an application meta element only when not null; ApplicationVersion below
        /// follows the same rule.
        /// </summary>
        public string Application;
        public string ApplicationVersion;
        /// <summary>
        /// Lowercase tag names treated as block level by IsBlockElement, which drives block
        /// hoisting in FlattenHierachy, br splitting and inline wrapping in CheckBranch;
        /// comparisons lowercase the input first.
        /// </summary>
        protected string[] BlockElements;

        private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

        public RENVETIXConverter()
        {
            Init();
        }

        /// <summary>
        /// Stores the receiver before Init runs, so the callback is already in place for everything
        /// Init and later calls do.
        /// </summary>
        public RENVETIXConverter(IConverterCallback converterCallback)
        {
            CallbackReceiver = converterCallback;
            Init();
        }

        /// <summary>
        /// Resets the public settings and the id counter to defaults and logs the versions of the
        /// two document libraries in use. It does not create AnchorTargets or Filelist; those are
        /// built by CheckHTML, which is the only caller of the methods that use them.
        /// </summary>
        protected virtual void Init()
        {
            Log.Trace("aspose words version: " + Aspose.Words.BuildVersionInfo.Version);
            Log.Trace("aspose imaging version: " + Aspose.Imaging.BuildVersionInfo.FileVersion);
            Password = null;
            OriginalFile = null;
            Application = null;
            ApplicationVersion = null;
            AtlasID = 0;
            Logpath = string.Empty;
            RecursionCounter = 0;
            AtlasIDBuilder = new StringBuilder();
            // FlattenHierachy renames top-level div elements to p, but div stays in this list so
            // that nested div children are still recognized as blocks and hoisted before they are
            // renamed.
            BlockElements = new string[] { "p", "h1", "h2", "h3", "h4", "h5", "h6", "div", "table", "ol", "ul", "blockquote", "pre"};
        }

        /// <summary>
        /// Writes a minimal document with the same skeleton the processed output has: the shared
        /// header, a pre-wrap body with id 0 holding one paragraph id 1 and one span id 2 that
        /// contains a single space, so the result is not an empty body.
        /// </summary>
        public void SaveEmpty(string outfile)
        {
            string pre = CreateHeader()
            + "<body style=\"white-space:pre-wrap\" id=\"0\"><p id=\"1\"><span id=\"2\"> </span></p></body></html>";
            File.WriteAllText(outfile, pre);
        }

        /// <summary>
        /// Builds an attribute fragment with a leading space and post-increments the counter, e.g.
        /// AtlasID 5 yields ` id="5"` and leaves AtlasID at 6.
        /// </summary>
        protected string GetAtlasID()
        {
            AtlasIDBuilder.Clear();
            AtlasIDBuilder.Append(" id=\"");
            AtlasIDBuilder.Append(AtlasID++);
            AtlasIDBuilder.Append("\"");
            return AtlasIDBuilder.ToString();
        }


        /// <summary>
        /// Replaces the file name (not the directory parts) with the uppercase hex of
        /// the partial MD5. If the move fails, the callback gets FINALIZEERROR instead of URL and
        /// Status.
        /// </summary>
        public void RenameFile(string outfile)
        {
            string fileName = string.Empty;
            try
            {
                //calc md5 of docx
                string md5 = BitConverter.ToString(PartialMD5.ComputeHash(outfile)).Replace("-", string.Empty);
                string filenameonly = Path.GetFileNameWithoutExtension(outfile);
                // Keeps the directory and extension and swaps only the base name, e.g.
                // dir/out.html with hash bytes 0A-1B becomes dir/0A1B.html; the null-coalescing
                // guards against a null directory so Path.Combine still receives a string.
                fileName = Path.Combine(Path.GetDirectoryName(outfile) ?? string.Empty, md5 + Path.GetExtension(outfile));
                // File.Move throws when the destination already exists, so an output whose hash
                // name is already present ends in the catch block and reports FINALIZEERROR
                // instead of URL and Status.
                File.Move(outfile, fileName);
                
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.URL(fileName);
                    // Status 0 is sent only after the move succeeded and the URL was reported;
                    // ProcessInMemory uses -1 for a document it could not process.
                    CallbackReceiver.Status(0);
                }
            }
            catch (Exception e)
            {
                // When the hash step throws, fileName is still the empty string set above, since
                // it is only assigned after the hash has been computed.
                Helper.WriteExceptionData(e, outfile, Path.GetDirectoryName(fileName), Logpath);
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Exception(Exceptions.FINALIZEERROR);
                }
            }
        }

        /// <summary>
        /// Parses the HTML, normalizes the head, then runs the three body passes in a fixed order
        /// and finally removes paragraphs left without children. Returns the serialized document in
        /// Unicode form C, or null (after reporting UNKNOWNFORMAT) when no body exists. The head
        /// lookup is used without a null check, so the input is expected to contain a head element.
        /// </summary>
        public string CheckHTML(string html, string outdir)
        {
            HtmlDocument doc = new HtmlDocument();
            // With this option set, elements without children are written in self-closing form, so
            // this first serialization already closes empty elements.
            doc.OptionWriteEmptyNodes = true;
            doc.LoadHtml(html);
            doc.OptionDefaultStreamEncoding = Encoding.UTF8;
            // Reset here so the span count logged below covers only this document.
            Spanner = 0;

            //add meta content tags to head node            
            HtmlNode head = doc.DocumentNode.SelectSingleNode("//head");
            // Matching is exact and case-sensitive: the attribute must read Content-Type and, in
            // the loop below, the content must be text/html; charset=utf-8 in lowercase, otherwise
            // the document counts as lacking a UTF-8 declaration.
            IEnumerable<HtmlNode> meta = head.Descendants("meta").Where(n => n.GetAttributeValue("http-equiv", "").Equals("Content-Type"));
            bool hasUTF = false;
            if (!meta.Any())
            {
                hasUTF = false;
            }
            else
            {

                foreach (HtmlNode mnode in meta)
                {
                    if (mnode.GetAttributeValue("content", "").Equals("text/html; charset=utf-8"))
                    {
                        hasUTF = true;
                        break;
                    }
                }
            }

            // Without a matching declaration both meta forms are appended at the end of head. With
            // one present, a charset meta is still inserted after the first head child unless that
            // child already declares utf-8; a leading whitespace text node has no attributes and
            // so also triggers the insert.
            if (!hasUTF)
            {
                head.AppendChild(HtmlNode.CreateNode("<meta charset=\"utf-8\"/>"));
                head.AppendChild(HtmlNode.CreateNode("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/>"));
            }
            else if (!head.FirstChild.GetAttributeValue("charset", "").Equals("utf-8"))
            {
                head.InsertAfter(HtmlNode.CreateNode("<meta charset=\"utf-8\"/>"), head.FirstChild);
            }


            //add other meta content tags to head node
            string assname = string.Empty;
            string assversion = string.Empty;
            // Name and version come from the full name of the assembly that calls
            // GetAssemblyMetadata; see that method for how the string is split.
            GetAssemblyMetadata(ref assname, ref assversion);
            head.AppendChild(HtmlNode.CreateNode("<meta name=\"assembly name\" content=\"" + assname + "\"/>"));
            head.AppendChild(HtmlNode.CreateNode("<meta name=\"assembly version\" content=\"" + assversion + "\"/>"));

            if (OriginalFile != null)
            {
                head.AppendChild(HtmlNode.CreateNode("<meta name=\"document name\" content=\"" + OriginalFile + "\"/>"));
            }
            else
            {
                head.AppendChild(HtmlNode.CreateNode("<meta name=\"document name\" content=\"" + DocumentName + "\"/>"));
            }

            if (Application != null)
            {
                head.AppendChild(HtmlNode.CreateNode("<meta name=\"application\" content=\"" + Application + "\"/>"));
            }

            if (ApplicationVersion != null)
            {
                head.AppendChild(HtmlNode.CreateNode("<meta name=\"application version\" content=\"" + ApplicationVersion + "\"/>"));
            }

            //check head, handle style tags 
            IEnumerable<HtmlNode> headStyles = head.Descendants("style");
            // Existing style blocks are cleaned before the global block below is added, so only
            // author styles go through CleanStyle.
            if (headStyles.Any())
                CheckHeadStyle(ref headStyles);


            //add style tage in headtag to guarantee line wrapping
            StringBuilder styleBuilder = new StringBuilder();
            styleBuilder.Append("<style type=\"text/css\">");
            styleBuilder.Append("p { ");
            styleBuilder.Append("margin-top: 0px; ");
            styleBuilder.Append("margin-bottom: 0px; ");
            styleBuilder.Append("} ");
            styleBuilder.Append("table { ");
            styleBuilder.Append("table-layout: fixed; ");
            styleBuilder.Append("word-wrap: break-word; ");
            styleBuilder.Append("border-collapse: collapse; ");
            styleBuilder.Append("}");
            styleBuilder.Append("</style>");
            string globalstyles = styleBuilder.ToString();
            styleBuilder.Clear();    
            HtmlNode stylenode = HtmlNode.CreateNode(globalstyles);
            head.AppendChild(stylenode);

            // Ensures a title element exists; an empty one is appended when none is present.
            if (!head.Descendants("title").Any())
            {
                head.AppendChild(HtmlNode.CreateNode("<title>"));
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();

            // A missing body is treated as an unreadable format: the receiver gets UNKNOWNFORMAT
            // and ProcessInMemory turns the null return into Status -1.
            HtmlNode bodyNode = doc.DocumentNode.SelectSingleNode("//body");
            if (bodyNode == null)
            {
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Exception(Exceptions.UNKNOWNFORMAT);
                }
                return null;
            }

            // Body always becomes id 0 with pre-wrap white space, matching the skeleton written by
            // SaveEmpty and CreateHeader.
            bodyNode.SetAttributeValue("style", "white-space:pre-wrap");
            bodyNode.SetAttributeValue("id", "0");

            //process the body node
            AtlasID = 1;
            AnchorTargets = new Dictionary<string, int>();
            Filelist = new Dictionary<string, string>();
            OutDir = outdir;


            // Order matters: hoisting first clones block parents, FindAnchorIDs then renumbers ids
            // so clones sharing a key keep only one, and CheckBranch last remaps href values using
            // the finished AnchorTargets map.
            FlattenHierachy(bodyNode.ChildNodes);
            FindAnchorIDs(bodyNode.ChildNodes);
            // CheckBranch gets every descendant of body and also recurses into children itself, so
            // nodes can be examined more than once; the node handlers are written so that a second
            // visit leaves an already fixed node as it is.
            CheckBranch(bodyNode.Descendants());
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Log.Trace("surpressed " + Spanner +  " spans");

            //cleanup empty nodes
            HtmlNodeCollection emptyP = doc.DocumentNode.SelectNodes("//p");
            if (emptyP != null)
            {
                foreach (HtmlNode n in emptyP)
                {
                    if (!n.HasChildNodes)
                    {
                        Log.Trace("found empty paragraph");
                        n.Remove();
                    }
                }
            }
            // Form C composes base letters with following combining marks where a precomposed
            // character exists, e.g. e followed by U+0301 becomes U+00E9.
            return doc.DocumentNode.OuterHtml.Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Hoists block elements nested in top-level nodes up to the level of those nodes,
        /// repeating until a pass changes nothing. Example: p[A, div[B], C] becomes p[A], div[B],
        /// p'[C], where p' is a shallow clone of p that collects the children after the hoisted
        /// block. A top-level node whose first child is a block is left empty, e.g. p[div[B]] gives
        /// p[], div[B], p'[]; such empties are removed later. Table children are never inspected,
        /// so blocks inside tables stay where they are.
        /// </summary>
        private void FlattenHierachy(IEnumerable<HtmlNode> Nodes)
        {
            if (Nodes == null)
            {
                return;
            }

            bool somethinghappened;
            do
            {
                // Nodes is the live child collection of body, so copying it on every pass picks up
                // the nodes inserted by the previous pass; iterating the live collection directly
                // would see it change during the loop.
                List<HtmlNode> nodeIter = Nodes.ToList();
                somethinghappened = false;
                foreach (HtmlNode node in nodeIter)
                {
                    if (string.Equals(node.Name, "div", StringComparison.OrdinalIgnoreCase))
                    {
                        // Only nodes at this level are renamed; a div hoisted during this pass is
                        // renamed on the next pass, after its own children have been checked as
                        // block elements.
                        node.Name = "p";
                    }
                    if (node.HasChildNodes && !string.Equals(node.Name, "table", StringComparison.OrdinalIgnoreCase))
                    {
                        List<HtmlNode> ChildIter = node.ChildNodes.ToList();
                        HtmlNode target = node;
                        foreach (HtmlNode child in ChildIter)
                        {
                            // The block child is moved right after the current target and a fresh
                            // empty clone is placed after it, so each later inline child lands in
                            // the newest clone and document order is preserved.
                            if (IsBlockElement(child.Name))
                            {
                                somethinghappened = true;
                                child.Remove();
                                node.ParentNode.InsertAfter(child, target);
                                target = node.CloneNode(false);
                                node.ParentNode.InsertAfter(target, child);
                            }

                            else if (!target.Equals(node))
                            {
                                somethinghappened = true;
                                child.Remove();
                                target.AppendChild(child);
                            }
                        }
                        ChildIter.Clear();
                    }
                }
                nodeIter.Clear();
            } while (somethinghappened);
        }

        /// <summary>
        /// Walks the tree depth first and gives anchor targets new sequential ids. A name attribute
        /// takes precedence over an id, and both attributes are always removed. The first node
        /// using a key gets the next AtlasID; a later node with the same key loses its id entirely
        /// and gets a new one only in Handlespan. Example: &lt;a name="x"&gt; then &lt;p id="x"&gt;
        /// yields id 1 on the a and no id on the p.
        /// </summary>
        private void FindAnchorIDs(IEnumerable<HtmlNode> Nodes)
        {
            if (Nodes == null)
            {
                return;
            }

            List<HtmlNode> nodeList = Nodes.ToList();
            int size = nodeList.Count;
            for (int i = 0; i < size; i++)
            {
                HtmlNode node = nodeList[i];
                // The existing id is dropped before the name is checked, so a node carrying both
                // attributes ends up with the numeric id derived from its name, or with no id at
                // all when that name was already used.
                if (node.Attributes["name"] != null)
                {
                    node.Attributes.Remove("id");
                    if (!AnchorTargets.ContainsKey(node.Attributes["name"].Value))
                    {
                        //name attribute is never used, add id
                        node.Attributes.Add("id", AtlasID.ToString());
                        AnchorTargets.Add(node.Attributes["name"].Value, AtlasID);
                        AtlasID++;
                        Log.Trace("replaced anchor " + node.InnerHtml);
                    }
                    node.Attributes.Remove("name");
                }
                else if (node.Attributes["id"] != null)
                {
                    string key = node.Attributes["id"].Value;
                    node.Attributes.Remove("id");
                    if (!AnchorTargets.ContainsKey(key))
                    {
                        //name attribute is never used, add id
                        node.Attributes.Add("id", AtlasID.ToString());
                        AnchorTargets.Add(key, AtlasID);
                        AtlasID++;
                        Log.Trace("replaced anchor " + node.InnerHtml);
                    }
                }
                if (node.HasChildNodes)
                {
                    FindAnchorIDs(node.ChildNodes);
                }
            }
            nodeList.Clear();
        }


        /// <summary>
        /// Restructures the subtree in nested passes. For each node, children are processed first
        /// by recursion, then its style and href are fixed, and then the tag-specific handler runs.
        /// A handler that reshapes the tree sets POP, which restarts the pass over a fresh snapshot
        /// of Nodes. After the passes, the last snapshot gets a cleanup of empty nodes and a merge
        /// of adjacent spans. Returns true when this level changed anything, which makes the
        /// calling level stop its loop and start over.
        /// </summary>
        private bool CheckBranch(IEnumerable<HtmlNode> Nodes)
        {
            if (Nodes == null)
            {
                return false;
            }

            bool somethinghappened = false;
            bool POP;
            List<HtmlNode> nodeList;
            do
            {
                POP = false;
                // Nodes may be a live child collection or a lazy descendant query; copying it each
                // pass gives a stable list while handlers remove and insert siblings.
                nodeList = Nodes.ToList();
                foreach (HtmlNode node in nodeList)
                {
                    //clean style info
                    if (!node.HasChildNodes && node.NodeType != HtmlNodeType.Text)
                    {
                        Log.Trace("node: " + node.OuterHtml);
                    }
                    else if (node.NodeType == HtmlNodeType.Text && node.InnerText.Length == 0)
                    {
                        Log.Trace("empty text node: " + node.OuterHtml);
                    }
                    else if (node.HasChildNodes)
                    {
                        RecursionCounter++;
                        // A true result means the child level changed the tree, so the current
                        // snapshot may be stale; the loop breaks out and, because POP is set,
                        // starts the pass again.
                        POP = CheckBranch(node.ChildNodes);
                        if (POP)
                        {
                            break;
                        }
                    }
                    if (node.HasAttributes)
                    {

                        //change anchor names
                        if (node.Attributes.Contains("style"))
                        {
                            string style = node.Attributes["style"].Value;
                            // CleanStyle reports whether it changed anything; the attribute is
                            // removed and re-added only then, which moves style to the end of the
                            // attribute list.
                            if (CleanStyle(ref style))
                            {
                                node.Attributes.Remove("style");
                                node.Attributes.Add("style", style);
                            }
                        }

                        if (node.Attributes["href"] != null)
                        {
                            // The first character is dropped on the assumption that it is a
                            // fragment marker, e.g. #_Toc1 becomes key _Toc1; with
                            // AnchorTargets[_Toc1] = 7 the link becomes #7, and hrefs whose key is
                            // not in the map stay unchanged.
                            string anchor = node.Attributes["href"].Value.Substring(1);
                            if (AnchorTargets.ContainsKey(anchor))
                            {
                                node.Attributes.Remove("href");
                                node.Attributes.Add("href", "#" + AnchorTargets[anchor]);
                            }
                        }
                    }

                    if (node.NodeType == HtmlNodeType.Text)
                    {
                        //in case text is outside span, wrap it
                        if (node.ParentNode != null && node.ParentNode.ChildNodes.Count <= 1)
                        {
                            string parenttype = node.ParentNode.Name.ToLower();
                            if (parenttype == "p" || parenttype == "div" || parenttype == "body")
                            {
                                Log.Trace("found text outside, wrap it in a span");
                                HtmlNode span = HtmlNode.CreateNode("<span></span>");
                                HtmlNode parent = node.ParentNode;
                                // The new span takes the text node's place first and then receives
                                // the text node, so the text keeps its position in the parent.
                                parent.ReplaceChild(span, node);
                                span.AppendChild(node);
                            }
                        }
                        // Text nodes never reach the tag switch below; an empty name would match
                        // nothing useful there anyway.
                        continue;
                    }
                    //remove empty nodes (otherwise scode == 0)
                    string nodeName = node.Name.ToLower();
                    switch (nodeName)
                    {
                        // An empty div is removed together with any ancestors it leaves empty. A
                        // div that is not empty and sits inside a span, p or div has its children
                        // appended to the end of that parent and is then removed, so its content
                        // moves after the parent's other children.
                        case "div":
                            if (!node.HasChildNodes)
                            {
                                Log.Trace("empty div node");
                                RemoveNode(node);
                                POP = true;
                                continue;
                            }
                            HtmlNode parent = node.ParentNode;
                            string parentName = parent.Name.ToLower();
                            if (!parentName.Equals("span")
                            && !parentName.Equals("p")
                            && !parentName.Equals("div"))
                            {
                                continue;
                            }
                            parent.AppendChildren(node.ChildNodes);
                            node.Remove();
                            POP = true;
                            continue;
                        case "a":
                            // An empty anchor gets a span holding a single space so it has content
                            // and its id still has an element to point at.
                            if (node.HasChildNodes)
                            {
                                continue;
                            }
                            Log.Trace("empty a node");
                            HtmlNode ans = HtmlNode.CreateNode("<span> </span>");
                            node.AppendChild(ans);
                            POP = true;
                            continue;
                        case "p":
                            if(node.HasChildNodes)
                            {
                                continue;
                            }
                            Log.Trace("empty p node");
                            if (node.ParentNode == null)
                            {
                                continue;
                            }
                            // Removed from its parent directly rather than through RemoveNode, so
                            // ancestors that become empty are left in place for other passes to
                            // handle.
                            node.ParentNode.RemoveChild(node);
                            POP = true;
                            continue;
                        case "span":
                            // clean empty span style content
                            HtmlNode span = node;
                            // An empty span whose style sets a width receives a single space and
                            // is kept, so the width still takes effect; any other empty span is
                            // removed through RemoveNode and counted in Spanner.
                            if (!node.HasChildNodes)
                            {
                                //ignore empty span with width attribute
                                if (node.Attributes.Contains("style"))
                                {
                                    string style = node.Attributes["style"].Value;
                                    if (style.Contains("width:"))
                                    {
                                        HtmlTextNode whitenode = (HtmlTextNode)HtmlNode.CreateNode(" ");
                                        node.AppendChild(whitenode);
                                    }
                                }
                                if (!node.HasChildNodes)
                                {
                                    Log.Trace("found empty span, removed it");
                                    //empty span, remove element
                                    RemoveNode(node);
                                    span = null;
                                    Spanner++;
                                    POP = true;
                                    continue;
                                }
                                continue;
                            }
                            // When a span's text begins with combining marks, the leading run of
                            // marks is moved onto the end of the previous span's first child.
                            // Example: span "e" then span U+0301 "x" becomes span e followed by
                            // U+0301, and span "x". A span left with no text is removed. When
                            // there is no previous span or it has no child, the whole span,
                            // including any text after the marks, is removed.
                            if (span.ChildNodes.Count() == 1 && span.FirstChild.NodeType == HtmlNodeType.Text)
                            {
                                HtmlNode textnode = span.FirstChild;
                                string content = textnode.InnerText;
                                if (content.Length > 0 && IsCombiningDiacriticalMark(content[0]))
                                {
                                    char firstchar = content[0];
                                    //handle diacritic
                                    HtmlNode previousSibling = span.PreviousSibling;
                                    if (previousSibling != null && string.Equals(previousSibling.Name,"span",StringComparison.OrdinalIgnoreCase))
                                    {
                                        HtmlNode innerPrevious = previousSibling.FirstChild;
                                        if (innerPrevious != null)
                                        {
                                            StringBuilder sb = new StringBuilder();
                                            sb.Append(firstchar);
                                            for (int charIndex = 1; charIndex < content.Length; charIndex++)
                                            {
                                                firstchar = content[charIndex];
                                                if (!IsCombiningDiacriticalMark(firstchar))
                                                {
                                                    break;
                                                }
                                                sb.Append(firstchar);
                                            }
                                            string diacritics = sb.ToString();
                                            if (diacritics.Length > 0)
                                            {
                                                textnode.InnerHtml = content.Substring(diacritics.Length);
                                                sb.Insert(0, innerPrevious.InnerHtml);
                                                innerPrevious.InnerHtml = sb.ToString();
                                            }
                                            if (textnode.InnerText.Length == 0)
                                            {
                                                RemoveNode(span);
                                            }
                                        }
                                        else
                                        {
                                            RemoveNode(span);
                                        }
                                    }
                                    else
                                    {
                                        RemoveNode(span);
                                    }
                                }
                            }
                            if (span != null)
                            {
                                if (span.ParentNode != null)
                                {
                                    
                                    // A span nested in a span is deep-cloned to the end of its
                                    // nearest enclosing block, as found by FindParent, and the
                                    // original is removed. Example: p[span a["x", span b["y"]]]
                                    // becomes p[span a["x"], span b["y"]]; content the block
                                    // already holds after the outer span then comes before the
                                    // moved span.
                                    if (string.Equals(span.ParentNode.Name, "span", StringComparison.OrdinalIgnoreCase))
                                    {
                                        HtmlNode grandparent = FindParent(span);
                                        if (grandparent == null)
                                        {
                                            continue;
                                        }
                                        HtmlNode clone = span.Clone();
                                        grandparent.AppendChild(clone);
                                        RemoveNode(span);
                                        POP = true;
                                    }
                                    else if (string.Equals(span.ParentNode.Name, "tr", StringComparison.OrdinalIgnoreCase))
                                    {
                                        span.ParentNode.AppendChildren(span.ChildNodes);
                                        span.Attributes.Remove("id");
                                        foreach (HtmlAttribute att in span.Attributes)
                                        {
                                            if (span.ParentNode.Attributes.Contains(att.Name))
                                            {
                                                var tmpAttrib = span.ParentNode.Attributes[att.Name];
                                                span.ParentNode.Attributes.Remove(tmpAttrib);
                                                tmpAttrib.Value = tmpAttrib.Value + "; " + att.Value;
                                                span.ParentNode.Attributes.Append(tmpAttrib);
                                            }
                                            else
                                            {
                                                span.ParentNode.Attributes.Append(att);
                                            }
                                        }
                                        span.Remove();
                                    }
                                }
                            }
                            continue;
                        case "img":
                            // The src attribute is read without a null check, so every img
                            // reaching this case is expected to have one. The value is replaced by
                            // the hash-based name from GetImageFileName, or kept unchanged when
                            // the path lies outside OutDir.
                            string origsource = node.Attributes["src"].Value;
                            string imagesource = GetImageFileName(OutDir, Filelist, origsource);
                            node.Attributes["src"].Value = imagesource;
                            continue;
                        // A br directly under body is wrapped in a new paragraph. Otherwise the
                        // walk climbs ancestors while each node is the last child of its parent.
                        // It stops at a td, where the br is left alone. At the first block
                        // ancestor, trailing br elements are split out into new paragraphs after
                        // that block. If some ancestor has content after the br, nothing is
                        // changed.
                        case "br":
                            bool isBottom = false;
                            HtmlNode upperparent = node.ParentNode;
                            HtmlNode previous = node;
                            if (string.Equals(upperparent.Name, "body", StringComparison.OrdinalIgnoreCase))
                            {
                                HtmlNode clone = node.Clone();
                                HtmlNode p = HtmlNode.CreateNode("<p>");
                                p.AppendChild(clone);
                                upperparent.ReplaceChild(p, node);
                                continue;
                            }
                            bool correctParent = true;
                            while (!string.Equals(upperparent.Name, "body", StringComparison.OrdinalIgnoreCase))
                            {
                                if (upperparent.LastChild.Equals(previous))
                                {
                                    isBottom = true;
                                }
                                else
                                {
                                    isBottom = false;
                                    correctParent = false;
                                    break;
                                }
                                if (IsBlockElement(upperparent.Name))
                                {

                                    //html page break separated by block, cleanup dirty content
                                    if (isBottom)
                                    {
                                        HtmlNode dirtyContentNode = node;
                                        // A paragraph whose only child is the br already is a
                                        // separate line, so it is left as it is.
                                        if (string.Equals(upperparent.Name, "p", StringComparison.OrdinalIgnoreCase) && upperparent.ChildNodes.Count == 1)
                                        {
                                            break;
                                        }
                                        // Each trailing br is moved into its own new paragraph
                                        // inserted directly after the block, so earlier ones land
                                        // in front of later ones. Example: p["x", br1, br2]
                                        // becomes p["x"], p[br1], p[br2]. The loop stops at the
                                        // first non-br sibling, or when the block would be left
                                        // with a single child.
                                        do
                                        {
                                            HtmlNode previousdn = dirtyContentNode.PreviousSibling;
                                            dirtyContentNode.Remove();

                                            HtmlNode fixedTag = HtmlNode.CreateNode("<p>");
                                            fixedTag.AppendChild(dirtyContentNode);
                                            upperparent.ParentNode.InsertAfter(fixedTag, upperparent);
                                            dirtyContentNode = previousdn;
                                            if (upperparent.ChildNodes.Count <= 1 || dirtyContentNode == null)
                                            {
                                                break;
                                            }

                                        } while (string.Equals(dirtyContentNode.Name, "br", StringComparison.OrdinalIgnoreCase));
                                    }
                                    break;
                                }
                                //ignore br is table nodes
                                if (string.Equals(upperparent.Name, "td", StringComparison.OrdinalIgnoreCase))
                                {
                                    correctParent = false;
                                    break;
                                }
                                previous = upperparent;
                                upperparent = upperparent.ParentNode;
                            }
                            if (correctParent)
                            {
                                if (!isBottom)
                                {
                                    if (!string.Equals(node.ParentNode.Name, "p", StringComparison.OrdinalIgnoreCase))
                                    {
                                        HtmlNode remembered = node.ParentNode;
                                        node.Remove();
                                        HtmlNode newP = HtmlNode.CreateNode("<p>");
                                        newP.AppendChild(node);
                                        remembered.ParentNode.InsertAfter(newP, remembered);
                                    }
                                }
                            }
                            continue;
                        // Adds a colgroup with one col per column when the table has none, wraps
                        // direct tr children into a new tbody appended at the end, or drops a
                        // trailing empty tbody when several exist, and finally puts the colgroup
                        // first. The column count is the largest number of td elements found under
                        // any row, e.g. rows with 2 and 3 cells give 3 col elements; th cells are
                        // not counted and descendant queries also count cells of nested tables.
                        case "table":

                            //add thead group
                            HtmlNodeCollection tableChildren = node.ChildNodes;
                            HtmlNode colgroup = HtmlNode.CreateNode("<colgroup>");
                            // ContainsNode compares tag names of direct children only, so a
                            // colgroup nested deeper does not count and a new one is built.
                            if (ContainsNode(colgroup, tableChildren))
                            {
                                colgroup = null;

                            }
                            else
                            {
                                HtmlNodeCollection numberOfCols = node.SelectNodes(".//tr");
                                int maxCols = 0;
                                int size = numberOfCols.Count();
                                for (int i = 0; i < size; i++)
                                {
                                    HtmlNodeCollection cols = numberOfCols[i].SelectNodes(".//td");
                                    if (cols != null && cols.Count > maxCols)
                                    {
                                        maxCols = cols.Count;
                                    }
                                }
                                if (maxCols > 0)
                                {
                                    for (int i = 0; i < maxCols; i++)
                                    {
                                        HtmlNode col = HtmlNode.CreateNode("<col />");
                                        colgroup.AppendChild(col);
                                    }
                                }
                                tableChildren = node.ChildNodes;
                            }


                            HtmlNode tbody = HtmlNode.CreateNode("<tbody>");
                            // Direct tr children are moved into a new tbody in their original
                            // order. If a tbody already exists, a superfluous empty last tbody is
                            // removed.
                            if (!ContainsNode(tbody, tableChildren))
                            {
                                List<HtmlNode> nodelist = tableChildren.ToList();

                                foreach (HtmlNode child in nodelist)
                                {
                                    if (string.Equals(child.Name, "tr", StringComparison.OrdinalIgnoreCase))
                                    {
                                        node.RemoveChild(child);
                                        tbody.AppendChild(child);
                                    }
                                }
                                nodelist.Clear();
                                node.AppendChild(tbody);

                            }
                            else if (string.Equals(node.LastChild.Name, "tbody", StringComparison.OrdinalIgnoreCase)
                                && !node.LastChild.HasChildNodes
                                && node.ChildNodes.Count(c => string.Equals(c.Name, "tbody", StringComparison.OrdinalIgnoreCase)) > 1)
                            {
                                node.RemoveChild(node.LastChild);
                            }
                            

                            if (colgroup != null)
                            {
                                node.PrependChild(colgroup);
                            }
                            continue;
                        // An hr below body is moved up next to its block-level ancestor, and any
                        // parents this leaves empty are removed with it. The hr goes before the
                        // ancestor that is a direct child of body.
                        case "hr":

                            if (string.Equals(node.ParentNode.Name, "body", StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }

                            HtmlNode parentnode = node.ParentNode;
                            // Climbs until parentnode is the ancestor that is a direct child of
                            // body; the null-conditional guards stop the climb on a detached
                            // subtree.
                            while (parentnode?.ParentNode != null && !string.Equals(parentnode.ParentNode.Name, "body", StringComparison.OrdinalIgnoreCase))
                            {
                                parentnode = parentnode.ParentNode;
                            }
                            HtmlNode clonednode = node.Clone();
                            parentnode.ParentNode?.InsertBefore(clonednode, parentnode);
                            RemoveNode(node);
                            POP = true;
                            continue;
                        // An empty cell receives a br so it keeps a line of height and is not
                        // dropped as an empty node elsewhere.
                        case "th":
                        case "td":
                            if (node.HasChildNodes)
                            {
                                continue;
                            }
                            HtmlNode newbr = HtmlNode.CreateNode("<br/>");
                            node.AppendChild(newbr);
                            continue;
                        // An empty tbody is given a single row and cell holding a br, so the table
                        // keeps at least one cell.
                        case "tbody":
                            if (node.HasChildNodes)
                            {
                                continue;
                            }
                            HtmlNode tr = HtmlNode.CreateNode("<tr>");
                            node.AppendChild(tr);

                            HtmlNode td = HtmlNode.CreateNode("<td>");
                            tr.AppendChild(td);

                            HtmlNode nr = HtmlNode.CreateNode("<br/>");
                            td.AppendChild(nr);
                            continue;
                        case "tr":
                        case "tfoot":
                        case "address":
                        case "article":
                        case "aside":
                        case "blockquote":
                        case "canvas":
                        case "dd":
                        case "dl":
                        case "figcaption":
                        case "figure":
                        case "footer":
                        case "h1":
                        case "h2":
                        case "h3":
                        case "h4":
                        case "h5":
                        case "h6":
                        case "li":
                        case "main":
                        case "nav":
                        case "noscript":
                        case "pre":
                        case "section":
                        case "b":
                        case "i":
                        case "em":
                        case "q":
                        case "strong":
                        case "sub":
                        case "sup":
                            // These tags are kept when they have any child and removed through
                            // RemoveNode when empty, which may also remove ancestors left empty.
                            if (node.HasChildNodes)
                            {
                                continue;
                            }
                            Log.Trace("found empty node: " + node.Name);
                            RemoveNode(node);
                            continue;
                        // Form controls are always removed, whether or not they have content.
                        case "button":
                        case "input":
                            RemoveNode(node);
                            Log.Trace("a form node " +node.Name);
                            continue;
                        // Tracked insertions and deletions are removed with their content; a
                        // non-empty one also reports CHANGEDDOCUMENT to the receiver, once per
                        // such element, and processing continues.
                        case "ins":
                        case "del":
                            if (!node.HasChildNodes)
                            {
                                Log.Trace("found empty node: " + node.Name);
                            }
                            else if (CallbackReceiver != null)
                            {
                                CallbackReceiver.Exception(Exceptions.CHANGEDDOCUMENT);
                            }
                            RemoveNode(node);
                            continue;
                        //for removal
                        case "video":
                        case "audio":
                        case "option":
                        case "embed":
                        case "object":
                        case "form":
                        case "fieldset":
                        case "legend":
                        case "label":
                        case "datalist":
                        case "optgroup":
                        case "textarea":
                        case "keygen":
                        case "output":
                        case "progress":
                        case "meter":
                        case "select":
                        case "map":
                        case "area":
                        case "iframe":
                        case "font":
                        case "xml":
                        case "style":
                        case "frameset":
                        case "frame":
                        case "ruby":
                            RemoveNode(node);
                            Log.Trace("found illegal node " + node.Name + " and removed it");
                            continue;
                        default:
                            // An element not in BlockElements that sits directly under body is
                            // re-parsed from its markup inside a new p and span, giving it the
                            // paragraph-and-span structure the rest of the output uses.
                            if (!IsBlockElement(node.Name))
                            {
                                if (node.ParentNode != null && string.Equals(node.ParentNode.Name, "body", StringComparison.OrdinalIgnoreCase))
                                {
                                    Log.Trace("detected inline element without surrounding: " + node.Name + node.InnerText);
                                    StringBuilder builder = new StringBuilder();
                                    builder.Append("<p><span>");
                                    builder.Append(node.OuterHtml);
                                    builder.Append("</span></p>");
                                    HtmlNode fixedtag = HtmlNode.CreateNode(builder.ToString());
                                    node.ParentNode.ReplaceChild(fixedtag, node);
                                    builder.Clear(); 
                                }

                            }
                            continue;

                    }
                    
                }
                if (POP)
                {
                    somethinghappened = true;
                }
            } while (POP);

            // Runs over the last snapshot only after the passes above have stopped changing the
            // tree. Empty text nodes and empty span, li or block elements are removed. Then each
            // span holding exactly one text node is merged into a directly preceding span of the
            // same shape when both lack a style or both have identical style strings.
            foreach (HtmlNode node in nodeList)
            {
                if (!node.HasChildNodes && node.NodeType == HtmlNodeType.Text && node.InnerText.Length == 0)
                {
                    Log.Trace("found empty text node" + node.Name);
                    RemoveNode(node);
                    somethinghappened = true;
                    continue;
                }

                if (!node.HasChildNodes)
                {
                    if (string.Equals(node.Name, "span", StringComparison.OrdinalIgnoreCase) || string.Equals(node.Name, "li", StringComparison.OrdinalIgnoreCase) || IsBlockElement(node.Name))
                    {
                        Log.Trace("found empty node, remove it " + node.Name);
                        RemoveNode(node);
                        somethinghappened = true;
                        continue;
                    }
                }
                 
                if (!node.HasChildNodes)
                {
                    continue;
                }
                if (node.ChildNodes.Count != 1)
                {
                    continue;
                }
                if (node.FirstChild.NodeType != HtmlNodeType.Text)
                {
                    continue;
                }
                if (!string.Equals(node.Name, "span", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                HtmlNode prev = node.PreviousSibling;
                if (prev == null)
                {
                    continue;
                }
                if (!prev.HasChildNodes)
                {
                    continue;
                }
                if (prev.ChildNodes.Count != 1)
                {
                    continue;
                }
                if (prev.FirstChild.NodeType != HtmlNodeType.Text)
                {
                    continue;
                }
                if (!string.Equals(prev.Name, "span", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string prevStyle = null;
                if (prev.Attributes.Contains("style"))
                {
                    prevStyle = prev.Attributes["style"].Value;
                }
                string style = null;
                if (node.Attributes.Contains("style"))
                {
                    style = node.Attributes["style"].Value;
                }
                // Only style is compared; other attributes of the later span, such as an id, are
                // dropped with it when the two are merged.
                bool merge = false;
                if (prevStyle == null && style == null)
                {
                    merge = true;
                }
                else if (prevStyle != null && style != null)
                {
                    if (prevStyle.Equals(style))
                    {
                        merge = true;
                    }
                }

                if (merge)
                {
                    HtmlNode prevTextNode = prev.FirstChild;
                    string nextNodeText = node.FirstChild.InnerText;
                    // Example: span style a ["foo"] followed by span style a ["bar"] leaves one
                    // span with text foobar, and the second span is removed.
                    prevTextNode.InnerHtml = prevTextNode.InnerText + nextNodeText;
                    node.Remove();
                    Log.Trace("remove superfluous span");
                    Spanner++;
                    somethinghappened = true;
                }
            }
            nodeList.Clear();
            return somethinghappened;
        }

        /// <summary>
        /// Matches only by tag name against direct children, with case-sensitive comparison; the
        /// node argument is used solely for its name.
        /// </summary>
        private bool ContainsNode(HtmlNode node, HtmlNodeCollection collection)
        {
            foreach (HtmlNode child in collection)
            {
                if (node.Name.Equals(child.Name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes node and then climbs through ancestors. An empty anchor without attributes is
        /// removed. An anchor with attributes gets a placeholder span and stops the climb. An empty
        /// listed container is removed; a non-empty one stops the climb. A td gets a br if empty
        /// and stops it, and tbody or body always stop it. Any other ancestor name, such as b or
        /// th, falls to default and is removed as well, even if it still has children. Returns the
        /// ancestor at which the climb stopped, or null.
        /// </summary>
        private HtmlNode RemoveNode(HtmlNode node)
        {
            HtmlNode upperNode = node;
            HtmlNode parent = node.ParentNode;
            upperNode.Remove();

            bool hasToRemove = true;
            while (hasToRemove && parent != null)
            {
                upperNode.Remove();
                string parentname = parent.Name.ToLower();
                switch (parentname)
                {
                    case "a":
                        if (parent.HasChildNodes)
                        {
                            hasToRemove = false;
                            break;
                        }
                        if (!parent.HasAttributes)
                        {
                            break;
                        }
                        //workaroung due to blank anchor span
                        HtmlNode n = HtmlNode.CreateNode("<span name='added'> </span>");
                        parent.AppendChild(n);
                        hasToRemove = false;
                        break;
                    case "span":
                    case "p":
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
                    case "table":
                    case "tr":
                        if (!parent.HasChildNodes)
                        {
                            break;
                        }
                        hasToRemove = false;
                        break;
                    case "td":
                        if (!parent.HasChildNodes)
                        {
                            // A cell emptied by the removal receives a br, like the td case in
                            // CheckBranch, so the table keeps its cell.
                            HtmlNode lineBreak = HtmlNode.CreateNode("<br>");
                            parent.AppendChild(lineBreak);
                        }
                        hasToRemove = false;
                        break;
                    case "tbody":
                    case "body":
                        hasToRemove = false;
                        break;
                    default:
                        break;
                }
                if (hasToRemove)
                {
                    upperNode = parent;
                    parent = parent.ParentNode;
                }
            }
            return parent;
        }

        /// <summary>
        /// Finds the nearest ancestor that can hold the given element: list and table parents for
        /// li, td and tr, body or div for div, and any paragraph-like block or td for all other
        /// names. The climb also stops at body, and returns null when the node is detached. List
        /// names are matched case-sensitively, body case-insensitively.
        /// </summary>
        private HtmlNode FindParent(HtmlNode node)
        {
            string[] blockElements;
            string name = node.Name.ToLower();
            switch (name)
            {
                case "li":
                    blockElements = new string[] { "ul", "ol" };
                    break;
                case "td":
                    blockElements = new string[] { "th", "tr" };
                    break;
                case "tr":
                    blockElements = new string[] { "tbody" };
                    break;
                case "div":
                    blockElements = new string[] { "body", "div" };
                    break;
                default:
                    blockElements = new string[] { "p", "h1", "h2", "h3", "h4", "h5", "h6", "li", "blockquote", "pre", "td" };
                    break;
            }

            HtmlNode parent = node.ParentNode;
            while (parent != null && !blockElements.Contains(parent.Name) && !string.Equals(parent.Name, "body", StringComparison.OrdinalIgnoreCase))
            {
                parent = parent.ParentNode;
            }
            return parent;

        }

        private bool IsBlockElement(string nodeName)
        {
            // Lowercases first, so P and p are both treated as block level.
            return BlockElements.Contains(nodeName.ToLower());
        }

        /// <summary>
        /// True for the three Unicode mark categories (non-spacing, spacing combining and
        /// enclosing), e.g. U+0301 is non-spacing; used to detect text that belongs to the previous
        /// character.
        /// </summary>
        private bool IsCombiningDiacriticalMark(char c)
        {
            UnicodeCategory cat = CharUnicodeInfo.GetUnicodeCategory(c);
            return cat == UnicodeCategory.SpacingCombiningMark || cat == UnicodeCategory.NonSpacingMark || cat == UnicodeCategory.EnclosingMark;
        }

        /// <summary>
        /// Applies CleanStyle to the body of each CSS rule in the head style elements. The text is
        /// split at } and then at {, and only chunks with exactly one { are cleaned, e.g.
        /// p{display:none;color:red} becomes p{color:red}. Chunks with nested braces, such as the
        /// first chunk of a media block, keep their text. The element is rewritten only when a rule
        /// changed.
        /// </summary>
        private void CheckHeadStyle(ref IEnumerable<HtmlNode> headStyles){
            foreach (HtmlNode node in headStyles )
            {
                bool changed = false;
                List<string> styles = new List<string>();
                string[] parentsplit = node.InnerHtml.Split('}');
                foreach(string s in parentsplit){
                    string[] split = s.Split('{');
                    if (split.Length == 2)
                    {
                        if(CleanStyle(ref split[1]))
                        {
                            styles.Add(string.Join("{", split));
                            changed = true;
                        }
                        else
                        {
                            styles.Add(s);
                        }
                    }
                    else
                    {
                        styles.Add(s);
                    }
                    Array.Clear(split, 0, split.Length);
                }
                Array.Clear(parentsplit, 0, parentsplit.Length);
                if(changed)
                {
                    node.InnerHtml = string.Join("}", styles );
                }
                styles.Clear();
            }
        }

        /// <summary>
        /// Splits a declaration list at semicolons, drops any declaration containing
        /// position:absolute (without spaces) or the substring display anywhere, and unquotes
        /// inherit values. Example: display:inline-block; color:red becomes " color:red", with the
        /// leading space kept. The ref string is replaced only when something changed, and the
        /// return value says whether it was.
        /// </summary>
        protected bool CleanStyle(ref string styleString)
        {
            bool changed = false;
            List<string> cleanedList = new List<string>();
            string[] styleArray = styleString.Split(';');
            foreach (string style in styleArray)
            {
                if (style.Contains("position:absolute"))
                {
                    changed = true;
                }
                else if (style.Contains("display"))
                {
                    changed = true;
                }
                else if (style.Contains("\"inherit\""))
                {
                    cleanedList.Add(style.Replace("\"inherit\"", "inherit"));
                    changed = true;
                }
                else if (style.Contains("'inherit'"))
                {
                    cleanedList.Add(style.Replace("'inherit'", "inherit"));
                    changed = true;
                }
                else
                {
                    cleanedList.Add(style);
                }
            }
            Array.Clear(styleArray, 0, styleArray.Length);
            if (changed)
            {
                styleString = string.Join(";", cleanedList);
            }
            cleanedList.Clear();
            return changed;
        }

        /// <summary>
        /// Reads the file, processes it and overwrites the same file in place. Returns false and
        /// leaves the file untouched when processing yields null, which happens when the document
        /// has no body.
        /// </summary>
        public bool ProcessResult(string filename, string outdir)
        {
            string rawText = File.ReadAllText(filename);
            //process a file on disk and write it to disk
            string result = ProcessInMemory(rawText, outdir);
            if (result != null)
            {
                File.WriteAllText(filename, result);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies text-level cleanups and then the two parse stages. NBSP characters and their
        /// entity forms become plain spaces and carriage returns are dropped. A fixed inline-block
        /// tab style becomes a pre-ws class followed by a tab character. One span boundary with a
        /// fixed font family is removed so the spans join, and letter-spacing declarations are
        /// stripped. Returns null and sends Status -1 when CheckHTML fails.
        /// </summary>
        public string ProcessInMemory(string rawText, string outdir)
        {
            //cleanup chars occuring in atlas that do not belong there
            string first = Regex.Replace(rawText, @"\u00A0", " ");
            string second = Regex.Replace(first, @"&#xa0;", " ");
            string third = Regex.Replace(second, @"\r", string.Empty);
            string forth = Regex.Replace(third, @"&nbsp;", " ");

            //shorten tab-unicode-char
            string fifth = Regex.Replace(forth, "style=\"width:35.45pt; text-indent:0pt; display:inline-block\">", "class='pre-ws'>\t");

            //shorten emojis
            string sixth = Regex.Replace(fifth, "</span><span style=\"font-family:'Apple Color Emoji'; color:#?\\w{6}?\">", string.Empty);
            string seventh= Regex.Replace(sixth, @"\s*letter-spacing:-?\d+\.?(\d+)?pt;?", string.Empty);

            // The last three replacements each produce shorter text than they match, so any match
            // changes the length and triggers the warning; the first four replacements are
            // excluded because the comparison starts from the text they produced.
            if (seventh.Length != forth.Length)
            {
                CallbackHandler ch = new CallbackHandler();
                if (CallbackReceiver != null)
                {
                    ch.SetCallbackConverter(CallbackReceiver);
                }
                ch.Warning("found absolute positions");
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();

            Log.Trace("### check html ###");
            string origInMem = CheckHTML(seventh, outdir);
            if (origInMem != null)
            {
                Log.Trace("###################################### handlespan ############");
                // Handlespan continues numbering from the AtlasID left by CheckHTML, so ids given
                // there follow the anchor ids without collisions.
                string trustedHtml = Handlespan(origInMem);
                Log.Trace("###################################### store it ############");
                Log.Trace("###################################### did it ############");
                return trustedHtml;
            }
            else
            {
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Status(-1);
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the hash-based replacement for an img src, caching it in filelist. A src
        /// resolving outside outdir is returned unchanged and not cached. The base name is replaced
        /// with the hex hash wherever it occurs in the src, e.g. media/image1.png becomes
        /// media/&lt;hash&gt;.png. When the destination exists, no move happens and the name is not
        /// cached, so the next reference hashes again. When the move fails with an IOException, the
        /// error is logged and the new name is still returned.
        /// </summary>
        private string GetImageFileName(string outdir, Dictionary<string,string> filelist, string image)
        {
            string imagesource;
            if(!filelist.TryGetValue(image, out imagesource))
            {
                string imagePath = Path.Combine(outdir, image);
                if (!IsWithinDirectory(outdir, imagePath))
                {
                    return image;
                }
                byte[] imageMd5 = PartialMD5.ComputeHash(imagePath);
                string md5 = BitConverter.ToString(imageMd5).Replace("-", string.Empty);
                // The hash bytes are cleared once converted to hex, since only the string form is
                // used afterward.
                Array.Clear(imageMd5, 0, imageMd5.Length);
                imagesource = image.Replace(Path.GetFileNameWithoutExtension(image), md5);
                string imgDest = Path.Combine(outdir, imagesource);
                if (!File.Exists(imgDest))
                {
                    try
                    {
                        File.Move(imagePath, imgDest);
                        filelist.Add(image, imagesource);
                        if (CallbackReceiver != null)
                        {
                            // The receiver gets the full destination path, and only after a
                            // successful move.
                            CallbackReceiver.Image(imgDest);
                        }
                    }
                    catch (IOException e)
                    {
                        Log.Error("exception during image copy occured: " + e);
                    }
                }
                else
                {
                    Log.Trace("I had already converted this file: " + imgDest + " was " + image);
                }
            }
            return imagesource;
        }

        /// <summary>
        /// Resolves both paths and checks a case-insensitive prefix against the directory with
        /// exactly one trailing separator. Example: C:\out gives root C:\out\, so C:\out\..\x.png
        /// (resolving to C:\x.png) and C:\outer\a.png both fail. Any exception from path resolution
        /// yields false.
        /// </summary>
        private static bool IsWithinDirectory(string directory, string path)
        {
            try
            {
                string root = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Re-parses the CheckHTML output and gives an id to each element lacking one, then closes
        /// void tags with regular expressions and normalizes to form C. This document is parsed
        /// without the self-closing option, so meta, br, img, hr and col are written without a
        /// slash and the replacements add it.
        /// </summary>
        private string Handlespan(string source)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(source);
            IEnumerable<HtmlNode> nodes = doc.DocumentNode.SelectSingleNode("//body").Descendants();
            if(nodes  != null)
            {
                List<HtmlNode> nodelist = nodes.ToList();
                foreach (HtmlNode node in nodelist)
                {
                    //add ids to nodes without id 
                    if (node.HasAttributes)
                    {
                        if (node.Attributes["id"] == null)
                        {
                            node.Attributes.Add("id", AtlasID.ToString());
                            AtlasID++;
                        }
                    }
                    else if (node.NodeType != HtmlNodeType.Text)
                    {
                        node.Attributes.Add("id", AtlasID.ToString());
                        AtlasID++;
                    }
                }
                nodelist.Clear();
            }

            string html = doc.DocumentNode.OuterHtml;
            doc = null;
            html = Regex.Replace(html, "<meta(.*?)>", "<meta$1/>");
            string brClosed = Regex.Replace(html, "<br(.*?)>", "<br$1/>");
            string imgClosed = Regex.Replace(brClosed, "<img(.*?)>", "<img$1/>");
            string hrClosed = Regex.Replace(imgClosed, "<hr(.*?)>", "<hr$1/>");
            // The col pattern requires a space so colgroup is not matched; every col received an
            // id above, so each is written with attributes and has the space.
            return Regex.Replace(hrClosed, "<col (.*?)>", "<col $1/>").Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Keeps only the file name, e.g. a full path ending in report.docx stores report.docx.
        /// </summary>
        public void setDocumentName(string filepath)
        {
            this.DocumentName = Path.GetFileName(filepath);
        }

        /// <summary>
        /// Splits the assembly full name at commas and takes the part after = in the second field.
        /// For a full name of the form Name, Version=V, Culture=..., the name becomes Name and the
        /// version V. The leading space of the second field stays on the Version key and never
        /// reaches the value.
        /// </summary>
        protected void GetAssemblyMetadata(ref string name, ref string version)
        {
            string[] assemblyCSV = Assembly.GetCallingAssembly().FullName.Split(',');
            string[] assemblyversion = assemblyCSV[1].Split('=');
            name = assemblyCSV[0];
            version = assemblyversion[1];
        }

        /// <summary>
        /// Returns the doctype and a complete head with both UTF-8 declarations, a generator meta
        /// and a fixed title; the caller appends the body and the closing html tag, as SaveEmpty
        /// does.
        /// </summary>
        public string CreateHeader()
        {
            StringBuilder metaContent = new StringBuilder();
            metaContent.Append("<!DOCTYPE html>\n<html>");
            metaContent.Append("<head>");
            metaContent.Append("<meta charset=\"utf-8\"/><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/>");
            metaContent.Append("<meta name=\"generator\" content=\"pure text\"/>");
            metaContent.Append("<title>ATLAS.ti</title>");
            metaContent.Append("</head>");
            return metaContent.ToString();
        }
    }
}
