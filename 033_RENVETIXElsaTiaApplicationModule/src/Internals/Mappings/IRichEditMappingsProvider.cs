/*
 * Declares the Pre/Post Mappings enum and a provider that counts mappings for a run or creates
 * them.
 */
using DevExpress.XtraRichEdit.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings
{
    internal enum Mappings
    {
        Pre,
        Post
    }

    internal interface IRichEditMappingsProvider
    {
        int GetMappingsCount(TextRunBase run);
        int CreateMappings(RichEditRun run);
    }
}
