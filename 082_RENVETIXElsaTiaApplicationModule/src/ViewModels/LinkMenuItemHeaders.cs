using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
namespace RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels
{
    /// <summary>
    /// Bindable header with an entity name and a relation name. Each setter notifies only when its
    /// value changes.
    /// </summary>
    public class LinkWithRelationHeader : ViewModelBase
    {
        private string _EntityName;
        private string _RelationName;

        public string EntityName
        {
            get { return _EntityName; }
            set 
            {
                var changed = _EntityName != value;
                _EntityName = value;
                if (changed) { OnPropertyChanged(nameof(EntityName)); }
            }
        }

        public string RelationName
        {
            get { return _RelationName; }
            set
            {
                var changed = _RelationName != value;
                _RelationName = value;
                if (changed) { OnPropertyChanged(nameof(RelationName)); }
            }
        }

    }

    /// <summary>
    /// The incoming and outgoing headers add no members. They differ only by runtime type, so
    /// anything that needs to tell them apart has to check the type.
    /// </summary>
    public class IncomingLinkWithRelationHeader : LinkWithRelationHeader
    { }

    public class OutgoingLinkWithRelationHeader : LinkWithRelationHeader
    { }
}
