/*
 * Declares the abstract service that extracts content from a medium in a chosen
 * MediaContentExtractionFormat, called through the static Execute like the other document
 * services. It also gives implementations a per-session list of media whose loading failed, kept
 * as a custom property on the session. Implementations can check LoadFailed for a medium that
 * SaveLoadFailed recorded earlier in the same session.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Model.Services.Documents
{
  public abstract class MediaContentExtractionService : ServiceBase<MediaContentExtractionService.Parameters, MediaContentExtractionResult>
  {
    public ProjectSession Session { get; }

    public MediaContentExtractionService(ProjectSession session)
    {
      Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
      Contract.RequiresNotNull(parameters, nameof(parameters));
      Contract.RequiresNotNull(parameters.Format, nameof(parameters.Format));
    }

    public static ServiceResult<MediaContentExtractionService, MediaContentExtractionResult> Execute(ProjectSession session, Parameters parameters)
    {
      Contract.RequiresNotNull(session, nameof(session));

      return session.ExecuteService<MediaContentExtractionService, Parameters, MediaContentExtractionResult>(parameters);
    }

    /// <summary>
    /// A null medium counts as failed. Otherwise the result is true only if the session property
    /// exists, holds a List&lt;Medium&gt;, and contains the medium.
    /// </summary>
    protected bool LoadFailed(Medium medium)
    {
      if (medium == null)
        return true;

      if (Session.HasCustomProperty("MMLoadFailed".NlsNeutral()))
      {
        List<Medium> l = Session.GetCustomProperty("MMLoadFailed".NlsNeutral()) as List<Medium>;
        if (l != null && l.Contains(medium))
          return true;
      }

      return false;
    }

    /// <summary>
    /// Starts a new list when the property is missing or holds something other than a
    /// List&lt;Medium&gt;. It adds the medium only if it is not already present, then writes the
    /// list back to the session.
    /// </summary>
    protected void SaveLoadFailed(Medium medium)
    {
      List<Medium> l = new List<Medium>();
      if (Session.HasCustomProperty("MMLoadFailed".NlsNeutral()))
      {
        l = Session.GetCustomProperty("MMLoadFailed".NlsNeutral()) as List<Medium>;
        if (l == null)
          l = new List<Medium>();
      }

      if (!l.Contains(medium))
        l.Add(medium);
      Session.SetCustomProperty("MMLoadFailed".NlsNeutral(), l);
    }

    public struct Parameters
    {
      public MediaContentExtractionFormat Format;
      public bool NormalizeText;

      public Parameters(MediaContentExtractionFormat format)
      {
        NormalizeText = false;
        Format = format;
      }
    }
  }
}
