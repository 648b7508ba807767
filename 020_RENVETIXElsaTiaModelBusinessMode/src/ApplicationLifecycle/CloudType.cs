/*
 * Enumerates cloud storage providers; None, the zero value, is the default.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public enum CloudType
    {
        None,
        DropBox,
        OneDrive,
        GoogleDrive,
        BoxSync,
        Amazon,
    }
}
