/*
 * Opens audio or video documents in the document viewer, with subclasses choosing which of the two
 * through MediaContentType. InternalQueryMerit accepts a source only when its medium has that type
 * and the document is available. The host then calls the factory overrides to get multimedia
 * toolbars, an overlay, a selection manager, business logic, scroll and zoom handling, a status
 * bar and key bindings. GetInputBindings relies on the host's business logic being the
 * MultimediaDocumentBusinessLogic built by CreateDocumentBusinessLogic. The selection resource
 * dictionary is loaded lazily once and shared by every instance of every subclass.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals;
using RENVETIX.ElsaTia.ApplicationModules.TranscriptImport;
using RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Views;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ToolBars;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Services;

public abstract class OpenMultimediaDocumentService : OpenDocumentService
{
    /// <summary>
    /// Static cache shared by all subclasses; it stays null until SelectionResources is first read.
    /// </summary>
    private static ResourceDictionary _SelectionResources;

    /// <summary>
    /// Single media type a subclass opens; for example, the video service returns Video, so a
    /// source whose medium is Audio gets Uncapable from InternalQueryMerit.
    /// </summary>
    protected abstract MediaContentType MediaContentType { get; }
    
    internal static ResourceDictionary SelectionResources
    {
        get
        {
            if (_SelectionResources == null) {
                // The pack URI is built from this base type's assembly, not the subclass's, so the
                // XAML is always looked up as a component of this assembly.
                string source   = string.Format(StringExtensions.NlsNeutral("pack://application:,,,/{0};component/SelectionResources.xaml"), typeof(OpenMultimediaDocumentService).Assembly.FullName);
                _SelectionResources        = new ResourceDictionary();
                _SelectionResources.Source = new Uri(source);
            }
            return _SelectionResources;
        }
    }
    
    public OpenMultimediaDocumentService(ProjectUiSession session) : base(session)
    {}
    
    /// <summary>
    /// The checks run in order and the first failure returns Uncapable; the null check must come
    /// first because the media type check dereferences Medium.
    /// </summary>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        if (parameters.Source.Medium == null)
            return ServiceMerit.Uncapable;
        if (parameters.Source.Medium.MediaType != MediaContentType)
            return ServiceMerit.Uncapable;
        if (!DocumentIsAvailable(parameters))
            return ServiceMerit.Uncapable;
        return ServiceMerit.Normal;
    }
    
    protected override ToolbarTemplateCollection GetToolbarTemplates(DocumentViewerHost host)
    {
        return new MultimediaDocumentToolbarTemplates(host);
    }

    protected override ToolbarTrayCollection GetToolbarTrays()
    {
        return new MultimediaDocumentToolbarTrays();
    }

    protected override QuickAccessTemplateCollection GetQuickAccessTemplates(ProjectUiSession session)
    {
		return new StandardQuickAccessTemplates(session);
    }

    protected override DocumentOverlay CreateDocumentOverlay(Parameters parameters)
    {
        // The 'as' cast leaves ItemContainerStyle null when the key is missing or the resource is
        // not a Style.
        return new MultimediaDocumentOverlay()
        {
            ItemContainerStyle = SelectionResources[StringExtensions.NlsNeutral("DocumentOverlayItemTemplate")] as Style
        };
    }

    protected override MouseSelectionManager CreateMouseSelectionManager(DocumentOverlay overlay, Parameters parameters)
    {
        return new MultimediaMouseSelectionManager(overlay);
    }

    protected override DocumentBusinessLogic CreateDocumentBusinessLogic(DocumentViewerHost host, Parameters parameters)
    {
        var pbl         = new MultimediaDocumentBusinessLogic(host);
        // The transcript view model is created per host and reaches the host UI service through a
        // UserInterfaceServiceProvider wrapper.
        var viewModel   = new MultimediaHostExtensionViewModel(host, new UserInterfaceServiceProvider(host.UiService));
        // The AI transcription flag is copied once when the business logic is created; later
        // changes to Helper are not seen by this view model.
        viewModel.IsAITranscriptionAvailable = Helper.IsAITranscriptionAvailable;
        pbl.SetTranscriptViewModel(viewModel);
        return pbl;
    }

    protected override ScrollAndZoomManager CreateScrollAndZoomManager(DocumentViewerHost host, Parameters parameters)
    {
        return new MultimediaScrollAndZoomManager(host);
    }

    protected override StatusBar GetStatusBar(DocumentViewerHost host, Parameters parameters)
    {
        // Falls back to the base status bar when the viewer is not a MultimediaDocumentViewer or
        // the resource is not a StatusBar; WPF FindResource throws if the key cannot be found at
        // all.
        return (host.DocumentViewer as MultimediaDocumentViewer)?.FindResource(StringExtensions.NlsNeutral("MultiMediaStatusBar")) as StatusBar
               ?? base.GetStatusBar(host, parameters);
    }

    protected override InputBindingCollection GetInputBindings(DocumentViewerHost host, Parameters parameters)
    {
        var collection     = base.GetInputBindings(host, parameters);
        // This cast throws InvalidCastException if the host's business logic is not the
        // MultimediaDocumentBusinessLogic from CreateDocumentBusinessLogic.
        var pbl            = ((MultimediaDocumentBusinessLogic)host.DocumentBusinessLogic).PlayerBusinessLogic;
        PopulateInputBindings(collection, pbl);
        return collection;
    }

    /// <summary>
    /// Appends bindings without clearing the collection, so calling it twice on the same collection
    /// adds every binding a second time.
    /// </summary>
    public static void PopulateInputBindings(InputBindingCollection collection, PlayerBusinessLogic pbl)
    { 
        // Space, the media play/pause key and F4 all toggle playback through the same command.
        collection.Add(new KeyBinding(pbl.PausePlayCommand, Key.Space));
        collection.Add(new KeyBinding(pbl.PausePlayCommand, Key.MediaPlayPause));
        collection.Add(new KeyBinding(pbl.PausePlayCommand, Key.F4));
        collection.Add(new KeyBinding(pbl.PlayCommand, Key.P));
        // The Shift variants are separate bindings because a WPF KeyGesture matches modifiers
        // exactly, so plain P would not fire while Shift is held.
        collection.Add(new KeyBinding(pbl.PlayCommand, Key.P, ModifierKeys.Shift));
        collection.Add(new KeyBinding(pbl.PlayCommand, Key.Play));
        collection.Add(new KeyBinding(pbl.PauseCommand, Key.Pause));

        collection.Add(new KeyBinding(pbl.StopCommand, Key.S));
        collection.Add(new KeyBinding(pbl.StopCommand, Key.S, ModifierKeys.Shift));
        collection.Add(new KeyBinding(pbl.StopCommand, Key.MediaStop));

        // Left / Right
        collection.Add(new KeyBinding(pbl.FastBackCommand, Key.Left));
        collection.Add(new KeyBinding(pbl.FastForwardCommand, Key.Right));
        // shift + left / right
        collection.Add(new KeyBinding(pbl.FastBackCommand, Key.Left, ModifierKeys.Shift));
        collection.Add(new KeyBinding(pbl.FastForwardCommand, Key.Right, ModifierKeys.Shift));

        // The keypad asterisk resets the rate; plus and minus below are bound on both the main
        // keyboard and the numeric keypad.
        collection.Add(new KeyBinding(pbl.PlaybackRateNormalCommand, Key.Multiply));

        collection.Add(new KeyBinding(pbl.PlaybackRateUpCommand, Key.OemPlus));
        collection.Add(new KeyBinding(pbl.PlaybackRateUpCommand, Key.Add));
        collection.Add(new KeyBinding(pbl.PlaybackRateDownCommand, Key.OemMinus));
        collection.Add(new KeyBinding(pbl.PlaybackRateDownCommand, Key.Subtract));

        // Jump to 0%, 10%, 20% etc.
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.D0) { CommandParameter = 0.0 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.NumPad0) { CommandParameter = 0.0 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.D1) { CommandParameter = 0.1 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.NumPad1) { CommandParameter = 0.1 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.D2) { CommandParameter = 0.2 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.NumPad2) { CommandParameter = 0.2 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.D3) { CommandParameter = 0.3 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.NumPad3) { CommandParameter = 0.3 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.D4) { CommandParameter = 0.4 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.NumPad4) { CommandParameter = 0.4 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.D5) { CommandParameter = 0.5 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.NumPad5) { CommandParameter = 0.5 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.D6) { CommandParameter = 0.6 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.NumPad6) { CommandParameter = 0.6 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.D7) { CommandParameter = 0.7 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.NumPad7) { CommandParameter = 0.7 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.D8) { CommandParameter = 0.8 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.NumPad8) { CommandParameter = 0.8 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.D9) { CommandParameter = 0.9 });
        collection.Add(new KeyBinding(pbl.FastForwardNumberCommand, Key.NumPad9) { CommandParameter = 0.9 });

        // Toggle mute / unmute
        collection.Add(new KeyBinding(pbl.MuteUnmuteCommand, Key.M));
    }
}
