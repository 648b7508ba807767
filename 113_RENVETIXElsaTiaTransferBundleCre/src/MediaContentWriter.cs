/*
 * Copies the project's media content into an open transfer bundle archive and records each content
 * entry in a ModelMapper under the entity that owns it. Documents with a medium are handled first,
 * except hyperlink media, then memos with a medium, then the media of comments on every
 * commentable entity. Comments are found by visiting the project, then each document with its
 * layers and quotations, and then tags, memos, the four kinds of group, network views, links,
 * relation types, location tables and users.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.TransferBundle.Creation
{
    /// <summary>
    /// Supplies the methods to store the project's media content
    /// in a TransferBundleArchive.
    /// </summary>
    internal class MediaContentWriter
    {
        private readonly TransferBundleProject ProjectArchive;
        private readonly ProjectSession ProjectSession;
        private readonly ModelMapper ModelMapper;

        private Project Project => ProjectSession.Project;

        /// <summary>
        /// All three arguments are checked by Contract.RequiresNotNull, so a missing archive fails
        /// here rather than during writing.
        /// </summary>
        public MediaContentWriter(TransferBundleProject projectArchive, ModelMapper modelMapper, ProjectSession projectSession)
        {
            Contract.RequiresNotNull(projectArchive, nameof(projectArchive));
            Contract.RequiresNotNull(modelMapper, nameof(modelMapper));
            Contract.RequiresNotNull(projectSession, nameof(projectSession));

            ProjectArchive = projectArchive;
            ModelMapper = modelMapper;
            ProjectSession = projectSession;
        }

        /// <summary>
        /// A new accessor is made for each medium; it ties the medium to this session for reading
        /// its content.
        /// </summary>
        private MediaAccessor GetMediaAccessor(Medium medium)
        {
            return new MediaAccessor(ProjectSession, medium);
        }

        public void StoreProjectsMediaContent()
        {
            foreach (var doc in Project.Documents.Where(doc => doc.Medium != null))
            {
                // Hyperlink media hold no content to copy, so they get no archive entry and no
                // mapper entry.
                if (doc.Medium.MediaType != MediaContentType.OfficeHyperlink)
                    ModelMapper.AddContentEntry(doc, 
                        ProjectArchive.AddContent(GetMediaAccessor(doc.Medium)));
            }

            foreach (var memo in Project.Memos.Where(m => m.Medium != null))
            {
                ModelMapper.AddContentEntry(memo, ProjectArchive.AddContent(GetMediaAccessor(memo.Medium)));
            }

            WithAllCommentableEntitiesDo((entity) =>
            {
                entity.WithAllCommentsDo((comment) =>
                {
                    // Each comment's content entry is mapped under the comment itself, not under
                    // the entity that carries it.
                    ModelMapper.AddContentEntry(comment, ProjectArchive.AddContent(GetMediaAccessor(comment.Medium)));
                });
            });
        }

        /// <summary>
        /// Applies the action to every entity that can carry comments, in a fixed order, including
        /// the project itself.
        /// </summary>
        private void WithAllCommentableEntitiesDo(System.Action<Entity> action)
        {
            action(Project);

            foreach (Document doc in Project.Documents)
            {
                action(doc);

                foreach (Layer layer in doc.Layers)
                {
                    action(layer);
                    foreach (Quotation quotation in layer.Quotations)
                    {
                        action(quotation);
                    }
                }
            }

            foreach (Tag tag in Project.Tags)
            {
                action(tag);
            }

            foreach (Memo memo in Project.Memos)
            {
                action(memo);
            }

            foreach (var g in Project.DocumentGroups)
            {
                action(g);
            }

            foreach (var g in Project.TagGroups)
            {
                action(g);
            }

            foreach (var g in Project.MemoGroups)
            {
                action(g);
            }

            foreach (var g in Project.NetworkViewGroups)
            {
                action(g);
            }

            foreach (var nv in Project.NetworkViews)
            {
                action(nv);
            }

            foreach (var link in Project.Links)
            {
                action(link);
            }

            foreach (var rt in Project.RelationTypes)
            {
                action(rt);
            }

            foreach (var t in Project.LocationTables)
            {
                action(t);
            }

            foreach (var u in Project.Users)
            {
                action(u);
            }
        }
    }
}
