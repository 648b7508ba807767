namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Instructions that emit text or embedded objects.
    /// </summary>
    internal abstract class Run : Instruction
    {
        /// <summary>
        /// The identity assigned to the run.
        /// </summary>
        public int RunId
        {
            get;
            set;
        }

        public Run()
        {
        }

        /// <summary>
        /// The id is stored as given and not checked for uniqueness.
        /// </summary>
        public Run(int id)
        {
            this.RunId = id;
        }

        public override string ToString()
        {
            return base.ToString() + string.Format(" #{0}", this.RunId);
        }
    }
}
