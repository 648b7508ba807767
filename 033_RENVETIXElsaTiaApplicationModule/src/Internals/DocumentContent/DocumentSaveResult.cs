/*
 * Possible outcomes of a save request, returned by the EnsureDocumentSaved methods of the owner
 * and the live content.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent
{
    internal enum DocumentSaveResult
    {
        NotInEditMode,
        AlreadySaving,
        DocumentNotModified,
        UserCanceled,
        UserWillNotSave,
        Aborted,
        SuccessfullySaved
    }
}
