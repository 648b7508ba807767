using System;
using RENVETIX.ElsaTia.Common.Licensing.Internal;

namespace RENVETIX.ElsaTia.Common.Licensing.Model;




/// <summary>
/// The body of a licence server reply that refuses a request: its message and the message to show
/// to the user.
/// </summary>
[Serializable]
internal sealed class Error
{
    public string? Message { get; set; }
    public string? DisplayMessage { get; set; }




    /// <summary>
    /// Empty input and parse failures both give null.
    /// </summary>
    public static Error? TryDeserialize(string? json)
    {
        if (string.IsNullOrEmpty(json))
            return null;
        try
        {
            return json.DeserializeObject<Error>();
        }
        catch (Exception)
        {
            return null;
        }
    }
}
