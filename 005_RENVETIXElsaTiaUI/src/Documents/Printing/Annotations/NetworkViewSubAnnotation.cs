/*
 * Sub-annotation for a network view with no linking entity, so User stays null. It uses its own
 * icon name but a separate resource name.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public class NetworkViewSubAnnotation : SubAnnotation
{
    public NetworkViewSubAnnotation(NetworkView network) : base(null, network) { }

    public override string EntityBaseIconName => "Network_View".NlsNeutral();
    public override string BaseResourceName => "Code".NlsNeutral();
}
