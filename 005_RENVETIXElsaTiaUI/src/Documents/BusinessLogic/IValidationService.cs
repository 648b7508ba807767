/*
 * Validates a batch of code names at once, returning one CodesValidationResult.
 */
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic {    
	public interface IValidationService {
		CodesValidationResult ValidateCodes(string[] codeNames);
	}
}
