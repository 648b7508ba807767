using System;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview
{
	/// <summary>
	/// Makes and keeps the preview of a medium (a reduced form of its content that views draw
	/// quickly). The preview is made in the background, once; <see cref="PreviewAvailable"/> tells
	/// when it is there. One provider a medium, kept in the medium's cache (see the subclasses'
	/// factories).
	/// </summary>
	public abstract class PreviewProvider<TPreview> where TPreview : class
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		private readonly object Sync = new object();
		private TPreview Preview;
		private Task Generation;
		private CancellationTokenSource Cancellation;

		/// <summary>
		/// The medium whose preview this is.
		/// </summary>
		public Medium Medium { get; }

		/// <summary>
		/// The session of the medium's project.
		/// </summary>
		protected ProjectSession Session { get; }

		/// <summary>
		/// Where the making of the preview is.
		/// </summary>
		public PreviewGeneratorState State { get; private set; } = PreviewGeneratorState.Initialized;

		/// <summary>
		/// Raised (on the thread that made it) when the preview has been made.
		/// </summary>
		public event EventHandler PreviewAvailable;

		protected PreviewProvider(Medium medium, ProjectSession session)
		{
			Contract.RequiresNotNull(medium, nameof(medium));
			Contract.RequiresNotNull(session, nameof(session));
			Medium = medium;
			Session = session;
		}

		/// <summary>
		/// Whether the preview has been made.
		/// </summary>
		public bool HasPreview
		{
			get
			{
				lock (Sync)
					return Preview != null;
			}
		}

		/// <summary>
		/// The preview, or null while it is not made.
		/// </summary>
		protected TPreview GetPreview()
		{
			lock (Sync)
				return Preview;
		}

		/// <summary>
		/// Starts making the preview in the background, unless it is made or being made.
		/// </summary>
		public void GeneratePreview()
		{
			lock (Sync)
			{
				if (Preview != null || State == PreviewGeneratorState.Running)
					return;
				Cancellation = new CancellationTokenSource();
				State = PreviewGeneratorState.Running;
				CancellationToken token = Cancellation.Token;
				Generation = Task.Run(() => Generate(token));
			}
		}

		/// <summary>
		/// Makes the preview and waits for it at most the given time; with
		/// <paramref name="stopOnTimeout"/> the making stops when the time is up, else it goes on in
		/// the background. Returns whether the preview is there.
		/// </summary>
		public bool GeneratePreviewBlocking(int millisecondsTimeout, bool stopOnTimeout)
		{
			GeneratePreview();
			Task generation;
			lock (Sync)
				generation = Generation;
			if (generation != null && !generation.Wait(millisecondsTimeout) && stopOnTimeout)
				StopPreviewGeneration();
			return HasPreview;
		}

		/// <summary>
		/// Stops the making of the preview, if it runs.
		/// </summary>
		public void StopPreviewGeneration()
		{
			lock (Sync)
			{
				if (State != PreviewGeneratorState.Running)
					return;
				Cancellation?.Cancel();
				State = PreviewGeneratorState.Stopped;
			}
		}

		private void Generate(CancellationToken token)
		{
			TPreview preview = null;
			try
			{
				var content = new MediumBasedMultimediaContentHandle(new MediaAccessor(Session, Medium));
				preview = Multimedia.ExecuteMtaThreaded(() => CreatePreview(content, token));
			}
			catch (OperationCanceledException)
			{
			}
			catch (Exception ex) when (ex.IsKnownNonCriticalMultimediaException())
			{
				Log.Info(ex, "No preview for medium {0}", Medium.Id);
			}
			catch (Exception ex)
			{
				Log.Warn(ex, "The preview of medium {0} failed", Medium.Id);
			}

			lock (Sync)
			{
				Preview = preview;
				if (State == PreviewGeneratorState.Running)
					State = preview != null ? PreviewGeneratorState.EndedCompleted : PreviewGeneratorState.EndedAborted;
			}
			if (preview != null)
				PreviewAvailable?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Makes the preview from the content; null when the content has nothing to preview.
		/// </summary>
		protected abstract TPreview CreatePreview(MultimediaContentHandle content, CancellationToken cancellationToken);

		/// <summary>
		/// The provider of the medium, kept in the medium's cache under the key; null for a medium
		/// without content or of another type than the given ones.
		/// </summary>
		protected static TProvider GetCachedPreviewProvider<TProvider>(
			Medium medium,
			object cacheKey,
			Func<TProvider> createProvider,
			params MediaContentType[] mediaTypes)
			where TProvider : PreviewProvider<TPreview>
		{
			if (medium == null || !medium.HasContent || Array.IndexOf(mediaTypes, medium.MediaType) < 0)
				return null;
			lock (cacheKey)
			{
				if (medium.CacheGetItem(cacheKey) is TProvider provider)
					return provider;
				provider = createProvider();
				medium.CacheSetItem(cacheKey, provider);
				return provider;
			}
		}
	}
}
