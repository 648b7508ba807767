/*
 * Wraps a Memo model for list display, exposing its name, groups, grounding, density, quotation
 * count, type and an icon name. Model property changes arrive through OnModelPropertyChanged, are
 * queued on the Dispatcher, and become change notifications for the matching view-model
 * properties. A HasComments change instead recomputes the icon through SetMemoIcon.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
    public class MemosViewModel : HierarchicalEntityViewModel<Memo>
    {
        protected readonly ProjectSession Session;

        /// <summary>
        /// Subscribes to model changes before computing the initial icon. IconName starts null, so
        /// the first SetMemoIcon call raises IconName unless the converter itself returns null.
        /// </summary>
        public MemosViewModel(ProjectSession session, Memo memo) : base(memo)
        {
            Session = session;
            RegisterForModelPropertyChanges();
            SetMemoIcon();
        }

        public Memo Memo => Model;

        public string LocalName => Model.Name;

        public string Name => Model.Name;

        public string IconName { get; private set; }

        public object EntityGroups => Model.MemoGroups;

        public int Grounding => Model.Grounding;

        public int Density => Model.Density;

        public int QuotationsCount => Model.QuotationsCount;

        public MemoType MemoType => Model.MemoType;

        #region IMemo Implementation

        /// <summary>
        /// The base handler runs first and inline, while the mapping below runs later through
        /// Dispatcher.InvokeAsync. Property names not listed in the switch raise nothing here.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnModelPropertyChanged(sender, e);
            Dispatcher.InvokeAsync(() => OnModelPropertyChangedInternal(e.PropertyName));
            return;

            void OnModelPropertyChangedInternal(string propertyName)
            {
                switch (propertyName)
                {
                    case nameof(Memo.HasComments):
                        SetMemoIcon();
                        break;

                    // LocalName and Name both read Model.Name, so a single rename raises both
                    // notifications.
                    case nameof(Memo.Name):
                        OnPropertyChanged(nameof(LocalName));
                        OnPropertyChanged(nameof(Name));
                        break;

                    case nameof(Memo.MemoGroups):
                        OnPropertyChanged(nameof(EntityGroups));
                        break;

                    case nameof(Memo.Grounding):
                        OnPropertyChanged(nameof(Grounding));
                        break;

                    case nameof(Memo.Density):
                        OnPropertyChanged(nameof(Density));
                        break;

                    case nameof(Memo.QuotationsCount):
                        OnPropertyChanged(nameof(QuotationsCount));
                        break;

                    case nameof(Memo.MemoType):
                        OnPropertyChanged(nameof(MemoType));
                        break;
                }
            }
        }

        #endregion IMemo Implementation

        /// <summary>
        /// Hides the inherited Filter and tests the predicate against the wrapped Memo, not against
        /// this view-model.
        /// </summary>
        public new bool Filter(Predicate<Memo> predicate)
        {
            return predicate(Memo);
        }

        /// <summary>
        /// Raises IconName only when the converter's result changes. If HasComments goes from false
        /// to true and the image name differs, one notification is sent; a repeat that yields the
        /// same name sends none.
        /// </summary>
        private void SetMemoIcon()
        {
            var imageName = MemoIconConverter.GetImageName(new object[] { Memo.HasComments });
            if (imageName == IconName) return;
            IconName = imageName;
            OnPropertyChanged(nameof(IconName));
        }

        /// <summary>
        /// The null-conditional access yields null rather than throwing when Memo is null.
        /// </summary>
        protected override string EntityDisplayName => Memo?.Name;
    }
}
