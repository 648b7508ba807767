/*
 * Describes the auto-coding wizard's pages and the moves between them. StateItem holds one page's
 * title, view model, and the title, enabled flag and visibility of each of its three buttons.
 * StateTransitionHelper maps the current page and a button press to the next StateItem. The caller
 * supplies the states, keyed by the page's integer value.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding;

public class StateItem
{
    public string Title { get; set; }
    public ViewModel ViewModel { get; set; }

    public string CancelButtonTitle { get; set; }
    public bool CancelButtonEnabled { get; set; }
    public bool CancelButtonVisible { get; set; }

    public string BackButtonTitle { get; set; }
    public bool BackButtonEnabled { get; set; }
    public bool BackButtonVisible { get ; set; }

    public string ExecuteButtonTitle { get; set; }
    public bool ExecuteButtonEnabled { get; set; }
    public bool ExecuteButtonVisible { get; set; }

    /// <summary>
    /// Transitions compare this value, and it is cast to int to look up states, so it must match
    /// the dictionary key the item is stored under.
    /// </summary>
    public Page PageIndex { get; set; }
}

public class StateTransitionHelper
{
    #region internal
    /// <summary>
    /// On the selection and choose-coding pages, Cancel returns each page's own stored state. Any
    /// other page stays where it is. Each lookup throws KeyNotFoundException if that page's entry
    /// is missing.
    /// </summary>
    public static StateItem GetNextStateOnCancel( StateItem current, Dictionary<int, StateItem> states )
    {
        if( current.PageIndex == Page.SELECTION )
        {
            return states[(int)Page.SELECTION];
        }
        else if( current.PageIndex == Page.CHOOSECODING )
        {
            return states[(int)Page.CHOOSECODING];
        }
        return current;
    }

    /// <summary>
    /// Back from choose-coding goes to selection, and selection stays on itself. Any other page,
    /// including summary, returns the current item unchanged.
    /// </summary>
    public static StateItem GetNextStateOnBack( StateItem current, Dictionary<int, StateItem> states )
    {
        if( current.PageIndex == Page.SELECTION )
        {
            return states[(int)Page.SELECTION];
        }
        else if( current.PageIndex == Page.CHOOSECODING )
        {
            return states[(int)Page.SELECTION];
        }
        return current;
    }

    /// <summary>
    /// Execute moves selection to choose-coding and choose-coding to coding. Summary also goes to
    /// coding. Coding returns the current item, so pressing Execute again does not move on.
    /// </summary>
    public static StateItem GetNextStateOnExecute( StateItem current, Dictionary<int, StateItem> states )
    {
        if( current.PageIndex == Page.CHOOSECODING )
        {
            return states[(int)Page.CODING];
        }
        else if( current.PageIndex == Page.SELECTION )
        {
            return states[(int)Page.CHOOSECODING];
        }
        else if( current.PageIndex == Page.SUMMARY )
        {
            return states[(int)Page.CODING];
        }
        return current;
    }
    #endregion internal
}
