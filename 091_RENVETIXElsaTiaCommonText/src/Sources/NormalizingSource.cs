using System.Text;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
    /// <summary>
    /// Emits another source with the text of its runs in Unicode normalization form C, so that
    /// text of different origins matches alike when it is searched afterwards (for instance for
    /// timestamps and speaker names). Structure, styles and run ids are passed on unchanged.
    /// </summary>
    public sealed class NormalizingSource : ISource
    {
        private readonly ISource Source;

        public NormalizingSource(ISource source)
        {
            Contract.RequiresNotNull(source, nameof(source));

            Source = source;
        }

        public void Emit(DocumentBuilder builder)
        {
            Contract.RequiresNotNull(builder, nameof(builder));

            using (var normalizingBuilder = new DocumentBuilder(new Destination(builder), nameof(NormalizingSource)))
            {
                Source.Emit(normalizingBuilder);
            }
        }

        private sealed class Destination : ForwardingDestination
        {
            public Destination(DocumentBuilder builder)
                : base(builder, true)
            {
            }

            public override void EmitTextRun(ITextRun text)
            {
                if (IsDone)
                {
                    return;
                }

                Builder.EmitTextRun(text.CharacterStyle, text.RunId, text.Text.Normalize(NormalizationForm.FormC), text.Language,
                    (Direction?)(text.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight));
            }
        }
    }
}
