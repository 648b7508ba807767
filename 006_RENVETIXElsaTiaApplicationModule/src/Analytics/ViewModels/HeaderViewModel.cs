using System;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels
{
    /// <summary>
    /// The header of a table row or column: the entity it stands for (a code, document, group or
    /// folder), or the totals when it has none. It follows the entity's changes so the header's
    /// name and counts stay current until it is disposed.
    /// </summary>
    public sealed class HeaderViewModel : AnalyticsViewModelBase, IDisposable
    {
        private bool _ShowExtendedInformation;
        private bool _HasColorSymbol;
        private string _QuotationImagePath;
        private string _MemberImagePath;

        /// <summary>
        /// A header of the entity; null makes a totals header.
        /// </summary>
        public HeaderViewModel(Entity entity)
        {
            Entity = entity;
            IsTotals = entity is null;

            if (entity is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += Entity_PropertyChanged;
            }
        }

        /// <summary>
        /// A header of the totals row or column.
        /// </summary>
        public static HeaderViewModel ForTotals()
        {
            return new HeaderViewModel(null);
        }

        /// <summary>
        /// The entity of the row or column; null for the totals.
        /// </summary>
        public Entity Entity { get; }

        public bool IsTotals { get; }

        /// <summary>
        /// The entity's name, or the totals caption.
        /// </summary>
        public string Name => IsTotals ? UiStrings.TagsDocumentsCalculation__AddRowTotals__rowTotalsColumn_Caption : Entity.Name;

        /// <summary>
        /// The number of quotations of the entity (its groundedness).
        /// </summary>
        public int QuotationCount => Entity switch
        {
            Tag tag => tag.Grounding,
            Document document => document.Grounding,
            Folder folder => folder.Grounding,
            IQueryContext<Quotation> context => context.AllQueryElements.Count,
            _ => 0,
        };

        /// <summary>
        /// For a code its density (links to other codes), for a group or folder the number of its
        /// members; -1 for other entities.
        /// </summary>
        public int MemberCount => Entity switch
        {
            Tag tag => tag.Density,
            IEntityGroup group => group.AllEntities.Count(),
            Folder folder => folder.Entries.Count(),
            _ => -1,
        };

        /// <summary>
        /// Whether the header shows a quotation count.
        /// </summary>
        public bool HasQuotations => Entity is IQueryContext<Quotation>;

        /// <summary>
        /// Whether the header shows a member count (groups and folders).
        /// </summary>
        public bool HasMembers => Entity is IEntityGroup || Entity is Folder;

        /// <summary>
        /// Whether the header shows the entity's colour.
        /// </summary>
        public bool HasColorSymbol
        {
            get => _HasColorSymbol;
            set
            {
                if (_HasColorSymbol == value) return;
                _HasColorSymbol = value;
                OnPropertyChanged(nameof(HasColorSymbol));
            }
        }

        /// <summary>
        /// Whether the counts are shown beside the name.
        /// </summary>
        public bool ShowExtendedInformation
        {
            get => _ShowExtendedInformation;
            set
            {
                if (_ShowExtendedInformation == value) return;
                _ShowExtendedInformation = value;
                OnPropertyChanged(nameof(ShowExtendedInformation));
            }
        }

        /// <summary>
        /// The image shown beside the quotation count.
        /// </summary>
        public string QuotationImagePath
        {
            get => _QuotationImagePath;
            set
            {
                if (_QuotationImagePath == value) return;
                _QuotationImagePath = value;
                OnPropertyChanged(nameof(QuotationImagePath));
            }
        }

        /// <summary>
        /// The image shown beside the member count; it follows the kind of members.
        /// </summary>
        public string MemberImagePath
        {
            get => _MemberImagePath;
            private set
            {
                if (_MemberImagePath == value) return;
                _MemberImagePath = value;
                OnPropertyChanged(nameof(MemberImagePath));
            }
        }

        /// <summary>
        /// Picks the member image by the kind of entity: document groups show the document image,
        /// code groups the code image, folders the folder image.
        /// </summary>
        public void SetMemberImage(string documentMemberImagePath, string codeMemberImagePath, string folderMemberImagePath)
        {
            MemberImagePath = Entity switch
            {
                DocumentGroup => documentMemberImagePath,
                TagGroup => codeMemberImagePath,
                Folder => folderMemberImagePath,
                _ => MemberImagePath,
            };
        }

        /// <summary>
        /// Sets the images of the counts that the header shows.
        /// </summary>
        public void SetRelatedImages(string quotationImagePath, string documentMemberImagePath, string codeMemberImagePath, string folderMemberImagePath)
        {
            if (HasQuotations)
                QuotationImagePath = quotationImagePath;
            if (HasMembers)
                SetMemberImage(documentMemberImagePath, codeMemberImagePath, folderMemberImagePath);
        }

        private void Entity_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Dispatch(Refresh);
        }

        protected override void Refresh()
        {
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(QuotationCount));
            OnPropertyChanged(nameof(MemberCount));
        }

        public void Dispose()
        {
            if (Entity is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= Entity_PropertyChanged;
            }
        }

        public override string ToString() => Name;
    }
}
