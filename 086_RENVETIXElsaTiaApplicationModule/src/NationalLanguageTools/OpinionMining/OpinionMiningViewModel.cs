using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using System.Collections.ObjectModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining;

/// <summary>
/// View model for an opinion mining result that is a part of group
/// </summary>
public class OpinionMiningViewModel : DependencyObject
{
    #region Dependency properties

    public static readonly DependencyProperty WidthProperty = DependencyProperty.Register(
        nameof(Width),
        typeof(double),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(0d));

    public static readonly DependencyProperty WordProperty = DependencyProperty.Register(
        nameof(Word),
        typeof(string),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty SentimentOfWordProperty = DependencyProperty.Register(
        nameof(SentimentOfWord),
        typeof(Sentiment),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(Sentiment.Neutral));

    public static readonly DependencyProperty MaxNumberOfMatchesInAffectionProperty = DependencyProperty.Register(
        nameof(MaxNumberOfMatchesInAffection),
        typeof(int),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(0));

    public static readonly DependencyProperty NumberOfMatchesProperty = DependencyProperty.Register(
        nameof(NumberOfMatches),
        typeof(int),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(0));

    public static readonly DependencyProperty SignificanceProperty = DependencyProperty.Register(
        nameof(Significance),
        typeof(float),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(0f));

    public static readonly DependencyProperty IsNounProperty = DependencyProperty.Register(
        nameof(IsNoun),
        typeof(bool),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(false));

    /// <summary>
    /// Defaults to true, so absolute values are shown until switched to relative.
    /// </summary>
    public static readonly DependencyProperty ShowAbsoluteValuesProperty = DependencyProperty.Register(
        nameof(ShowAbsoluteValues),
        typeof(bool),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(true));

    public static readonly DependencyProperty IsVerbProperty = DependencyProperty.Register(
        nameof(IsVerb),
        typeof(bool),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(false));

    /// <summary>
    /// The metadata default is null, but both constructors assign an empty collection, so an
    /// instance built by either is never null here.
    /// </summary>
    public static readonly DependencyProperty AffectionsProperty = DependencyProperty.Register(
        nameof(Affections),
        typeof(ObservableCollection<AffectionViewModel>),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(null));

    public static readonly DependencyProperty FontColorProperty = DependencyProperty.Register(
        nameof(FontColor),
        typeof(SolidColorBrush),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(null));

    public static readonly DependencyProperty BarChartProperty = DependencyProperty.Register(
        nameof(BarChart),
        typeof(BarChartViewModel),
        typeof(OpinionMiningViewModel),
        new PropertyMetadata(null));

    #endregion

    /// <summary>
    /// HasData separates real results from the placeholder made by the parameterless constructor,
    /// which sets it to false so views can show an empty state.
    /// </summary>
    public bool HasData { get; private set; } = true;

    /// <summary>
    /// Copies word, part of speech, sentiment and significance from the result. Affections start
    /// empty, and match counts, width, font color and bar chart keep their defaults until set from
    /// outside.
    /// </summary>
    public OpinionMiningViewModel(OpinionMiningResult opinionMiningResult, OpinionMiningControlViewModel parentViewModel)
    {
        ParentViewModel = parentViewModel;
        Word = opinionMiningResult.Word;
        IsNoun = opinionMiningResult.IsNoun;
        IsVerb = opinionMiningResult.IsVerb;
        SentimentOfWord = opinionMiningResult.Sentiment;
        Significance = opinionMiningResult.Significance;
        // A fresh collection per instance, so instances never share one affection list.
        Affections = [];
        HasData = true;
    }

    /// <summary>
    /// Empty view model to display no result data properly
    /// </summary>
    public OpinionMiningViewModel()
    {
        ParentViewModel = null;
        Word = string.Empty;
        IsNoun = true;
        IsVerb = false;
        SentimentOfWord = Sentiment.Neutral;
        Significance = 0f;
        Affections = [];
        // False marks this instance as the empty placeholder rather than a mined word.
        HasData = false;

    }
    /// <summary>
    /// Parent view model
    /// </summary>
    public OpinionMiningControlViewModel ParentViewModel { get; set; }

    /// <summary>
    /// Width
    /// </summary>
    public double Width
    {
        get => (double)GetValue(WidthProperty);
        set => SetValue(WidthProperty, value);
    }

    /// <summary>
    /// Opinion word that was written inside {OW} tag
    /// </summary>
    public string Word
    {
        get => (string)GetValue(WordProperty);
        set => SetValue(WordProperty, value);
    }

    /// <summary>
    /// Sentiment of opinion mining
    /// </summary>
    public Sentiment SentimentOfWord
    {
        get => (Sentiment)GetValue(SentimentOfWordProperty);
        set => SetValue(SentimentOfWordProperty, value);
    }

    /// <summary>
    /// Defines the maximum number of matches a single affection can have. Max value wins
    /// </summary>
    public int MaxNumberOfMatchesInAffection
    {
        get => (int)GetValue(MaxNumberOfMatchesInAffectionProperty);
        set => SetValue(MaxNumberOfMatchesInAffectionProperty, value);
    }

    /// <summary>
    /// Adds up number of matches from all affections
    /// </summary>
    public int NumberOfMatches
    {
        get => (int)GetValue(NumberOfMatchesProperty);
        set => SetValue(NumberOfMatchesProperty, value);
    }

    /// <summary>
    /// Significance value from 0 to 1
    /// 0 = maximum negative value
    /// 0.5 = neutral value
    /// 1 = maximum positive value
    /// </summary>
    public float Significance
    {
        get => (float)GetValue(SignificanceProperty);
        set => SetValue(SignificanceProperty, value);
    }

    /// <summary>
    /// Opinion nouns are nouns (Substantiv) that exude an opinion. Verbs can conclude that an opinion is being manifested.
    /// </summary>
    public bool IsNoun
    {
        get => (bool)GetValue(IsNounProperty);
        set => SetValue(IsNounProperty, value);
    }

    /// <summary>
    /// True => Show Absolute; False => Show Relative
    /// </summary>
    public bool ShowAbsoluteValues
    {
        get => (bool)GetValue(ShowAbsoluteValuesProperty);
        set => SetValue(ShowAbsoluteValuesProperty, value);
    }

    /// <summary>
    /// Opinion verbs are verbs (Verb) that exude an opinion. Verbs can conclude that an opinion is being manifested.
    /// </summary>
    public bool IsVerb
    {
        get => (bool)GetValue(IsVerbProperty);
        set => SetValue(IsVerbProperty, value);
    }

    /// <summary>
    /// List of affections
    /// </summary>
    public ObservableCollection<AffectionViewModel> Affections
    {
        get => (ObservableCollection<AffectionViewModel>)GetValue(AffectionsProperty);
        set => SetValue(AffectionsProperty, value);
    }

    /// <summary>
    /// Font Color
    /// </summary>
    public SolidColorBrush FontColor
    {
        get => (SolidColorBrush)GetValue(FontColorProperty);
        set => SetValue(FontColorProperty, value);
    }

    /// <summary>
    /// Bar Chart
    /// </summary>
    public BarChartViewModel BarChart
    {
        get => (BarChartViewModel)GetValue(BarChartProperty);
        set => SetValue(BarChartProperty, value);
    }
}
