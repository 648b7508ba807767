/*
 * Project row that carries only the id and name it inherits from Entity.
 */
namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    public class Project : Entity
    {

    }
}
