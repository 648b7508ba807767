/*
 * An object that refers to a medium that can be read and replaced.
 */
namespace RENVETIX.ElsaTia.Model.CoreModel
{
    public interface IMediaClient
    {
        Medium Medium { get; set; }
    }
}
