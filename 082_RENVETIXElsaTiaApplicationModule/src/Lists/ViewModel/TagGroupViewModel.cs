/*
 * Wraps a TagGroup for display, exposing a 16-pixel icon and a comment marker. The constructor
 * subscribes to the model and computes both once. Model changes are run on the dispatcher thread:
 * a HasComments change recomputes and re-announces both, and a Neighbors change is only
 * re-announced.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Imaging;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
    public class TagGroupViewModel : EntityViewModel<TagGroup>
    {
        /// <summary>
        /// The optional action is handed to the base unchanged. Group must already be set by the
        /// base before the marker and icon are computed here.
        /// </summary>
        public TagGroupViewModel(TagGroup tagGroup, Action<IEntityViewModel> action = null):base(tagGroup, action)
        {
            RegisterForModelPropertyChanges();
            SetCommentMarker();
            SetTagGroupIcon();
        }

        public TagGroup Group => this.Model;

        public BitmapSource TagGroupIcon { get; private set; }

        public string CommentMarker { get; private set; }

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnModelPropertyChanged(sender, e);

            // Invoke blocks until the worker has finished on the dispatcher's thread, so
            // notifications for bindings are raised there.
            Dispatcher.Invoke(() => { PropertyChangedWorker(e.PropertyName); });
        }

        private void PropertyChangedWorker(string propertyName)
        {
            if (propertyName == "Neighbors")
                OnPropertyChanged("Neighbors");

            // The icon also depends on HasComments, so both values are rebuilt before either
            // notification is raised.
            if (propertyName == "HasComments")
            {
                SetCommentMarker();
                SetTagGroupIcon();
                OnPropertyChanged("CommentMarker");
                OnPropertyChanged("TagGroupIcon");
            }
        }

        private void SetCommentMarker()
        {
            // A commented group gets a "~" marker; otherwise the marker is an empty string, so
            // nothing is shown.
            if (this.Group.HasComments)
            {
                CommentMarker = "~".NlsNeutral();
                return;
            }

            CommentMarker = string.Empty;
        }

        private void SetTagGroupIcon()
        {
           string iconName=string.Empty;
            // The icon key comes from two flags: IsSmart picks the smart or plain image, and
            // HasComments picks the commented variant, so a smart group with comments uses
            // SmartCodeGroup_Commented.
            if (this.Group.IsSmart)
            {
                iconName = this.Group.HasComments
                    ? "UI/Entities/SmartCodeGroup_Commented".NlsNeutral()
                    : "UI/Entities/SmartCodeGroup".NlsNeutral();
            }
            else
            {
                iconName = this.Group.HasComments
                    ? "UI/Entities/CodeGroup_Commented".NlsNeutral()
                    : "UI/Entities/CodeGroup".NlsNeutral();
            }
            // The chosen key is loaded at the 16-pixel size.
            TagGroupIcon = IconLoader.GetImageSource(RENVETIX.ElsaTia.UI.Resources.Size.Size16, iconName);
        }
    }
}
