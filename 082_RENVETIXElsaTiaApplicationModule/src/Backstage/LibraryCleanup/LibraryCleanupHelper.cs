/*
 * Runs a library cleanup in one of two ways. The interactive path asks for confirmation, closes
 * every open item, analyzes the database, saves, and then closes the session. The cleanup itself
 * runs later, in a handler attached to the session's Closed event. The non-interactive path
 * analyzes the database and cleans up only when some object type has unreachable objects, using
 * the given UI service or, without one, synchronous work on the application session. In both
 * paths, the array from AnalyzeDatabaseAction is captured and handed to CleanupDatabaseAction.
 */
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Internals.ProjectLibraryAnalysis;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Backstage.LibraryCleanup;

public static class LibraryCleanupHelper
{
    public static void CleanupLibrary(ProjectUiSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));

        // show a confirmation dialog
        var buttons = new ButtonsConfiguration
        {
            IsModal = true,
            ButtonsType = MessageButtons.OkCancel,
            OKButtonContent = UiStrings.LibraryCleanupHelper__Start_Cleanup.UiString(),
            CancelButtonContent = UiStrings.Global__Cancel.UiString()
        };

        var viewModel = new ButtonsViewModel(buttons);

        var dialog = AtlasDialog.ModalDialog(null,
            UiStrings.LibraryCleanupHelper__Library_Cleanup.UiString(),
            global::RENVETIX.ElsaTia.I18N.UiStrings.LibraryCleanupHelper__Your_ElsaTia_Library_accumulates_non〳Hyphen〵essential_data_in_the_course.UiString(),
            viewModel);

        var result = session.MainWindow.UiService.ShowDialog(dialog);

        // Only a confirmed dialog continues; a dismissed dialog or a Cancel answer stops here.
        if (result != true) return;

        // close all open items
        if (!session.MainWindow.PrimaryContent.CloseAllItems())
            return;
        // The result of closing the auxiliary pane is ignored here; the item counts below decide
        // whether to go on.
        session.MainWindow.AuxiliaryContent.CloseAllItems();

        // If either pane still holds an item, for example because closing one was refused, the
        // cleanup is abandoned before any database work.
        if (session.MainWindow.AuxiliaryContent.Items.Count > 0) return;
        if (session.MainWindow.PrimaryContent.Items.Count > 0) return;

        // query database
        ObjectTypeAnalysis[]? analysisResult = null;
        var analyzeAction = new AnalyzeDatabaseAction(session);

        // The lambda writes analysisResult, and the null check below reads that captured variable;
        // the work reports Failure when the analysis returned null.
        session.MainWindow.UiService.ExecuteWork(true,
            UiString.Null,
            UiStrings.LibraryCleanupHelper__Analyzing_Library.UiString(),
            (wu) =>
            {
                analysisResult = analyzeAction.Execute(wu);

                return analysisResult != null ? WorkUnit.WorkOutcome.Success : WorkUnit.WorkOutcome.Failure;
            });

        if (analysisResult == null) return; //error view will show

        // save data
        RENVETIX.ElsaTia.ApplicationModules.Common.Backstage.Saving.SaveHelper.Save(session, null);

        // The cleanup is deferred to the Closed event, so it runs only after session.Close()
        // below. It uses the analysis captured from this call and saves again afterwards.
        session.Closed += (xs, xe) =>
        {
            // update database
            var cleanupAction = new CleanupDatabaseAction(session, analysisResult);

            session.MainWindow.UiService.ExecuteWork(true,
                UiString.Null,
                UiStrings.LibraryCleanupHelper__Cleaning_Library.UiString(),
                (wu) =>
                {
                    // The cleanup's return value is discarded and the work always reports Success.
                    var _ = cleanupAction.Execute(wu);
                    
                    return WorkUnit.WorkOutcome.Success;
                });

            // finally save
            RENVETIX.ElsaTia.ApplicationModules.Common.Backstage.Saving.SaveHelper.Save(session, null);
        };

        // Closing the session is what triggers the Closed handler above.
        session.Close();
    }

    /// <summary>
    /// Nothing is shown to confirm. With a uiService, both steps run through it; without one, they
    /// run through ExecuteWorkSynchronously on the application session.
    /// </summary>
    public static void CleanupLibraryWithoutConfirm(ProjectSession projectSession, IUiService? uiService = null)
    {
        ObjectTypeAnalysis[]? analysisResult = null;
        if (uiService is not null)
        {
            uiService.ExecuteWork(
                false,
                UiString.Null,
                (wu) =>
                {
                    return GetAnalysisResults(projectSession, wu, out analysisResult);
                });
        }
        else
            projectSession.ApplicationSession.ExecuteWorkSynchronously(
                (wu) =>
                {
                    return GetAnalysisResults(projectSession, wu, out analysisResult);
                });

        if (analysisResult is null)
        {
            return;
        }

        // If no object type has unreachable objects, there is nothing to remove and no cleanup
        // work is started.
        if (analysisResult.Any(ar => ar.NonReachableObjects.Count > 0))
        {
            if (uiService is not null)
            {
                uiService.ExecuteWork(
                    false,
                    UiString.Null,
                    (wu) =>
                    {
                        return Cleanup(projectSession, wu, analysisResult);
                    });
            }
            else
                projectSession.ApplicationSession.ExecuteWorkSynchronously(
                    (wu) =>
                    {
                        return Cleanup(projectSession, wu, analysisResult);
                    });
        }
    }

    /// <summary>
    /// Returns Success exactly when the analysis produced a non-null array; on Failure the out
    /// value is null.
    /// </summary>
    public static WorkUnit.WorkOutcome GetAnalysisResults(ProjectSession projectSession, WorkUnit workUnit,
        out ObjectTypeAnalysis[]? analysisResult)
    {
        var analyzeAction = new AnalyzeDatabaseAction(projectSession);
        analysisResult = analyzeAction.Execute(workUnit);

        if (analysisResult is not null)
        {
            return WorkUnit.WorkOutcome.Success;
        }

        return WorkUnit.WorkOutcome.Failure;
    }
    
    /// <summary>
    /// The analysis array is passed through as given, and the outcome is always Success whatever
    /// the action returns.
    /// </summary>
    public static WorkUnit.WorkOutcome Cleanup(ProjectSession projectSession, WorkUnit workUnit, ObjectTypeAnalysis[]? analysisResult)
    {
        var cleanupAction = new CleanupDatabaseAction(projectSession, analysisResult);
        cleanupAction.Execute(workUnit);
        return WorkUnit.WorkOutcome.Success;
    }
}
