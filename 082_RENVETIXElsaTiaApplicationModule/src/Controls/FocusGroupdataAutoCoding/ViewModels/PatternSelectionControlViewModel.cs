/*
 * Holds the first wizard page's choice between two standard patterns and a custom regular
 * expression as three flags, of which SetPattern sets exactly one. Property callbacks on the flags
 * and on Regex tell the parent wizard through SetExecuteButtonState whether Execute may be
 * pressed, and RegexParsingErrorOccured and RegexContentChanged pass validation state to the
 * parent's ValidationStateChanged. The parent reads the result with GetTyp, GetPattern and
 * GetRegexValue when Execute is pressed.
 */
using System;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.ViewModels
{
    using static RENVETIX.ElsaTia.Common.StringExtensions;
    public class PatternSelectionControlViewModel : ViewModel
    {
        /// <summary>
        /// Assigned by the parent's Initialize after construction; until then every property
        /// callback does nothing.
        /// </summary>
        public FocusGroupdataAutoCodingViewModel Parent { get; set; }
        public PatternSelectionControlViewModel()
        {
            Initialize();
        }

        /// <summary>
        /// Runs before Parent is assigned, so selecting Pattern1 here does not reach the parent's
        /// Execute button.
        /// </summary>
        private void Initialize()
        {
            Pattern1 = true;
            Pattern2 = false;
            RegexPattern = false;
        }

        /// <summary>
        /// Compares the name against "Pattern1", "Pattern2" and "RegexPattern" through NlsNeutral;
        /// any other value leaves all three flags as they are.
        /// </summary>
        public void SetPattern(string pattern)
        {
            if (pattern == "Pattern1".NlsNeutral())
            {
                Pattern1 = true;
                Pattern2 = false;
                RegexPattern = false;
            }
            else if (pattern == "Pattern2".NlsNeutral())
            {
                Pattern1 = false;
                Pattern2 = true;
                RegexPattern = false;
            }
            else if (pattern == "RegexPattern".NlsNeutral())
            {
                Pattern1 = false;
                Pattern2 = false;
                RegexPattern = true;
            }
        }

        #region DependencyProperties
        
        public static readonly DependencyProperty Pattern1Property =
        DependencyProperty.Register(
        nameof(Pattern1),
        typeof(bool),
        typeof(PatternSelectionControlViewModel),
        new PropertyMetadata(new PropertyChangedCallback(Pattern1PropertyChanged)));

        public static readonly DependencyProperty Pattern2Property =
        DependencyProperty.Register(
        nameof(Pattern2),
        typeof(bool),
        typeof(PatternSelectionControlViewModel),
        new PropertyMetadata(new PropertyChangedCallback(Pattern2PropertyChanged)));

        public static readonly DependencyProperty RegexPatternProperty =
        DependencyProperty.Register(
        nameof(RegexPattern),
        typeof(bool),
        typeof(PatternSelectionControlViewModel),
        new PropertyMetadata(new PropertyChangedCallback(RegexPatternPropertyChanged)));

        public static readonly DependencyProperty RegexProperty =
        DependencyProperty.Register(
        nameof(Regex),
        typeof(string),
        typeof(PatternSelectionControlViewModel),
        new PropertyMetadata(new PropertyChangedCallback(RegexPropertyChanged)));

        public bool Pattern1
        {
            get { return (bool)GetValue(Pattern1Property); }
            set { SetValue(Pattern1Property, value); }
        }
        /// <summary>
        /// Only a change to true enables Execute; clearing the flag, as SetPattern does when
        /// another option is picked, leaves the button alone. Pattern2PropertyChanged follows the
        /// same rule.
        /// </summary>
        private static void Pattern1PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PatternSelectionControlViewModel me = d as PatternSelectionControlViewModel;
            if (me != null &&
                me.Parent != null &&
                Convert.ToBoolean(e.NewValue))
            {
                me.Parent.SetExecuteButtonState(true);
            }
        }

        public bool Pattern2
        {
            get { return (bool)GetValue(Pattern2Property); }
            set { SetValue(Pattern2Property, value); }
        }
        private static void Pattern2PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PatternSelectionControlViewModel me = d as PatternSelectionControlViewModel;
            if (me != null &&
                me.Parent != null &&
                Convert.ToBoolean(e.NewValue))
            {
                me.Parent.SetExecuteButtonState(true);
            }
        }
        public bool RegexPattern
        {
            get { return (bool)GetValue(RegexPatternProperty); }
            set { SetValue(RegexPatternProperty, value); }
        }
        /// <summary>
        /// Selecting the regex option enables Execute only when Regex is neither null nor empty, so
        /// choosing it before an expression is entered keeps the button off.
        /// </summary>
        private static void RegexPatternPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PatternSelectionControlViewModel me = d as PatternSelectionControlViewModel;
            if (me != null)
            {
                if (me.Parent != null &&
                    Convert.ToBoolean(e.NewValue))
                {
                    if (String.IsNullOrEmpty(me.Regex)) me.Parent.SetExecuteButtonState(false);
                    else me.Parent.SetExecuteButtonState(true);
                }
            }

        }

        public string Regex
        {
            get { return (string)GetValue(RegexProperty); }
            set { SetValue(RegexProperty, value); }
        }
        /// <summary>
        /// Runs on each edit, whichever option is selected. Convert.ToString turns null into an
        /// empty string, and a value that is empty after trimming, such as three spaces, disables
        /// Execute, while anything else enables it.
        /// </summary>
        private static void RegexPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PatternSelectionControlViewModel me = d as PatternSelectionControlViewModel;
            if (me != null)
            {
                if (me.Parent == null) return;
                if (String.IsNullOrEmpty(Convert.ToString(e.NewValue).Trim())) me.Parent.SetExecuteButtonState(false);
                else me.Parent.SetExecuteButtonState(true);
            }
        }
        #endregion

        /// <summary>
        /// STANDARD for either fixed pattern; REGEX otherwise, including when no flag is set.
        /// </summary>
        public PatternTyp GetTyp()
        {
            if (Pattern1 || Pattern2)
                return PatternTyp.STANDARD;
            else
                return PatternTyp.REGEX;
        }

        /// <summary>
        /// Falls through to CUSTOMPATTERN whenever neither fixed pattern is set.
        /// </summary>
        public Pattern GetPattern()
        {
            if (Pattern1)
                return Pattern.PATTERN_1;
            else if (Pattern2)
                return Pattern.PATTERN_2;
            else
                return Pattern.CUSTOMPATTERN;
        }

        public string GetRegexValue()
        {
            return Regex;
        }

        /// <summary>
        /// Marks a validation error on the parent, which disables Execute; Parent must already be
        /// assigned.
        /// </summary>
        public void RegexParsingErrorOccured(string msg)
        {
            Parent.ValidationStateChanged(true);
        }

        /// <summary>
        /// Clears the error only when Regex has text; an empty Regex keeps the previous validation
        /// state.
        /// </summary>
        public void RegexContentChanged()
        {
            if (!String.IsNullOrEmpty(Regex)) { Parent.ValidationStateChanged(false); }
        }
    }
}
