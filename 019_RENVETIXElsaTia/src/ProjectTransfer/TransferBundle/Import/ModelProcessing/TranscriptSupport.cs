/*
 * Turns the synchro point child elements of an imported transcript extension into candidates that
 * pair a text position with a media position. It then groups those candidates by text document and
 * medium, and creates one transcript extension per group.
 * GetSynchroPointCandidatesForSychronizations produces the candidates that
 * PrepareTranscriptExtensions consumes. The second method also hands each text position to the
 * project builder together with its placeholder synchro point. Each candidate holds two entry
 * candidates, one built from a document and one from a medium, and their IsText and IsMultimedia
 * flags tell the two sides apart.
 */
using System.Collections.Generic;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;
using RENVETIX.ElsaTia.TransferBundle;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing
{
    public class TranscriptSupport
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Reads every child element in order and needs three attributes on each: textSegment,
        /// textSegmentOffset and multimediaStart. One element failing in the attribute helper ends
        /// the whole read. Example: textSegment 2, textSegmentOffset 15 and multimediaStart 4000
        /// yield a candidate pairing segment 2, offset 15 of the document with a media location
        /// starting at 4000.
        /// </summary>
        internal static IReadOnlyCollection<SynchroPointCandidate> GetSynchroPointCandidatesForSychronizations(Document textDocument, Medium multimediaMedium, SSDXElement transcriptExtensionElement)
        {
            List<SynchroPointCandidate> candidates = new List<SynchroPointCandidate>();

            transcriptExtensionElement.WithChildElementsDoWhile(synchroPointElement =>
            {
                int textSegmentNumber =
                    TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(synchroPointElement, "textSegment");
                int textSegmentOffset =
                    TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(synchroPointElement, "textSegmentOffset");

                ImportLocation textLocation = new SegmentOffsetTextLocation(textSegmentNumber, textSegmentOffset);

                int multimediaStart =
                    TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(synchroPointElement, "multimediaStart");


                ImportLocation mediumLocation =
                    new ImportLocation(MultimediaLocation.ForStart(multimediaStart));

                SynchroPointEntryCandidate textEntryCandidate = new SynchroPointEntryCandidate(textDocument, textLocation);
                SynchroPointEntryCandidate mediumEntryCandidate = new SynchroPointEntryCandidate(multimediaMedium, mediumLocation);
                // The text entry goes first and the medium entry second; each candidate always
                // holds exactly these two.
                SynchroPointCandidate candidate = new SynchroPointCandidate(new[] { textEntryCandidate, mediumEntryCandidate });
                candidates.Add(candidate);

                return true; //Keep working - do not stop at first child
            });

            return candidates;
        }

        /// <summary>
        /// Groups the candidates by document and medium, builds one transcript extension per group
        /// and returns how many were built. Example: three candidates, two for document A with
        /// medium M and one for document B with M, give two groups and a result of 2. If A is
        /// already a transcript, its group is skipped and the result is 1. An empty input yields 0.
        /// </summary>
        internal static int PrepareTranscriptExtensions(IImportProjectBuilder projectBuilder, IReadOnlyCollection<SynchroPointCandidate> synchroPointCandidates)
        {
            int numCreatedTranscriptExtensions = 0;

            // The key is the text document and medium pair; the value lists that pair's text and
            // medium entries in input order.
            Dictionary<KeyValuePair<Document, Medium>, List<KeyValuePair<SynchroPointEntryCandidate, SynchroPointEntryCandidate>>> textMediumMap
                = new Dictionary<KeyValuePair<Document, Medium>, List<KeyValuePair<SynchroPointEntryCandidate, SynchroPointEntryCandidate>>>();

            //add Synchro Point Candidates
            foreach (var candidate in synchroPointCandidates)
            {
                // Candidates without exactly two entries, or without one text and one multimedia
                // side, are logged and dropped rather than thrown.
                if (candidate.Entries.Count != 2)
                {
                    Log.Warn($"unexpected amount of entries ({candidate.Entries.Count}) for synchro point");
                    continue;
                }

                SynchroPointEntryCandidate textEntryCandidate = candidate.Entries.FirstOrDefault(e => e.IsText);
                SynchroPointEntryCandidate mediumEntryCandidate = candidate.Entries.FirstOrDefault(e => e.IsMultimedia);

                if (textEntryCandidate == null || mediumEntryCandidate == null)
                {
                    Log.Warn("unexpected entries for synchro point");
                    continue;
                }

                KeyValuePair<Document, Medium> textMediumPair = new KeyValuePair<Document, Medium>(textEntryCandidate.Document, mediumEntryCandidate.Medium);
                if (!textMediumMap.TryGetValue(textMediumPair, out var synchroPointEntryCandidatesForTextMediumPair))
                {
                    synchroPointEntryCandidatesForTextMediumPair = new List<KeyValuePair<SynchroPointEntryCandidate, SynchroPointEntryCandidate>>();
                    textMediumMap[textMediumPair] = synchroPointEntryCandidatesForTextMediumPair;
                }
                synchroPointEntryCandidatesForTextMediumPair.Add(new KeyValuePair<SynchroPointEntryCandidate, SynchroPointEntryCandidate>(textEntryCandidate, mediumEntryCandidate));
            }

            //create Transcript Extensions
            foreach (KeyValuePair<KeyValuePair<Document, Medium>, List<KeyValuePair<SynchroPointEntryCandidate, SynchroPointEntryCandidate>>> textMediumKvp in textMediumMap)
            {
                Document textDocument = textMediumKvp.Key.Key;

                // A text document that is already a transcript keeps its existing extension, and
                // its whole group is discarded.
                if (textDocument.IsTranscript)
                {
                    Log.Warn($"transcript extension already present for text document: {textDocument}");
                    continue;
                }

                Medium multimediaMedium = textMediumKvp.Key.Value;

                List<SynchroPoint> synchroPoints = new List<SynchroPoint>();
                foreach (var pointPair in textMediumKvp.Value)
                {
                    SynchroPointEntryCandidate textEntryCandidate = pointPair.Key;
                    SynchroPointEntryCandidate mediumEntryCandidate = pointPair.Value;

                    MultimediaLocation multimediaLocation = mediumEntryCandidate.MultimediaLocation;
                    // A medium entry whose location is not a multimedia location is skipped. The
                    // extension is still built from the remaining points, even if none remain.
                    if (multimediaLocation == null)
                    {
                        Log.Warn($"multimedia location missing for multimedia document: {mediumEntryCandidate.Document}");
                        continue;
                    }

                    SynchroPoint synchroPoint = SynchroPoint.GetPlaceholder(multimediaLocation);
                    var segmentOffsetLocation = textEntryCandidate.ImportLocation as SegmentOffsetTextLocation;

                    // Ties the candidate's text segment/offset location to this synchro point
                    // through the builder, so the text side is linked to the same point that is
                    // added to the extension.
                    projectBuilder.RegisterPendingLocation(segmentOffsetLocation!, textDocument, synchroPoint);
                    synchroPoints.Add(synchroPoint);
                }

                //creation is sufficient
                _ = new TranscriptExtension(textDocument, multimediaMedium, synchroPoints, true);
                numCreatedTranscriptExtensions++;
            }

            return numCreatedTranscriptExtensions;
        }
    }

    internal class SynchroPointCandidate
    {
        public IReadOnlyCollection<SynchroPointEntryCandidate> Entries { get; }
        public SynchroPointCandidate(IReadOnlyCollection<SynchroPointEntryCandidate> entries)
        {
            Entries = entries;
        }
    }

    /// <summary>
    /// One side of a synchro point. Each constructor sets either the document or the medium. The
    /// location's direct location is exposed as a text or a multimedia location, and the property
    /// of the other kind is null.
    /// </summary>
    internal class SynchroPointEntryCandidate
    {
        private Medium _Medium;
        public Document Document { get; }
        /// <summary>
        /// For an entry built from a document, the medium falls back to that document's own medium.
        /// </summary>
        public Medium Medium => _Medium ?? Document?.Medium;
        public ImportLocation ImportLocation { get; }

        public TextLocation TextLocation => ImportLocation?.DirectLocation as TextLocation;
        public MultimediaLocation MultimediaLocation => ImportLocation?.DirectLocation as MultimediaLocation;

        public bool IsText => Document.IsTextDocument;
        public bool IsMultimedia => Medium.MediaType.IsKindOfMultiMedia();

        public SynchroPointEntryCandidate(Document document, ImportLocation location)
        {
            Document = document;
            ImportLocation = location;
        }

        public SynchroPointEntryCandidate(Medium medium, ImportLocation location)
        {
            _Medium = medium;
            ImportLocation = location;
        }
    }
}
