/*
 * Parses a revision log XML stream into revision entries keyed by revision number, and tracks the
 * highest number seen. The stream-based InitWith wraps input that does not start with a
 * LOGSESSIONS root in a dummy root, then walks the top-level sibling nodes. If a LOGSESSIONS
 * element is found, the node-based InitWith reads its base revision attribute before its children
 * are walked. AddRevisionEntry turns each LOGS element into an entry, and attaches the state of a
 * following DocumentState element; both the property setter and entry registration feed
 * HighestRevisionNr.
 */
#nullable enable
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;
using System.Xml;
using System.Xml.Linq;
using System;
using System.Collections.Generic;
using System.IO;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.RevisionLog {

   public class RevisionLogReader {

      public long BasedOnRevisionNumber {
         get => basedOnRevisionNumber;
         // Setting the base number also raises HighestRevisionNr. For example, base 10 with
         // entries 5 and 7 gives a HighestRevisionNr of 10.
         set {
            basedOnRevisionNumber = value;
            RegisterRevisionNumber(value);
         }
      }
      public int AmountOfRevisionEntries => revisionEntries.Count;
      public bool HasRevisionEntries => AmountOfRevisionEntries > 0;
      /// <summary>
      /// Null when there are no entries, or when the highest number came only from
      /// BasedOnRevisionNumber. In the example above, no entry 10 exists, so this is null.
      /// </summary>
      public RevisionLogEntry? HighestRevisionEntry => revisionEntries.ContainsKey(HighestRevisionNr) ? revisionEntries[HighestRevisionNr] : null;

      // members
      private long basedOnRevisionNumber;
      private readonly Dictionary<long, RevisionLogEntry> revisionEntries = new();
      /// <summary>
      /// Starts at 0, so if every number read is negative it stays 0.
      /// </summary>
      public long HighestRevisionNr = 0;
      public string? RendererIdString;

      // creation
      public RevisionLogReader(FileInfo file) {
         file.RequiresNotNull(nameof(file));
         using (var stream = file.OpenRead()) {
            InitWith(stream);
         }
      }

      public RevisionLogReader(Stream stream) => InitWith(stream);

      private bool InitWith(Stream stream) {
         // Streams shorter than 6 bytes are not parsed at all and yield no entries; the
         // constructors ignore the false result.
         var hasValidStartSqnc = stream.Length >= 6; // min length valid <LOGS/>           
         if (hasValidStartSqnc) {
            var sr = new StreamReader(stream, System.Text.Encoding.ASCII);
            // Only input beginning with the LOGSESSIONS prefix is treated as already having a
            // single root element.
            bool needsRootElement = !sr.NextOrMax(6).Equals("<LOGSE".NlsNeutral(), StringComparison.OrdinalIgnoreCase);
            if (needsRootElement) {
               stream.Position = 0;
               // The extra 23 bytes are the 11-byte opening tag plus the 12-byte closing tag.
               var target = new MemoryStream((int)stream.Length + 23);
               target.Write(System.Text.Encoding.ASCII.GetBytes("<DummyRoot>".NlsNeutral()));
               stream.CopyTo(target);
               target.Write(System.Text.Encoding.ASCII.GetBytes("</DummyRoot>".NlsNeutral()));
               // In this case the caller's stream is disposed and must not be reused.
               stream.Dispose(); // we replace it
               stream = target;
            }
            // The prefix check moved the position, so both the original and the wrapped stream are
            // rewound before loading.
            stream.Position = 0;

            XElement? currentElement = null;
            XNode? currentNode = null;
            // Every node reached through the lambdas is cast to XElement.
            Action updateCurrentElement = () => currentElement = currentNode == null ? null : (XElement)currentNode;
            Action readRootElement = () => {
               currentNode = currentElement!.FirstNode;
               updateCurrentElement();
            };
            Action readNextElement = () => {
               currentNode = currentElement!.NextNode;
               updateCurrentElement();
            };

            currentElement = XElement.Load(stream);
            currentNode = currentElement;
            if (needsRootElement) {
               readRootElement();
            }
            // Without a LOGSESSIONS element, entries are read directly from the current level.
            if (currentElement?.NodeType == XmlNodeType.Element && currentElement.Name.LocalName.Equals("LOGSESSIONS".NlsNeutral(), StringComparison.OrdinalIgnoreCase)) {
               InitWith(currentNode!);
               readRootElement();
            }
            while (currentNode != null) {
               // The call may move currentNode to a DocumentState sibling, but readNextElement
               // steps from currentElement, which is unchanged. That DocumentState is then visited
               // next and skipped as a non-LOGS node.
               AddRevisionEntry(ref currentNode);
               readNextElement();
            }
            return true;
         }
         return false;
      }

      private void InitWith(XNode rootNode) { // rootNode = <LOGSESSIONS>
         XElement root = (XElement)rootNode;
         if (root.HasAttributes) {
            var attr = root.Attribute("SECS_1901".NlsNeutral());
            if (attr != null) {
               // Goes through the property setter, so the base number also takes part in
               // HighestRevisionNr.
               BasedOnRevisionNumber = Convert.ToInt64(attr.Value);
            }
         }
      }

      private void AddRevisionEntry(ref XNode currentNode) {
         XElement entryElement = (XElement)currentNode;
         if (entryElement.NodeType != XmlNodeType.Element || !entryElement.Name.LocalName.Equals("LOGS".NlsNeutral(), StringComparison.OrdinalIgnoreCase)) {
            return; // not the expected <Logs> node
         }

         var attr = entryElement.Attribute("SECS_1901".NlsNeutral());
         if (attr == null) {
            throw new InvalidDataException("expected attribute missing".NlsNeutral()); // unexpected, attr required
         }

         // Convert.ToInt64 throws on a non-numeric attribute value.
         var entry = new RevisionLogEntry(Convert.ToInt64(attr.Value));
         AddRevisionEntry(entry);

         var nextNode = entryElement.NextNode;
         if (nextNode == null) {
            return; // The don't exists all the time.
         }
         // Only an immediately following DocumentState sibling is paired with this entry.
         entryElement = (XElement)nextNode;
         if (entryElement.NodeType != XmlNodeType.Element || !entryElement.Name.LocalName.Equals("DocumentState".NlsNeutral(), StringComparison.OrdinalIgnoreCase)) {
            return;
         }
         currentNode = nextNode;
         attr = entryElement.Attribute("Compact".NlsNeutral());
         if (attr != null) {
            var docState = new DocumentStorageState(attr.Value);
            entry.ResultingDocumentState = docState;
         }
      }

      private void AddRevisionEntry(RevisionLogEntry revEntry) {
         var nr = revEntry.RevisionNumber;
         // A duplicate revision number replaces the earlier entry, and AmountOfRevisionEntries
         // does not grow.
         revisionEntries[nr] = revEntry;
         RegisterRevisionNumber(nr);
      }

      private void RegisterRevisionNumber(long revisionNr) {
         HighestRevisionNr = Math.Max(HighestRevisionNr, revisionNr);
      }
   }
}
