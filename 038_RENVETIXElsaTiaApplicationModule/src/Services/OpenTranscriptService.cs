/*
 * Opens a media document and its transcript side by side. It first fills in whichever of the two
 * the caller left out from the project's location tables, and returns null if either can't be
 * found. Both documents are marked active in the shared association repository before their
 * viewers are placed and synchronized afterwards. The media viewer is opened first, below a docked
 * transcript. The item is then looked up again so that the transcript can be placed to its right.
 * Only one of the two items is activated at the end, and the transcript viewer is returned.
 */
using System.Linq;
using System.Windows.Threading;

using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Services
{
    class OpenTranscriptService : DefaultOpenTranscriptService
    {
        public OpenTranscriptService(ProjectUiSession session)
            : base(session)
        {
        }

        protected override DocumentViewerHost InternalExecute(Parameters parameters)
        {
            Document multimedia = null;
            Document transcript = null;
            Project project = this.Session.Project;
            bool activateTranscript = false;

            if (parameters.MultimediaDocument == null)
            {
                activateTranscript = true;
                // With no media document given, the media document is the one paired with the
                // transcript in the first matching location table, or null if no table matches.
                LocationTable table = project.LocationTables.FirstOrDefault(t => t.Transcript == parameters.Transcript);
                multimedia = table?.Multimedia;
            }
            else
            {
                multimedia = parameters.MultimediaDocument;
            }

            if (parameters.Transcript == null)
            {
                // Picks the lowest-numbered transcript linked to the media document. For example,
                // if transcripts 3 and 1 both belong to it, transcript 1 is chosen.
                LocationTable locationTable = project.LocationTables.Where(t => t.Multimedia == multimedia)
                    .OrderBy(t => t.Transcript.Number).FirstOrDefault();

                transcript = locationTable?.Transcript;
            }
            else
            {
                transcript = parameters.Transcript;
            }

            if (multimedia == null || transcript == null)
            {
                return null;
            }

            // True only when the caller gave both documents. The transcript then gets
            // BothAsAvailable and the media document opens in the background; in every other case
            // the modes are reversed.
            activateTranscript = (parameters.MultimediaDocument != null && parameters.Transcript != null);

            var multimediaParameters = new OpenDocumentService.Parameters
            {
                Document = multimedia,
                UiService = parameters.UiService,
                OpenMode = activateTranscript ? OpenDocumentService.OpenMode.OpenInBackground :
                    OpenDocumentService.OpenMode.BothAsAvailable
            };
            var transcriptParameters = new OpenDocumentService.Parameters
            {
                Document = transcript,
                UiService = parameters.UiService,
                OpenMode = activateTranscript ? OpenDocumentService.OpenMode.BothAsAvailable :
                    OpenDocumentService.OpenMode.OpenInBackground
            };

            var stateResult = QueryTranscriptAssociationRepositoryService.Execute(this.Session);
            var repository = stateResult.Result;

            // Marks the pair as active in the repository before any viewer is opened. The
            // Synchonize call at the end completes the pairing.
            repository.Activate(new System.Collections.Generic.HashSet<Document> { multimedia, transcript });

            PrimaryItem multimediaPrimaryItem = FindPrimaryItem(multimedia);
            PrimaryItem transcriptPrimaryItem = FindPrimaryItem(transcript);

            // Uses the region of an existing viewer for this document if there is one. Otherwise
            // it uses the region of any open viewer whose document has the same media type, which
            // may be null.
            IPrimaryRegion multimediaPrimaryRegion = multimediaPrimaryItem == null ?
                FindRegion(multimedia.Medium.MediaType) : multimediaPrimaryItem.Region;

            multimediaParameters.PreferredRegion = multimediaPrimaryRegion;

            IPrimaryRegion transcriptPrimaryRegion = transcriptPrimaryItem == null ?
                FindRegion(transcript.Medium.MediaType) : transcriptPrimaryItem.Region;

            transcriptParameters.PreferredRegion = transcriptPrimaryRegion;

            if (multimediaPrimaryItem == null)
            {
                // Runs the open on the session dispatcher at Background priority and takes the
                // resulting viewer from the operation's Result.
                DispatcherOperation<DocumentViewerHost> operation = this.Session.Dispatcher.InvokeAsync<DocumentViewerHost>(() =>
                {
                    ServiceResult<OpenDocumentService, DocumentViewerHost> multimediaResult = default(ServiceResult<OpenDocumentService, DocumentViewerHost>);
                    if (transcriptPrimaryItem != null)
                    {
                        // A floating transcript has no docked region to attach to, so the
                        // media-type region chosen above is used as it is.
                        if (transcriptPrimaryItem.IsFloating)
                        {
                            multimediaResult = OpenDocumentService.Execute(this.Session, multimediaParameters);
                        } 
                        else
                        {
                            IPrimaryRegion region = transcriptPrimaryItem.Region;
                            // Reuses the region directly below the transcript if it exists;
                            // otherwise a new region is added below it.
                            if (region.HasRegion(Located.ExactlyBelow))
                            {
                                multimediaParameters.PreferredRegion = region.GetRegions(Located.ExactlyBelow).FirstOrDefault();
                            } 
                            else
                            {
                                IPrimaryRegion addedRegion = region.PrimaryContent.AddRegion(RelativeLocation.Below, region);
                                multimediaParameters.PreferredRegion = addedRegion;
                            }

                            multimediaResult = OpenDocumentService.Execute(this.Session, multimediaParameters);
                        }
                    }
                    else
                    {
                        multimediaResult = OpenDocumentService.Execute(this.Session, multimediaParameters);
                    }

                    return multimediaResult.Result; 

                }, DispatcherPriority.Background);

                DocumentViewerHost multimediaViewer = operation.Result;
            }
            else
            {
                DocumentViewerHost multimediaViewer = multimediaPrimaryItem.Content as DocumentViewerHost;
            }

            // Looked up again because the media viewer may have just been created. The transcript
            // placement and the activations below need its current item.
            multimediaPrimaryItem = FindPrimaryItem(multimedia);

            DocumentViewerHost transcriptViewer = null;

            {
                if (transcriptPrimaryItem == null)
                {
                    DispatcherOperation<DocumentViewerHost> operation = this.Session.Dispatcher.InvokeAsync<DocumentViewerHost>(() =>
                    {
                        ServiceResult<OpenDocumentService, DocumentViewerHost> transcriptResult;
                        // If the media item is missing or floating, the transcript keeps its
                        // media-type region. Otherwise it goes into the region directly right of
                        // the media item, which is created if absent.
                        if (multimediaPrimaryItem == null || multimediaPrimaryItem.IsFloating)
                        {
                            transcriptResult = OpenDocumentService.Execute(this.Session, transcriptParameters);
                        } 
                        else
                        {
                            IPrimaryRegion region = multimediaPrimaryItem.Region;
                            if (region.HasRegion(Located.ExactlyRight))
                            {
                                transcriptParameters.PreferredRegion = region.GetRegions(Located.ExactlyRight).FirstOrDefault();
                            } 
                            else
                            {
                                IPrimaryRegion addedRegion = region.PrimaryContent.AddRegion(RelativeLocation.Right, region);
                                transcriptParameters.PreferredRegion = addedRegion;
                            }

                            transcriptResult = OpenDocumentService.Execute(this.Session, transcriptParameters);
                        }

                        return transcriptResult.Result;

                    }, DispatcherPriority.Background);
                    transcriptViewer = operation.Result;

                    // Null when the open returned no viewer; the null checks below then skip
                    // activation.
                    transcriptPrimaryItem = transcriptViewer?.PrimaryItem;

                    if (activateTranscript && (transcriptPrimaryItem != null) && (!transcriptPrimaryItem.IsActive))
                    {
                        transcriptPrimaryItem?.MakeActive();
                    }

                    if (!activateTranscript && (multimediaPrimaryItem != null) && !multimediaPrimaryItem.IsActive)
                    {
                        multimediaPrimaryItem?.MakeActive();
                    }
                }
                else
                {
                    transcriptViewer = transcriptPrimaryItem.Content as DocumentViewerHost;
                }
            }

            // Runs as well when both viewers already existed, so the item the caller asked for
            // ends up active either way.
            if (activateTranscript)
            {
                transcriptPrimaryItem?.MakeActive();
            } 
            else
            {
                multimediaPrimaryItem?.MakeActive();
            }

            repository.Synchonize(new System.Collections.Generic.HashSet<Document> { multimedia, transcript });

            // May be null when an existing item's content isn't a DocumentViewerHost or the open
            // produced no viewer.
            return transcriptViewer;
        }

        private PrimaryItem FindPrimaryItem(Document document)
        {
            // Returns the first main-window item whose content is a DocumentViewerHost showing
            // this document, or null if there is none.
            return this.Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi => 
                pi.Content is DocumentViewerHost && ((DocumentViewerHost)pi.Content).Document == document);
        }

        private IPrimaryRegion FindRegion(MediaContentType mediaType)
        {
            // A viewer with a null Document gives a null media type, so the comparison is false
            // and that viewer is skipped. The result is null when no open viewer has this media
            // type.
            return (from pi in this.Session.MainWindow.PrimaryContent.Items
                    where pi.Content is DocumentViewerHost viewer && viewer.Document?.Medium.MediaType == mediaType
                    let item = pi
                    select item.Region).FirstOrDefault();
        }
    }
}
