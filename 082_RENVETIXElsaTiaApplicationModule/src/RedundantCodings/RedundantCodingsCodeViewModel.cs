using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.RedundantCodings
{
    /// <summary>
    /// A row of the redundant codings' code list: a code that has redundant codings.
    /// </summary>
    public class RedundantCodingsCodeViewModel
    {
        /// <summary>
        /// Makes the row of the given code.
        /// </summary>
        public RedundantCodingsCodeViewModel(Tag code)
        {
            Code = code;
        }

        /// <summary>
        /// The code of the row.
        /// </summary>
        public Tag Code { get; }
    }
}
