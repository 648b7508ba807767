using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
	/// <summary>
	/// Shared base for the lock actions, keyed by the library base path.
	/// </summary>
	public abstract class BaseLockLibraryAction : BusinessAction<LibraryLockResult, NoExecuteParameters>
	{
		private string _BasePath;
		/// <summary>
		/// Gets or sets the base path where the local library is located.
		/// </summary>
		public string BasePath
		{
			get => _BasePath;
			// Blank values are rejected. Setting an equal value keeps cached validation; a
			// different value clears it.
			set
			{
				Contract.RequiresNotEmptyOrWhiteSpace(value);
				bool tmpHasChanged = _BasePath != value;
				_BasePath = value;
				if(tmpHasChanged)
					ClearValidationResults();
			}
		}

		// Business operations need to read data created in previous steps.
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Supports;

		public BaseLockLibraryAction(string basePath)
		{
			// Goes through the setter, so the blank-path check applies at construction too.
			BasePath = basePath;
		}

	}

}
