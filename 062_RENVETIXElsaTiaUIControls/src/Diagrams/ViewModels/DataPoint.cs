/*
 * View model for one value in a chart series, carrying its argument, numeric value, colors,
 * optional quotations and child points. Every property except Quotations and Children raises
 * PropertyChanged only when its value really changes. The constructors chain down to the
 * five-argument one, which sets everything and marks the point as colored.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels
{
    class DataPoint : ViewModel
    {
        private DataSeries _Series;
        private bool _HasColor;
        private Entity _Entity;
        private string _Argument;
        private double _Value;
        private Color _BackgroundColor;
        private Color _Color;
        private InfoItem _LabelItem;
        
        #region Properties

        public DataSeries Series 
        {
            get { return _Series; }
            set { bool changed = _Series != value; _Series = value; if (changed) { OnPropertyChanged(nameof(Series)); } }
        }
        public bool HasColor
        {
            get { return _HasColor; }
            set { bool changed = _HasColor != value; _HasColor = value; if (changed) { OnPropertyChanged(nameof(HasColor)); } }
        }
        public Entity Entity
        {
            get { return _Entity; }
            // Changing the entity also rebuilds LabelItem from it through GetInfoItem before
            // Entity itself is announced.
            set { bool changed = _Entity != value; _Entity = value; if (changed) { LabelItem = GetInfoItem(value, true); OnPropertyChanged(nameof(Entity)); } }
        }
        public string Argument
        {
            get { return _Argument; }
            set { bool changed = _Argument != value; _Argument = value; if (changed) { OnPropertyChanged(nameof(Argument)); } }
        }
        public double Value
        {
            get { return _Value; }
            set { bool changed = _Value != value; _Value = value; if (changed) { OnPropertyChanged(nameof(Value)); } }
        }
        public Color BackgroundColor
        {
            get { return _BackgroundColor; }
            set { bool changed = _BackgroundColor != value; _BackgroundColor = value; if (changed) { OnPropertyChanged(nameof(BackgroundColor)); } }
        }
        public Color Color
        {
            get { return _Color; }
            set { bool changed = _Color != value; _Color = value; if (changed) { OnPropertyChanged(nameof(Color)); } }
        }
        /// <summary>
        /// Backed by _Opacity, which starts at 1.0, fully opaque.
        /// </summary>
        public double Opacity 
        {
            get { return _Opacity; }
            set { bool changed = _Opacity != value; _Opacity = value; if (changed) { OnPropertyChanged(nameof(Opacity)); } }
        }
        public InfoItem LabelItem 
        { 
            get { return _LabelItem; } 
            set { bool changed = _LabelItem != value; _LabelItem = value; if (changed) { OnPropertyChanged(nameof(LabelItem)); } } 
        }
        #endregion

        /// <summary>
        /// Set only in the constructor; the shorter constructors pass an empty array, never null.
        /// </summary>
        public IReadOnlyCollection<Quotation> Quotations
        {
            get; private set;
        }
        public IReadOnlyCollection<DataPoint> Children { get; set; } 

        /// <summary>
        /// HasColor is reset to false after the chained constructor has set it true, so points
        /// built without a color report none and use a transparent one.
        /// </summary>
        public DataPoint(string argument, double value) : this(argument, value, Colors.Transparent) 
        {
            HasColor = false;
        }
        /// <summary>
        /// Uses a transparent background and no quotations.
        /// </summary>
        public DataPoint(string argument, double value, Color color) : this(argument, value, Array.Empty<Quotation>(), color, Colors.Transparent)
        { }
        public DataPoint(string argument, double value, Color color, Color backgroundColor) : this(argument, value, Array.Empty<Quotation>(), color, backgroundColor)
        { }
        private double _Opacity = 1.0;
        
        /// <summary>
        /// Assigning through the properties raises change notifications, but no one can be
        /// subscribed yet during construction.
        /// </summary>
        public DataPoint(string argument, double value, IReadOnlyCollection<Quotation> quotations, Color color, Color backgroundColor)
        {
            Argument = argument;
            Value = value;
            Color = color;
            HasColor = true;
            Quotations = quotations;
            BackgroundColor = backgroundColor;
        }
    }
}
