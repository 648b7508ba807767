using System;
using System.ComponentModel;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
    /// <summary>
    /// Serializable class that store node appearance properties.
    /// </summary>
    public class NodeAppearance : INotifyPropertyChanged,
        ICloneable
    {
        #region Fields
        /// <summary>
        /// All five flags start false here. The constructor then sets the actual defaults through
        /// the setters.
        /// </summary>
        private bool _HasIcon;
        private bool _HasColor;
        private bool _HasGradientColor;
        private bool _HasShadow;
        private bool _HasOutline;
        #endregion //Fields

        #region Properties
        /// <summary>
        /// Gets or sets the icon flag.
        /// </summary>
        public bool HasIcon
        {
            get
            {
                return _HasIcon;
            }
            set
            {
                // The comparison is taken before the assignment, so PropertyChanged fires only on
                // a real change. Setting the same value again is silent.
                bool update = _HasIcon != value;
                _HasIcon = value;

                if (update)
                    OnPropertyChanged("HasIcon");
            }
        }

        /// <summary>
        /// Gets or sets the color flag.
        /// </summary>
        public bool HasColor
        {
            get
            {
                return _HasColor;
            }
            set
            {
                bool update = _HasColor != value;
                _HasColor = value;

                if (update)
                    OnPropertyChanged("HasColor");
            }
        }

        /// <summary>
        /// Gets or sets the gradient color flag.
        /// </summary>
        public bool HasGradientColor
        {
            get
            {
                return _HasGradientColor;
            }
            set
            {
                bool update = _HasGradientColor != value;
                _HasGradientColor = value;

                if (update)
                    OnPropertyChanged("HasGradientColor");
            }
        }

        /// <summary>
        /// Gets or sets the shadow flag.
        /// </summary>
        public bool HasShadow
        {
            get
            {
                return _HasShadow;
            }
            set
            {
                bool update = _HasShadow != value;
                _HasShadow = value;

                if (update)
                    OnPropertyChanged("HasShadow");
            }
        }

        /// <summary>
        /// Gets or sets the outline flag.
        /// </summary>
        public bool HasOutline
        {
            get
            {
                return _HasOutline;
            }
            set
            {
                bool update = _HasOutline != value;
                _HasOutline = value;

                if (update)
                    OnPropertyChanged("HasOutline");
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when a property of the node appearance changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeAppearance"/> class.
        /// </summary>
        public NodeAppearance()
        {
            // initialize default setting
            this.HasIcon = true;
            // These setters notify only when a value differs from false. At this point no handler
            // can be attached yet, so no event fires.
            this.HasShadow = false;
            this.HasGradientColor = false;
            this.HasOutline = false;
            this.HasColor = true;
        }

        /// <summary>
        /// Notifies the registered handlers for the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property which has changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local, so a handler removed on another thread between
            // the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler h = PropertyChanged;
            if (h != null)
            {
                h(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Create a new appearance that is equal to the current appearance.
        /// </summary>
        /// <returns>Clone of the NodeAppearance object.</returns>
        public object Clone()
        {
            // MemberwiseClone copies the flags. It also copies the PropertyChanged delegate, so
            // the clone notifies the original's subscribers until they are removed.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
