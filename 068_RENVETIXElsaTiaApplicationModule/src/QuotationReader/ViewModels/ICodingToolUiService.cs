/*
 * Lets a coding tool view model close its UI.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

internal interface ICodingToolUiService
{
    void Close();
}
