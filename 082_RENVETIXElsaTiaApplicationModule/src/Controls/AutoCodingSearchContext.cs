using RENVETIX.ElsaTia.Model.Services.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// What the auto-coding dialog asks for: the search, how matches are widened, and the code
    /// the matches are coded with.
    /// </summary>
    public class AutoCodingSearchContext
    {
        public string SearchTerm { get; set; }

        /// <summary>
        /// The name of the code the matches are coded with.
        /// </summary>
        public string CodeName { get; set; }

        /// <summary>
        /// How far a match is widened, for example to its sentence or paragraph.
        /// </summary>
        public ExpansionType ExpansionType { get; set; }

        public TextEnumerationType TextEnumerationType { get; set; }

        public SearchExpressionType SearchExpressionType { get; set; }

        public bool IgnoreCase { get; set; }

        /// <summary>
        /// Each match is shown for confirmation before it is coded.
        /// </summary>
        public bool ConfirmMatches { get; set; }
    }
}
