/*
 * A button without chrome, built on ButtonBase, that carries values for its style to use:
 * opacities for the inactive, hovered and pressed states and a desaturation factor for the
 * disabled state. It can also fade itself in and out as the mouse enters and leaves another
 * element. The desaturation factor reaches a GrayscaleEffect that the button exposes, through a
 * one-way binding. SetupAutoHideShowTriggers adds an enter trigger and a leave trigger to the
 * container. It runs on Loaded and whenever the container, the duration or the collapse flag
 * changes. RemoveAutoHideShowTriggers takes them off again, on Unloaded and before each rebuild,
 * using the tuple recorded by the last setup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using RENVETIX.ElsaTia.UI.WpfPixelShaders;

namespace RENVETIX.ElsaTia.UI.Controls.Custom
{
    public class NoChromeButton : ButtonBase
    {
        /// <summary>
        /// Overrides the default style key so that WPF looks up a theme style keyed on
        /// NoChromeButton instead of the one for its base type.
        /// </summary>
        static NoChromeButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NoChromeButton), new FrameworkPropertyMetadata(typeof(NoChromeButton)));
        }
        public static readonly DependencyProperty HighlightBackgroundProperty =
            DependencyProperty.Register(
                "HighlightBackground",
                typeof(Brush),
                typeof(NoChromeButton), new PropertyMetadata(null));
        public Brush HighlightBackground
        {
            get { return (Brush)GetValue(HighlightBackgroundProperty); }
            set { SetValue(HighlightBackgroundProperty, value); }
        }

        /// <summary>
        /// Opacity for the resting state, 1.0 by default. This and the hovered and pressed
        /// opacities all pass through CoerceOpacity, which keeps them within 0 to 1.
        /// </summary>
        public static readonly DependencyProperty InactiveOpacityProperty =
            DependencyProperty.Register(
                "InactiveOpacity",
                typeof(double),
                typeof(NoChromeButton), new PropertyMetadata(1.0, null, CoerceOpacity));
        public double InactiveOpacity
        {
            get { return (double)GetValue(InactiveOpacityProperty); }
            set { SetValue(InactiveOpacityProperty, value); }
        }

        /// <summary>
        /// Defaults to 0.5; a value outside 0 to 1 is replaced as CoerceOpacity describes.
        /// </summary>
        public static readonly DependencyProperty HoveredOpacityProperty =
            DependencyProperty.Register(
                "HoveredOpacity",
                typeof(double),
                typeof(NoChromeButton), new PropertyMetadata(0.5, null, CoerceOpacity));
        public double HoveredOpacity
        {
            get { return (double)GetValue(HoveredOpacityProperty); }
            set { SetValue(HoveredOpacityProperty, value); }
        }

        public static readonly DependencyProperty PressedOpacityProperty =
            DependencyProperty.Register(
                "PressedOpacity",
                typeof(double),
                typeof(NoChromeButton), new PropertyMetadata(1.0, null, CoerceOpacity));
        public double PressedOpacity
        {
            get { return (double)GetValue(PressedOpacityProperty); }
            set { SetValue(PressedOpacityProperty, value); }
        }

        /// <summary>
        /// Shared coercion for the three opacity properties. Values from 0 to 1 pass unchanged, and
        /// anything outside is replaced by the current InactiveOpacity. For example, with
        /// InactiveOpacity at 1.0, setting HoveredOpacity to 1.5 stores 1.0. For InactiveOpacity
        /// itself, a rejected value simply leaves the old one in place. No code here re-coerces the
        /// other two when InactiveOpacity changes later.
        /// </summary>
        private static object CoerceOpacity(DependencyObject d, object value)
        {
            NoChromeButton button = (NoChromeButton)d;
            double opacity = (double)value;
            if (opacity < 0.0 || opacity > 1.0)
                return button.InactiveOpacity;
            return opacity;
        }

        /// <summary>
        /// Amount of grayscale for the disabled state, 0.0 by default and kept within 0 to 1. The
        /// effect created in the constructor follows it through a binding.
        /// </summary>
        public static readonly DependencyProperty DisabledDesaturationFactorProperty =
            DependencyProperty.Register(
                "DisabledDesaturationFactor",
                typeof(double),
                typeof(NoChromeButton), new PropertyMetadata(0.0, null, CoerceDisabledDesaturationFactor));
        public double DisabledDesaturationFactor
        {
            get { return (double)GetValue(DisabledDesaturationFactorProperty); }
            set { SetValue(DisabledDesaturationFactorProperty, value); }
        }

        /// <summary>
        /// A value outside 0 to 1 is rejected by returning the current factor, so setting -0.2
        /// while the factor is 0.3 leaves it at 0.3.
        /// </summary>
        private static object CoerceDisabledDesaturationFactor(DependencyObject d, object value)
        {
            NoChromeButton button = (NoChromeButton)d;
            double desaturationFactor = (double)value;
            if (desaturationFactor < 0.0 || desaturationFactor > 1.0)
                return button.DisabledDesaturationFactor;
            return desaturationFactor;
        }

        /// <summary>
        /// Created once per button and never replaced. Its DesaturationFactor is bound to
        /// DisabledDesaturationFactor, so the factor is set on the button, not on the effect.
        /// </summary>
        public GrayscaleEffect DesaturationEffect { get; }

        public NoChromeButton()
        {
            DesaturationEffect = new GrayscaleEffect();

            // The binding names this button as its explicit Source, so it needs no DataContext and
            // pushes each change of DisabledDesaturationFactor into the effect.
            var binding = new System.Windows.Data.Binding("DisabledDesaturationFactor");
            binding.Mode = System.Windows.Data.BindingMode.OneWay;
            binding.Source = this;
            System.Windows.Data.BindingOperations.SetBinding(DesaturationEffect, GrayscaleEffect.DesaturationFactorProperty, binding);
            // Triggers are attached on load and detached on unload, so an unloaded button leaves
            // nothing in its container's trigger collection, and a reload builds them again.
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            SetupAutoHideShowTriggers();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            RemoveAutoHideShowTriggers();
        }

        /// <summary>
        /// When true, hiding also sets Visibility to Collapsed, so the hidden button takes no
        /// layout space instead of only becoming transparent.
        /// </summary>
        public static readonly DependencyProperty AutoHideCollapsedProperty =
            DependencyProperty.Register(
                "AutoHideCollapsed",
                typeof(bool),
                typeof(NoChromeButton), new PropertyMetadata(false, AutoHideCollapsedChanged));
        public bool AutoHideCollapsed
        {
            get { return (bool)GetValue(AutoHideCollapsedProperty); }
            set { SetValue(AutoHideCollapsedProperty, value); }
        }

        private static void AutoHideCollapsedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((NoChromeButton)d).SetupAutoHideShowTriggers();
        }

        public static readonly DependencyProperty AutoHideShowDurationProperty =
            DependencyProperty.Register(
                "AutoHideShowDuration",
                typeof(Duration),
                typeof(NoChromeButton), new PropertyMetadata(new Duration(), AutoHideShowDurationChanged));
        public Duration AutoHideShowDuration
        {
            get { return (Duration)GetValue(AutoHideShowDurationProperty); }
            set { SetValue(AutoHideShowDurationProperty, value); }
        }

        private static void AutoHideShowDurationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((NoChromeButton)d).SetupAutoHideShowTriggers();
        }

        /// <summary>
        /// The element whose mouse enter and leave events show and hide this button. With null,
        /// setup only removes the old triggers, which turns the behaviour off.
        /// </summary>
        public static readonly DependencyProperty AutoHideShowContainerProperty =
            DependencyProperty.Register(
                "AutoHideShowContainer",
                typeof(FrameworkElement),
                typeof(NoChromeButton), new PropertyMetadata(null, AutoHideShowContainerChanged));
        public FrameworkElement AutoHideShowContainer
        {
            get { return (FrameworkElement)GetValue(AutoHideShowContainerProperty); }
            set { SetValue(AutoHideShowContainerProperty, value); }
        }

        private static void AutoHideShowContainerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((NoChromeButton)d).SetupAutoHideShowTriggers();
        }

        /// <summary>
        /// Holds the container and the enter and leave triggers added to it by the last setup. This
        /// lets them be removed from that same container even after AutoHideShowContainer points
        /// elsewhere; null while nothing is attached.
        /// </summary>
        private Tuple<FrameworkElement, EventTrigger, EventTrigger> PreviousAutoHideShowTrigger = null;

        /// <summary>
        /// Detaches both recorded triggers and clears the record, so a second call does nothing.
        /// </summary>
        private void RemoveAutoHideShowTriggers()
        {
            if (PreviousAutoHideShowTrigger != null)
            {
                PreviousAutoHideShowTrigger.Item1.Triggers.Remove(PreviousAutoHideShowTrigger.Item2);
                PreviousAutoHideShowTrigger.Item1.Triggers.Remove(PreviousAutoHideShowTrigger.Item3);
                PreviousAutoHideShowTrigger = null;
            }
        }

        private void SetupAutoHideShowTriggers()
        {
            // The old triggers are removed first, so repeated calls from Loaded and the property
            // callbacks never stack duplicate triggers on a container.
            RemoveAutoHideShowTriggers();
            if (AutoHideShowContainer != null)
            {
                var enterStoryboard = new Storyboard();

                // The fade-in animates this button's Opacity to 1.0 over AutoHideShowDuration,
                // starting from its current opacity.
                var opacityAnimation = new DoubleAnimation(1.0, AutoHideShowDuration);
                Storyboard.SetTargetProperty(
                    opacityAnimation,
                    new PropertyPath(OpacityProperty.Name));
                Storyboard.SetTarget(opacityAnimation, this);
                enterStoryboard.Children.Add(opacityAnimation);

                if (AutoHideCollapsed)
                {
                    var visibilityAnimation = new ObjectAnimationUsingKeyFrames();
                    visibilityAnimation.Duration = AutoHideShowDuration;
                    // Visible is set at 0 percent, so the button is shown at the very start of the
                    // fade-in, before its opacity rises.
                    visibilityAnimation.KeyFrames.Add(new DiscreteObjectKeyFrame(Visibility.Visible, KeyTime.FromPercent(0.0)));
                    Storyboard.SetTargetProperty(
                        visibilityAnimation,
                        new PropertyPath(VisibilityProperty.Name));
                    Storyboard.SetTarget(visibilityAnimation, this);
                    enterStoryboard.Children.Add(visibilityAnimation);
                }

                var enterStoryboardBeginStoryboard = new BeginStoryboard();
                enterStoryboardBeginStoryboard.Storyboard = enterStoryboard;
                var enterAction = new EventTrigger(MouseEnterEvent);
                enterAction.Actions.Add(enterStoryboardBeginStoryboard);
                AutoHideShowContainer.Triggers.Add(enterAction);

                var exitStoryboard = new Storyboard();

                opacityAnimation = new DoubleAnimation(0.0, AutoHideShowDuration);
                Storyboard.SetTargetProperty(opacityAnimation, 
                    new PropertyPath(OpacityProperty.Name));
                Storyboard.SetTarget(opacityAnimation, this);
                exitStoryboard.Children.Add(opacityAnimation);

                if (AutoHideCollapsed)
                {
                    var visibilityAnimation = new ObjectAnimationUsingKeyFrames();
                    visibilityAnimation.Duration = AutoHideShowDuration;
                    // Collapsed is set at 100 percent, so the button keeps its layout space while
                    // it fades out and collapses only once opacity reaches 0.
                    visibilityAnimation.KeyFrames.Add(new DiscreteObjectKeyFrame(Visibility.Collapsed, KeyTime.FromPercent(1.0)));
                    Storyboard.SetTargetProperty(
                        visibilityAnimation,
                        new PropertyPath(VisibilityProperty.Name));
                    Storyboard.SetTarget(visibilityAnimation, this);
                    exitStoryboard.Children.Add(visibilityAnimation);
                }

                var leaveStoryboardBeginStoryboard = new BeginStoryboard();
                leaveStoryboardBeginStoryboard.Storyboard = exitStoryboard;
                var leaveAction = new EventTrigger(MouseLeaveEvent);
                leaveAction.Actions.Add(leaveStoryboardBeginStoryboard);
                AutoHideShowContainer.Triggers.Add(leaveAction);

                PreviousAutoHideShowTrigger = new Tuple<FrameworkElement, EventTrigger, EventTrigger>(AutoHideShowContainer, enterAction, leaveAction);

                // The triggers react only to later mouse events, so the starting state is set
                // here. If the pointer is outside the container, the button starts hidden, and
                // collapsed when AutoHideCollapsed is set. If the pointer is inside, the button
                // keeps its current state.
                if (!AutoHideShowContainer.IsMouseOver)
                {
                    Opacity = 0.0;
                    if (AutoHideCollapsed)
                        Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
