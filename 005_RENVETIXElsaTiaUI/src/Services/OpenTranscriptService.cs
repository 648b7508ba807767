/*
 * Opens a multimedia document together with its transcript, placed next to each other, pairing
 * them through the project's location tables when the caller gives only one. InternalExecute
 * resolves the missing partner and decides which of the two is opened as primary. It reuses items
 * that are already open and otherwise queues opens on the session dispatcher: the transcript goes
 * to the right of the multimedia, or the multimedia to the left of the transcript. Last, at idle
 * priority, it activates the chosen item and makes sure a synchronized transcript navigation
 * session exists. The transcript's viewer host is returned, or null when no pair is found.
 */
using System;
using System.Linq;
using System.Windows.Threading;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.UI.Services
{
    class OpenTranscriptService : DefaultOpenTranscriptService
    {
        #region Constructors

        public OpenTranscriptService(ProjectUiSession session) : base(session)
        {
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Returns the transcript's DocumentViewerHost, or null when either document of the pair
        /// cannot be resolved.
        /// </summary>
        protected override DocumentViewerHost InternalExecute(DefaultOpenTranscriptService.Parameters parameters)
        {
            Model.QuotationLocation.LocationTable lt;
            Document multimedia = null;
            Document transcript = null;
            var p = Session.Project;

            bool focusToTranscript = false;

            // With no multimedia given, the first location table whose transcript matches supplies
            // it; if no table matches, multimedia stays null and the method returns null below.
            if (parameters.MultimediaDocument == null)
            {
                focusToTranscript = true;
                lt = p.LocationTables.FirstOrDefault(t => t.Transcript == parameters.Transcript);

                if (lt != null)
                    multimedia = lt.Multimedia;
            }
            else
                multimedia = parameters.MultimediaDocument;


            if (parameters.Transcript == null)
            {
                // Among the tables for this multimedia, the transcript with the lowest Number
                // wins; for example, transcripts numbered 3 and 1 yield 1.
                lt = p.LocationTables.Where(t => t.Multimedia == multimedia).OrderBy(t => t.Transcript.Number).FirstOrDefault();

                if (lt != null)
                    transcript = lt.Transcript;
            }
            else
                transcript = parameters.Transcript;

            if (multimedia == null || transcript == null)
                return null;


            // The final focus rule is that it is true only when the caller passed both documents;
            // for example, with only a transcript given it is false, so the multimedia opens as
            // Primary.
            focusToTranscript = parameters.MultimediaDocument != null && parameters.Transcript != null;

            // The two open modes mirror each other, so exactly one document is opened as Primary;
            // the transcript is also kept from taking focus whenever the multimedia is the target.
            var mmParameters = new OpenDocumentService.Parameters
            {
                Source = multimedia,
                UiService = parameters.UiService,
                OpenMode = focusToTranscript ? OpenDocumentService.OpenMode.Secondary : OpenDocumentService.OpenMode.Primary,
            };

            var tParameters = new Services.OpenDocumentService.Parameters
            {
                Source = transcript,
                UiService = parameters.UiService,
                OpenMode = focusToTranscript ? OpenDocumentService.OpenMode.Primary : OpenDocumentService.OpenMode.Secondary,
                ProhibitDocumentViewerFromTakingFocus = !focusToTranscript,
            };



            // Documents already shown in the main window are reused; their region becomes the
            // preferred one, otherwise a region already showing the same media type is used.
            var multimediaPrimaryItem = FindPrimaryItem(multimedia);
            var transcriptPrimaryItem = FindPrimaryItem(transcript);

            var multimediaRegion = multimediaPrimaryItem == null ? FindRegion(multimedia.Medium.MediaType) : multimediaPrimaryItem.Region;
            mmParameters.PreferredRegion = multimediaRegion;

            var transcriptRegion = transcriptPrimaryItem == null ? FindRegion(transcript.Medium.MediaType) : transcriptPrimaryItem.Region;
            tParameters.PreferredRegion = transcriptRegion;

            // Wait blocks until the queued background open has run, so the multimedia item exists
            // before it is looked up again.
            if (multimediaPrimaryItem == null)
            {
                var multimediaOp = OpenMultimediaDocument(mmParameters, transcriptPrimaryItem);
                multimediaOp.Wait();
                var multimediapItem = multimediaOp.Result;
            }
            else
            {
                var documentViewerHost = multimediaPrimaryItem.Content as DocumentViewerHost;
            }

            // The lookup is repeated because the item may only now exist; OpenTextDocument reads
            // IsFloating and Region from it.
            multimediaPrimaryItem = FindPrimaryItem(multimedia);

            DocumentViewerHost transcriptDocumentViewerHost = null;

            if (transcriptPrimaryItem == null)
            {
                // The operation's Result holds the host returned by OpenDocumentService, and that
                // host's PrimaryItem is the transcript's item.
                transcriptDocumentViewerHost = (DocumentViewerHost)OpenTextDocument(tParameters, multimediaPrimaryItem).Result;
                transcriptPrimaryItem = transcriptDocumentViewerHost?.PrimaryItem as PrimaryItem;

                // Only the item chosen as focus target is activated, and only if it is not already
                // active.
                if (focusToTranscript && transcriptPrimaryItem != null)
                {
                    if (!transcriptPrimaryItem.IsActive)
                        transcriptPrimaryItem?.MakeActive();
                }
                else if (!focusToTranscript && multimediaPrimaryItem != null)
                {
                    if (!multimediaPrimaryItem.IsActive)
                        multimediaPrimaryItem?.MakeActive();
                }
            }
            else 
              transcriptDocumentViewerHost = transcriptPrimaryItem.Content as DocumentViewerHost;

            // Queued at ApplicationIdle so that it runs after the background opens; focus is then
            // set again and navigation is wired up.
            Session.Dispatcher.InvokeAsync(new Action(() =>
            {
                if (focusToTranscript)
                    transcriptPrimaryItem?.MakeActive();
                else
                    multimediaPrimaryItem?.MakeActive();

                var navSrv = TranscriptNavigationService.Execute(Session);

                if (navSrv.WasExecuted)
                {
                    var navigator = navSrv.Result as TranscriptNavigator;

                    if (navigator != null)
                    {
                        var sessionExists = navigator.FindNavigationSession(multimedia != null ? multimedia : transcript);

                        // A new session is created only when none exists for the document, so
                        // repeated calls do not stack sessions; IsSynchronized ties transcript
                        // navigation to the media.
                        if (sessionExists == null)
                        {
                            var session = navigator.CreateNavigationSession(transcript);
                            session.IsSynchronized = true;
                        }
                    }
                }
            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);

            return transcriptDocumentViewerHost;
        }

        /// <summary>
        /// Queued at Background priority. A floating multimedia item leaves the caller's preferred
        /// region unchanged; a docked one sends the transcript to the region exactly right of it,
        /// which is created if absent.
        /// </summary>
        private DispatcherOperation OpenTextDocument(Services.OpenDocumentService.Parameters transcriptParameters, PrimaryItem multimediaPrimaryItem)
        {
            return Session.Dispatcher.InvokeAsync<DocumentViewerHost>(() =>
            {
                ServiceResult<Services.OpenDocumentService, DocumentViewerHost> service;

                if (multimediaPrimaryItem.IsFloating)
                    service = Services.OpenDocumentService.Execute(Session, transcriptParameters);
                else
                {
                    var multiMediaDocumentPrimaryRegion = multimediaPrimaryItem.Region;

                    if (multiMediaDocumentPrimaryRegion.HasRegion(Located.ExactlyRight))
                        transcriptParameters.PreferredRegion = multiMediaDocumentPrimaryRegion.GetRegions(Located.ExactlyRight).FirstOrDefault();
                    else
                    {
                        var region = multiMediaDocumentPrimaryRegion.PrimaryContent.AddRegion(RelativeLocation.ExactlyRightOf, multiMediaDocumentPrimaryRegion);
                        transcriptParameters.PreferredRegion = region;
                    }

                    service = OpenDocumentService.Execute(Session, transcriptParameters);
                }

                return service.Result;
            }, System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Counterpart of OpenTextDocument: with a docked transcript item, the multimedia opens in
        /// the region exactly left of it, which is created if missing; otherwise the caller's
        /// preferred region stands.
        /// </summary>
        private DispatcherOperation OpenMultimediaDocument(Services.OpenDocumentService.Parameters multimediaParameters, PrimaryItem transcriptPrimaryItem)
        {
            return Session.Dispatcher.InvokeAsync(new Action(() =>
            {
                if (transcriptPrimaryItem != null)
                {
                    if (transcriptPrimaryItem.IsFloating)
                    {
                        Services.OpenDocumentService.Execute(Session, multimediaParameters);
                    }
                    else
                    {
                        var transcriptPrimaryRegion = transcriptPrimaryItem.Region;

                        if (transcriptPrimaryRegion.HasRegion(Located.ExactlyLeft))
                            multimediaParameters.PreferredRegion = transcriptPrimaryRegion.GetRegions(Located.ExactlyLeft).FirstOrDefault();
                        else
                        {
                            var region = transcriptPrimaryRegion.PrimaryContent.AddRegion(RelativeLocation.ExactlyLeftOf, transcriptPrimaryRegion);
                            multimediaParameters.PreferredRegion = region;
                        }

                        Services.OpenDocumentService.Execute(Session, multimediaParameters);
                    }
                }
                else
                {
                    Services.OpenDocumentService.Execute(Session, multimediaParameters);
                }
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Returns the first main-window item whose content is a DocumentViewerHost for this
        /// document, or null if none is found.
        /// </summary>
        private PrimaryItem FindPrimaryItem(Document document)
        {
            return Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi => (pi.Content is DocumentViewerHost) && ((DocumentViewerHost)pi.Content).Document == document);
        }

        /// <summary>
        /// Returns the region of the first item whose viewer shows a document of the given media
        /// type; items without a document compare as null and are skipped. Null if nothing matches.
        /// </summary>
        private IPrimaryRegion FindRegion(Model.MediaModel.MediaContentType mediaType)
        {
            return Session.MainWindow.PrimaryContent.Items.Where(item =>
            {
                if (!(item.Content is DocumentViewerHost))
                    return false;
              return (item.Content as DocumentViewerHost).Document?.Medium.MediaType == mediaType;
            }).Select(item => item.Region).FirstOrDefault();
        }

        #endregion

    }
}
