namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
    /// <summary>
    /// Result of adding a document to the library.
    /// </summary>
    [ValueObject]
    public enum Status
    {
        /// <summary>
        /// Added to the queue.
        /// </summary>
        Unprocessed,

        /// <summary>
        /// Processed successfully.
        /// </summary>
        Processed,

        /// <summary>
        /// Processing failed.
        /// </summary>
        Failed,

        /// <summary>
        /// The file's medium is not supported or could not be converted; counts as failed.
        /// </summary>
        MediaInvalid = 3,

        /// <summary>
        /// Cancelled before it was processed.
        /// </summary>
        Cancelled = 4,

        /// <summary>
        /// Left out because the project holds it already.
        /// </summary>
        Skipped = 5,

        /// <summary>
        /// Same as <see cref="Unprocessed"/>: not yet handled by any step.
        /// </summary>
        New = Unprocessed,

        /// <summary>
        /// Same as <see cref="Failed"/>.
        /// </summary>
        Error = Failed,

        /// <summary>
        /// Same as <see cref="Unprocessed"/>: no step has recorded a warning or an error.
        /// </summary>
        None = Unprocessed,

        /// <summary>
        /// Same as <see cref="Failed"/>: a step set aside the item with a message.
        /// </summary>
        Warning = Failed,

        /// <summary>
        /// Same as <see cref="Failed"/>: a step turned the item down.
        /// </summary>
        Rejected = Failed,

        /// <summary>
        /// Same as <see cref="Processed"/>.
        /// </summary>
        Succeeded = Processed,

        /// <summary>
        /// Same as <see cref="Processed"/>.
        /// </summary>
        OK = Processed,

        /// <summary>
        /// Same as <see cref="Processed"/>: the document was added.
        /// </summary>
        AddedSuccessfully = Processed,
    }
}
