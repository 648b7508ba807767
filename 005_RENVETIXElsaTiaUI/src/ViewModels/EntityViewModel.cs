/*
 * Wraps a model entity for display, adding a checked flag, an enabled flag and read-only values
 * for author, dates and neighbors. Check handling matches CheckableViewModel: real changes of
 * IsChecked reach a callback unless SetChecked suppressed them, and Reset drops the callback. Once
 * the base has subscribed to model changes, they are mapped on the dispatcher to PropertyChanged
 * for the derived values. Every dependency property change is also raised as PropertyChanged.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Filters.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public class EntityViewModel<TEntity> : ModelViewModel<TEntity>, IEntityViewModel, ICheckableItem, IFilterableViewModel where TEntity : Entity 
    {
        #region Props
        public Entity Entity => Model;
        #endregion Props

        #region Constructor
        public EntityViewModel(TEntity entity, Action<IEntityViewModel> action) : base(entity)
        {
            ViewModelCheckedChanged = action;
        }

        /// <summary>
        /// Wraps the entity without a handler for check changes.
        /// </summary>
        public EntityViewModel(TEntity entity) : this(entity, null)
        {
        }
        /// <summary>
        /// The handler may run on any thread, so the mapping is queued on the dispatcher. Author
        /// maps to AuthorName, the timestamp maps to both dates, and Neighbors maps to Neighbors;
        /// other names raise nothing. It only runs once RegisterForModelPropertyChanges has
        /// subscribed it.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //we need to use the dispatcher since the model might change in non-UI thread, 
            //and it will fail
            Dispatcher.InvokeAsync(() =>
            {
                if (e.PropertyName == nameof(Entity.Author))
                {
                    OnPropertyChanged(nameof(AuthorName));
                    return;
                }

                if (e.PropertyName == nameof(Entity.CreationOrModificationTimestamp))
                {
                    OnPropertyChanged(nameof(CreationDate));
                    OnPropertyChanged(nameof(ModificationDate));
                    return;
                }

                if (e.PropertyName == nameof(Entity.Neighbors))
                {
                    OnPropertyChanged(nameof(Neighbors));
                    return;
                }
            });
        }
        
        public void Reset()
        {
            ViewModelCheckedChanged = null;
        }

        #endregion Constructor

        #region IEntityViewModel

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public bool IsEnabled
        {
            get { return (bool)GetValue(IsEnabledProperty); }
            set { SetValue(IsEnabledProperty, value); }
        }

        #region Dependency Properties
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked",
            typeof(bool),
            typeof(EntityViewModel<TEntity>),
            new PropertyMetadata(
                // Default property value
                defaultValue: false,
                // Property changed callback
                propertyChangedCallback: (d, e) => ((EntityViewModel<TEntity>)d).IsCheckedChanged()
                )
            );
        
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register(
            nameof(IsEnabled),
            typeof(bool),
            typeof(EntityViewModel<TEntity>),
            new PropertyMetadata(true)
        );
        #endregion Dependency Properties

        /// <summary>
        /// A set DontTrigger swallows one change and is then cleared. A null handler, from the
        /// one-argument constructor or after Reset, means no call is made.
        /// </summary>
        public void IsCheckedChanged()
        {
            if (DontTrigger)
            {
                DontTrigger = false;
                return;
            }
            if (ViewModelCheckedChanged != null)
            {
                ViewModelCheckedChanged(this);
            }
        }


        private bool DontTrigger = false;
        protected Action<IEntityViewModel> ViewModelCheckedChanged;

        /// <summary>
        /// The inequality check keeps the flag from staying set when the value is unchanged, which
        /// would swallow the next real change.
        /// </summary>
        public void SetChecked(bool checkValue)
        {
            if (checkValue != IsChecked)
            {
                DontTrigger = true;
                IsChecked = checkValue;
            }
        }


        #region Props for XAML
        public string CreatorName => Entity.Creator?.Name;
        /// <summary>
        /// Uses the last modification's author when the entity has one, else the creation entry's
        /// author. Both need ChangeLog and the chosen entry to be non-null, unlike CreatorName,
        /// which gives null when there is no creator.
        /// </summary>
        public string AuthorName => Entity.HasModification ? Entity.ChangeLog.LastModificationEntry.Author.Name : Entity.ChangeLog.CreationEntry.Author.Name;

        public DateTime CreationDate => Entity.ChangeLog.CreationEntry.Timestamp;
        /// <summary>
        /// Falls back to the creation timestamp, so an unmodified entity shows the same creation
        /// and modification date.
        /// </summary>
        public DateTime ModificationDate => Entity.HasModification ? Entity.ChangeLog.LastModificationEntry.Timestamp : Entity.ChangeLog.CreationEntry.Timestamp;
        #endregion

        public IEnumerable<Entity> Neighbors => Entity.Neighbors;
        #endregion IEntityViewModel

        #region IFilterableViewModel
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// After the base handling, each dependency property change, such as IsChecked or
        /// IsEnabled, is raised as PropertyChanged under its registered name, so
        /// INotifyPropertyChanged listeners see it.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }
        #endregion IFilterableViewModel
    }
}
