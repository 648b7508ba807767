/*
 * Text content that reports whether it is empty and saves itself as a Medium in a session.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Text
{
    public interface ITextContents
    {
        bool IsEmpty { get; }

        Medium Save(ProjectSession session, WorkUnit workUnit, MigrateTextContentsParameters migrateTextContentsParameters);
    }
}
