using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
/// <summary>
/// Error to identify action problems due to missing update action on UpdateMediaMetaDataAction
/// </summary>
public class MissingUpdateactionError : ValidationError
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MissingUpdateactionError"/> class.
    /// </summary>
    public MissingUpdateactionError()
    {
    }

    /// <summary>
    /// Reported by UpdateMediaMetaDataAction when it was built without an update delegate.
    /// </summary>
    public override Common.UiString DefaultErrorText => "The action to update the meta data is missing.".NlsNeutral().UiString();
}
}
