using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
  /// <summary>
  /// The failure of reading the Evernote notebooks (<see cref="GetEvernoteNotbooksAction"/>), with
  /// the description that the import dialog shows.
  /// </summary>
  public class EvernoteSystemError
  {
    public EvernoteSystemError(Exception exception)
    {
      Exception = exception;
      EvernoteErrorDecription = CreateErrorDecription(exception);
    }

    public Exception Exception { get; }

    public UiString EvernoteErrorDecription { get; }

    private static UiString CreateErrorDecription(Exception exception)
    {
      return (UiString)(global::RENVETIX.ElsaTia.I18N.I18N.UiStrings.EvernoteSystemError__CreateErrorDecription__message + Environment.NewLine + exception.Message);
    }
  }
}
