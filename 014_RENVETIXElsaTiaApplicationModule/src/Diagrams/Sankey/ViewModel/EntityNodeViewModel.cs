/*
 * Wraps one Sankey model Node whose Tag is an Entity and exposes the name, colors and icon flag
 * that the diagram binds to. Each setter raises PropertyChanged only when the value really
 * changes. The public constructor copies Name and Color from the Entity and subscribes to the
 * Entity's PropertyChanged. After that, changes to the Entity's name or color definition rerun the
 * virtual Update on the dispatcher thread, and Dispose removes the subscription.
 * SankeyControlViewModel fills OutgoingLinks from outside and disposes these objects when it
 * rebuilds.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel
{
    public class EntityNodeViewModel : ViewModelBase
    {
        private HorizontalAlignment _LabelAlignment;

        public HorizontalAlignment LabelAlignment
        {
            get { return _LabelAlignment; }
            set
            {
                if (LabelAlignment != value)
                {
                    _LabelAlignment = value;
                    OnPropertyChanged(nameof(LabelAlignment));
                }
            }
        }

        /// <summary>
        /// Builds an opaque color from the channels of the definition's BackgroundColorValue;
        /// Color.FromRgb fixes alpha at 255.
        /// </summary>
        public static Color GetBackgroundColor(ColorDefinition colorDefinition)
        {
            RgbColorValue colorValue = colorDefinition.BackgroundColorValue;
            return Color.FromRgb(colorValue.Red, colorValue.Green, colorValue.Blue);
        }

        /// <summary>
        /// Same conversion as GetBackgroundColor, but from ForgroundColorValue; this is where Color
        /// comes from for nodes that have a ColorDefinition.
        /// </summary>
        public static Color GetColor(ColorDefinition colorDefinition)
        {
            RgbColorValue colorValue = colorDefinition.ForgroundColorValue;
            return Color.FromRgb(colorValue.Red, colorValue.Green, colorValue.Blue);
        }

        public Node Node { get; }

        /// <summary>
        /// Null when the node's Tag is not an Entity. The constructor and Update read
        /// Entity.ColorDefinition directly, so any node passed in must carry an Entity.
        /// </summary>
        public Entity Entity { get { return Node.Tag as Entity; } }

        private SolidColorBrush _Background;

        public SolidColorBrush Background
        {
            get { return _Background; }
            set
            {
                if (_Background != value)
                {
                    _Background = value;
                    OnPropertyChanged(nameof(Background));
                }
            }
        }

        private Color _Color;
        public Color Color
        {
            get { return _Color; }
            set
            {
                if (_Color != value)
                {
                    _Color = value;
                    OnPropertyChanged(nameof(Color));
                }
            }
        }

        /// <summary>
        /// A new brush is created from the current Color on every read.
        /// </summary>
        public Brush ColorBrush { get { return new SolidColorBrush(Color); } }

        public Brush LabelBrush { get { return Brushes.Black; } }

        private string _Name;

        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        private bool _IsIconVisible;

        public bool IsIconVisible
        {
            get { return _IsIconVisible; }
            set
            {
                if (_IsIconVisible != value)
                {
                    _IsIconVisible = value;
                    OnPropertyChanged(nameof(IsIconVisible));
                }
            }
        }

        /// <summary>
        /// Holds the links leaving this node. SankeyControlViewModel adds to it only for the view
        /// models it treats as roots, so for other nodes it stays empty.
        /// </summary>
        public HashSet<LinkViewModel> OutgoingLinks { get; }

        /// <summary>
        /// Icons start visible; SankeyControlViewModel then overwrites IsIconVisible with its own
        /// IsIconDisplayEnabled after it creates each node.
        /// </summary>
        protected EntityNodeViewModel(SankeyControlViewModel parent) : base(parent)
        {
            OutgoingLinks = new HashSet<LinkViewModel>();
            IsIconVisible = true;
        }

        public EntityNodeViewModel(Node node,
                                   SankeyControlViewModel parent) : this(parent)
        {
            Node = node;
            Name = Entity?.Name;
            // Without a ColorDefinition the node falls back to AntiqueWhite.
            Color = Entity.ColorDefinition == null ? Colors.AntiqueWhite : GetColor(Entity.ColorDefinition);

            Entity.PropertyChanged += Entity_PropertyChanged;
        }

        void Entity_PropertyChanged(object sender,
                                    PropertyChangedEventArgs e)
        {
            // Only the two properties that feed Name and Color trigger a refresh; any other change
            // on the entity is ignored.
            if (e.PropertyName == nameof(Entity.Name) ||
                e.PropertyName == nameof(Entity.ColorDefinition))
            {
                // When the event is raised on the dispatcher's thread, Update runs at once.
                // Otherwise InvokeAsync queues Update to run later on that thread, and the handler
                // returns without waiting.
                if (Dispatcher.CheckAccess())
                    Update();
                else
                    Dispatcher.InvokeAsync(Update);
            }
        }

        /// <summary>
        /// Subclasses such as FolderViewModel override this; they call it first and then apply
        /// their own colors.
        /// </summary>
        protected virtual void Update()
        {
            Name = Entity?.Name;
            Color = Entity.ColorDefinition == null ? Colors.AntiqueWhite : GetColor(Entity.ColorDefinition);
        }

        private bool DisposedValue;

        protected override void Dispose(Boolean disposing)
        {
            // DisposedValue ensures that repeated Dispose calls unsubscribe at most once.
            if (!DisposedValue)
            {
                if (disposing)
                {
                    if (Entity != null)
                    {
                        Entity.PropertyChanged -= Entity_PropertyChanged;
                    }
                }
            }
            // This is set even when disposing is false, so a later Dispose(true) no longer
            // unsubscribes.
            DisposedValue = true;
        }
    }
}
