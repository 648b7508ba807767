/*
 * View model for one edge in the network editor, pairing a Link model with its source and target
 * node view models and the RelationTypeVM that describes it. It listens to the model and to the
 * link's comment, moves updates onto the dispatcher thread, and keeps the relation type, comment
 * binding, edge geometry and change-relation menu in step when the model changes. The commands for
 * opening, commenting, flipping, cutting and changing the relation are built in the parameterless
 * constructor and each hands the work to the parent EditorVM. Most of them are disabled for
 * virtual or internal links and for links whose relation type is null.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class LinkVM : ViewModel
    {
        private string _CommentText;
        /// <summary>
        /// Comment model currently subscribed to; null when the link has none, which is what
        /// HasComment tests.
        /// </summary>
        private Comment Comment;

        public NodeVM Source
        {
            get;
            private set;
        }

        public NodeVM Target
        {
            get;
            private set;
        }

        public string CommentText
        {
            get { return _CommentText; }
            set
            {
                // The flag is true when the value differs; an equal assignment still stores the
                // value but raises no change notification. The other setters follow the same
                // pattern.
                bool oldValue = this._CommentText != value;
                _CommentText = value;
                if(oldValue == false)
                {
                    return;
                }
                this.OnPropertyChanged(nameof(CommentText));
            }
        }


        private RelationTypeVM _RelationTypeVM;
        public RelationTypeVM RelationTypeVM
        {
            get
            {
                return _RelationTypeVM;
            }
            set
            {
                bool oldValue = this._RelationTypeVM != value;
                _RelationTypeVM = value;
                if(oldValue == false)
                {
                    return;
                }
                this.OnPropertyChanged(nameof(RelationTypeVM));
            }
        }

        private DetailsVM _DetailsViewModel;
        public DetailsVM DetailsViewModel
        {
            get { return _DetailsViewModel; }
            set
            {
                bool oldValue = this._DetailsViewModel != value;
                _DetailsViewModel = value;
                if(oldValue == false)
                {
                    return;
                }
                this.OnPropertyChanged(nameof(DetailsViewModel));
            }
        }

        public Link Model { get; }

        public EditorVM ParentViewModel { get; }

        public bool HasComment
        {
            get
            {
                return Comment != null;
            }
        }
        /// <summary>
        /// Builds every command; the full constructor chains here, so an instance created without a
        /// model still has them.
        /// </summary>
        public LinkVM()
        {
            ChangeRelationItems = new ObservableCollection<ChangeRelationItem>();
            OpenNetworkCommand = new GenericCommand(CanOpenNetwork, OpenNetwork);
            EditCommentCommand = new GenericCommand(EditCommentCommand_CanExecut, EditCommentCommand_Execute);
            FlipLinkCommand = new GenericCommand(CanFlip, Flip);
            CutLinkCommand = new GenericCommand(CanCut, Cut);
            ChangeRelationCommand = new GenericCommand<RelationTypeVM>(ChangeRelationCommand_CanExecute, ChangeRelationCommand_Execute);
            CreateRealtionTypeAndLinkCommand = new GenericCommand<RelationTypeVM>(ChangeRelationCommand_CanExecute, CreateRealtionTypeAndLinkCommand_Execute);
        }
        public LinkVM(
            Link link,
            RelationTypeVM relationViewModel,
            NodeVM sourceNodeViewModel,
            NodeVM targetNodeViewModel,
            EditorVM viewModel) : this()
        {
            // The relation view model must not be null, while link may be. A non-null model is
            // subscribed to, and its comment only when HasComments is set.
            Contract.RequiresNotNull(relationViewModel, nameof(relationViewModel));

            this.Source = sourceNodeViewModel;
            this.Target = targetNodeViewModel;
            this.RelationTypeVM = relationViewModel;
            this.Model = link;
            if(this.Model != null)
            {
                this.Model.PropertyChanged += this.Model_PropertyChanged;
                if(this.Model.HasComments)
                {
                    this.Comment = this.Model.Comment;
                    this.Comment.PropertyChanged += this.LastComment_PropertyChanged;
                }
            }
            this.ParentViewModel = viewModel;
        }

        public bool IsNode { get { return false; } }
        public bool IsLink { get { return true; } }

        private bool _IsDimmed;
        public bool IsDimmed
        {
            get { return _IsDimmed; }
            set
            {
                var oldValue = _IsDimmed != value;
                _IsDimmed = value;
                if(oldValue == false)
                {
                    return;
                }
                this.OnPropertyChanged(nameof(IsDimmed));
            }
        }

        /// <summary>
        /// Any change on the comment clears the cached text so the next LoadDetails reloads it. Off
        /// the dispatcher thread the update is queued instead of run inline.
        /// </summary>
        private void LastComment_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(Dispatcher.CheckAccess())
            {
                UpdateFromCommentModel();
                return;
            }
            Dispatcher.InvokeAsync(UpdateFromCommentModel);
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Relation or comment changes resync this view model, and source or target changes may
            // reverse the edge. Both checks run, so one notification is tested against each pair
            // of names.
            if(e.PropertyName == nameof(Link.RelationType) || e.PropertyName == nameof(Link.Comment))
            {
                if(Dispatcher.CheckAccess())
                {
                    UpdateFromModel();
                }
                else
                {
                    Dispatcher.InvokeAsync(UpdateFromModel);
                }
            }
            if(e.PropertyName == nameof(Link.Source) || e.PropertyName == nameof(Link.Target))
            {
                if(Dispatcher.CheckAccess())
                {
                    UpdateSourceTarget();
                }
                else
                {
                    Dispatcher.InvokeAsync(UpdateSourceTarget);
                }
            }
        }

        private void UpdateSourceTarget()
        {
            var m = this.Model;
            // Swaps only when both ends are exactly reversed compared with the model, e.g. the
            // view shows A→B while the model now holds B→A. Any other change leaves the ends
            // alone.
            if(Source.Entity == m.Target && Target.Entity == m.Source)
            {
                SwapSourceTarget();
            }
        }

        private void UpdateFromCommentModel()
        {
            CommentText = null;
        }

        private void UpdateFromModel()
        {
            // A null relation type leaves everything unchanged. First throws if the editor holds
            // no view model for the model's relation type.
            if(Model.RelationType == null)
            {
                return;
            }
            var m = ParentViewModel.RelationTypeViewModels.First(r => r.Model == Model.RelationType);
            RelationTypeVM = m;
            // The old comment is unsubscribed before it is replaced, so it no longer clears this
            // link's text. The new one is then subscribed, and the edge and change-relation menu
            // are refreshed.
            UnbindLastComment();
            Comment = Model.Comment;
            CommentText = null;
            BindLastComment();
            ParentViewModel.UpdateGraphEdges(this);
            UpdateChangeRelationItems();
        }

        private void UnbindLastComment()
        {
            if(Comment != null)
            {
                this.Comment.PropertyChanged -= this.LastComment_PropertyChanged;
            }
        }

        private void BindLastComment()
        {
            if(Comment != null)
            {
                this.Comment.PropertyChanged += this.LastComment_PropertyChanged;
            }
        }

        private void UnbindModel()
        {
            if(Model != null)
            {
                Model.PropertyChanged -= Model_PropertyChanged;
                UnbindLastComment();
            }
        }

        /// <summary>
        /// Afterwards RelationTypeVM is null, so IsVirtual returns true and the commands guarded by
        /// it become unavailable.
        /// </summary>
        public void Unbind()
        {
            UnbindModel();
            RelationTypeVM = null;
            Target = null;
        }

        public virtual async Task LoadDetails()
        {
            // IsVirtual is checked first, which also keeps IsInternal from running on a null
            // RelationTypeVM.
            if(IsVirtual() || IsInternal())
            {
                return;
            }
            // The comment text is fetched once and kept in CommentText until a model or comment
            // change resets it to null.
            if(CommentText == null && Comment != null)
            {
                await LoadCommentTextAsync(ParentViewModel.Session).ConfigureAwait(true);
            }

            LinkDetailsVM detailsVM = new LinkDetailsVM(Model, null);
            detailsVM.HasComments = Model.HasComments;
            detailsVM.CommentText = CommentText;
            // The title reads "Source <Relation> Target", e.g. "Topic A <is part of> Topic B".
            detailsVM.Title = string.Format("{0} <{1}> {2}".NlsNeutral(), Source.LabelText, RelationTypeVM.Model.Name, Target.LabelText);
            DetailsViewModel = detailsVM;
        }

        /// <summary>
        /// Needs a non-null Comment, which LoadDetails checks before calling. The text read from
        /// the comment's medium is stored in CommentText, raising a notification when it differs.
        /// </summary>
        public async Task LoadCommentTextAsync(ProjectSession session)
        {
            var param = new TextualContentIteratorService.Parameters
            {
                Medium = Comment.Medium
            };
            var comment = await TextualContentIteratorService.GetTextContentAsync(ParentViewModel.Session, param).ConfigureAwait(true);
            CommentText = comment;
        }

        public bool IsSymmetric()
        {
            return RelationTypeVM.IsSymmetric();
        }

        public bool IsVirtual()
        {
            // A missing relation type counts as virtual, so an unbound link behaves as one.
            return RelationTypeVM == null || RelationTypeVM.IsVirtual();
        }

        public bool IsInternal()
        {
            return RelationTypeVM.IsInternal();
        }

        /// <summary>
        /// The editor is told first, while Source and Target still hold the old direction, and then
        /// the two ends are exchanged.
        /// </summary>
        internal void SwapSourceTarget()
        {
            ParentViewModel.SwapSourceTargetEdge(this);
            var source = this.Source;
            Source = Target;
            Target = source;
        }

        public ObservableCollection<ChangeRelationItem> ChangeRelationItems { get; }

        public void UpdateChangeRelationItems()
        {
            // Rebuilds the list from scratch: every relation type in the current one's category,
            // sorted by label, with the current one marked.
            var myRelationCategory = this.RelationTypeVM.Category;
            this.ChangeRelationItems.Clear();
            this.ChangeRelationItems.AddRange(
                ParentViewModel.RelationTypeViewModels
                               .Where(each => each.Category == myRelationCategory)
                               .OrderBy(rtvm => rtvm.LabelText)
                               .Select(rtvm => new ChangeRelationItem(this.ChangeRelationCommand, rtvm, this.RelationTypeVM == rtvm)));
        }

        #region ChangeRelationCommand
        public GenericCommand<RelationTypeVM> ChangeRelationCommand { get; }

        private bool ChangeRelationCommand_CanExecute(RelationTypeVM relation)
        {
            // Picking the relation the link already has is disabled.
            return this.CanChangeRelation && this.RelationTypeVM != relation && ParentViewModel != null;
        }

        private void ChangeRelationCommand_Execute(RelationTypeVM relationViewModel)
        {
            ParentViewModel.ChangeRelation(this, relationViewModel);
            // Flipping depends on whether the relation is symmetric, so its availability is
            // checked again after the change.
            FlipLinkCommand.OnCanExecuteChanged();
        }
        #endregion

        #region CreateRealtionTypeAndLinkCommand
        /// <summary>
        /// Uses the same enablement rule as ChangeRelationCommand.
        /// </summary>
        public GenericCommand<RelationTypeVM> CreateRealtionTypeAndLinkCommand { get; }

        private void CreateRealtionTypeAndLinkCommand_Execute(RelationTypeVM relationViewModel)
        {
            ParentViewModel.CreateRealtionTypeAndLink(this);
            FlipLinkCommand.OnCanExecuteChanged();
        }
        #endregion

        public bool CanChangeRelation { get { return !this.IsVirtual() && !this.IsInternal(); } }

        public GenericCommand OpenNetworkCommand { get; }

        private bool CanOpenNetwork()
        {
            return !this.IsVirtual() && !this.IsInternal() && ParentViewModel != null;
        }
        private void OpenNetwork()
        {
            ParentViewModel.OpenNetworkView(new LinkVM[] { this});
        }

        public GenericCommand EditCommentCommand { get; }
        private void EditCommentCommand_Execute()
        {
            ParentViewModel.EditEntityComment(Model);
        }

        private bool EditCommentCommand_CanExecut()
        {
            return !this.IsVirtual() && !this.IsInternal() && this.ParentViewModel != null;
        }

        public GenericCommand FlipLinkCommand { get; }

        internal bool CanFlip()
        {
            if(ParentViewModel == null)
            {
                return false;
            }
            // Symmetric relations cannot be flipped, and neither can virtual or internal ones.
            return !this.IsVirtual() && !this.IsInternal() && !this.IsSymmetric();
        }

        private void Flip()
        {
            this.ParentViewModel.Flip(new LinkVM[] { this });
        }

        public GenericCommand CutLinkCommand { get; }
        internal bool CanCut()
        {
            if(ParentViewModel == null)
            {
                return false;
            }

            // The source node decides whether the link can be cut; for example, a memo source with
            // a cuttable relation returns DeleteLink.
            var cutStrategy = Source.GetCutLinkStrategy(this);
            return cutStrategy != CutLinkStrategy.NotCuttable;
        }

        private void Cut()
        {
            this.ParentViewModel.CutLinks(new LinkVM[] { this });
        }
    }
}
