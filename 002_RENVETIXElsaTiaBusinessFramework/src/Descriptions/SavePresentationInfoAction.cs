/*
 * Business action that writes a PresentationInfo into the medium's presentation-info attachment
 * through MigrateAttachmentAction, then updates the in-memory cache. Rule checking builds the
 * inner action and copies its validation errors and warnings, so InnerAction exists only after
 * InternalCheckRules has run. Execution runs the inner action and then caches the info. Assigning
 * a different accessor or info clears earlier validation results.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using Medium = RENVETIX.ElsaTia.Model.CoreModel.Medium;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
    public class SavePresentationInfoAction : ProjectBusinessAction<Boolean, NoExecuteParameters>
    {
        #region Fields

        private MediaAccessor _MediaAccessor;

        private PresentationInfo _PresentationInfo;

        /// <summary>
        /// Created during rule checking and reused by InternalExecute.
        /// </summary>
        private MigrateAttachmentAction InnerAction;

        #endregion

        #region Members

        public MediaAccessor MediaAccessor
        {
            get { return this._MediaAccessor; }
            set
            {
                value.RequiresNotNull(nameof(value));
                // Reference comparison, so assigning the same object keeps the existing validation
                // results.
                var modified = !(this._MediaAccessor == value);
                this._MediaAccessor = value;
                if (modified)
                {
                    this.ClearValidationResults();
                }
            }
        }

        public PresentationInfo PresentationInfo
        {
            get { return this._PresentationInfo; }
            set
            {
                value.RequiresNotNull(nameof(value));
                var modified = !(this._PresentationInfo == value);
                this._PresentationInfo = value;
                if (modified)
                {
                    this.ClearValidationResults();
                }
            }
        }

        #endregion

        #region Constructors

        public SavePresentationInfoAction( ProjectSession projectSession, MediaAccessor mediaAccessor, PresentationInfo info ) : base( projectSession )
        {
            this.MediaAccessor = mediaAccessor;
            this.PresentationInfo = info;
        }

        public SavePresentationInfoAction(ProjectSession projectSession, Medium medium, PresentationInfo info) : this(projectSession, new MediaAccessor(projectSession, medium), info)
        {
        }

        #endregion

        #region Overrides 

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.None;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            // The save callback reads PresentationInfo when the inner action writes, not when it
            // is built here.
            this.InnerAction = new MigrateAttachmentAction(
                this.Session,
                this.MediaAccessor,
                PresentationInfoServices.AttachmentDescriptor,
                stream => this.PresentationInfo.Save(stream),
                true);
            // Called to populate the inner action's error and warning lists; its return value is
            // not used.
            this.InnerAction.IsValid();
            this.ValidationErrors.AddRange(this.InnerAction.GetValidationErrors());
            this.ValidationWarnings.AddRange(this.InnerAction.GetValidationWarnings());
        }

        protected override Boolean InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // The cache is updated only after the inner action returns without throwing, so a
            // failed write leaves the cached info unchanged.
            this.InnerAction.Execute( executeParameters.WorkUnit );
            PresentationInfoServices.CachePresentationInfo(this.MediaAccessor, this.PresentationInfo);
            return true;
        }

        #endregion
    }
}
