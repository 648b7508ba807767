using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

/// <summary>
/// Joins the comments of entities that are merged into one (codes, quotations, users, links).
/// </summary>
public static class MergeCommentHelper
{
    /// <summary>
    /// Gives the target one comment that holds its own comment followed, for each source that has a
    /// comment, by a line naming the source and the source's comment. Nothing changes when no
    /// source has a comment; the target itself counts as no source.
    /// </summary>
    public static void MergeComments(CommentSource target, IEnumerable<CommentSource> sources, WorkUnit workUnit)
    {
        Contract.RequiresNotNull(target, nameof(target));
        Contract.RequiresNotNull(sources, nameof(sources));

        var commentedSources = sources.Where(source => source.CommentTextSource != null && source.Entity != target.Entity).ToArray();
        if (commentedSources.Length == 0)
            return;

        var parts = new List<ISource>();
        if (target.CommentTextSource != null)
            parts.Add(target.CommentTextSource);

        foreach (var source in commentedSources)
        {
            parts.Add(new PlainTextSource(string.Format(global::RENVETIX.ElsaTia.I18N.I18N.UiStrings.ManageCodeHelper__MergeComments__line, source.EntityName)));
            parts.Add(source.CommentTextSource);
        }

        var session = target.ProjectSession;
        var contents = SourceBasedTextContents.FromThreadBoundSource(new ConcatenatingSource(parts));
        var medium = contents.Save(session, workUnit, MigrateTextContentsParameters.ForNonDocumentUsage());
        var user = session.CurrentUser;
        target.Entity.SetComment(new Comment(medium, user, user));
    }
}
