/*
 * Empty generic subclass of IconProvider whose image type parameter must be a reference type.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Printing;
public abstract class IconProvider<TIImageType, TColorType> : IconProvider
    where TIImageType : class
{

}
