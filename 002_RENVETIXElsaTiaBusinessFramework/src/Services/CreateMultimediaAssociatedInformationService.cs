/*
 * Creates presentation information for audio or video media that have content but no presentation
 * information yet. The work is delegated to CreatePresentationInfoAction within the caller's work
 * unit.
 */
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Services
{
	public class CreateMultimediaAssociatedInformationService
		: CreateAssociatedInformationService
	{
		#region members

		#endregion

		#region public methods

		public CreateMultimediaAssociatedInformationService( ProjectSession session )
			: base( session )
		{
		}

		#endregion

		#region Overrides
		protected override ServiceMerit InternalQueryMerit(Parameters parameters)
		{
			if (parameters.Medium is null)
			{
				return ServiceMerit.Uncapable;
			}
			if (!parameters.Medium.HasContent)
			{
				return ServiceMerit.Uncapable;
			}
			if (
				parameters.Medium.MediaType != MediaContentType.Audio
				&& parameters.Medium.MediaType != MediaContentType.Video
				)
			{
				return ServiceMerit.Uncapable;
			}
			// Media that already have presentation info are refused, so a second request does not
			// create it again.
			if (PresentationInfoServices.ContainsPresentationInfo(parameters.Medium))
			{
				return ServiceMerit.Uncapable;
			}
			return ServiceMerit.Normal;
		}

		protected override object? InternalExecute(Parameters parameters)
		{
			// The action's return value is passed through unchanged as the service result.
			CreatePresentationInfoAction action = new(Session, parameters.Medium);
			return action.Execute(parameters.WorkUnit);
		}
		#endregion
	}
}
