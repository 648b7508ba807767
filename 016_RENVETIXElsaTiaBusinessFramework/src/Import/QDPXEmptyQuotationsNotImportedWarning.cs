using System.Collections.Generic;
using System.Text;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{

    /// <summary>
    /// Warning will be created when a selection is a size of zero, that means a text selection with start == end, or a image selection or the points are all the same
    /// </summary>
    public class QDPXEmptyQuotationsNotImportedWarning : QDPXEntityRelatedImportWarning
    {
        /// <summary>
        /// A list of all selections that are not getting imported
        /// </summary>
        public IEnumerable<QDPXSelection> Selections { get; }

        /// <inheritdoc />
        public override UiString DefaultErrorText => (UiString)SelectionDescriptions;
        /// <summary>
        /// This is built once in the constructor, so DefaultErrorText lists exactly the selections
        /// passed at construction.
        /// </summary>
        private string SelectionDescriptions = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public QDPXEmptyQuotationsNotImportedWarning(QDPXSource source, IEnumerable<QDPXSelection> selections) : base(source)
        {
            // High severity because each listed selection is lost as a quotation.
            Severity = QDPXWarningSeverity.High;
            
            Selections = selections;

            // One line per selection; an empty selections sequence yields an empty error text.
            var builder = new StringBuilder();

            // Selections without a name fall back to their Guid in braces, so every line
            // identifies something.
            foreach (QDPXSelection s in selections)
                builder.AppendLine(string.Format("Could not create quotation {0}. The quotation has zero size.".NlsNeutral(), s.Name ?? s.Guid.ToString("B".NlsNeutral())));
            SelectionDescriptions = builder.ToString();
        }
    }

}
