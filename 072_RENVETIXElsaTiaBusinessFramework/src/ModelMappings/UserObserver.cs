namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings
{
	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.Model.Core;
	using RENVETIX.ElsaTia.Model.CoreModel;

	/// <summary>
	/// Represents a code observer for a model user.
	/// </summary>
	public sealed class UserObserver : Observer
	{
		/// <summary>
		/// The model user for this observer
		/// </summary>
		public User User { get; }

		/// <summary>
		/// One observer per user within an analysis.
		/// </summary>
		public UserObserver(User user)
		{
			Contract.RequiresNotNull(user);
			this.User = user;
		}

		/// <inheritdoc/>
		public override string ToString() => string.Format("Observer: {0}".NlsNeutral(), this.User?.Name);

		/// <inheritdoc/>
		protected internal override Observer Clone() => new UserObserver(this.User);

		/// <inheritdoc/>
		public override bool IsSame(Observer other) => other is UserObserver observerUser && observerUser.User == this.User;
	}
}
