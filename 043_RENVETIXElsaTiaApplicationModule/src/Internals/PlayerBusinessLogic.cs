/*
 * Adapts a multimedia content object and a player view model into bindable display text and
 * commands for playing, skipping, jumping to a fraction of the media, muting and changing the
 * playback rate. The constructor creates the long-click timer and every command, and Initialize
 * then supplies the session, content and player that all handlers read. Positions and lengths are
 * milliseconds, and GetStepPosition is the shared calculation behind every skip, returning -1 when
 * no position can be computed. Changes on the content or on ShowElapsedTime are passed on as
 * change notifications for the derived Duration and ElapsedOrRemainingPosition texts.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.Windows.Input;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
	public class PlayerBusinessLogic : INotifyPropertyChanged
	{
		internal readonly static ApplicationSetting<int> SkipDistanceSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{499C9930-69F9-4F7D-9754-61A8EFAA92A4}".NlsNeutral())));
		internal readonly static ApplicationSetting<int> LongSkipDistanceSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{32336673-946D-482C-970B-267F9B2493C2}".NlsNeutral())));
		/// <summary>
		/// Read in Initialize and written back by the elapsed-time toggle; the true passed here is
		/// the definition's default value.
		/// </summary>
		internal readonly static ApplicationSetting<bool> ShowElapsedTimeSetting = new ApplicationSetting<bool>(new BooleanSettingDefinition(new Guid("{B341C31B-7F54-4E73-9777-F426FE8A80D3}".NlsNeutral()), true));
		private MultimediaContent _MultimediaContent;
		private PlayerViewModel _Player;
		private ProjectSession Session { get; set; }

		public MultimediaContent MultimediaContent
		{
			get { return _MultimediaContent; }
			// Duration and ElapsedOrRemainingPosition are computed from the content, so both are
			// re-announced whenever it is replaced.
			set
			{
				if (_MultimediaContent != value)
				{
					_MultimediaContent = value;
					OnPropertyChanged("MultimediaContent");
					OnPropertyChanged("ElapsedOrRemainingPosition");
					OnPropertyChanged("Duration");
				}
			}
		}

		public PlayerViewModel Player
		{
			get { return _Player; }
			set
			{
				if (_Player != value)
				{
					_Player = value;
					OnPropertyChanged("Player");
				}
			}
		}

		private bool _ShowElapsedTime = true;

		/// <summary>
		/// Player and MultimediaContent are still null here, so handlers that test Player or call
		/// GetStepPosition report the command as unavailable until Initialize runs.
		/// </summary>
		public PlayerBusinessLogic()
		{
			InitializeLongClickTimer();
			CreateCommands();
		}

		/// <summary>
		/// Session must be non-null because its ApplicationSession is read directly, and content
		/// must be non-null because the handler is attached to it at the end.
		/// </summary>
		public void Initialize(ProjectSession session, MultimediaContent content, PlayerViewModel player)
		{
			Session = session;
			MultimediaContent = content;
			Player = player;
			// With no application session the display falls back to elapsed time.
			ShowElapsedTime = Session.ApplicationSession?.GetSetting(ShowElapsedTimeSetting) ?? true;

			MultimediaContent.PropertyChanged += OnMultimediaContentPropertyChanged;
		}

		private void CreateCommands()
		{
			PausePlayCommand = this.CreatePropertyObserverCommand(PausePlay_CanExecute, PausePlay_Execute, source => source.Player, subject => subject.State);
			StopCommand = this.CreatePropertyObserverCommand(Stop_CanExecute, Stop_Execute, source => source.Player, subject => subject.State);
			PlayCommand = this.CreatePropertyObserverCommand(Play_CanExecute, Play_Execute, source => source.Player, subject => subject.State);
			PauseCommand = this.CreatePropertyObserverCommand(Pause_CanExecute, Pause_Execute, source => source.Player, subject => subject.State);

			FastBackCommand = this.CreateBindingObserverCommand(FastBack_CanExecute, FastBack_Execute, source => source.Player.State, source => source.MultimediaContent.DocumentLength);
			StartFastBackCommand = new GenericCommand(StartFastBack_CanExecute, StartFastBack_Execute);
			StopFastJumpCommand = new GenericCommand(StopFastJump_Execute);

			FastForwardCommand = this.CreateBindingObserverCommand(FastForward_CanExecute, FastForward_Execute, source => source.Player.State, source => source.MultimediaContent.DocumentLength);
			StartFastForwardCommand = new GenericCommand(StartFastForward_CanExecute, StartFastForward_Execute);

			ToggleElapsedTimeCommand = this.CreateBindingObserverCommand(ToggleElapsedTime_CanExecute, ToggleElapsedTime_Execute, source => source.MultimediaContent);

			FastForwardNumberCommand = this.CreateBindingObserverCommand(FastForwardNumber_CanExecute, FastForwardNumber_Execute, source => source.Player.State, source => source.MultimediaContent.DocumentLength);

			MuteUnmuteCommand = this.CreatePropertyObserverCommand(MuteUnmute_CanExecute, MuteUnmute_Execute, source => source.Player, subject => subject.State);

			PlaybackRateNormalCommand = this.CreatePropertyObserverCommand(PlaybackRateNormal_CanExecute, PlaybackRateNormal_Execute, source => source.Player, subject => subject.SupportsPlaybackRate);
			PlaybackRateUpCommand = this.CreateBindingObserverCommand(PlaybackRateUp_CanExecute, PlaybackRateUp_Execute, source => source.Player.SupportsPlaybackRate, source => source.Player.FastestSupportedPlaybackRate);
			PlaybackRateDownCommand = this.CreateBindingObserverCommand(PlaybackRateDown_CanExecute, PlaybackRateDown_Execute, source => source.Player.SupportsPlaybackRate, source => source.Player.SlowestSupportedPlaybackRate);
		}


		/// <summary>
		/// Forwards only the two content properties that the formatted texts depend on; other
		/// content changes raise nothing here.
		/// </summary>
		private void OnMultimediaContentPropertyChanged(Object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IndicatedPosition")
				OnPropertyChanged("ElapsedOrRemainingPosition");
			else if (e.PropertyName == "DocumentLength")
				OnPropertyChanged("Duration");
		}

		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(String propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public bool ShowElapsedTime
		{
			get { return _ShowElapsedTime; }
			set
			{
				if (_ShowElapsedTime != value)
				{
					_ShowElapsedTime = value;
					OnPropertyChanged("ShowElapsedTime");
					OnPropertyChanged("ElapsedOrRemainingPosition");
				}
			}
		}
		
		public String Duration
		{
			get
			{
				if (MultimediaContent == null)
					return String.Empty;
				return FormatPosition(MultimediaContent.DocumentLength);
			}
		}
		
		public String ElapsedOrRemainingPosition
		{
			get
			{
				if (MultimediaContent == null)
					return String.Empty;
				return FormatCurrentPosition(MultimediaContent.IndicatedPosition, MultimediaContent.DocumentLength);
			}
		}

		/// <summary>
		/// Switches to an hours field only at one hour or more, e.g. 3,725,000 ms gives 01:02:05
		/// while 125,000 ms gives 02:05.
		/// </summary>
		private String FormatPosition(Int64 positionInMilliSeconds)
		{
			TimeSpan time = TimeSpan.FromMilliseconds(positionInMilliSeconds);
			if (time.TotalHours >= 1)
				return time.ToString(@"hh\:mm\:ss");

			return time.ToString(@"mm\:ss");
		}

		/// <summary>
		/// In remaining mode the duration is subtracted to get a negative span, e.g. position
		/// 30,000 of 90,000 ms gives -60,000 and prints -01:00.
		/// </summary>
		private String FormatCurrentPosition(Int64 currentPositionInMilliSeconds, Int64 durationInMilliSeconds)
		{
			TimeSpan length = TimeSpan.FromMilliseconds(durationInMilliSeconds);
			TimeSpan time = TimeSpan.FromMilliseconds(currentPositionInMilliSeconds - (ShowElapsedTime ? 0 : durationInMilliSeconds));
			// TimeSpan custom formats print no sign, so the minus is added by hand; at the very
			// end the span is zero and no minus appears.
			String prefix = time.TotalMilliseconds >= 0 ? String.Empty : "-";
			// The format is chosen from the media length, not the current span, so every value for
			// a long medium keeps the hh:mm:ss width.
			if (length.TotalHours >= 1)
				return prefix + time.ToString(@"hh\:mm\:ss");

			return prefix + time.ToString(@"mm\:ss");
		}


		#region PausePlayCommand

		public PropertyObserverCommand PausePlayCommand { get; private set; }

		private void PausePlay_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = Player != null;
		}

		private void PausePlay_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			PlayPause();
		}

		/// <summary>
		/// When not playing, playback starts from the start of the current selection rather than
		/// wherever the position was left.
		/// </summary>
		public void PlayPause()
		{
			if (Player == null)
				return;
			
			if (Player.State == PlayerState.Playing)
				Player.Pause();
			else
			{
				MultimediaContent.SeekToStartLocationOfSelection();
				Player.Play();
			}
		}
		
		#endregion

		#region StopCommand

		public PropertyObserverCommand StopCommand { get; private set; }

		private void Stop_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = Player != null;
		}

		private void Stop_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			Stop();
		}

		public void Stop()
		{
			if (Player != null)
				Player.Stop();
		}
		
		#endregion

		#region PlayCommand

		public PropertyObserverCommand PlayCommand { get; private set; }

		private void Play_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = Player != null;
		}

		private void Play_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			Play();
		}

		/// <summary>
		/// Seeks to the selection start first, just as PlayPause does when it starts playback.
		/// </summary>
		public void Play()
		{
			MultimediaContent.SeekToStartLocationOfSelection();
			Player?.Play();
		}
		
		#endregion

		#region PauseCommand

		public PropertyObserverCommand PauseCommand { get; private set; }

		private void Pause_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = Player != null;
		}

		private void Pause_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			if (Player != null)
				Player.Pause();
		}

		#endregion

		#region FastBackCommand

		public BindingObserverCommand FastBackCommand { get; private set; }

		/// <summary>
		/// Enabled only when GetStepPosition can yield a position: a player exists and is not
		/// stopped, content exists and the media is at least 1 ms long.
		/// </summary>
		private void FastBack_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = GetFastJumpPosition(Direction.Back) != -1;
		}

		private void FastBack_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			Int64 newPosition = GetFastJumpPosition(Direction.Back);
			if (newPosition != -1)
				SetPosition(newPosition);
		}
    
		/// <summary>
		/// Skips in whole seconds measured against the full media, not the zoom range, starting
		/// from the indicated position.
		/// </summary>
		private Int64 GetFastJumpPosition(Direction direction)
		{
			Double moveDistance = GetSkipDuration(direction);
			return GetStepPosition(moveDistance, false, false);
		}

		/// <summary>
		/// Shift is read at the moment of each call, so holding or releasing it during a long click
		/// switches between the long and short distance from one tick to the next.
		/// </summary>
		private Double GetSkipDuration(Direction direction)
		{
			Int32 seconds;
			if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
				seconds = ApplicationPreferences.GetLongSkipDistance(Session?.ApplicationSession);
			else
				seconds = ApplicationPreferences.GetSkipDistance(Session?.ApplicationSession);

			// The sign carries the direction, e.g. a skip distance of 5 going back yields -5
			// seconds.
			return (direction == Direction.Back ? -1 : 1) * seconds;
		}

		#endregion

		#region LongClick implementation

		/// <summary>
		/// While a fast-jump button is held, the timer repeats the chosen skip every 200 ms until
		/// StopFastJumpCommand stops it.
		/// </summary>
		private void InitializeLongClickTimer()
		{
			LongClickTimer = new DispatcherTimer();
			LongClickTimer.Interval = TimeSpan.FromMilliseconds(200.0);
			LongClickTimer.Tick += LongClickTimer_Tick;
		}

		private DispatcherTimer LongClickTimer;
		private Boolean IsFastJumping;
		private Direction FastDirection;

		private void LongClickTimer_Tick(Object sender, EventArgs e)
		{
			// The Execute handlers read neither argument, so null is passed for both.
			IsFastJumping = true;
			if (FastDirection == Direction.Back)
                FastBack_Execute(null, null);
			else
				FastForward_Execute(null, null);
		}

		#endregion

		#region StartFastBackCommand

		public GenericCommand StartFastBackCommand { get; private set; }
		
		private Boolean StartFastBack_CanExecute()
		{
			return GetFastJumpPosition(Direction.Back) != -1;
		}

		/// <summary>
		/// Only records the direction and starts the timer; the first skip happens on the first
		/// tick, 200 ms later.
		/// </summary>
		private void StartFastBack_Execute()
		{
			FastDirection = Direction.Back;
			LongClickTimer.Start();
		}

		#endregion

		#region StopFastJumpCommand
		
		public GenericCommand StopFastJumpCommand { get; private set; }

		/// <summary>
		/// Resets the flag and stops the timer, so a second stop call does nothing harmful.
		/// </summary>
		private void StopFastJump_Execute()
		{
			if (IsFastJumping)
				IsFastJumping = false;

			if (LongClickTimer.IsEnabled)
				LongClickTimer.Stop();
		}
    
		#endregion

		#region FastForwardCommand

		public BindingObserverCommand FastForwardCommand { get; private set; }

		private void FastForward_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = GetFastJumpPosition(Direction.Forward) != -1;
		}

		private void FastForward_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			Int64 newPosition = GetFastJumpPosition(Direction.Forward);
			if (newPosition != -1)
				SetPosition(newPosition);
		}

		#endregion



		/// <summary>
		/// Returns false without effect when no content is loaded, otherwise moves the content's
		/// position.
		/// </summary>
		internal Boolean SetPosition(Int64 position)
		{
			if (MultimediaContent == null)
				return false;

			MultimediaContent.SetPosition(position);

			return true;
		}

		/// <summary>
		/// Returns -1 as a no-position marker; real results are clamped to 0 through the media
		/// length and so are never negative. The step range is the zoom range only when
		/// relativeToZoom is set and that range is at least 1 ms long, otherwise the whole media.
		/// </summary>
		internal Int64 GetStepPosition(Double fractionOrSeconds, Boolean relativeToZoom = true, Boolean isFraction = true, Boolean startFromCurrentPosition = true)
		{
			if (Player == null)
				return -1;

			if (Player.State == PlayerState.Stopped)
				return -1;

			if (MultimediaContent == null)
				return -1;

			Int64 lengthOfMedia = MultimediaContent.DocumentLength;

			Int64 lengthOfPlayableRange = MultimediaContent.ZoomRange.Length;
			if (!relativeToZoom || lengthOfPlayableRange < 1)
				lengthOfPlayableRange = lengthOfMedia;
			if (lengthOfPlayableRange < 1)
				return -1;

			Int64 newPosition = startFromCurrentPosition ? MultimediaContent.IndicatedPosition : 0;
			if (isFraction)
			{
				// Rounds the magnitude up and then restores the sign, so forward and back steps
				// round alike, e.g. a fraction of 0.1 of 95,001 ms gives 9,501 ms.
				Int64 amount = (Int64)Math.Ceiling(Math.Abs(fractionOrSeconds) * lengthOfPlayableRange);
				if (fractionOrSeconds < 0)
					amount = -amount;
				newPosition = (newPosition + amount).Clamp(0, lengthOfMedia);
			}
			else
				newPosition = (newPosition + (Int64)fractionOrSeconds * 1000).Clamp(0, lengthOfMedia);

			return newPosition;
		}

		#region StartFastForwardCommand
		
		public GenericCommand StartFastForwardCommand { get; private set; }

		/// <summary>
		/// Uses the same test as FastBack_CanExecute, so a held button is only offered when a
		/// forward skip is possible.
		/// </summary>
		private Boolean StartFastForward_CanExecute()
		{
			return GetFastJumpPosition(Direction.Forward) != -1;
		}

		private void StartFastForward_Execute()
		{
			FastDirection = Direction.Forward;
			LongClickTimer.Start();
		}
        
		#endregion
		
		#region FastForwardNumberCommand

		public ICommand FastForwardNumberCommand { get; private set; }

		/// <summary>
		/// Only a Double parameter can enable the command; any other parameter type leaves the
		/// position at -1 and disables it.
		/// </summary>
		private void FastForwardNumber_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			Int64 newPosition = -1;

			if (e.Parameter is Double number)
			{
				// Zero is accepted directly, so jumping to the start is allowed even when the
				// player is missing or stopped.
				if (number == 0)
					newPosition = 0;
				else
					newPosition = GetStepPosition(number, false, true, false);
			}

			e.CanExecute = newPosition != -1;
		}

		private void FastForwardNumber_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			if (e.Parameter is Double number)
				FastForwardNumber(number);
		}

		/// <summary>
		/// The number is a fraction of the whole media counted from 0, e.g. 0.5 of a 60,000 ms
		/// medium moves to 30,000; values outside 0 to 1 are clamped to the ends.
		/// </summary>
		public void FastForwardNumber(Double number)
		{
			Int64 newPosition = number == 0 ? 0 : GetStepPosition(number, false, true, false);
			if (newPosition != -1)
				SetPosition(newPosition);
		}

		#endregion

		#region MuteUnmuteCommand

		public PropertyObserverCommand MuteUnmuteCommand { get; private set; }

		private void MuteUnmute_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = Player != null && Player.HasAudio && Player.State != PlayerState.Stopped;
		}

		private void MuteUnmute_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			MuteUnmute();
		}

		/// <summary>
		/// Volume saved at the last mute; it starts at 0, so an unmute without an earlier mute
		/// restores full volume.
		/// </summary>
		private Single UnmutedVolumeLevel;

		public void MuteUnmute()
		{
			if (Player == null)
				return;

			if (!Player.HasAudio)
				return;

			if (Player.State == PlayerState.Stopped)
				return;

			// Volumes below 0.01 count as muted. Example: 0.6 is saved and set to 0, and the next
			// call restores 0.6; if the volume was already near zero without a mute here, unmuting
			// gives 1.
			if (Player.Volume >= 0.01)
			{
				UnmutedVolumeLevel = Player.Volume;
				Player.Volume = 0;
			}
			else
			{
				Single volume = UnmutedVolumeLevel;
				if (volume < 0.01)
					volume = 1;

				Player.Volume = volume;
			}
		}
		#endregion


		#region ToggleElapsedTimeCommand
		
		public BindingObserverCommand ToggleElapsedTimeCommand { get; private set; }

		private void ToggleElapsedTime_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = true;
		}

		/// <summary>
		/// Writes the new choice to the application session, so the next Initialize starts with the
		/// same display mode.
		/// </summary>
		private void ToggleElapsedTime_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			ShowElapsedTime = !ShowElapsedTime;
			Session?.ApplicationSession?.SetSetting(ShowElapsedTimeSetting, ShowElapsedTime);
		}
		#endregion


		#region PlaybackRateNormalCommand
		
		public PropertyObserverCommand PlaybackRateNormalCommand { get; private set; }

		private void PlaybackRateNormal_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = Player != null && Player.SupportsPlaybackRate;
		}

		/// <summary>
		/// Repeats the CanExecute checks so that calling it directly with no player or no rate
		/// support does nothing.
		/// </summary>
		private void PlaybackRateNormal_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			if (Player == null)
				return;
			if (!Player.SupportsPlaybackRate)
				return;

			Player.PlaybackRate = 1;
		}
		#endregion


		#region PlaybackRateUpCommand
		
		public BindingObserverCommand PlaybackRateUpCommand { get; private set; }

		private void PlaybackRateUp_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = SetPlaybackRate(PlaybackRateChange.Up, true);
		}

		private void PlaybackRateUp_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			SetPlaybackRate(PlaybackRateChange.Up, false);
		}

		private enum PlaybackRateChange
		{
			Up,
			Down
		}

		/// <summary>
		/// Shared by CanExecute and Execute: with testOnly set it only reports whether one step in
		/// the given direction is possible. Rates are handled as step indexes of the player's rate
		/// controller; e.g. a current index of 2 with the fastest rate at index 4 allows going up,
		/// to index 3.
		/// </summary>
		private Boolean SetPlaybackRate(PlaybackRateChange change, Boolean testOnly)
		{
			if (Player == null)
				return false;
			if (!Player.SupportsPlaybackRate)
				return false;

			var controller = Player.PlaybackRateController;

			Single currentPlaybackRate = Player.PlaybackRate;
			Int32 currentIndex = controller.IndexFromPlaybackRate(currentPlaybackRate);
			Single boundary = change == PlaybackRateChange.Up ? controller.FastestSupportedPlaybackRate : controller.SlowestSupportedPlaybackRate;
			Int32 boundedIndex = controller.IndexFromPlaybackRate(boundary);

			if (change == PlaybackRateChange.Up)
			{
				// Stops at the boundary index; a current rate already at or past the fastest step
				// cannot go up.
				if (currentIndex >= boundedIndex)
					return false;

				currentIndex++;
			}
			else
			{
				if (currentIndex <= boundedIndex)
					return false;

				currentIndex--;
			}

			if (!testOnly)
			{
				Single newValue = controller.PlaybackRateFromIndex(currentIndex);
				// Keeps the rate looked up for the new index within the controller's slowest and
				// fastest supported rates.
				newValue = newValue.Clamp(controller.SlowestSupportedPlaybackRate, controller.FastestSupportedPlaybackRate);
				Player.PlaybackRate = newValue;
			}

			return true;
		}
		#endregion


		#region PlaybackRateDownCommand
		
		public BindingObserverCommand PlaybackRateDownCommand { get; private set; }

		private void PlaybackRateDown_CanExecute(Object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = SetPlaybackRate(PlaybackRateChange.Down, true);
		}

		private void PlaybackRateDown_Execute(Object sender, ObserverCommand.ExecuteEventArgs e)
		{
			SetPlaybackRate(PlaybackRateChange.Down, false);
		}
		#endregion
	}
}
