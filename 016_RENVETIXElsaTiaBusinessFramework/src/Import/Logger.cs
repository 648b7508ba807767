/*
 * Collects warnings raised while importing an exchange project. Each Register method wraps the
 * dropped or substituted model element in a matching warning object and appends it to one shared
 * list. Callers read that list afterwards through Warnings, in the order the problems were
 * registered.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{
    public class Logger
    {
        /// <summary>
        /// Returns the backing list itself, typed as IEnumerable, so a later enumeration also sees
        /// warnings added after this property was read.
        /// </summary>
        public IEnumerable<QDPXImportWarning> Warnings => _Warnings;
        private List<QDPXImportWarning> _Warnings = new List<QDPXImportWarning>();

        internal void RegisterMissingLinkMember(QDPXLink link)
        {
            _Warnings.Add(new QDPXMissingLinkMemberWarning(link));
        }

        internal void RegisterMissingNetworkViewNode(QDPXVertex vertex)
        {
            _Warnings.Add(new QDPXGraphVertexDropped(vertex));
        }

        internal void RegisterMissingResourceToInitializeQuotationName()
        {
        }

        /// <summary>
        /// Takes no argument because the warning concerns the project as a whole, not one imported
        /// item.
        /// </summary>
        internal void RegisterNoUsersSpecified()
        {
            _Warnings.Add(new QDPXNoUsersSpecifiedImportWarning());
        }

        internal void RegisterMixedSetSubstitutedByNetwork(QDPXSet set, QDPXGraph graph)
        {
            _Warnings.Add(new QDPXMixedSetSubstitutedByNetworkWarning(set, graph));
        }

        internal void RegisterEmptyGroupNotImported(QDPXSet set)
        {
            _Warnings.Add(new QDPXEmptyGroupNotImportedWarning(set));
        }

        internal void RegisterSourceDroppedByInvalidMedium(QDPXSource source)
        {
            _Warnings.Add(new QDPXDocumentNotImportedWarning(source));
        }

        internal void RegisterTextSourceDroppedByMissingPlainText(QDPXGenericTextSource genericTextSource)
        {
            _Warnings.Add(new QDPXTextDocumentNotImportedWarning(genericTextSource));
        }

        internal void RegisterSelectionsDroppedByInvalidLocations(QDPXSource source, IEnumerable<QDPXSelection> selections)
        {
            _Warnings.Add(new QDPXEmptyQuotationsNotImportedWarning(source, selections));
        }
    }
}
