/*
 * Returns an authentication for the Windows account the process runs under: its login name without
 * the domain part, its security identifier string and the Windows provider tag.
 */
using RENVETIX.ElsaTia.Model.Data;
using System.Security.Principal;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class WinAuthenticationAction : BusinessAction<UserAuthentication, NoExecuteParameters>
    {
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Supports;
        protected override UserAuthentication InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var accountSpecification = WindowsIdentity.GetCurrent();

            // strip away the domain info
            var slashPosition = accountSpecification.Name.IndexOf('\\');
            var userLoginName = accountSpecification.Name.Substring(slashPosition + 1);
            return new UserAuthentication(userLoginName, accountSpecification.User.Value, AuthenticationProvider.Windows);
        }
    }
}
