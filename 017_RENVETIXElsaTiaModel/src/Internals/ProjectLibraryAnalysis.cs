/*
 * Sorts every object of each cache into reachable and unreachable relative to a root project.
 * Analyze walks the object graph once from RootObject, then builds one ObjectTypeAnalysis per
 * cache in the order of the snapshot taken at construction. Progress and status text go to the
 * given work client, or to a NullWorkClient when none is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Visiting;

namespace RENVETIX.ElsaTia.Model.Internals
{
	public class ProjectLibraryAnalysis
	{
		private readonly ObjectRepository ObjectRepository;

		public readonly Project RootObject;

		private readonly ObjectCache[] ObjectCaches;

		internal ProjectLibraryAnalysis(ObjectRepository objectRepository, IEnumerable<ObjectCache> objectCaches, Project rootObject)
		{
			Contract.RequiresNotNull(objectRepository, "objectRepository");
			Contract.RequiresNotNull(objectCaches, "objectCaches");
			Contract.RequiresNotNull(rootObject, "rootObject");

			ObjectRepository = objectRepository;
			RootObject = rootObject;

			// Copied once, so caches registered after construction are not analyzed.
			ObjectCaches = objectCaches.ToArray();
		}

		public ObjectTypeAnalysis[] Analyze(IWorkClient client)
		{
			if (client == null)
			{
				client = new NullWorkClient();
			}

			client.StatusText = UiStrings.ProjectLibraryAnalysis__Searching_the_project_library〳Ellipsis〵.UiString();
			client.IsProgressVisible = true;
			client.SetProgress(0, 3, 1);

			// The callback does nothing; only the returned sets of visited primary and secondary
			// objects are used.
			var visited = ProjectVisitorHelper.Accept(RootObject, (item, referer) => { }, false);

			client.StatusText = UiStrings.ProjectLibraryAnalysis__Scanning_for_unnecessary_data〳Ellipsis〵.UiString();
			client.SetProgress(0, 3, 2);

			var result = new ObjectTypeAnalysis[ObjectCaches.Length];

			for (int i = 0; i < result.Length; i++)
			{
				result[i] = new ObjectTypeAnalysis(ObjectCaches[i], visited);
			}

			client.SetProgress(0, 3, 3);
			client.IsProgressVisible = false;

			return result;
		}

		public class ObjectTypeAnalysis
		{
			internal readonly ObjectCache ObjectCache;

			public Type ObjectType { get; }
			public IReadOnlyCollection<ProjectLibraryObject> NonReachableObjects { get; }
			public int ReachableObjectsCount { get; }
			public int SecondaryRelationsOnlyReachableObjectsCount { get; }

			internal ObjectTypeAnalysis(ObjectCache cache, ProjectVisitResult visited)
			{
				ObjectCache = cache;
				ObjectType = cache.ObjectType;

				var primaryReachableCount = 0;
				var secondaryReachableOnlyCount = 0;
				var nonReachableCount = 0;

				var nonReachableList = new List<ProjectLibraryObject>();
				foreach (var item in ((IObjectCache<ProjectLibraryObject>) cache).GetItems(null))
				{
					// Primary reachability is checked first, so an object reached both ways counts
					// as primary. Example: 5 primary, 2 secondary-only and 3 unreachable give
					// ReachableObjectsCount 7, SecondaryRelationsOnlyReachableObjectsCount 2, and
					// three NonReachableObjects.
					if (visited.VisitedPrimaryObjects.Contains(item))
					{
						primaryReachableCount++;
					}
					else if (visited.VisitedSecondaryObjects.Contains(item))
					{
						secondaryReachableOnlyCount++;
					}
					else
					{
						nonReachableCount++;
						nonReachableList.Add(item);
					}
				}

				NonReachableObjects = nonReachableList.AsReadOnly();
				ReachableObjectsCount = primaryReachableCount + secondaryReachableOnlyCount;
				SecondaryRelationsOnlyReachableObjectsCount = secondaryReachableOnlyCount;
			}

			public override string ToString()
			{
				// For the example above this prints "Name (Alive: 7, Dead: 3)", where Alive counts
				// both primary and secondary-only objects.
				return string.Format("{0} (Alive: {1}, Dead: {2})".NlsNeutral(), ObjectType.Name, ReachableObjectsCount, NonReachableObjects.Count);
			}
		}
	}
}
