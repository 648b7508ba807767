using System;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters
{
    /// <summary>
    /// One criterion of a <see cref="FilterViewModel"/>: it says which item types it affects and
    /// gives a test for them. A change of the criterion is announced with
    /// <see cref="RequestRefresh"/>; the filters that hold it then raise their Refresh event.
    /// </summary>
    public abstract class FilterCriterionViewModel : DependencyObject, INotifyPropertyChanged
    {
        protected FilterCriterionViewModel()
        {
            RemoveCommand = new GenericCommand(Remove_Execute);
        }

        /// <summary>
        /// Whether the criterion applies to items of <paramref name="type"/>.
        /// </summary>
        public abstract bool AffectsType(Type type);

        /// <summary>
        /// The test of the criterion; null when it does not restrict anything (yet).
        /// </summary>
        protected internal abstract Predicate<object> GetPredicate();

        /// <summary>
        /// A plain text describing the criterion, for reports and tool tips.
        /// </summary>
        public virtual string GetDescriptionText()
        {
            return string.Empty;
        }

        /// <summary>
        /// Whether the criterion comes from a project-wide (global) filter.
        /// </summary>
        public virtual bool IsGlobal => false;

        /// <summary>
        /// The entity type of the items the criterion selects, when known.
        /// </summary>
        public EntityType? ResultEntityType { get; set; }

        /// <summary>
        /// Any object that the owner of the criterion keeps with it, for example to find it again.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Raised when the criterion changed and the filters holding it must filter again.
        /// </summary>
        public event EventHandler RefreshRequested;

        /// <summary>
        /// Raised when the user asks to remove the criterion.
        /// </summary>
        public event EventHandler RemoveRequested;

        /// <summary>
        /// Announces that the criterion changed.
        /// </summary>
        public void RequestRefresh()
        {
            RefreshRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes the criterion from the filters that hold it.
        /// </summary>
        public GenericCommand RemoveCommand { get; }

        /// <summary>
        /// Raised before the criterion is removed; a handler that sets Cancel takes the removal over
        /// itself and the filters keep the criterion.
        /// </summary>
        public event CancelEventHandler Remove;

        /// <summary>
        /// Raised when a dependency property of the criterion changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void Remove_Execute()
        {
            var args = new CancelEventArgs();
            Remove?.Invoke(this, args);
            if (args.Cancel)
            {
                return;
            }

            RemoveRequested?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.Property.Name));
        }

        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.Register(nameof(IsEnabled), typeof(bool), typeof(FilterCriterionViewModel),
                new PropertyMetadata(true, (d, e) => ((FilterCriterionViewModel)d).RequestRefresh()));

        /// <summary>
        /// A disabled criterion restricts nothing.
        /// </summary>
        public bool IsEnabled
        {
            get { return (bool)GetValue(IsEnabledProperty); }
            set { SetValue(IsEnabledProperty, value); }
        }

        public static readonly DependencyProperty CanEnableOrDisableProperty =
            DependencyProperty.Register(nameof(CanEnableOrDisable), typeof(bool), typeof(FilterCriterionViewModel), new PropertyMetadata(false));

        /// <summary>
        /// Whether the user may switch the criterion on and off.
        /// </summary>
        public bool CanEnableOrDisable
        {
            get { return (bool)GetValue(CanEnableOrDisableProperty); }
            set { SetValue(CanEnableOrDisableProperty, value); }
        }

        public static readonly DependencyProperty ShowRemoveButtonProperty =
            DependencyProperty.Register(nameof(ShowRemoveButton), typeof(bool), typeof(FilterCriterionViewModel), new PropertyMetadata(false));

        /// <summary>
        /// Whether the criterion offers a remove button.
        /// </summary>
        public bool ShowRemoveButton
        {
            get { return (bool)GetValue(ShowRemoveButtonProperty); }
            set { SetValue(ShowRemoveButtonProperty, value); }
        }

        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register(nameof(IsVisible), typeof(bool), typeof(FilterCriterionViewModel), new PropertyMetadata(true));

        /// <summary>
        /// Whether the criterion is listed in the filter panel; hidden criteria still filter.
        /// </summary>
        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        /// <summary>
        /// The plain text of formatted text (runs and line breaks); empty for null.
        /// </summary>
        protected static string GetInlineText(Inline inline)
        {
            var builder = new StringBuilder();
            AppendInlineText(builder, inline);
            return builder.ToString();
        }

        private static void AppendInlineText(StringBuilder builder, Inline inline)
        {
            switch (inline)
            {
                case null:
                    return;
                case Run run:
                    builder.Append(run.Text);
                    return;
                case LineBreak:
                    builder.Append(Environment.NewLine);
                    return;
                case Span span:
                    foreach (Inline child in span.Inlines)
                        AppendInlineText(builder, child);
                    return;
            }
        }
    }
}
