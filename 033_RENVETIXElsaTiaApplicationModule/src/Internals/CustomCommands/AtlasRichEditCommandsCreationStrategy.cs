/*
 * Hands every factory call to one RichEditCommandsCreationStrategy created in the constructor,
 * passing the arguments through unchanged. The one exception is
 * CreateNumberingListIndexCalculator, which builds an AtlasNumberingListIndexCalculator directly
 * from the model and numbering type. That calculator is built from a NumberingType rather than a
 * TextMarkerStyle, so its stored style stays None and its GetListIndex uses the base calculation.
 * The style-matching path in that class therefore applies only to calculators created with a
 * marker style.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    using DevExpress.Utils.Commands;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraRichEdit.Commands;
    using DevExpress.XtraRichEdit.Commands.Internal;
    using DevExpress.XtraRichEdit.Model;
    using JetBrains.Annotations;

    /// <summary>
    /// Defaults all the RTF commands, including copy, cut and paste, to the default commands creation
    /// strategy, but creates an <see cref="AtlasNumberingListIndexCalculator"/> as the
    /// <see cref="NumberingListIndexCalculator"/>.
    /// </summary>
    /// <remarks>
    /// At the time of this coding, we want to allow customized numbering indexing, but otherwise
    /// use all the default behaviors.
    /// </remarks>
    internal class AtlasRichEditCommandsCreationStrategy : ICommandsCreationStrategy
    {
        /// <summary>
        /// Read-only <see cref="RichEditCommandsCreationStrategy"/> property.
        /// </summary>
        [NotNull]
        public RichEditCommandsCreationStrategy RichEditCommandsCreationStrategy { get; }

        /// <summary>
        /// Create an <see cref="AtlasRichEditCommandsCreationStrategy"/>.
        /// </summary>
        public AtlasRichEditCommandsCreationStrategy()
        {
            // One inner strategy instance serves every delegated call for the lifetime of this
            // object, and the property never changes after construction.
            this.RichEditCommandsCreationStrategy = new RichEditCommandsCreationStrategy();
        }

        /// <inheritdoc/>
        public ChangeTableRowHeightCommand CreateChangeTableRowHeightCommand([NotNull] IRichEditControl control, [NotNull] TableRow row, int value)
        {
            // The row and the new height value reach the default command unchanged; this class
            // adds no checks on value.
            return this.RichEditCommandsCreationStrategy.CreateChangeTableRowHeightCommand( control, row, value );
        }

        /// <inheritdoc/>
        public ChangeTableVirtualColumnRightCommand CreateChangeTableVirtualColumnRightCommand([NotNull] IRichEditControl control, [NotNull] VirtualTableColumn column, int value)
        {
            return this.RichEditCommandsCreationStrategy.CreateChangeTableVirtualColumnRightCommand( control, column, value );
        }

        /// <inheritdoc/>
        public CopyAndSaveContentCommand CreateCopyContentCommand([NotNull] IRichEditControl control)
        {
            // The copy command created here has the type that CreatePasteContentCommand accepts,
            // so both copy and paste stay with the default implementation.
            return this.RichEditCommandsCreationStrategy.CreateCopyContentCommand( control );
        }

        /// <inheritdoc/>
        public PasteContentCommandBase CreateDefaultPasteCommand([NotNull] IRichEditControl control)
        {
            // Like the other delegating methods, this has no logic of its own. Any change to paste
            // behaviour would have to replace this delegation rather than wrap it.
            return this.RichEditCommandsCreationStrategy.CreateDefaultPasteCommand( control );
        }

        /// <inheritdoc/>
        public DeleteBackCoreCommand CreateDeleteBackCoreCommand([NotNull] IRichEditControl control)
        {
            return this.RichEditCommandsCreationStrategy.CreateDeleteBackCoreCommand( control );
        }

        /// <inheritdoc/>
        public DeleteCoreCommand CreateDeleteCoreCommand([NotNull] IRichEditControl control)
        {
            return this.RichEditCommandsCreationStrategy.CreateDeleteCoreCommand( control );
        }

        /// <inheritdoc/>
        public DeleteTableRowsCommand CreateDeleteTableRowsCommand([NotNull] IRichEditControl control)
        {
            return this.RichEditCommandsCreationStrategy.CreateDeleteTableRowsCommand( control );
        }

        /// <inheritdoc/>
        public DocumentModelCopyCommand CreateDocumentModelCopyCommand([NotNull] PieceTable sourcePieceTable, [NotNull] DocumentModel target, [NotNull] DocumentModelCopyOptions options)
        {
            // This method takes no control, because the copy runs between a source piece table and
            // a target document model. The options are passed through as given.
            return this.RichEditCommandsCreationStrategy.CreateDocumentModelCopyCommand( sourcePieceTable, target, options );
        }

        /// <inheritdoc/>
        public FontPropertiesModifier CreateFontPropertiesModifier()
        {
            // The method has no parameters, so the inner strategy alone decides how the modifier
            // is set up.
            return this.RichEditCommandsCreationStrategy.CreateFontPropertiesModifier();
        }

        /// <inheritdoc/>
        public NumberingListIndexCalculator CreateNumberingListIndexCalculator([NotNull] DocumentModel model, NumberingType numberingListType)
        {
            // This is built directly instead of through the inner strategy. The two-argument
            // constructor leaves the calculator's stored style at None, so its GetListIndex goes
            // straight to the base calculation.
            return new AtlasNumberingListIndexCalculator( model, numberingListType );
        }

        /// <inheritdoc/>
        public Command CreatePasteContentCommand([NotNull] IRichEditControl control, [NotNull] CopyAndSaveContentCommand copyCommand)
        {
            // The copyCommand argument is expected to come from CreateCopyContentCommand above,
            // and it is passed on unchanged.
            return this.RichEditCommandsCreationStrategy.CreatePasteContentCommand( control, copyCommand );
        }

        /// <inheritdoc/>
        public SplitTableCellsCommand CreateSplitTableCellsCommand([NotNull] IRichEditControl control)
        {
            return this.RichEditCommandsCreationStrategy.CreateSplitTableCellsCommand( control );
        }

        /// <inheritdoc/>
        public InsertDeleteTableCellsDispatcherCommandBase CreateTableCellsCommand([NotNull] IRichEditControl control)
        {
            return this.RichEditCommandsCreationStrategy.CreateTableCellsCommand( control );
        }
    }
}
