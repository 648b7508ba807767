using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
	/// <summary>
	/// Releases a project library (closes its database) that is not held by a project session.
	/// <see cref="RegisterRelease"/> makes sure a newly created library is released at the latest
	/// when the application session ends.
	/// </summary>
	public class ReleaseProjectAction : ApplicationBusinessAction<bool, NoExecuteParameters>
	{
		public ReleaseProjectAction(ApplicationSession appSession, ProjectLibrary library)
			: base(appSession)
		{
			Contract.RequiresNotNull(library, nameof(library));
			Library = library;
		}

		/// <summary>
		/// The library to release.
		/// </summary>
		public ProjectLibrary Library { get; }

		/// <summary>
		/// Closing a database runs outside of any transaction on it.
		/// </summary>
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

		/// <summary>
		/// Returns false when the library was released before.
		/// </summary>
		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			if (Library.IsDisposed)
			{
				return false;
			}
			Library.Dispose();
			return true;
		}

		/// <summary>
		/// Releases <paramref name="library"/> when <paramref name="appSession"/> is disposed,
		/// unless the library was disposed before (for instance with the project session it was
		/// opened in).
		/// </summary>
		public static void RegisterRelease(ApplicationSession appSession, ProjectLibrary library)
		{
			Contract.RequiresNotNull(appSession, nameof(appSession));
			Contract.RequiresNotNull(library, nameof(library));

			EventHandler release = null;
			release = (sender, args) =>
			{
				appSession.Disposed -= release;
				new ReleaseProjectAction(appSession, library).Execute(WorkUnit.CreateTransactionless());
			};
			appSession.Disposed += release;
			library.Disposed += (sender, args) => appSession.Disposed -= release;
		}
	}
}
