/*
 * Dialog services for a simple list report: closing, choosing a file name, showing errors and
 * handling IO exceptions.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.SimpleListReport.ViewModels
{
    public interface IInterfaceAbstraction
    {
        void CloseDialog(bool isOk);
        string GetReportFilename(SaveFilenNameParameters saveParams);
        void Error(UiString message, UiString title);
        bool HandleIOExceptions(Exception exception, RENVETIX.ElsaTia.UI.ExceptionInformation info);
    }
}
