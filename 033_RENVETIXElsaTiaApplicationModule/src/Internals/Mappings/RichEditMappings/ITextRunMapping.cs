/*
 * Text-run variant of a run mapping that adds the ATextRunOffset value.
 */
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    internal interface ITextRunMapping : IRunMapping
    {
        int ATextRunOffset { get; }
    }
}
