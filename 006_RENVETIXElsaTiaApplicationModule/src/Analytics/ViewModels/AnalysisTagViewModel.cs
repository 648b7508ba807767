/*
 * A tag view model whose default expanded-state handling is switched on or off per instance.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels
{
    internal class AnalysisTagViewModel : TagViewModel
    {
        private bool _ShouldHandleDefaultExpandedState;

        public AnalysisTagViewModel(ProjectSession session, Tag tag, bool handleDefaultExpandedState) : base(session, tag)
        {
            // The field is assigned before SetIsExpandedDefault runs, so the override below
            // already returns the constructor argument during that call.
            _ShouldHandleDefaultExpandedState = handleDefaultExpandedState;
            SetIsExpandedDefault();
        }

        public override bool ShouldHandleDefaultExpandedState => _ShouldHandleDefaultExpandedState;
    }
}
