/*
 * Holds the outcome of a cloud sync as a three-state nullable flag (true is success, false is
 * error, null is cancelled), plus a UI message and an optional import library id; the static
 * factories build each state, with success and cancel carrying an empty message.
 */
#nullable enable
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{

  public class CloudSyncOutput

  {

    public static CloudSyncOutput Error(UiString message)
    {
      return new CloudSyncOutput(message, result: false);
    }

    public static CloudSyncOutput Success()
    {
      return new CloudSyncOutput(UiString.Empty, result: true);
    }

    public static CloudSyncOutput Cancelled()
    {
      return new CloudSyncOutput(UiString.Empty);
    }


    /// <summary>
    /// Only this constructor can set ImportLibraryId; all three factories leave it null.
    /// </summary>
    public CloudSyncOutput(UiString message, bool? result = null, Guid? importLibraryId = null)

    {

      Message = message;

      Result = result;

      ImportLibraryId = importLibraryId;

    }


    private bool? Result { get; set; }


    public UiString Message { get; private set; }


    public bool IsSuccess => Result == true;


    public bool IsError => Result == false;


    public bool IsCancelled => Result == null;


    public Guid? ImportLibraryId { get; }


  }

}
