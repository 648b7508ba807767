/*
 * Validates code names against a CreateFreeCodesAction supplied by the caller. It returns the
 * shared Valid result when the action reports no errors; otherwise the base class builds per-name
 * and generic messages.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
	public class CreateFreeCodesValidationService : CodesValidationService, IValidationService
	{
		#region fields 

		private readonly CreateFreeCodesAction CreateFreeCodesAction;
		#endregion fields 

		#region constructor 

		public CreateFreeCodesValidationService(CreateFreeCodesAction createCodesAction)
		{
			this.CreateFreeCodesAction = createCodesAction;
		}
		#endregion constructor 

		#region methods


		public CodesValidationResult ValidateCodes(string[] codeNames)
		{
			// The names are written onto the shared action, which keeps them after this call
			// returns.
			this.CreateFreeCodesAction.CodeNames = codeNames;

			var validationResult = this.CreateFreeCodesAction.GetValidationErrors().ToList();
			if(validationResult.Count == 0)
				return CodesValidationResult.Valid;

			return CreateValidationResult(validationResult, codeNames);
		}


		#endregion methods
	}
}
