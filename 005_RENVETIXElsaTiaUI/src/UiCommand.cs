/*
 * Wraps another ICommand with display data for ribbons and menus: headings, icon name, tooltips, a
 * disable reason, help topic and tip image. Each value is a dependency property, so both bindings
 * and the base class's PropertyChanged bridge see changes. Execution and availability are
 * delegated to InnerCommand; when that property changes, the wrapper moves its CanExecuteChanged
 * subscription to the new command and raises its own CanExecuteChanged. Every constructor chains
 * to the ten-parameter one, and a nested converter unwraps UiString values for bindings.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
   public class UiCommand : UiCommandBase
   {
      public UiString Heading
      {
         get { return (UiString)GetValue(HeadingProperty); }
         set { SetValue(HeadingProperty, value); }
      }

      public UiString MenuHeading
      {
         get { return (UiString)GetValue(MenuHeadingProperty); }
         set { SetValue(MenuHeadingProperty, value); }
      }

      public string IconName
      {
         get { return (string)GetValue(IconNameProperty); }
         set { SetValue(IconNameProperty, value); }
      }

      public UiString TipTitle
      {
         get { return (UiString)GetValue(TipTitleProperty); }
         set { SetValue(TipTitleProperty, value); }
      }

      public UiString MenuTipText
      {
         get { return (UiString)GetValue(MenuTipTextProperty); }
         set { SetValue(MenuTipTextProperty, value); }
      }

      public UiString TipText
      {
         get { return (UiString)GetValue(TipTextProperty); }
         set { SetValue(TipTextProperty, value); }
      }

      public UiString DisableReason
      {
         get { return (UiString)GetValue(DisableReasonProperty); }
         set { SetValue(DisableReasonProperty, value); }
      }

      public object HelpTopic
      {
         get { return GetValue(HelpTopicProperty); }
         set { SetValue(HelpTopicProperty, value); }
      }

      public string TipImage
      {
         get { return (string)GetValue(TipImageProperty); }
         set { SetValue(TipImageProperty, value); }
      }

      public static readonly DependencyProperty HeadingProperty =
         DependencyProperty.Register(nameof(Heading), typeof(UiString), typeof(UiCommand),
            new PropertyMetadata(default(UiString)));

      public static readonly DependencyProperty MenuHeadingProperty =
         DependencyProperty.Register(nameof(MenuHeading), typeof(UiString), typeof(UiCommand),
            new PropertyMetadata(default(UiString)));

      public static readonly DependencyProperty IconNameProperty =
         DependencyProperty.Register(nameof(IconName), typeof(string), typeof(UiCommand),
            new PropertyMetadata(null));

      public static readonly DependencyProperty TipTitleProperty =
         DependencyProperty.Register(nameof(TipTitle), typeof(UiString), typeof(UiCommand),
            new PropertyMetadata(default(UiString)));

      public static readonly DependencyProperty MenuTipTextProperty =
         DependencyProperty.Register("MenuTipText", typeof(UiString), typeof(UiCommand), 
            new PropertyMetadata(default(UiString)));

      public static readonly DependencyProperty TipTextProperty =
         DependencyProperty.Register(nameof(TipText), typeof(UiString), typeof(UiCommand),
            new PropertyMetadata(default(UiString)));

      public static readonly DependencyProperty DisableReasonProperty =
         DependencyProperty.Register(nameof(DisableReason), typeof(UiString), typeof(UiCommand),
            new PropertyMetadata(default(UiString)));

      public static readonly DependencyProperty HelpTopicProperty =
         DependencyProperty.Register("HelpTopic", typeof(object), typeof(UiCommand),
            new PropertyMetadata(null));

      public static readonly DependencyProperty TipImageProperty =
         DependencyProperty.Register("TipImage", typeof(string), typeof(UiCommand),
            new PropertyMetadata(null));

      /// <summary>
      /// Unlike the display properties, this one has a change callback, which keeps the
      /// CanExecuteChanged subscription in step with the current inner command.
      /// </summary>
      public static readonly DependencyProperty InnerCommandProperty =
          DependencyProperty.Register(nameof(InnerCommand), typeof(ICommand), typeof(UiCommand),
            new PropertyMetadata(null, InnerCommandChanged));

      /// <summary>
      /// Shared converter instance for bindings to the optional text properties; pass
      /// ConvertEmptyStringToNull as ConverterParameter to also turn empty text into null.
      /// </summary>
      public static readonly IValueConverter OptionalTextConverter = new OptionalTextValueToUnsetValueConverter();
      /// <summary>
      /// Sentinel compared by reference, so only this exact instance enables the empty-string case.
      /// </summary>
      public static readonly object ConvertEmptyStringToNull = new object();

      private class OptionalTextValueToUnsetValueConverter : IValueConverter
      {
         /// <summary>
         /// A UiString is unwrapped to its Value first, and null becomes
         /// DependencyProperty.UnsetValue so the binding falls back to its fallback or default
         /// value. Example: "" with the sentinel parameter gives null, "" without it stays "", and
         /// "Save" passes through unchanged.
         /// </summary>
         public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
         {
            if (value is UiString uiString) value = uiString.Value;
            if (value == null) return DependencyProperty.UnsetValue;
            if (parameter == ConvertEmptyStringToNull
               && value is string stringValue
               && stringValue.Length == 0)
            {
               return null;
            }
            return value;
         }

         /// <summary>
         /// One-way only; any write-back through this converter throws NotSupportedException.
         /// </summary>
         public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
         {
            throw new NotSupportedException();
         }
      }

      public ICommand InnerCommand
      {
         get { return (ICommand)GetValue(InnerCommandProperty); }
         set { SetValue(InnerCommandProperty, value); }
      }

      private static void InnerCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ((UiCommand)d).InnerCommandChanged((ICommand)e.OldValue, (ICommand)e.NewValue);
      }

      /// <summary>
      /// Detaching from the old command before attaching to the new one leaves only the current
      /// command able to raise this wrapper's CanExecuteChanged. The final call makes listeners
      /// requery, since availability now depends on a different command or on none. The
      /// subscription also keeps this instance reachable from the inner command until InnerCommand
      /// is replaced.
      /// </summary>
      private void InnerCommandChanged(ICommand oldValue, ICommand newValue)
      {
         if (oldValue != null) oldValue.CanExecuteChanged -= InnerCommandCanExecuteChanged;
         if (newValue != null) newValue.CanExecuteChanged += InnerCommandCanExecuteChanged;
         OnCanExecuteChanged();
      }

      private void InnerCommandCanExecuteChanged(object sender, EventArgs e)
      {
         OnCanExecuteChanged();
      }

      /// <summary>
      /// Single-argument overload; every display value is UiString.Null or null.
      /// </summary>
      public UiCommand(ICommand innerCommand) :
         this(innerCommand, UiString.Null, UiString.Null, null, UiString.Null, UiString.Null, UiString.Null, UiString.Null, null, null) { }
      public UiCommand(ICommand innerCommand, UiString heading = default) :
         this(innerCommand, heading, UiString.Null, null, UiString.Null, UiString.Null, UiString.Null, UiString.Null, null, null) { }
      /// <summary>
      /// Same as the full constructor, with the menu heading set to UiString.Null.
      /// </summary>
      public UiCommand(ICommand innerCommand, UiString heading = default, string iconName = null, UiString tipTitle = default, UiString menuTipText = default, UiString tipText = default, UiString disableReason = default, object helpTopic = null, string tipImage = null) :
         this(innerCommand, heading, UiString.Null, iconName, tipTitle, menuTipText, tipText, disableReason, helpTopic, tipImage) { }
      /// <summary>
      /// InnerCommand is assigned first, so a non-null command is subscribed through the change
      /// callback before any display property is set. Each later assignment goes through SetValue
      /// and raises PropertyChanged when the value differs from the current one.
      /// </summary>
      public UiCommand(ICommand innerCommand, UiString heading = default, UiString menuHeading = default, string iconName = null, UiString tipTitle = default, UiString menuTipText = default, UiString tipText = default, UiString disableReason = default, object helpTopic = null, string tipImage = null)
      {
         InnerCommand = innerCommand;
         Heading = heading;
         MenuHeading = menuHeading;
         IconName = iconName;
         TipTitle = tipTitle;
         MenuTipText = menuTipText;
         TipText = tipText;
         DisableReason = disableReason;
         HelpTopic = helpTopic;
         TipImage = tipImage;
      }

      /// <summary>
      /// The caller's parameter is ignored and the inner command is always asked with null; with no
      /// inner command the result is false.
      /// </summary>
      public override bool CanExecute(object parameter)
      {
         Contract.ParameterNotUsed(parameter);
         return InnerCommand?.CanExecute(null) ?? false;
      }

      /// <summary>
      /// Forwards with a null parameter; with no inner command this does nothing.
      /// </summary>
      public override void Execute(object parameter)
      {
         Contract.ParameterNotUsed(parameter);
         InnerCommand?.Execute(null);
      }
   }
}
