/*
 * Opens a network view in an editor in the main window. Unless multiple editors are requested, an
 * editor already showing the same view is activated instead of opening another. A new editor takes
 * its region, caption and floating settings from the parameters, with fallbacks. The layouter flag
 * is held in a field until the editor's Loaded event passes it to PostLoad.
 */
using System.Collections.Immutable;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Services;

public class OpenNetworkViewService : DefaultOpenNetworkViewService
{
    #region Construction & Destruction

    public OpenNetworkViewService(ProjectUiSession session)
        : base(session)
    {
    }

    #endregion

    /// <summary>
    /// Reports a perfect fit whatever the parameters are.
    /// </summary>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters) => new(ServiceMerit.MeritEnum.PerfectFit);

    protected override void InternalExecute(Parameters parameters)
    {
        // OpenMultiple is nullable, so null counts as false here.
        if (parameters.OpenMultiple == true)
        {
            OpenNewEditor(parameters);
            return;
        }

        PrimaryItem existing = GetNetworkView(parameters);
        if (existing == null)
        {
            OpenNewEditor(parameters);
        }
        else
        {
            existing.MakeActive();
        }
    }

    /// <summary>
    /// Returns the first open primary item whose editor shows the requested view, or null if there
    /// is none.
    /// </summary>
    private PrimaryItem GetNetworkView(Parameters parameters)
    {
        foreach (PrimaryItem item in Session.MainWindow.PrimaryContent.Items)
        {
            if (item.Content is NetworkViewEditor editor)
            {
                if (editor.ViewModel.NetworkView == parameters.View)
                {
                    return item;
                }
            }
        }

        return null;
    }

    private void OpenNewEditor(Parameters parameters)
    {
        IPrimaryRegion region = parameters.PreferredRegion;
        if (region == null)
        {
            region = Session.MainWindow.PrimaryContent.ActiveRegion;
        }

        // A null caption, or one whose IsNull is set, falls back to the view's name.
        UiString caption = parameters.Caption?.IsNull ?? true
            ? (UiString)parameters.View.Name
            : (UiString)parameters.Caption.Value;

        // Editors float unless the caller says otherwise.
        bool floating = parameters.Floating ?? true;

        FloatingPosition floatingPosition = parameters.FloatingPosition ?? FloatingPosition.Default;

        NetworkViewEditor editor = new(Session, parameters.View);
        // The flag is read when Loaded fires; the handler then detaches itself, so PostLoad runs
        // once per editor.
        RunLayouter = parameters.RunLayouter;

        editor.Loaded += NetworkViewEditor_Loaded;

        AddPrimaryItemParameters applicationParameters = new(caption, editor, floating, floatingPosition);
        PrimaryItem item = region.AddItem(applicationParameters,
            pi => {
                pi.IconPath = "UI/Entities/Network".NlsNeutral();
            });

        // AddItem may return null, and in that case nothing is activated.
        if (item != null)
        {
            item.MakeActive();
        }
    }

    private void NetworkViewEditor_Loaded(object sender, RoutedEventArgs e)
    {
        NetworkViewEditor editor = (NetworkViewEditor)sender;
        editor.Loaded -= NetworkViewEditor_Loaded;

        editor.PostLoad(RunLayouter);
    }

    private bool RunLayouter;
}
