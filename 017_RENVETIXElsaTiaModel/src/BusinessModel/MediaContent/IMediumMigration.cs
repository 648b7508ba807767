/*
 * Lets a medium migration take on media import components as its children.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
    public interface IMediumMigration
    {
        void AddChildComponent(MediaImportComponent childComponent);
    }
}
