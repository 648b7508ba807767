/*
 * Wraps a medium for the developer media list, classifying it as text or audio/video and working
 * out whether its associated information can be loaded. Status is computed lazily and cached until
 * ClearStatus, which GenerateTable calls after regenerating that information.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal {
  public class MediumViewModel {
    public Medium Medium { get; }

    public MediumViewModel(ProjectSession session, Medium medium) {
      Medium = medium;
      Session = session;
    }

    private readonly ProjectSession Session;

    public bool IsText => Medium.MediaType == Model.MediaModel.MediaContentType.Text;

    public bool IsMultimedia => Medium.MediaType == Model.MediaModel.MediaContentType.Audio || Medium.MediaType == Model.MediaModel.MediaContentType.Video;

    public string TltStatus {
      get { 
        if (Status == StatusEnum.NotApplicable) return string.Empty;
        if (Status == StatusEnum.Valid) return "OK".NlsNeutral();
        if (Status == StatusEnum.Invalid) return "Invalid".NlsNeutral();
        // Status never yields Unknown, so this branch is reached only for Error.
        return "Error".NlsNeutral();
      }
    }

    public void ClearStatus() {
      _Status = StatusEnum.Unknown;
    }

    private StatusEnum _Status = StatusEnum.Unknown;

    public StatusEnum Status {
      get {
        // Unknown marks a status that has not been computed; every other result, Error included,
        // stays cached until ClearStatus.
        if (_Status == StatusEnum.Unknown) _Status = GetStatus();
        return _Status;
      }
    }

    /// <summary>
    /// Text media are valid when a text document can be obtained, audio and video when presentation
    /// info exists; other types are NotApplicable, and any exception becomes Error.
    /// </summary>
    private StatusEnum GetStatus() {
      try {
        if (IsText) {
          if (Model.BusinessModel.Text.Extensions.GetTextDocument(Session, Medium) != null) return StatusEnum.Valid;
          return StatusEnum.Invalid;
        }
        if (IsMultimedia) {
          if (PresentationInfoServices.GetPresentationInfo(Medium, Session) != null) return StatusEnum.Valid;
          return StatusEnum.Invalid;
        }
        return StatusEnum.NotApplicable;
      } catch (Exception) {
        return StatusEnum.Error;
      }
    }

    public void GenerateTable(Model.Core.WorkUnit wu) {
      var parameters = new CreateAssociatedInformationService.Parameters() {
        Medium = Medium,
        WorkUnit = wu,
        AlwaysOverwriteExisting = true
      };
      CreateAssociatedInformationService.Execute(Session, parameters);
      // Skipped if Execute throws, which leaves the old cached status in place.
      ClearStatus();
    }

    public enum StatusEnum {
      Unknown,
      Valid,
      Invalid,
      NotApplicable,
      Error
    }
  }
}
