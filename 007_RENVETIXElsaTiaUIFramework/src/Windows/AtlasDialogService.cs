/*
 * Runs a work delegate outside a transaction while showing an AtlasProgressDialog, but only
 * reveals the dialog if the work is still running after ProgressDelay milliseconds. The static
 * entry point creates a fresh instance and starts the work with the dialog attached. It then
 * blocks in a nested dispatcher frame until the dialog closes. The timer's tick shows the dialog
 * centered and topmost unless the dialog reports completion. The Closed handler stops the timer
 * and ends the frame.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.UI.Framework.Windows;

public class AtlasDialogService
{
    DispatcherTimer Timer;
    const int ProgressDelay = 1000;


    public static void ExecuteWorkTransactionless(UiString caption,
        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        // A new instance per call gives each operation its own timer.
        AtlasDialogService propertyDialogService = new AtlasDialogService();
        propertyDialogService.ExecuteWork(caption, action);
    }

    public AtlasDialogService()
    {
        Timer = new DispatcherTimer();
        Timer.Interval = TimeSpan.FromMilliseconds(ProgressDelay);
    }

    void ExecuteWork(UiString caption, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        AtlasProgressDialog progressDialog = new AtlasProgressDialog((string)caption, string.Empty, false, null);
        WorkUnit.ExecuteWorkTransactionless(new WorkUnit.AsyncExecuteParameters(null,  UiString.Null ,
                progressDialog),
            action);

        ShowProgress(progressDialog);
    }

    void ShowProgress(AtlasProgressDialog progressDialog)
    {
        progressDialog.Closed += ProgressDialog_Closed;


        Timer.Tick -= delegate
        {
            Timer.Stop();
            if (!progressDialog.IsCompleted)
            {
                progressDialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                progressDialog.Topmost = true;
                progressDialog.Visibility = Visibility.Visible;
            }
        };

        // Fires once, because it stops the timer first. With the 1000 ms delay, work that finishes
        // sooner never shows the dialog.
        Timer.Tick += delegate
        {
            Timer.Stop();
            if (!progressDialog.IsCompleted)
            {
                progressDialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                progressDialog.Topmost = true;
                progressDialog.Visibility = Visibility.Visible;
            }
        };
        Timer.Start();
        // Runs a nested message loop that keeps the UI responsive. It returns only after
        // ProgressDialog_Closed sets Continue to false.
        Dispatcher.PushFrame(progressDialog.DispatcherFrame);
    }

    void ProgressDialog_Closed(object sender, EventArgs e)
    {
        if (sender is AtlasProgressDialog progressDialog)
        {
            Timer.Stop();
            progressDialog.DispatcherFrame.Continue = false;
        }
    }
}
