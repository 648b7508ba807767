/*
 * Checks code names proposed for a new code under a parent tag. It runs a fresh AddCodeAction over
 * the names and returns the shared Valid result when the action reports no errors. Otherwise the
 * base class turns the errors into per-name and generic messages. A new action is built on each
 * call, so earlier names never carry over.
 */
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
	public class AddCodeValidationService : CodesValidationService, IValidationService
	{
		#region fields 

		private Tag Parent;
		private ProjectSession Session;
		#endregion fields 

		#region constructor 

		public AddCodeValidationService(Tag parent, ProjectSession session)
		{
			Parent = parent;
			Session = session;
		}
		#endregion constructor 

		#region methods

		public CodesValidationResult ValidateCodes(string[] codeNames)
		{
			var action = new AddCodeAction(Session, Parent);
			action.CodeNames = codeNames;

			var validationResult = action.GetValidationErrors().ToList();
			if (validationResult.Count == 0)
				return CodesValidationResult.Valid;

			return CreateValidationResult(validationResult, codeNames);
		}


		#endregion methods
	}
}
