/*
 * Shows a tag in a flat explorer list with a loading placeholder until its tag is available, and
 * allows link removal only beneath quotation or memo parents.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class FlatTagViewModel : TagViewModel
    {
        public FlatTagViewModel(ObjectExplorerTreeViewModel parent, Entity entity)
            : base(parent, entity)
        {
        }

        public override string Name
        {
            get { return Tag == null ? UiStrings.Global__Loading〳Ellipsis〵.UiString() : Tag.Name; }
        }

        protected override bool CanRemoveLink
        {
            get
            {
                if (Parent == null)
                    return false;

                // Removal is refused under any other parent type, as well as under no parent at
                // all.
                return Parent is QuotationViewModel || Parent is MemoViewModel;
            }
        }
    }
}
