using System;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
    /// <summary>
    /// A source that wraps an action that is supplied to the constructor.
    /// </summary>
    /// <remarks>
    /// This is a convenient way to create ad hoc sources without
    /// creating a new source implementation.
    /// </remarks>
    public class GenericSource : ISource
    {
        private readonly Action<DocumentBuilder> EmitAction;

        public GenericSource(Action<DocumentBuilder> emitAction)
        {
            Contract.RequiresNotNull(emitAction, nameof(emitAction));

            EmitAction = emitAction;
        }

        /// <summary>
        /// Implemented explicitly, so Emit is reachable only through ISource. The builder must not
        /// be null, and it is passed unchanged to the action.
        /// </summary>
        void ISource.Emit(DocumentBuilder builder)
        {
            Contract.RequiresNotNull(builder, nameof(builder));

            EmitAction(builder);
        }
    }
}
