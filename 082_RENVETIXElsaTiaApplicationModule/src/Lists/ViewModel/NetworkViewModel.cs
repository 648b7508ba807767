/*
 * Wraps a NetworkView model for list display with its name, groups and an icon name. Model change
 * events are queued through Dispatcher.InvokeAsync and mapped to notifications for LocalName, Name
 * and EntityGroups. A HasComments change recomputes the icon instead.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
    public class NetworkViewModel : HierarchicalEntityViewModel<NetworkView>
    {
        /// <summary>
        /// Stores the session, then subscribes to model changes and computes the initial icon.
        /// </summary>
        public NetworkViewModel(ProjectSession session, NetworkView nv) : base(nv)
        {
            Session = session;
            RegisterForModelPropertyChanges();
            SetNetworkIcon();
        }

        protected ProjectSession Session { get; }

        public NetworkView NetworkView => Model;
        public string LocalName => Model.Name;

        public string Name => Model.Name;

        public string IconName { get; private set; }

        public object EntityGroups => Model.NetworkViewGroups;

        #region IEntity Implementation

        /// <summary>
        /// Runs the base handler inline and the name-to-property mapping later on the Dispatcher.
        /// Names not listed in the switch have no effect here.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnModelPropertyChanged(sender, e);
            Dispatcher.InvokeAsync(() => OnModelPropertyChangedInternal(e.PropertyName));
            return;

            // ReSharper disable once AssignNullToNotNullAttribute
            void OnModelPropertyChangedInternal(string propertyName)
            {
                switch (propertyName)
                {
                    case nameof(RENVETIX.ElsaTia.Model.CoreModel.NetworkView.HasComments):
                        SetNetworkIcon();
                        break;

                    // Both LocalName and Name read Model.Name, so one rename raises two
                    // notifications.
                    case nameof(RENVETIX.ElsaTia.Model.CoreModel.NetworkView.Name):
                        OnPropertyChanged(nameof(LocalName));
                        OnPropertyChanged(nameof(Name));
                        break;

                    case nameof(RENVETIX.ElsaTia.Model.CoreModel.NetworkView.NetworkViewGroups):
                        OnPropertyChanged(nameof(EntityGroups));
                        break;
                }
            }
        }

        #endregion IEntity Implementation



        /// <summary>
        /// Hides the inherited Filter and applies the predicate to the wrapped NetworkView instead
        /// of the view-model.
        /// </summary>
        public new bool Filter(Predicate<NetworkView> predicate)
        {
            return predicate(NetworkView);
        }

        /// <summary>
        /// Updates IconName from the converter and raises its notification only when the computed
        /// name differs from the current one. Repeated HasComments events with the same outcome
        /// therefore stay silent.
        /// </summary>
        private void SetNetworkIcon()
        {
            var imageName = NetworkViewIconConverter.GetImageName(new object[] { NetworkView.HasComments });
            if (imageName == IconName) return;
            IconName = imageName;
            OnPropertyChanged(nameof(IconName));
        }

        /// <summary>
        /// The null-conditional access yields null instead of throwing when NetworkView is null.
        /// </summary>
        protected override string EntityDisplayName => NetworkView?.Name;
    }
}
