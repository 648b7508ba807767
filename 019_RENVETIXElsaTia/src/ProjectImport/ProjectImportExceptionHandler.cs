/*
 * Runs an import action, and if it throws or returns false, tries to delete the project session
 * built so far. The two import-specific exception types become a result carrying their message.
 * Any other exception still triggers the clean-up and then propagates. After a false return the
 * clean-up runs, yet the result has no message and so reports OK.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Legacy;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing;

namespace RENVETIX.ElsaTia.ProjectImport;

public class ProjectImportExceptionHandlerResult(string exceptionMessage = null)
{
    /// <summary>
    ///     Contains the user presentable Exception message, if any.
    /// </summary>
    public string ExceptionMessage { get; } = exceptionMessage;

    /// <summary>
    /// A null or empty message counts as success.
    /// </summary>
    public bool IsOk => string.IsNullOrEmpty(ExceptionMessage);
}

public static class ProjectImportExceptionHandler
{
    public static ProjectImportExceptionHandlerResult TerminateProjectSessionOnExceptionDuring(
        ApplicationSession appSession,
        Func<ProjectSession> getProjectSession,
        Func<bool> action,
        Action cleanUp)
    {
        Contract.RequiresNotNull(getProjectSession, nameof(getProjectSession));
        Contract.RequiresNotNull(action, nameof(action));
        Contract.RequiresNotNull(cleanUp, nameof(cleanUp));

        // Starts as true so the finally block still cleans up when action throws before the
        // assignment.
        var exceptionOccurred = true;

        try
        {
            exceptionOccurred = !action();
        }
        catch (Exception ex) when (ex is LegacyProjectBuilderException or TransferBundleProjectProcessorException)
        {
            return new ProjectImportExceptionHandlerResult(ex.Message);
        }
        finally
        {
            // Errors inside the clean-up are swallowed so they cannot hide the original exception.
            if (exceptionOccurred)
            {
                try
                {
                    var projectSession = getProjectSession();
                    if (projectSession is not null)
                    {
                        // cleanUp runs before the project is deleted, and only when a session
                        // exists.
                        cleanUp();

                        using var work = WorkUnit.CreateTransactionless();
                        new DeleteProjectAction(projectSession, appSession).Execute(work);
                    }
                }
                catch (Exception)
                {
                    // we are surely handling an exception
                    // so the best is to swallow this new one on this clean-up
                }
            }
        }

        return new ProjectImportExceptionHandlerResult();
    }
}
