/*
 * Wraps a Medium and hands out content accessors for its main handle, children and attachments,
 * and creates new attachment content. Each constructor fixes two delegates: one turns a handle
 * into a read accessor and the other creates new content. The public constructors build these
 * delegates either from a content provider or from a project session. All handle lookups go
 * through GetReadContentAccess, which sends Linked handles to a new FileSystemLibrary instead of
 * the stored read delegate. Clone keeps both delegates and pairs them with a cloned Medium.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
	public class MediaAccessor
	{
		#region Public and private properties

		/// <summary>
		/// Set once in the private constructor and passed unchanged to clones, so a clone reads
		/// through the same provider or session.
		/// </summary>
		private readonly Func<MediaContentHandle, IContentReadAccess> GetReadAccessFunction;
        /// <summary>
        /// This may be a delegate that always throws, chosen when the source cannot create content;
        /// the error then surfaces only when new attachment content is requested.
        /// </summary>
        private readonly Func<Action<IContentAccess>, IContentReadAccess> GetAccessToNewContentFunction;

		public Medium Medium { get; private set; }

		public IEnumerable<MediaContentAttachment> Attachments => Medium.Attachments;

        public bool HasAttachments => Medium.Attachments.Any();

		public MediaContentHandle MainHandle => Medium.CurrentContentHandle;

        public bool HasChildren => Medium.Children.Any();

		public bool HasContent => Medium.HasContent;

        #endregion //Public and private properties

        #region Constructors       
        public MediaAccessor(IReadContentProvider provider, Medium medium)
            : this(ReadAccessFunction(provider), AccessToNewContentFunction(provider), medium)
        {
            Contract.RequiresNotNull(provider, nameof(provider));
        }

        private static Func<MediaContentHandle, IContentReadAccess> ReadAccessFunction(IReadContentProvider provider)
        {
            // A null handle yields a null accessor without calling the provider.
            return handle => handle == null ? null : provider.GetReadContentAccess(handle);
        }

        private static Func<Action<IContentAccess>, IContentReadAccess> AccessToNewContentFunction(IReadContentProvider provider)
        {
            // A read-only provider gets a delegate that throws InvalidOperationException on each
            // call. A writable one binds the single-action WithAccessToNewContentDo overload,
            // which validates the content identifier after the setup action runs.
            return !( provider is IContentProvider ) ? (action => { throw new InvalidOperationException(string.Empty); }) :
                                                      new Func<Action<IContentAccess>, IContentReadAccess>(( provider as IContentProvider ).WithAccessToNewContentDo);
        }

        public MediaAccessor(ProjectSession projectSession, Medium medium)
            : this(ReadAccessFunction(projectSession), AccessToNewContentFunction(projectSession, medium), medium)
        {
            Contract.RequiresNotNull(projectSession, nameof(projectSession));
        }

        private static Func<MediaContentHandle, IContentReadAccess> ReadAccessFunction(ProjectSession projectSession)
        {
            return projectSession.GetContentReadAccess;
        }

        private static Func<Action<IContentAccess>, IContentReadAccess> AccessToNewContentFunction(ProjectSession projectSession, Medium medium)
        {
            Contract.RequiresNotNull(medium, nameof(medium));
            // Without a current handle no library can be chosen, so the returned delegate throws
            // ArgumentNullException when it is first invoked rather than failing construction.
            if (medium.CurrentContentHandle == null)
            {
               return action => { throw new ArgumentNullException(StringExtensions.NlsNeutral("The medium comes without handle")); };
            }
            // The main handle's location type picks the target library: AppPrivate or Private goes
            // to the session's current library, and any other type, for example Linked, goes to
            // the application's local library.
            IContentProvider contentProvider = medium.CurrentContentHandle.LocationType == MediaContentLocationType.AppPrivate || medium.CurrentContentHandle.LocationType == MediaContentLocationType.Private 
                                                   ? projectSession.CurrentLibrary 
													: projectSession.ApplicationSession.LocalLibrary;
            return AccessToNewContentFunction(contentProvider);
        }

        private MediaAccessor(Func<MediaContentHandle, IContentReadAccess> getReadAccessFunction, Func<Action<IContentAccess>, IContentReadAccess> getAccessToNewContentFunction, Medium medium)
        {
            Contract.RequiresNotNull(medium, nameof(medium));
            Medium = medium;
            GetReadAccessFunction = getReadAccessFunction;
            GetAccessToNewContentFunction = getAccessToNewContentFunction;
        }

        #endregion //Constructors

        #region Accessing Contents

        // NOTE: These methods must not be public, use GetMain.. or GetAccessTo... instead !

        internal IContentReadAccess WithAccessToNewAttachmentContentDo(Action<IContentAccess> action)
        {
            // The delegate may throw, as described for the constructors, instead of returning an
            // accessor.
            return GetAccessToNewContentFunction(action);
        }

        private IContentReadAccess GetReadContentAccess(MediaContentHandle handle)
        {
            if (handle == null)
            {
                return null;
            }
            // Linked content is always read through a new FileSystemLibrary, whatever provider or
            // session built this accessor.
            return handle.LocationType == MediaContentLocationType.Linked ? new FileSystemLibrary().GetReadContentAccess(handle) : GetReadAccessFunction(handle);
        }

        #endregion //Accessing Contents

        #region Common user actions

        public IContentReadAccess GetMainAccess()
        {
            return GetReadContentAccess(MainHandle);
        }

        public void WithAccessToAllChildrenDoWhile(Func<IContentReadAccess, bool> action)
        {
            foreach (var child in Medium.Children)
            {
                // A child whose handle is null reaches the action as a null accessor. Returning
                // false from the action stops the loop.
                if (!action(GetReadContentAccess(child.Handle))) { break;}
            }
        }

        public void WithAccessToAllChildrenDo(Action<IContentReadAccess> action)
        {
            WithAccessToAllChildrenDoWhile(accessor =>
                                           {
                                               // Returning true after each call makes the while
                                               // variant visit every child.
                                               action(accessor);
                                               return true;
                                           });
        }

        public void WithAccessToAllAttachmentsDoWhile(Func<IContentReadAccess, MediaContentAttachment, bool> action)
        {
            foreach (var attachment in Attachments)
            {
                if (!action(GetReadContentAccess(attachment.Handle), attachment)) { break;}
            }
        }

        public void WithAccessToAllAttachmentsDo(Action<IContentReadAccess, MediaContentAttachment> action)
        {
            WithAccessToAllAttachmentsDoWhile((accessor, attachment) =>
                                              {
                                                  action(accessor, attachment);
                                                  return true;
                                              });
        }

        public void WithAccessToAttachmentDo(MediaAttachmentDescriptor requestedAttachmentDescription, Action<IContentReadAccess> action)
        {
            // Only the first attachment whose descriptor matches under == is used. With no match
            // the action is not invoked.
            var requested = Attachments.FirstOrDefault(att => att.GetDescriptor() == requestedAttachmentDescription);
            if (requested == null) { return; }
            action(GetReadContentAccess(requested.Handle));
        }

        public void UpdateMedium(string name, string fileExtension, MediaContentType type, Guid? guid)
        {
            if (guid != null)
            {
                // With a guid, Medium is replaced by the recreated instance, and a null name keeps
                // the current name. Without a guid the fields are set in place, and a null name is
                // stored as given.
                Medium = Medium.Recreate(guid.Value, name ?? Medium.Name, type, fileExtension, Medium);
            }
            else
            {
                Medium.Name = name;
                Medium.MediaType = type;
                Medium.FileExtension = fileExtension;
            }
        }

        public void UpdateMediumOwner(User owner)
        {
            if (owner != null)
            {
                // A null owner leaves the current owner in place.
                Medium.Owner = owner;
            }
        }

        internal MediaAccessor Clone()
        {
            // The clone shares both delegates but works on its own copy of the Medium, so
            // UpdateMedium on one does not touch the other.
            return new MediaAccessor(GetReadAccessFunction, GetAccessToNewContentFunction, Medium.Clone());
        }

        #endregion // Common user actions
	}
}
