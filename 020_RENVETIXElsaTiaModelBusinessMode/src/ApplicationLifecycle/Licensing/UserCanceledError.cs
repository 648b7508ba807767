/*
 * A validation error whose default text says the user canceled the operation; RestartApp keeps the
 * flag given to the constructor.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing
{
    using Common;
    using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;

    public class UserCanceledError : ValidationError
    {
        public UserCanceledError(bool restartApp)
        {
            RestartApp = restartApp;
        }

        public bool RestartApp { get; }

        public override UiString DefaultErrorText =>
            UiStrings.UserCanceledError__The_user_has_canceled_the_operation〳Period〵.UiString();
    }
}
