/*
 * Enumerates word list name check results; None, the zero value, means no error.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    public enum NameErrorType
    {
        None,

        NameInvalid,

        RegexInvalid,

        Taken,
    }
}
