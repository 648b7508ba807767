/*
 * Gives access to a project library's database context and connection through callbacks, and saves
 * changes. The diagnostic variant exposes the context, connection, object repository and load time
 * directly.
 */
using System;
using System.Data.Common;

using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.Internals
{
    public interface IDbLibrary
    {
        void SaveChanges();
        void AccessContext(Action<ProjectLibraryContext> action);
        TResult AccessContext<TResult>(Func<ProjectLibraryContext, TResult> action);

        /// <summary>
        /// Each Func overload returns whatever its callback returns.
        /// </summary>
        void AccessDbConnection(Action<DbConnection> action);
        TResult AccessDbConnection<TResult>(Func<DbConnection, TResult> action);
    }

    public interface IDbLibraryDiagnostic : IDbLibrary
    {
        ProjectLibraryContext Context { get; }
        DbConnection DbConnection { get; }
        IObjectRepositoryDiagnostics ObjectRepository { get; }

        /// <summary>
        /// The time in milliseconds spent loading objects into <see cref="ObjectRepository"/>
        /// </summary>
        long LoadTimeMilliseconds { get; }
    }
}
