/*
 * Generates a PresentationInfo for a medium and stores it through a nested
 * SavePresentationInfoAction. Rule checking builds the info from the medium's content, creates the
 * inner action and copies its validation errors and warnings into this action. Execution then runs
 * that inner action in the caller's work unit and returns the info it holds.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
    public class CreatePresentationInfoAction : ProjectBusinessAction<PresentationInfo, NoExecuteParameters>
    {
        private MediaAccessor _MediaAccessor;
        public MediaAccessor MediaAccessor 
        {
            get { return _MediaAccessor; }
            set
            {
                Contract.RequiresNotNull(value, "value");
                // Validation results depend on the accessor, so they are cleared only when a
                // different accessor is assigned; reassigning the same instance keeps them.
                bool changed = _MediaAccessor != value;
                _MediaAccessor = value;
                if(changed) 
                {
                    ClearValidationResults();

                }
            }
        }

        public CreatePresentationInfoAction(ProjectSession projectSession, MediaAccessor mediaAccessor)
            : base(projectSession)
        {
            this.MediaAccessor = mediaAccessor;
        }

        public CreatePresentationInfoAction(ProjectSession projectSession, Medium medium)
            : this(projectSession, new MediaAccessor(projectSession, medium))
        {
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Required;

        /// <summary>
        /// Assigned only by InternalCheckRules, and InternalExecute relies on it, so rules must be
        /// checked before execution.
        /// </summary>
        SavePresentationInfoAction InnerAction;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            PresentationInfo info = PresentationInfo.FromMultimediaContent(new MediumBasedMultimediaContentHandle(MediaAccessor), false);
            // A null info adds an error and returns early, before InnerAction is assigned.
            if(info == null)
            {
                this.ValidationErrors.Add(new PresentationInfoNotGenerated(MediaAccessor));
                return;
            }
            InnerAction = new SavePresentationInfoAction(Session, MediaAccessor, info);
            // The inner action validates itself here so that its results can be merged into this
            // action's lists.
            InnerAction.IsValid();
            ValidationErrors.AddRange(InnerAction.GetValidationErrors());
            ValidationWarnings.AddRange(InnerAction.GetValidationWarnings());
        }

        protected override PresentationInfo InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            this.InnerAction.Execute(executeParameters.WorkUnit);
            return this.InnerAction.PresentationInfo;
        }
    }
}
