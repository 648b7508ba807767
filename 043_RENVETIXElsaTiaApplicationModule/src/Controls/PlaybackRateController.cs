/*
 * Keeps a playback speed and a signed step index in sync, using a descending table of allowed
 * rates with 1f at index 0, faster rates at positive indices and slower rates at negative ones.
 * Setting either PlaybackRate or PlaybackRateIndex updates the other through property-changed
 * callbacks, and every dependency property change is also raised as PropertyChanged.
 * InitializePlaybackRateSupport builds the table from the supported limits, and
 * DisablePlaybackRateSupport restores the default table. Both then reset the index to 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls {
  public class PlaybackRateController :DependencyObject, INotifyPropertyChanged {
    public event PropertyChangedEventHandler PropertyChanged;
    void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new(propertyName));

    /// <summary>
    /// Passes each dependency property change on under its registered name, so listeners on
    /// INotifyPropertyChanged see the rate and index properties change.
    /// </summary>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
      base.OnPropertyChanged(e);
      OnPropertyChanged(e.Property.Name);
    }

    public float SlowestSupportedPlaybackRate { get => (float)GetValue(SlowestSupportedPlaybackRateProperty); set => SetValue(SlowestSupportedPlaybackRateProperty, value); }
    public float FastestSupportedPlaybackRate { get => (float)GetValue(FastestSupportedPlaybackRateProperty); set => SetValue(FastestSupportedPlaybackRateProperty, value); }
    public float PlaybackRate { get => (float)GetValue(PlaybackRateProperty); set => SetValue(PlaybackRateProperty, value); }
    public static readonly DependencyProperty SlowestSupportedPlaybackRateProperty = DependencyProperty.Register(nameof(SlowestSupportedPlaybackRate), typeof(float), typeof(PlaybackRateController), new PropertyMetadata(1f));
    public static readonly DependencyProperty FastestSupportedPlaybackRateProperty = DependencyProperty.Register(nameof(FastestSupportedPlaybackRate), typeof(float), typeof(PlaybackRateController), new PropertyMetadata(1f));
    public static readonly DependencyProperty PlaybackRateProperty = DependencyProperty.Register(nameof(PlaybackRate), typeof(float), typeof(PlaybackRateController), new PropertyMetadata(1f, OnPlaybackRateChanged));
    /// <summary>
    /// PlaybackRate and PlaybackRateIndex each set the other in their callbacks. The loop stops
    /// because a snapped rate maps back to the same index, and the callbacks run only when the
    /// value actually changes.
    /// </summary>
    static void OnPlaybackRateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((PlaybackRateController)d).OnPlaybackRateChanged();
    /// <summary>
    /// Snaps the rate to a table step. With the default table, 1.25 gives index 2, which sets
    /// PlaybackRate to 1.2.
    /// </summary>
    void OnPlaybackRateChanged() => PlaybackRateIndex = IndexFromPlaybackRate(PlaybackRate);

    public int SlowestSupportedPlaybackRateIndex { get => (int)GetValue(SlowestSupportedPlaybackRateIndexProperty); set => SetValue(SlowestSupportedPlaybackRateIndexProperty, value); }
    public int FastestSupportedPlaybackRateIndex { get => (int)GetValue(FastestSupportedPlaybackRateIndexProperty); set => SetValue(FastestSupportedPlaybackRateIndexProperty, value); }
    public int PlaybackRateIndex { get => (int)GetValue(PlaybackRateIndexProperty); set => SetValue(PlaybackRateIndexProperty, value); }
    /// <summary>
    /// The defaults -12 and 12 match DefaultSteps, which has 12 entries above the 1f entry and 12
    /// below it.
    /// </summary>
    public static readonly DependencyProperty SlowestSupportedPlaybackRateIndexProperty = DependencyProperty.Register(nameof(SlowestSupportedPlaybackRateIndex), typeof(int), typeof(PlaybackRateController), new PropertyMetadata(-12));
    public static readonly DependencyProperty FastestSupportedPlaybackRateIndexProperty = DependencyProperty.Register(nameof(FastestSupportedPlaybackRateIndex), typeof(int), typeof(PlaybackRateController), new PropertyMetadata(12));
    public static readonly DependencyProperty PlaybackRateIndexProperty = DependencyProperty.Register(nameof(PlaybackRateIndex), typeof(int), typeof(PlaybackRateController), new PropertyMetadata(default(int), OnPlaybackRateIndexChanged));
    static void OnPlaybackRateIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((PlaybackRateController)d).OnPlaybackRateIndexChanged();
    void OnPlaybackRateIndexChanged() => PlaybackRate = PlaybackRateFromIndex(PlaybackRateIndex);

    internal void DisablePlaybackRateSupport() {
      // The table is restored before ResetPlaybackRate, so index 0 is looked up in the default
      // table.
      Steps = DefaultSteps;
      HundredPercentStepIndex = DefaultHundredPercentStepIndex;
      ClearValue(SlowestSupportedPlaybackRateProperty);
      ClearValue(FastestSupportedPlaybackRateProperty);
      ClearValue(SlowestSupportedPlaybackRateIndexProperty);
      ClearValue(FastestSupportedPlaybackRateIndexProperty);
      ResetPlaybackRate();
    }

    internal void InitializePlaybackRateSupport(float slowestSupportedPlaybackRate, float fastestSupportedPlaybackRate, float playbackRate) {
      CalculateSteps(slowestSupportedPlaybackRate, fastestSupportedPlaybackRate);
      ResetPlaybackRate();
    }

    /// <summary>
    /// Example: limits 0.5 and 2 give [2, 1.8, 1.6 … 1.1, 1, .95 … .55], which is 18 steps. That
    /// makes HundredPercentStepIndex 8, the slowest index -9 and the fastest index 8.
    /// </summary>
    void CalculateSteps(float slowestSupportedPlaybackRate, float fastestSupportedPlaybackRate) {
      List<float> fasterSteps = [];
      CalculateSteps(fasterSteps, true, fastestSupportedPlaybackRate);

      List<float> slowerSteps = [];
      CalculateSteps(slowerSteps, false, slowestSupportedPlaybackRate);

      // The faster steps are built in rising order and reversed, so the whole table runs from
      // fastest to slowest.
      fasterSteps.Reverse();
      HundredPercentStepIndex = fasterSteps.Count;
      Steps = [.. fasterSteps.Concat([1f]).Concat(slowerSteps)];
      SlowestSupportedPlaybackRate = Steps.Last();
      SlowestSupportedPlaybackRateIndex = HundredPercentStepIndex - Steps.Length + 1;
      FastestSupportedPlaybackRate = Steps.First();
      FastestSupportedPlaybackRateIndex = HundredPercentStepIndex;
    }

    /// <summary>
    /// Counts in whole percent from 100 and moves by each threshold's StepChange until Range is
    /// reached. It stops at the first rate beyond the limit, so that rate is left out. A limit
    /// below 1.1 leaves the faster list empty.
    /// </summary>
    void CalculateSteps(List<float> steps, bool faster, float supportedPlaybackRateLimit) {
      var step = 100;
      foreach (var (StepChange, Range) in faster ? FasterThresholds : SlowerThresholds) {
        while (faster ? step < Range : step > Range) {
          step += StepChange;
          var rate = step / 100f;
          if (faster ? rate > supportedPlaybackRateLimit : rate < supportedPlaybackRateLimit)
            return;
          steps.Add(rate);
        }
      }
    }

    /// <summary>
    /// Range is an upper bound for faster steps and a lower bound for slower ones. For example,
    /// faster steps go by 10 up to 160, then by 20 up to 200.
    /// </summary>
    static (int StepChange, int Range)[] FasterThresholds = new[] { (10, 160), (20, 200), (50, 400), (100, 800), (200, int.MaxValue) };
    static (int StepChange, int Range)[] SlowerThresholds = new[] { (-5, 55), (-10, 5) };

    /// <summary>
    /// Index 0 always maps to HundredPercentStepIndex, which is the 1f entry.
    /// </summary>
    public void ResetPlaybackRate() => PlaybackRateIndex = 0;

    public float PlaybackRateFromIndex(int index) {
      // Turns the signed index into a table position, where the slowest index is the last entry.
      // Indices outside the range are clamped to the first or last entry.
      var stepIndex = Steps.Length - 1 - (index - SlowestSupportedPlaybackRateIndex);
      if (stepIndex < 0)
        return Steps.First();
      if (stepIndex >= Steps.Length)
        return Steps.Last();
      return Steps[stepIndex];
    }

    public int IndexFromPlaybackRate(float rate) {
      // Because the table is descending, this finds the largest step that does not exceed the rate
      // plus 0.001. Rates below every step fall back to the slowest step.
      var stepIndex = Array.FindIndex(Steps, stepValue => rate > stepValue - 0.001f);
      if (stepIndex < 0) 
        stepIndex = Steps.Length - 1;
      return Steps.Length - 1 - stepIndex + SlowestSupportedPlaybackRateIndex;
    }

    /// <summary>
    /// The table is ordered from fastest to slowest, and HundredPercentStepIndex is the position of
    /// its 1f entry.
    /// </summary>
    float[] Steps = DefaultSteps;
    int HundredPercentStepIndex = DefaultHundredPercentStepIndex;
    static float[] DefaultSteps = [4f, 3.5f, 3f, 2.5f, 2f, 1.8f, 1.6f, 1.5f, 1.4f, 1.3f, 1.2f, 1.1f, 1f, .95f, .9f, .85f, .8f, .75f, .7f, .65f, .6f, .55f, .45f, .35f, .25f];
    static int DefaultHundredPercentStepIndex = 12;
  }
}
