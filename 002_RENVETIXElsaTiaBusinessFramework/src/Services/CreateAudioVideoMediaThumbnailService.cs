/*
 * Shared base for the audio and video thumbnail services. It accepts a medium only when it exists,
 * has content and matches the subclass's MediaContentType. It also keeps a session-wide list of
 * media that failed to load, stored as the custom property "MMLoadFailed". Callers check
 * LoadFailed before decoding and call SaveLoadFailed after a failure, so a broken medium is not
 * decoded again in that session.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Services
{
    public abstract class CreateAudioVideoMediaThumbnailService
        : CreateMediaThumbnailService
    {
        #region members
        #endregion

        #region public methods

        public CreateAudioVideoMediaThumbnailService( ProjectSession session )
            : base( session )
        {
        }

        #endregion

        #region protected methods
        /// <summary>
        /// Each subclass states which media type it handles, and InternalQueryMerit compares
        /// against it.
        /// </summary>
        protected abstract MediaContentType MediaContentType { get; }

        protected override ServiceMerit InternalQueryMerit( Parameters parameters )
        {
            if ( parameters.Medium is null )
            {
                return ServiceMerit.Uncapable;
            }
            if ( !parameters.Medium.HasContent )
            {
                return ServiceMerit.Uncapable;
            }
            if ( parameters.Medium.MediaType != MediaContentType )
            {
                return ServiceMerit.Uncapable;
            }
            return ServiceMerit.Normal;
        }
        protected bool LoadFailed(Medium medium)
        {
            // A null medium counts as failed, so callers return null without trying to decode it.
            if (medium is null) return true;

            // A property holding something other than a List<Medium> is treated as an empty list.
            if (Session.HasCustomProperty("MMLoadFailed".NlsNeutral()))
            {
                List<Medium>? loadFailedList = Session.GetCustomProperty("MMLoadFailed".NlsNeutral()) as List<Medium>;
                if (loadFailedList != null && loadFailedList.Contains(medium))
                {
                    return true;
                }
            }
            return false;
        }
        protected void SaveLoadFailed(Medium medium)
        {
            // The list starts empty when the session has no such property yet.
            List<Medium> loadFailedList = new List<Medium>();
            if (Session.HasCustomProperty("MMLoadFailed".NlsNeutral()))
            {
                loadFailedList = Session.GetCustomProperty("MMLoadFailed".NlsNeutral()) as List<Medium>;

                // A property value of another type is replaced by a fresh list, which drops
                // whatever it held.
                if (loadFailedList is null)
                {
                    loadFailedList = new List<Medium>();
                }
            }
            // The Contains check keeps each medium in the list once, even if it fails repeatedly.
            if (!loadFailedList.Contains(medium))
            {
                loadFailedList.Add(medium);
            }

            // The list is written back every time, which also creates the property on the first
            // failure.
            Session.SetCustomProperty("MMLoadFailed".NlsNeutral(), loadFailedList);
        }
        #endregion

        #region private methods

        #endregion
    }
}
