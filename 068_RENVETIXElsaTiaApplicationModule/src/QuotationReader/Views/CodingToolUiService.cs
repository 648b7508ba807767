/*
 * Closes the wrapped window through its dispatcher, queuing the close asynchronously so the caller
 * neither blocks nor needs to be on the window's thread.
 */
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

internal class CodingToolUiService(Window window) : ICodingToolUiService
{
    private readonly Window Window = window;

    public void Close()
    {
        Window.Dispatcher.InvokeAsync(Window.Close);
    }
}
