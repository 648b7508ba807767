/*
 * Provides the network view editor's user-facing interactions: saving ad-hoc views, comments, link
 * gestures, animated layouts, image/GraphML/PDF export, printing, z-ordering, relation-type menus,
 * merges, clipboard data and group creation. Most methods are overrides that either delegate to
 * dialogs and services or act on the editor's yWorks GraphControl. The graph control and UI
 * service are always reached through the owning editor, and the session supplies the model
 * context. The export paths share a pattern: ask for a file name, remember the folder if it
 * changed, then render the graph with node background loading switched off.
 */
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common.Services;
using yWorks.Algorithms.Util;
using yWorks.Controls;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Graph.Labels;
using yWorks.Layout;
using yWorks.Layout.Grouping;
using yWorks.Layout.PartialLayout;
using yWorks.Layout.Tree;
using yWorks.Geometry;
using yWorks.Utils;
using System.Windows.Threading;
using System;
using System.Linq.Expressions;
using System.IO;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
    /// <summary>
    /// Fulfils the abstract interaction contract for the network view editor by routing each
    /// request to dialogs, session services or the editor's graph control.
    /// </summary>
    public class UserInterfaceInteractionProvider : InteractionProvider
    {
        /// <summary>
        /// Project context passed to every dialog and service call (comments, saving, grouping,
        /// relations, clipboard data).
        /// </summary>
        readonly ProjectUiSession ProjectSession;
        /// <summary>
        /// Owning editor; the source of the graph control, the UI service, the input manager and
        /// the export message display.
        /// </summary>
        private readonly NetworkViewEditor UiServiceProvider;

        /// <summary>
        /// Read through the editor on every access, so calls always reach the editor's current
        /// control rather than a cached one.
        /// </summary>
        private GraphControl GraphControl => UiServiceProvider.GraphControl;
        private IUiService UiService => UiServiceProvider.UiService;

        public ItemContainerTemplate CreateLinkItemTemplate { get; set; }

        /// <summary>
        /// Lets the caller supply the session separately from the editor.
        /// </summary>
        public UserInterfaceInteractionProvider(ProjectUiSession session, NetworkViewEditor uiServiceProvider)
        {
            ProjectSession = session;
            UiServiceProvider = uiServiceProvider;
        }

        /// <summary>
        /// Convenience constructor that takes the session from the editor itself.
        /// </summary>
        public UserInterfaceInteractionProvider(NetworkViewEditor editor)
        {
            ProjectSession = editor.Session;
            UiServiceProvider = editor;
        }

        #region Unique interaction overrides
        /// <summary>
        /// Shows the save dialog for an ad-hoc view. The model bounds are saved before the client
        /// runs so the stored view keeps the current layout extent. The return value reports only
        /// whether the dialog was confirmed; a confirmed but invalid client returns true without
        /// saving.
        /// </summary>
        public override bool SaveAdHoc(NetworkView adhocNetworkView)
        {
            var client = new SaveNetworkViewDialogClient(adhocNetworkView, ProjectSession);

            bool? result = CreateDialog.Create(UiService, client);

            if (result == true && client.IsValid)
            {
                UiServiceProvider.SaveModelBounds();
                client.Execute(UiService);
            }

            return result == true;
        }

        public override void EditComment(NetworkView network)
        {
            // Both overloads hand off to the shared commentary editor with this session and UI
            // service.
            CommentaryControl.EditComment(network, ProjectSession, UiService);
        }
        public override void EditComment(Entity entity)
        {
            CommentaryControl.EditComment(entity, ProjectSession, UiService);
        }

        /// <summary>
        /// Returns whatever the code-name prompt yields, using the given validator to check the
        /// names entered.
        /// </summary>
        public override string[] RequestCodeNames(CreateFreeCodesValidationService validator)
        {
            return CreateFreeCodesDialog.PromptCodes(UiService, validator);
        }

        /// <summary>
        /// Starts the interactive cut gesture in the editor's input manager; the cut itself happens
        /// when the user finishes the gesture.
        /// </summary>
        public override void BeginCutLinks(Entity[] sourceEntities)
        {
            UiServiceProvider.InputManager.StartCutLinkInteraction(sourceEntities);
        }

        /// <summary>
        /// The command is passed on so the input manager can run it once the user picks a target.
        /// </summary>
        public override void BeginCreateLinks(Entity[] sourceEntities, ICommand command)
        {
            UiServiceProvider.InputManager.StartCreateLinkInteraction(sourceEntities, command);
        }

        /// <summary>
        /// Runs the layout algorithm with an animation of the given duration. All labels are kept
        /// visible, deltas are not calculated and the content rectangle is updated afterwards. The
        /// finish handler is optional and is only attached when not null.
        /// </summary>
        public override void RunLayout(yWorks.Layout.ILayoutAlgorithm layouter, TimeSpan duration, Action finishHandler)
        {
            RENVETIXLayoutExecutor executor = new(UiServiceProvider.GraphControl, layouter)
            {
                ShouldAllLabelsBeVisible = true,
                ShouldCalculateDeltas = false,
                AnimationDuration = duration,
                ShouldApplyContentRect = true,
            };

            if(finishHandler != null)
            {
                // Runs after the layout and its animation have finished, so callers can rely on
                // final node positions.
                executor.LayoutFinished += (s, e) =>
                {
                    finishHandler();
                };
            }

            // Must be set before Start, otherwise the computed layout would not be written back to
            // the graph.
            executor.ShouldApplyLayout = true;
            executor.Start();
        }

        /// <summary>
        /// Layout executor whose only change to the base behaviour is the viewport animation that
        /// follows a layout.
        /// </summary>
        internal class RENVETIXLayoutExecutor : yWorks.Layout.Executor
        {
            public RENVETIXLayoutExecutor([Optional] yWorks.Controls.GraphControl graphControl, [Optional] yWorks.Layout.ILayoutAlgorithm layout)
                : base(graphControl, layout)
            {
            }

            /// <summary>
            /// Builds the animation that moves the viewport to the new bounds. The minimum zoom is
            /// 1 when the control zooms towards the mouse and the control's maximum zoom otherwise;
            /// the content margins serve as the fix point and the executor's easing function is
            /// reused.
            /// </summary>
            protected override yWorks.Canvas.AnimationObject CreateViewportAnimation(RectD targetBounds)
            {
                var r = new yWorks.Canvas.RectangleAnimationObject(GraphControl, targetBounds, EndAnimationSmoothingFactory())
                {
                    MinimumZoom = GraphControl.MouseWheelZoomTowardsMouse ? 1 : GraphControl.MaximumZoom,
                    FixPoint = GraphControl.ContentMargins,
                    EasingFunction = ViewPortAnimationEasingFunction
                };

                return r;
            }
        }

        /// <summary>
        /// Exports the graph as a raster image chosen from a save dialog. The format comes from the
        /// dialog's filter index, not from the typed extension, and the export runs later on the
        /// dispatcher so the export message can show first. On success the user is notified and the
        /// file is opened.
        /// </summary>
        public override void ExportImage(string name, Size maxImageSize, SolidColorBrush background)
        {

            // Recomputes the content rectangle with a 5-unit margin so the exported image does not
            // clip nodes at the border.
            GraphControl.UpdateContentRect(new InsetsD(5, 5, 5, 5));
            string lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(ProjectSession.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, false);

            SaveFilenNameParameters saveDialogParams = new SaveFilenNameParameters()
            {
                DesiredFileName = name,
                DefaultExtension = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("png"),
                FileTypeFilter = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("PNG - Portable Network Graphics |*.png|JPG - JPEG Image |*.jpg;*.jpeg;*.jpe|Gif Image (.gif)|*.gif |" +
                                            "Tiff Image (.tiff)|*.tiff|BMP - Windows Bitmap |*.bmp"),
                DialogTitle = RENVETIX.ElsaTia.I18N.UiStrings.Global__Save_Network.UiString(),
                DefaultDirectory = lastUsedFolder,
            };

            string saveFileName = UiService.AskForSaveFileName(saveDialogParams);
            if (string.IsNullOrEmpty(saveFileName))
                return;
            string dir = Path.GetDirectoryName(saveFileName);
            // The folder is saved only when it differs, ignoring case, from the stored one.
            if (!lastUsedFolder.Equals(dir, StringComparison.InvariantCultureIgnoreCase))
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(ProjectSession.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, dir);

            var baseFileName = Path.GetFileNameWithoutExtension(saveFileName);
            var extension = "";
            // Filter indexes are 1-based and follow the order of the filter string: 1 PNG, 2 JPG,
            // 3 GIF, 4 TIFF, 5 BMP. Any other index falls back to png.
            switch(saveDialogParams.FilterIndex)
            {
                case 2:
                    extension = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("jpg");
                    break;
                case 3:
                    extension = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("gif");
                    break;
                case 4:
                    extension = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("tif");
                    break;
                case 5:
                    extension = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("bmp");
                    break;
                default:
                    extension = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("png");
                    break;
            }
            var folder = Path.GetDirectoryName(saveFileName);

            // --- calculate export-zoom
            double maximumImageWidth = System.Math.Max(maxImageSize.Width, 100);
            // Both limits are raised to at least 100, so a requested size of 50 x 30 is treated as
            // 100 x 100.
            double maximumImageHeight = System.Math.Max(maxImageSize.Height, 100);
            // determine applied zoom value which can be clipped to the allowed maximums
            const double defaultZoom = 2;
            // Each axis starts at the default zoom of 2 and is reduced only when the content is
            // larger than that axis' limit.
            double maximumWidthZoom = defaultZoom;
            double maximumHeightZoom = defaultZoom;
            var contentBounds = GraphControl.ContentRect;
            // The initial zoom of 1 is a placeholder; the final zoom is assigned after the
            // clipping below.
            var config = new ExportConfig(GraphControl.ContentRect, 1);
            if (contentBounds.Width > maximumImageWidth)
            {
                maximumWidthZoom = config.CalculateZoom(maximumImageWidth);
            }
            if (contentBounds.Height > maximumImageHeight)
            {
                maximumHeightZoom = config.CalculateZoom(maximumImageHeight);
            }
            // The smaller of the two zooms wins so both limits hold at once. For example, content
            // 400 wide and 300 high with limits 1000 x 1000 keeps zoom 2, giving an 800 x 600
            // image.
            double clippedZoom = System.Math.Min(maximumWidthZoom, maximumHeightZoom);
            // apply clipped zoom
            config.Zoom = System.Math.Max(clippedZoom, .01);
            // --- end of zoom calculation

            var pix = new PixelImageExporter(config);
            // set background color
            pix.SetBackground(background == null ? Brushes.White : background);
            // Aliased edge rendering is used for the raster output.
            pix.EdgeMode = EdgeMode.Aliased;
            // The MIME type is built from the chosen extension, for example "image/gif".
            pix.MimeType = string.Format(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("image/{0}"), extension);

            // Rebuilds the path so the extension matches the chosen filter: typing "net.png" while
            // the JPG filter is selected writes "net.jpg".
            string filename = Path.ChangeExtension(Path.Combine(folder, baseFileName), extension);
            bool exportSuccess = false;

            // Shown before the asynchronous export and hidden in its finally block, so it
            // disappears on success and on failure.
            this.UiServiceProvider.ShowExportMessage();

            // Do export async as we don't want to have a pause the UI
            UiService.Dispatcher.InvokeAsync(() =>
            {
                try
                {
                    using (var outputStream = new FileStream(filename, FileMode.Create))                    
                    {
                        // Exporting with background loading off makes the nodes render their
                        // content directly into the image.
                        DisableBackgroundLoadingWhile(() => 
                        {
                            pix.Export(GraphControl, outputStream);
                            // Set only after Export returns, so the notification and file opening
                            // in the finally block happen only for a completed export.
                            exportSuccess = true;
                        });                        
                    }
                }
                catch (Exception ex)
                {
                    UiString title = RENVETIX.ElsaTia.I18N.UiStrings.Global__Export_Failed.UiString();
                    ExceptionInformation exInfo = new ExceptionInformation()
                    {
                        DesiredFileOrDirectoryName = filename,
                        IsForFile = true,
                        DialogTitle = title,
                        AccessType = AccessType.Write
                    };
                    // I/O problems are reported through the shared handler with the file name and
                    // write access; anything it does not handle gets a generic error message.
                    if (!UiService.HandleIOExceptions(ex, exInfo))
                        UiService.Error(RENVETIX.ElsaTia.I18N.UiStrings.TEMP__An_error_occurred_while_exporting_the_network.UiString(), title);
                }
                finally
                {
                    this.UiServiceProvider.HideExportMessage();
                    if (exportSuccess)
                    {
                        UiService.Notify(RENVETIX.ElsaTia.I18N.UiStrings.Global__Network_Export_Completed.UiString());
                        StartExternalApplication.OpenFileOrUrl(filename, true);
                    }                    
                }
            }, DispatcherPriority.Background);            
        }

        /// <summary>
        /// Runs the action with BackgroundLoading set to false on nodes whose tag is a NodeVM. In
        /// the finally block, which runs even when the action throws, BackgroundLoading is set to
        /// true on nodes whose tag is a QuotationVM.
        /// </summary>
        private void DisableBackgroundLoadingWhile(Action action)
        {
            try
            {
                foreach (INode node in GraphControl.Graph.Nodes)
                {
                    if (node.Tag is NodeVM vm)
                    {
                        vm.BackgroundLoading = false;
                    }
                }

                action.Invoke();
            }
            finally
            {
                foreach (INode node in GraphControl.Graph.Nodes)
                {
                    if (node.Tag is QuotationVM vm)
                    {
                        vm.BackgroundLoading = true;
                    }
                }
            }
        }

        /// <summary>
        /// Printing uses the same wrapper as the exports so the printed nodes are rendered
        /// directly.
        /// </summary>
        public override void PrintNetworkView(string description)
        {
            DisableBackgroundLoadingWhile(() =>
                PrintService.Print(GraphControl, description));
        }

        /// <summary>
        /// Writes the graph as GraphML to the chosen file after the usual save dialog and
        /// last-folder update. Returns silently when the dialog is cancelled.
        /// </summary>
        public override void ExportAsGraphML(string name)
        {
            GraphControl.UpdateContentRect(new InsetsD(5, 5, 5, 5));

            string lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(ProjectSession.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, false);

            SaveFilenNameParameters saveDialogParams = new SaveFilenNameParameters()
            {
                DesiredFileName = name,
                DefaultExtension = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("graphml"),
                FileTypeFilter = RENVETIX.ElsaTia.I18N.UiStrings.InteractionProvider_UserInterfaceInteractionProvider_RENVETIXLayoutExecutor__GraphML_Files_〳Asterisk〵〳Period〵graphml.UiString(),
                DialogTitle = RENVETIX.ElsaTia.I18N.UiStrings.Global__Save_As.UiString(),
                DefaultDirectory = lastUsedFolder,
            };

            var saveFileName = this.UiService.AskForSaveFileName(saveDialogParams);
            if (string.IsNullOrEmpty(saveFileName)) return;

            var dir = Path.GetDirectoryName(saveFileName);
            if (!lastUsedFolder.Equals(dir, StringComparison.InvariantCultureIgnoreCase))
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(this.ProjectSession.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, dir);

            GraphControl.ExportToGraphML(saveFileName);
        }

        /// <summary>
        /// Produces a PDF in two steps: the graph is exported to a temporary XPS file, which is
        /// then converted to the chosen PDF path. The target path is asked for first, so cancelling
        /// creates no temporary file. Notification and opening of the file happen only when both
        /// steps succeed.
        /// </summary>
        public override void ExportAsPDF(string name, SolidColorBrush background)
        {
            GraphControl.UpdateContentRect(new InsetsD(5, 5, 5, 5));

            var filename = GetExportFileName(name);
            if (String.IsNullOrEmpty(filename))
                return;

            // create temporary file with XPS content
            var exportSuccess = false;
            // Only the temporary XPS name is made file-system conforming; the PDF path comes from
            // the dialog unchanged.
            WindowsFileNamingRule windowsFileNamingHandler = new WindowsFileNamingRule() { Name = name };
            name = windowsFileNamingHandler.ConformingName;
            var xpsDocFilename = ExportToXPS(name, background);
            if (!String.IsNullOrEmpty(xpsDocFilename))
                exportSuccess = ConvertToPDF(xpsDocFilename, filename);

            if (exportSuccess)
            {
                UiService.Notify(RENVETIX.ElsaTia.I18N.UiStrings.Global__Network_Export_Completed.UiString());
                StartExternalApplication.OpenFileOrUrl(filename, true);
            }
        }

        /// <summary>
        /// Shows the PDF save dialog and returns the chosen path, or an empty string when
        /// cancelled; updates the remembered reporting folder when the folder changed.
        /// </summary>
        private string GetExportFileName(string name)
        {
            string lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(ProjectSession.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, false);

            SaveFilenNameParameters saveDialogParams = new SaveFilenNameParameters()
            {
                DesiredFileName = name,
                DefaultExtension = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("pdf"),
                FileTypeFilter = RENVETIX.ElsaTia.I18N.UiStrings.MergeConflictResultControl__PDF_〳ParenOpen〵〳Asterisk〵〳Period〵pdf〳ParenClose〵_〳Asterisk〵〳Period〵pdf.UiString(),
                DialogTitle = RENVETIX.ElsaTia.I18N.UiStrings.Global__Save_As.UiString(),
                DefaultDirectory = lastUsedFolder,
            };

            string saveFileName = UiService.AskForSaveFileName(saveDialogParams);
            if (string.IsNullOrEmpty(saveFileName))
                return string.Empty;

            string dir = Path.GetDirectoryName(saveFileName);
            if (!lastUsedFolder.Equals(dir, StringComparison.InvariantCultureIgnoreCase))
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(ProjectSession.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, dir);

            return saveFileName;
        }

        /// <summary>
        /// Writes the graph at zoom 1 to an XPS file in the temp folder named after the view.
        /// Returns that path on success or an empty string on failure, after reporting the error.
        /// </summary>
        private string ExportToXPS(string name, SolidColorBrush background)
        {
            var tempXPSFilename = Path.Combine(Path.GetTempPath(), name + RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral(".xps"));

            bool exportSuccess = false;

            UiServiceProvider.ShowExportMessage();

            try
            {
                // A local copy of the control is captured for use inside the lambda.
                var graphControl = GraphControl;

                RectD contentRect = GraphControl.ContentRect;
                ExportConfig config = new ExportConfig(contentRect, 1);

                using (Stream stream = File.Create(tempXPSFilename))
                {
                    DisableBackgroundLoadingWhile(() =>
                    {
                        XpsExporter exporter = new XpsExporter(config);
                        exporter.SetBackground(background);
                        exporter.Export(graphControl, stream);
                        exportSuccess = true;
                    });
                }
            }
            catch (Exception ex)
            {
                UiString title = RENVETIX.ElsaTia.I18N.UiStrings.Global__Export_Failed.UiString();
                ExceptionInformation exInfo = new ExceptionInformation()
                {
                    DesiredFileOrDirectoryName = name,
                    IsForFile = true,
                    DialogTitle = title,
                    AccessType = AccessType.Write
                };
                if (!UiService.HandleIOExceptions(ex, exInfo))
                    UiService.Error(RENVETIX.ElsaTia.I18N.UiStrings.TEMP__An_error_occurred_while_exporting_the_network.UiString(), title);
            }
            finally
            {
                UiServiceProvider.HideExportMessage();
            }

            return exportSuccess ? tempXPSFilename : String.Empty;
        }

        /// <summary>
        /// Converts the XPS file to the PDF path and deletes the XPS file regardless of the
        /// outcome; true only for a successful conversion result.
        /// </summary>
        private bool ConvertToPDF(string xpsFilename, string tempFileName)
        {
            var result = XPSToPDFConverter.ConvertXPSToPDF(xpsFilename, tempFileName);
           
            //try to remove temp file
            RemoveTempFile(xpsFilename);
            return result.ResultType == RENVETIXDocumentToPDFResultType.Success;
        }

        /// <summary>
        /// Best-effort deletion: any exception is swallowed, so a temp file that cannot be removed
        /// does not turn a finished export into a failure.
        /// </summary>
        private void RemoveTempFile(string xpsFilename)
        {
            try
            {
                File.Delete(xpsFilename);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raises each item's visual group to the top of the drawing order; items with no visual
        /// group are skipped.
        /// </summary>
        public override void MoveToFront(IEnumerable<IModelItem> items)
        {
            IGraphModelManager manager = GraphControl.GraphModelManager;
            foreach (IModelItem item in items)
            {
                IVisualGroup visual = manager.GetVisualGroup(item);
                if (visual != null)
                    visual.ToFront();
            }
        }

        /// <summary>
        /// Sends each item's visual group to the back; items with no visual group are skipped.
        /// </summary>
        public override void MoveToBack(IEnumerable<IModelItem> items)
        {
            IGraphModelManager manager = GraphControl.GraphModelManager;
            _ = manager.BackgroundGroup;
            foreach (IModelItem item in items)
            {
                IVisualGroup visual = manager.GetVisualGroup(item);
                if (visual != null)
                    visual.ToBack();
            }
        }

        #endregion

        #region New Relation

        public void AddLinkHandle(INode node)
        {
        }

        /// <summary>
        /// Puts item1's visual group directly below item2's in the canvas order. Passing the same
        /// item twice does nothing.
        /// </summary>
        public override void MoveBefore(IModelItem item1, IModelItem item2)
        {
            if (item1 == item2) return;
            IGraphModelManager graphModelManager = GraphControl.GraphModelManager;
            IVisualGroup targetGroup = graphModelManager.GetVisualGroup(item2);
            IVisualGroup movedGroup = graphModelManager.GetVisualGroup(item1);
            movedGroup.Below(targetGroup);
        }

        /// <summary>
        /// Measures the node with the control's graph graphics so the size matches how it will
        /// actually be rendered.
        /// </summary>
        public override SizeD GetPreferredSize(NodeControlNodeStyle style, INode node) => style.GetPreferredSize(GraphControl.GraphGraphics, node);

        #endregion
        #region Relation
        /// <summary>
        /// Opens a context menu with one entry per relation type, sorted by label text, plus a
        /// final entry that creates a new relation type. Each entry carries its own copy of the
        /// sources and target with that type set, so the shared link command knows which relation
        /// to create.
        /// </summary>
        public override void LinkRelationtypeInteraction(IEnumerable<RelationTypeVM> relationViewModels, ICommand linkCommand, EditorVM.CreateLinksCommandParameters linkParameters)
        {
            MenuItem item = null;
            ContextMenu menu = new ContextMenu();

            foreach (var relationType in relationViewModels.OrderBy(vm => vm.LabelText))
            {
                item = new MenuItem();

                Grid headerGrid = new Grid();
                // Three columns: 25 px for the symbol, 10 px for the colon and the remaining width
                // for the label, so symbols and labels line up across entries.
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(25) });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(10) });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

                TextBlock sym = new TextBlock() { Text = relationType.SymbolicText };
                headerGrid.Children.Add(sym);
                Grid.SetColumn(sym, 0);

                TextBlock colon = new TextBlock() { Text = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral(":") };
                headerGrid.Children.Add(colon);
                Grid.SetColumn(colon, 1);

                TextBlock label = new TextBlock() { Text = relationType.LabelText };
                headerGrid.Children.Add(label);
                Grid.SetColumn(label, 2);

                item.Header = headerGrid;
                EditorVM.CreateLinksCommandParameters parameters = new EditorVM.CreateLinksCommandParameters
                {
                    Sources = linkParameters.Sources,
                    Target = linkParameters.Target,
                    RelationType = relationType.Model
                };
                item.CommandParameter = parameters;
                item.Command = linkCommand;
                menu.Items.Add(item);
                // A separator follows every relation entry, so the closing "new relation type"
                // entry is always set apart from the list.
                menu.Items.Add(new Separator());
            }

            item = new MenuItem();
            item.Header = RENVETIX.ElsaTia.I18N.UiStrings.Global__New_Relation_Type.UiString();

            // Links whose target is a code create a relation between codes. Every other target
            // type (quotations) creates a hyperlink relation.
            RelationCategory relationCategory = RelationCategory.Hyperlink;

            if (linkParameters.Target.EntityType == EntityType.Code)
            {
                relationCategory = RelationCategory.Code;
            }
            // The link action captures the sources and target so the relation creation service can
            // link them after the new type is defined.
            LinkAction action = new LinkAction(ProjectSession, linkParameters.Sources, linkParameters.Target);
            var param = new CreateNewRelationService.Parameters()
            {
                Session = ProjectSession,
                Category = relationCategory,
                LinkAction = action,
                UiService = this.UiService
            };
            GenericCommand<CreateNewRelationService.Parameters> command = new GenericCommand<CreateNewRelationService.Parameters>(CreateNewRelation); ;
            item.CommandParameter = param;
            item.Command = command;
            menu.Items.Add(item);

            // Setting IsOpen shows the menu at once; nothing happens until the user picks an
            // entry.
            menu.IsOpen = true;
        }



        private void CreateNewRelation(CreateNewRelationService.Parameters parameters)
        {
            CreateNewRelationService.Execute(ProjectSession, parameters);
        }
        #endregion


        #region Merges
        /// <summary>
        /// Lets the user pick a merge target among the tags. Returns null when the dialog is
        /// cancelled, otherwise a list holding only the selected tag.
        /// </summary>
        public override IEnumerable<ElsaTia.Model.CoreModel.Tag> GetMergeTarget(IEnumerable<ElsaTia.Model.CoreModel.Tag> tags)
        {
            var con = SelectMergeCodeTargetDialog.ConfigureCodeMerge(tags.ToList(), ProjectSession.MainWindow.UiService);
            if (con is null) return null;

            var result = new List<ElsaTia.Model.CoreModel.Tag>();
            result.Add(con.SelectedTag);

            return result;
        }
        #endregion

        #region Clipboard
        /// <summary>
        /// Copies the entities as text, rich text when they are all quotations, and session drag
        /// data.
        /// </summary>
        public override void CopyToClipboard(Entity[] entities, bool contentOnly)
        {
            GetDragDataObject(entities, contentOnly).CopyToClipboard();
        }

        private DataObject GetDragDataObject(Entity[] entities, bool contentOnly)
        {
            // An empty array yields null instead of an empty data object.
            if (!entities.Any()) return null;

            var dataObject = new DataObject();
            var data = dataObject.CreateSessionData(ProjectSession);

            return GetDragDataObject(entities, dataObject, data, contentOnly);
        }

        /// <summary>
        /// Null entries are removed first. Entities become text lines joined with CRLF and stored
        /// only when the result is not blank. Rich text and the quotation marker are added only
        /// when every entity is a quotation and full content is requested. The session payload
        /// always receives the filtered selection.
        /// </summary>
        private DataObject GetDragDataObject(IEnumerable<Entity> selection, DataObject dataObject, DragDropData data, bool contentOnly)
        {
            selection = selection.ExceptNulls();

            string unicodeText = string.Join(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("\r\n"), selection.Select(item => GetTextualRepresentation(item, contentOnly)));
            if (!string.IsNullOrWhiteSpace(unicodeText))
                dataObject.SetData(DataFormats.UnicodeText, unicodeText);

            var allQuotation = selection.All(m => m.EntityType == EntityType.Quotation);
            var richText = string.Empty;

            if (allQuotation && !contentOnly)
            {
                richText = QuotationDragDropDataProvider.GetRichTextRepresentation(selection.OfType<Quotation>().ToArray(), ProjectSession);
            }

            if (!String.IsNullOrWhiteSpace(richText))
            {
                dataObject.SetData(DataFormats.Rtf, richText);
                // The quotation flag goes with the RTF data, so it is set only when rich text was
                // produced.
                dataObject.SetData(DragDropFormats.QuotationData, true);
            }

            data.AddItems(selection);
            return dataObject;
        }
        /// <summary>
        /// Quotations get their provider-built text, honouring contentOnly; every other entity
        /// contributes its name, and null gives an empty string.
        /// </summary>
        private string GetTextualRepresentation(Entity entity, bool contentOnly)
        {
            if (entity is Quotation quotation)
            {
                return QuotationDragDropDataProvider.GetTextRepresentation(quotation, ProjectSession, contentOnly);
            }

            // Default is just to copy the entity name
            return entity?.Name ?? string.Empty;
        }
        #endregion

        /// <summary>
        /// Returns the top-left corner of the currently visible viewport rectangle as the insert
        /// position.
        /// </summary>
        public override Point GetInsertPosition()
        {
            var rect = GraphControl.Viewport.ToRect();
            var inputState = GraphControl.InputMode;

            return rect.Location;
        }
        #region Group views
        /// <summary>
        /// Each group factory below runs the new-group service with the items and UI service, and
        /// returns null whenever the service reports it was not capable of creating the group, for
        /// example when the user cancels.
        /// </summary>
        public override TagGroup CreateTagGroup(RENVETIX.ElsaTia.Model.CoreModel.Tag[] tags)
        {
            var result = NewGroupService<TagGroup, RENVETIX.ElsaTia.Model.CoreModel.Tag>.Execute(ProjectSession, new NewGroupService<TagGroup, RENVETIX.ElsaTia.Model.CoreModel.Tag>.Parameters<RENVETIX.ElsaTia.Model.CoreModel.Tag>(tags, UiService));

            if (!result.Merit.IsCapable)
            {
                return null;
            }

            return result.Result;
        }

        public override DocumentGroup CreateDocumentGroup(RENVETIX.ElsaTia.Model.CoreModel.Document[] documents)
        {

            var result = NewGroupService<DocumentGroup, Document>.Execute(ProjectSession, new NewGroupService<DocumentGroup, Document>.Parameters<Document>(documents, UiService));

            if (!result.Merit.IsCapable)
            {
                return null;
            }

            return result.Result;
        }

        /// <summary>
        /// Groups the documents the quotations belong to: null quotations are skipped and each
        /// document is taken once, so three quotations from two documents give a group of two
        /// documents.
        /// </summary>
        public override DocumentGroup CreateDocumentGroup(RENVETIX.ElsaTia.Model.CoreModel.Quotation[] quotations)
        {
            var docs = from each in quotations.ExceptNulls()
                       select each.Document;

            var result = NewGroupService<DocumentGroup, Document>.Execute(ProjectSession, new NewGroupService<DocumentGroup, Document>.Parameters<Document>(docs.Distinct().ExceptNulls(), UiService));

            if (!result.Merit.IsCapable)
            {
                return null;
            }

            return result.Result;
        }

        public override MemoGroup CreateMemoGroup(Memo[] memos)
        {
            var result = NewGroupService<MemoGroup, Memo>.Execute(ProjectSession, new NewGroupService<MemoGroup, Memo>.Parameters<Memo>(memos, UiService));

            if (!result.Merit.IsCapable)
            {
                return null;
            }

            return result.Result;
        }

        public override NetworkViewGroup CreateNetworkViewGroup(NetworkView[] networkViews)
        {
            var result = NewGroupService<NetworkViewGroup, NetworkView>.Execute(ProjectSession, new NewGroupService<NetworkViewGroup, NetworkView>.Parameters<NetworkView>(networkViews, UiService));

            if (!result.Merit.IsCapable)
            {
                return null;
            }

            return result.Result;
        }
        #endregion

        /// <summary>
        /// Context menus opened for this editor are anchored to the graph control.
        /// </summary>
        public override UIElement MenuPlacementTarget => GraphControl;

        /// <summary>
        /// Locate a canvas control position in the graph control, accounting for zoom, translate, etc.
        /// </summary>
        /// <param name="position">The canvas position</param>
        public Point GetGraphWorldCoordinates(Point position)
        {
            // Converts through the yWorks point type and casts the result back to a WPF Point.
            var p = GraphControl.ToWorldCoordinates(position.ToPointD());
            return (Point)p;
        }
    }
}
