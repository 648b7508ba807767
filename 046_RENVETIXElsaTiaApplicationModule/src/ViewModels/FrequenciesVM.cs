/*
 * Gives the view a node's grounding and density counts, project-wide maxima and the ratios between
 * them for drawing frequency bars. The base class listens to the model for count changes and to
 * the project for changes to the maxima. Either one runs Update, which refreshes counts, maxima
 * and ratios in that order on the dispatcher thread. Subclasses choose which project properties
 * trigger a refresh and where the maxima come from; both shown here read the project's tag maxima
 * and fall back to 1 when there is no project. Dispose drops both subscriptions by clearing the
 * two properties.
 */
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public abstract class FrequenciesVM : ViewModel, IDisposable
    {
        /// <summary>
        /// Counts and maxima are dependency properties, read and written through GetValue and
        /// SetValue. WPF ties such values to the owning object's dispatcher thread, which is why
        /// Update marshals its work.
        /// </summary>
        public static readonly DependencyProperty GroundednessProperty = DependencyProperty.Register("Groundedness", typeof(int), typeof(FrequenciesVM));

        public static readonly DependencyProperty DensityProperty = DependencyProperty.Register("Density", typeof(int), typeof(FrequenciesVM));

        public static readonly DependencyProperty MaxGroundednessProperty = DependencyProperty.Register("MaxGroundedness", typeof(int), typeof(FrequenciesVM));

        public static readonly DependencyProperty MaxDensityProperty = DependencyProperty.Register("MaxDensity", typeof(int), typeof(FrequenciesVM));

        private ICodingFrequencies _CodingFrequencies;

        private Project _Project;

        public int Groundedness
        {
            get { return (int)GetValue(GroundednessProperty); }
            set { SetValue(GroundednessProperty, value); }
        }

        public int Density
        {
            get { return (int)GetValue(DensityProperty); }
            set { SetValue(DensityProperty, value); }
        }

        public int MaxGroundedness
        {
            get { return (int)GetValue(MaxGroundednessProperty); }
            set { SetValue(MaxGroundednessProperty, value); }
        }

        public int MaxDensity
        {
            get { return (int)GetValue(MaxDensityProperty); }
            set { SetValue(MaxDensityProperty, value); }
        }


        public ICodingFrequencies CodingFrequencies
        {
            get { return _CodingFrequencies; }
            // Moves the PropertyChanged subscription from the old model to the new one. Assigning
            // null only unsubscribes, and Dispose relies on that.
            private set
            {
                if (!ReferenceEquals(_CodingFrequencies, value))
                {
                    if (_CodingFrequencies != null)
                        _CodingFrequencies.PropertyChanged -= Frequency_PropertyChanged;
                    _CodingFrequencies = value;
                    if (value != null)
                    {
                        _CodingFrequencies.PropertyChanged += Frequency_PropertyChanged;
                    }
                    OnPropertyChanged(nameof(CodingFrequencies));
                }
            }
        }

     

        public Project Project
        {
            get { return _Project; }
            // Same subscription handover as CodingFrequencies, for the project's property changes.
            private set
            {
                if (!ReferenceEquals(_Project, value))
                {
                    if (_Project != null)
                            _Project.PropertyChanged -= Project_PropertyChanged;
                    _Project = value;
                    if (value != null)
                    {
                        _Project.PropertyChanged += Project_PropertyChanged;
                    }
                    OnPropertyChanged(nameof(Project));
                }
            }
        }

        /// <summary>
        /// Visibility flags read by node layout code; they do not change the computed counts or
        /// ratios.
        /// </summary>
        private bool _HasDensity;

        public bool HasDensity
        {
            get { return _HasDensity; }
            set { if (_HasDensity != value) { _HasDensity = value; OnPropertyChanged(nameof(HasDensity)); } }
        }

        private bool _HasGroundedness;

        public bool HasGroundedness
        {
            get { return _HasGroundedness; }
            set { if (_HasGroundedness != value) { _HasGroundedness = value; OnPropertyChanged(nameof(HasGroundedness)); } }
        }

        /// <summary>
        /// Set only by Normalize, from the current counts and maxima.
        /// </summary>
        private double _RelativeDensity;

        public double RelativeDensity
        {
            get { return _RelativeDensity; }
            set { if (_RelativeDensity != value) { _RelativeDensity = value; OnPropertyChanged(nameof(RelativeDensity)); } }
        }

        private double _RelativeGroundedness;

        public double RelativeGroundedness
        {
            get { return _RelativeGroundedness; }
            set { if (_RelativeGroundedness != value) { _RelativeGroundedness = value; OnPropertyChanged(nameof(RelativeGroundedness)); } }
        }


        private Brush _BarBrush;
        public Brush BarBrush
        {
            get => _BarBrush;
            set { if (!ReferenceEquals(_BarBrush, value)) { _BarBrush = value; OnPropertyChanged(nameof(BarBrush)); } }
        }
        private Brush _BarBackgroundBrush;

        public Brush BarBackgroundBrush
        {
            get { return _BarBackgroundBrush; }
            set { if (!ReferenceEquals(_BarBackgroundBrush, value)) { _BarBackgroundBrush = value; OnPropertyChanged(nameof(BarBackgroundBrush)); } }
        }
        private Brush _TextBrush;
        public Brush TextBrush
        {
            get => _TextBrush;
            set { if (!ReferenceEquals(_TextBrush, value)) { _TextBrush = value; OnPropertyChanged(nameof(TextBrush)); } }
        }

        private Brush _FrequencyIconForeground;


        public Brush FrequencyIconForeground
        {
            get { return _FrequencyIconForeground; }
            set { if (!ReferenceEquals(_FrequencyIconForeground, value)) { _FrequencyIconForeground = value; OnPropertyChanged(nameof(FrequencyIconForeground)); } }
        }


        /// <summary>
        /// Each subclass filters the project property names that should trigger Update.
        /// </summary>
        protected abstract void Project_PropertyChanged(object sender, PropertyChangedEventArgs e);

        private FrequenciesVM()
        {

        }
        /// <summary>
        /// The base constructor only copies the counts. The derived constructors then call
        /// UpdateMaxFrequencies and Normalize to finish the initial state.
        /// </summary>
        public FrequenciesVM(ICodingFrequencies model, Project project)
        : this()
        {
            this.CodingFrequencies = model;
            this.Project = project;
            UpdateFrequencies();
        }

        private void Frequency_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other model property changes are ignored.
            if (e.PropertyName == nameof(ICodingFrequencies.Density) || e.PropertyName == nameof(ICodingFrequencies.Grounding))
            {
                Update();
            }
        }

        protected void Update()
        {
            // Normalize divides the counts by the maxima, so both must be refreshed before it
            // runs.
            void LocalUpdate()
            {
                UpdateFrequencies();
                UpdateMaxFrequencies();
                Normalize();
            }
            // On the dispatcher thread the update runs at once. Otherwise it is queued, and a
            // caller on another thread returns before the values change.
            if (Dispatcher.CheckAccess())
            {
                LocalUpdate();
            }
            else
            {
                Dispatcher.InvokeAsync(LocalUpdate, DispatcherPriority.Normal);
            }

        }
        private void UpdateFrequencies()
        {
            // Without a model, the counts keep their previous values, which start at 0.
            if (CodingFrequencies != null)
            {
                Groundedness = CodingFrequencies.Grounding;
                Density = CodingFrequencies.Density;
            }
        }

        protected void Normalize()
        {
            // AtLeast(1) keeps a maximum of 0 from dividing by zero. Density 3 with MaxDensity 12
            // gives 0.25; with MaxDensity 0 it divides by 1 and gives 3.
            RelativeDensity = Density/ (double)MaxDensity.AtLeast(1);
            RelativeGroundedness = (double)Groundedness / MaxGroundedness.AtLeast(1);
        }

        protected abstract void UpdateMaxFrequencies();



        #region IDisposable Support
        /// <summary>
        /// Set on the first Dispose call, so any later call does nothing.
        /// </summary>
        private bool DisposedValue; // Dient zur Erkennung redundanter Aufrufe.

        private void Dispose(bool disposing)
        {
            if (!DisposedValue)
            {
                if (disposing)
                {
                    // Going through the setters unsubscribes from the model and the project.
                    CodingFrequencies = null;
                    Project = null;
                }

                DisposedValue = true;
            }
        }

        // Dieser Code wird hinzugefügt, um das Dispose-Muster richtig zu implementieren.
        public void Dispose()
        {
            // Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in Dispose(bool disposing) weiter oben ein.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }

    public sealed class TagFrequenciesVM : FrequenciesVM
    {
        public TagFrequenciesVM(ICodingFrequencies model, Project project)
            : base(model, project)
        {
                UpdateMaxFrequencies();
                Normalize();
        }

        protected override void Project_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Names the project properties as literals; FolderFrequenciesVM uses nameof for the
            // same two.
            if ((e.PropertyName == "MaxTagGroundingCount") || (e.PropertyName == "MaxTagDensityCount"))
            {
                Update();
            }
        }

        protected override void UpdateMaxFrequencies()
        {
            // Without a project, both maxima fall back to 1.
            MaxDensity = Project?.MaxTagDensityCount ?? 1;
            MaxGroundedness = Project?.MaxTagGroundingCount ?? 1;
        }
    }

    public sealed class FolderFrequenciesVM : FrequenciesVM
    {
        public FolderFrequenciesVM(ICodingFrequencies model, Project project)
            : base(model, project)
        {
                UpdateMaxFrequencies();
                Normalize();
        }


        protected override void Project_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ((e.PropertyName == nameof(Project.MaxTagGroundingCount)) || (e.PropertyName == nameof(Project.MaxTagDensityCount)))
            {
                Update();
            }
        }

        protected override void UpdateMaxFrequencies()
        {
            // Folders use the same project-wide tag maxima as tags, so their ratios are on the
            // same scale.
            MaxDensity = Project?.MaxTagDensityCount ?? 1;
            MaxGroundedness = Project?.MaxTagGroundingCount ?? 1;
        }
    }
}
