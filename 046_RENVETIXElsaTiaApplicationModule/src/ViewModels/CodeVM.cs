/*
 * Shows a tag entity as a network-view node and keeps its frequency bars, colors, size and virtual
 * links up to date. The constructor wraps the entity as a Tag and creates a frequency view model
 * for groundedness and density. It also attaches handlers to the tag's children and query results,
 * and Unbind detaches them and disposes the frequencies, so the two must stay paired. Layout runs
 * in two steps: ComputeNodeLayout fills a NodeLayoutDefinition from the title, frequency and
 * comment parts, then CheckNodeHeight or UpdateLayoutAndExtent turns it into the node's Extent and
 * saves it through the parent editor. UpdateColors derives four brushes from the theme and the
 * tag's color definition and hands the marker brush to the frequency bars.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Mvvm.Native;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using static RENVETIX.ElsaTia.Model.CoreModel.Extensions;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ColorModel;
using RENVETIX.ElsaTia.UI.Services;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public class CodeVM : NodeVM
{
    /// <summary>
    /// Set once in the constructor by casting Entity with 'as', so it is null whenever the entity
    /// is not a Tag.
    /// </summary>
    public Tag Code { get; }
    public bool HasQuery => Code.HasQuery();
    public bool IsCategory => Code.EffectiveType == Model.CoreModel.EffectiveType.Category;
    /// <summary>
    /// EffectiveType holds a single value, so a tag is never both IsCategory and IsCode; Tag and
    /// Code types both count as IsCode.
    /// </summary>
    public bool IsCode => Code.EffectiveType is Model.CoreModel.EffectiveType.Tag or Model.CoreModel.EffectiveType.Code;

    #region Properties

    private Brush _MarkerBrush;
    /// <summary>
    /// Each brush setter raises PropertyChanged only when the reference changes, so assigning the
    /// same instance is silent, while a new SolidColorBrush of the same color still notifies.
    /// </summary>
    public Brush MarkerBrush { get => _MarkerBrush; set { var changed = _MarkerBrush != value; _MarkerBrush = value; if (changed) { OnPropertyChanged(); } } }

    private Brush _BackgroundBrush;
    public Brush BackgroundBrush { get => _BackgroundBrush; set { var changed = _BackgroundBrush != value; _BackgroundBrush = value; if (changed) { OnPropertyChanged(); } } }

    private Brush _BorderBrush;
    public Brush BorderBrush { get => _BorderBrush; set { var changed = _BorderBrush != value; _BorderBrush = value; if (changed) { OnPropertyChanged(); } } }

    private Brush _IconBrush;
    public Brush IconBrush { get => _IconBrush; set { var changed = _IconBrush != value; _IconBrush = value; if (changed) { OnPropertyChanged(); } } }

    #endregion

    #region Constructors

    internal CodeVM(EditorVM parentViewModel, NetworkViewNode networkViewNode, NodeAppearance appearance) : base(parentViewModel, networkViewNode, appearance)
    {
        // Code must be assigned first, because the frequency view model and the HasQuery check
        // below both read it.
        Code = Entity as Tag;

        // The frequencies start from the node's stored show flags; the toggle commands and
        // UpdateShowDensity/UpdateShowGroundedness change them later.
        Frequencies = new TagFrequenciesVM(Code, ParentViewModel.Session.Project)
        {
            HasGroundedness = networkViewNode.ShowGroundedness,
            HasDensity = networkViewNode.ShowDensity
        };

        // When the query's result set changes, the handler rebuilds the virtual links.
        if (HasQuery)
        {
            ((IQueryContext<Quotation>)Entity).AllQueryElements.CollectionChanged += AllQueryElements_CollectionChanged;
        }

        // Any change to the tag's children triggers a virtual-link refresh with transitive set to
        // true.
        Code.Children.CollectionChanged += Children_CollectionChanged;

        ToggleGroundednessCommand = new(ToggleGroundednessCommand_Execute);
        ToggleDensityCommand = new(ToggleDensityCommand_Execute);
    }

    # endregion

    #region LoadDetails
    public async override Task LoadDetails()
    {
        // ConfigureAwait(true) resumes on the calling context, so DetailsViewModel is assigned
        // there after the base details have loaded.
        await base.LoadDetails().ConfigureAwait(true);

        // CommentText comes from this node view model, while the title and the comment flag are
        // read from the tag.
        var vm = new CodeDetailsVM(Code, OpenCommand)
        {
            HasComments = Code.HasComments,
            CommentText = CommentText,
            Title = Code.Name,
        };


        DetailsViewModel = vm;

    }
    #endregion

    #region Group Membership Link


    /// <summary>
    /// Checks run in order: a link without a relation type cannot be cut, a cuttable relation
    /// deletes the link, and a link to one of this tag's children reparents that child. Anything
    /// else falls back to the base rule. Example: a non-cuttable relation whose target is a child
    /// tag yields Reparent.
    /// </summary>
    public override CutLinkStrategy GetCutLinkStrategy(LinkVM linkViewModel)
    {
        if (linkViewModel?.RelationTypeVM == null)
        {
            return CutLinkStrategy.NotCuttable;
        }

        if (linkViewModel.RelationTypeVM.IsCuttable())
        {
            return CutLinkStrategy.DeleteLink;
        }

        if (Code.Children.Contains(linkViewModel.Target.Entity))
        {
            return CutLinkStrategy.Reparent;
        }

        return base.GetCutLinkStrategy(linkViewModel);
    }


    internal override void RemoveChildren(WorkUnit workUnit, Entity[] children)
    {
        base.RemoveChildren(workUnit, children);
        // Every child must be a Tag, or Cast throws when the action enumerates it; the action runs
        // only if IsValid accepts it for this work unit.
        var action = new ReparentTagsAction(Session, children.Cast<Tag>(), null);

        if (action.IsValid(workUnit))
        {
            action.Execute(workUnit);
        }
    }

    #endregion

    protected override void OpenCommand_Execute()
    {
        // Opens the quotation reader for this tag with Floating set to true.
        OpenQuotationReaderService.Execute(Session, new OpenQuotationReaderService.Parameters { Entity = Code, Floating = true });
    }

    protected override bool CanImportCooccurringCodes()
    {
        // Importing co-occurring codes is allowed whenever the node is attached to an editor.
        return ParentViewModel != null;
    }

    #region NodeCommands ViewModel to be updated

    public GenericCommand<bool> ToggleGroundednessCommand { get; }

    /// <summary>
    /// Sets the flag on every selected node that has frequencies, not only this one, then
    /// recomputes the editor layout. After that, nodes where the bar was turned on go through
    /// CheckNodeHeight to grow, and nodes where it was turned off go through UpdateLayoutAndExtent
    /// to shrink. Bounds are saved from the selection last, so they hold the new extents.
    /// </summary>
    private void ToggleGroundednessCommand_Execute(bool isChecked)
    {
        bool hasGroundedness = isChecked;
        var selectedViewModel = from vm in ParentViewModel.GetSelectedNodeViewModels() where vm.Frequencies != null select vm;
        selectedViewModel.ForEach(vm => { vm.Frequencies.HasGroundedness = hasGroundedness; });

        // Must run before the height pass below, which reads each node's CurrentLayoutDefinition.
        ParentViewModel.ComputeNodeLayout();

        foreach (var node in selectedViewModel)
        {
            if (hasGroundedness)
            {
                node.CheckNodeHeight();
            }
            else
            {
                node.UpdateLayoutAndExtent();
            }
        }
        ParentViewModel.SaveModelBoundsFromSelection();

        ParentViewModel.UpdateIsDensityProperty();

    }

    public GenericCommand<bool> ToggleDensityCommand { get; }

    /// <summary>
    /// Follows the same steps as the groundedness toggle, applied to the density flag.
    /// </summary>
    private void ToggleDensityCommand_Execute(bool isChecked)
    {
        bool hasDensity = isChecked;

        var selectedViewModel = from vm in ParentViewModel.GetSelectedNodeViewModels() where vm.Frequencies != null select vm;
        selectedViewModel.ForEach(vm => { vm.Frequencies.HasDensity = hasDensity; });

        ParentViewModel.ComputeNodeLayout();

        foreach (var node in selectedViewModel)
        {
            if (hasDensity)
            {
                node.CheckNodeHeight();
            }
            else
            {
                node.UpdateLayoutAndExtent();
            }
        }
        ParentViewModel.SaveModelBoundsFromSelection();

        ParentViewModel.UpdateIsDensityProperty();
    }
    protected override void InformParentShowHideComment()
    {
        // Asks the editor to refresh its show-comment state for tag nodes.
        ParentViewModel.UpdateIsShowCommentProperty(EntityType.Tag);
    }
    #endregion
    #region Layout

    protected override void UpdateOutlineGeometry()
    {
        // Extents under 0.001 in either dimension leave the current outline in place instead of
        // replacing it with a degenerate rectangle.
        if (Extent.Width < 0.001 || Extent.Height < 0.001)
        {
            return;
        }

        var geo = new RectangleGeometry(new Rect(Extent)) { RadiusX = 8, RadiusY = 8 };
        // Freezing makes the geometry read-only, so WPF can share it and use it across threads.
        geo.Freeze();

        OutlineGeometry = geo;

    }

    /// <summary>
    /// Rebuilds three kinds of virtual link: group-membership links to the query results for a
    /// smart tag, folder-code links to Category children and parent-child links to Code children.
    /// </summary>
    protected override void UpdateVirtualLinkViewModels(bool transitive)
    {
        if (ParentViewModel == null)
        {
            return;
        }

        if (Code.IsSmart)
        {
            UpdateVirtualLinkViewModels(ParentViewModel.GroupMembershipRelationViewModel, () => ((IQueryContext<Quotation>)Entity).AllQueryElements);
        }

        // Children are split by type. Code children become parent-child links, and Category
        // children become folder-code links. Any other type gets no link.
        var partition = from t in Code.Children group t by t.EffectiveType;
        // Both sets are passed on below even when empty, and the HashSets keep each child only
        // once.
        var parentChild = new HashSet<Tag>();
        var folderCode = new HashSet<Tag>();
        foreach (var p in partition)
        {
            switch (p.Key)
            {
                case Model.CoreModel.EffectiveType.Code:
                    parentChild.UnionWith(p);
                    break;

                case Model.CoreModel.EffectiveType.Category:
                    folderCode.UnionWith(p);
                    break;
            }
        }

        UpdateVirtualLinkViewModels(ParentViewModel.FolderCodeRelationViewModel, () => folderCode);
        UpdateVirtualLinkViewModels(ParentViewModel.ParentChildRelationViewModel, () => parentChild);

    }

    internal IEnumerable<TagGroup> GetGroups()
    {
        // The query is deferred: every enumeration checks the project's current tag groups for
        // this entity.
        return ParentViewModel.Session.Project.TagGroups.Where(g => g.AllEntries.Contains(Entity));
    }

    #endregion
    #region "Events and Events Handlers"

    internal override void Unbind()
    {
        // Detaches the handlers set in the constructor before the base cleanup runs; the query
        // handler is detached only for a smart tag whose entity is present.
        if (Code.IsSmart && Entity is not null)
        {
            ((IQueryContext<Quotation>)Entity).AllQueryElements.CollectionChanged -= AllQueryElements_CollectionChanged;
        }

        Code.Children.CollectionChanged -= Children_CollectionChanged;

        Frequencies?.Dispose();
        base.Unbind();
    }

    #endregion
    /// <summary>
    /// Without a color definition, the dark theme uses black lightened by 0.25 and 0.4 with white
    /// markers, and the light theme uses the editor background, black lightened by 0.8 and black
    /// markers. With a color definition, pure black on the dark theme keeps a black background and
    /// white markers. Other colors on the dark theme are darkened by 0.8 and 0.5, and on the light
    /// theme lightened by 0.95 and 0.8; in both cases the color itself is used for marker and icon.
    /// </summary>
    internal override void UpdateColors()
    {
        base.UpdateColors();

        bool isDarkTheme = ColorThemeManager.Current.IsDarkTheme;

        if (ColorDefinition == null)
        {
            if (isDarkTheme)
            {
                BackgroundBrush = new SolidColorBrush(Colors.Black.Lighter(0.25f));
                BorderBrush = new SolidColorBrush(Colors.Black.Lighter(0.4f));
                MarkerBrush = Brushes.White;
                IconBrush = Brushes.White;
            }
            else
            {
                BackgroundBrush = ParentViewModel.StyleRepository.NetworkViewEditorBackground;
                BorderBrush = new SolidColorBrush(Colors.Black.Lighter(0.8f));
                MarkerBrush = Brushes.Black;
                IconBrush = Brushes.Black;

            }
        }
        else
        {
            RgbColorValue rgbColor = ColorDefinition.ForgroundColorValue;
            // Only the RGB channels are read, and FromRgb sets alpha to 255, so the color is
            // always opaque.
            Color color = Color.FromRgb(rgbColor.Red, rgbColor.Green, rgbColor.Blue);

            if (isDarkTheme)
            {
                // Black is handled on its own so that markers and icon stay white against the
                // black background.
                if (color == Colors.Black)
                {
                    BackgroundBrush = new SolidColorBrush(color);
                    BorderBrush = new SolidColorBrush(color.Lighter(0.4f));
                    MarkerBrush = Brushes.White;
                    IconBrush = Brushes.White;
                }
                else
                {
                    BackgroundBrush = new SolidColorBrush(color.Darker(0.8f));
                    BorderBrush = new SolidColorBrush(color.Darker(0.5f));
                    MarkerBrush = new SolidColorBrush(color);
                    IconBrush = new SolidColorBrush(color);
                }
            }
            else
            {
                BackgroundBrush = new SolidColorBrush(color.Lighter(0.95f));
                BorderBrush = new SolidColorBrush(color.Lighter(0.8f));
                MarkerBrush = new SolidColorBrush(color);
                IconBrush = new SolidColorBrush(color);

            }
        }

        if (Frequencies != null)
        {
            // The bars reuse the marker brush set above, so this block must come after the brush
            // selection.
            Frequencies.BarBrush = MarkerBrush;
            Frequencies.TextBrush = ParentViewModel.StyleRepository.FrequencyIconForeground;
            Frequencies.FrequencyIconForeground = ParentViewModel.StyleRepository.FrequencyIconForeground;
            Frequencies.BarBackgroundBrush = ParentViewModel.StyleRepository.FrequencyBarBackground;
        }

    }

    protected override void UpdateShowDensity()
    {
        // Applies the node's stored density flag and recomputes only this node's layout; a node
        // without frequencies is left unchanged.
        if (Frequencies is { } f)
        {
            f.HasDensity = NetworkViewNode.ShowDensity;
            ParentViewModel.ComputeNodeLayout(this);
            ParentViewModel.UpdateViewProperties();
        }
    }

    protected override void UpdateShowGroundedness()
    {
        // Does the same as UpdateShowDensity, for the groundedness flag.
        if (Frequencies is { } f)
        {
            f.HasGroundedness = NetworkViewNode.ShowGroundedness;
            ParentViewModel.ComputeNodeLayout(this);
            ParentViewModel.UpdateViewProperties();
        }
    }

    internal override void ComputeNodeLayout()
    {
        // The size arguments are passed as (width, height). Both caps use the defaults, so the
        // node never grows past the default size.
        CurrentExtent = new Size(EditorVM.DefaultNodeWidth, EditorVM.DefaultNodeHeight);

        // A fresh definition every time, so values from an earlier pass never carry over; title,
        // frequency and comment each fill their part in turn.
        var codeLayoutDefinition = new NodeLayoutDefinition();

        ComputeTitleExtent(codeLayoutDefinition);
        ComputeFrequencyExtent(codeLayoutDefinition);
        ComputeCommentExtent(codeLayoutDefinition);


        CurrentLayoutDefinition = codeLayoutDefinition;

        // The area heights come from the new definition's preview and comment heights.
        SetAreaHeights(codeLayoutDefinition.PreviewHeight, codeLayoutDefinition.CommentHeight);

        var width = codeLayoutDefinition.NodeWidth;
        var height = codeLayoutDefinition.NodeHight;

        UpdateExtent(width.AtMost(EditorVM.DefaultNodeWidth), height.AtMost(EditorVM.DefaultNodeHeight)); //final set of the extent
    }

    /// <summary>
    /// Lays out the node for a given size and keeps that definition, but never calls UpdateExtent,
    /// so Extent stays as it is.
    /// </summary>
    internal override void ComputeNodeLayout(double width, double height)
    {
        CurrentExtent = new Size(width, height);

        var newCurrentLayoutDefinition = new NodeLayoutDefinition();

        ComputeTitleExtent(newCurrentLayoutDefinition);
        ComputeFrequencyExtent(newCurrentLayoutDefinition);
        ComputeCommentExtent(newCurrentLayoutDefinition);

        CurrentLayoutDefinition = newCurrentLayoutDefinition;

        SetAreaHeights(newCurrentLayoutDefinition);
    }
    internal override void UpdateLayoutAndExtent()
    {
        // Only nodes the user has sized are adjusted. Their width is kept, and nothing changes
        // when comments, density and groundedness are all shown.
        if (HasUserExtent == false)
        {
            return;
        }

        if (IsCommentVisible && Frequencies.HasDensity && Frequencies.HasGroundedness)
        {
            return;
        }

        // AtMost caps the layout height at the current height, so the node can only shrink.
        // Example: NodeHight 140 against a current height of 200 gives 140, while 260 keeps 200.
        Extent = new Size(CurrentExtent.Width, CurrentLayoutDefinition.NodeHight.AtMost(CurrentExtent.Height));

        // Only this node's bounds are saved, then the editor reapplies its layout.
        ParentViewModel.SaveModelBounds(new List<NodeVM> { this });
        ParentViewModel.SetNodeLayout(this);

    }
    internal override void CheckNodeHeight()
    {
        if (HasUserExtent == false)
        {
            return;
        }

        // The height is built up from the title height plus 24. Example: title 30 and frequency 34
        // give 30+24+34+12 = 100 before any comment.
        double height = CurrentLayoutDefinition.TitleHeight + 24;

        if (Frequencies.HasDensity || Frequencies.HasGroundedness)
        {
            height += CurrentLayoutDefinition.FrequencyHeight + 12;
        }

        if (IsCommentVisible && HasComments)
        {
            // ohneComment is the room left for the comment under DefaultNodeHeight after another
            // 12. If the comment does not fit, the node takes exactly the default height. Example:
            // with a default of 200 and height 100 this is 88, so a comment of 60 gives 172 and
            // one of 90 gives 200.
            var ohneComment = EditorVM.DefaultNodeHeight - height - 12;

            if (CurrentLayoutDefinition.CommentHeight < ohneComment)
            {
                height += CurrentLayoutDefinition.CommentHeight + 12;
            }
            else
            {
                height = EditorVM.DefaultNodeHeight;
            }
        }

        Extent = new Size(CurrentExtent.Width, height);

        ParentViewModel.SaveModelBounds(new List<NodeVM> { this });
        ParentViewModel.SetNodeLayout(this);
    }

    internal override void LoadIcon()
    {
        // The icon name is taken from the tag through the converter's object-array entry point.
        IconPath = TagIconConverter.GetImageName(new object[] { Code });
    }

    /// <summary>
    /// Both bars give 16+8+10 = 34, one bar alone gives 12+2+2 = 16, and no bar gives 0. Width is
    /// set to the default node width only when a bar is shown. Subclasses may override this method.
    /// </summary>
    protected virtual void ComputeFrequencyExtent(NodeLayoutDefinition layoutDefinition)
    {
        var frequencyHeight = 0d;
        if (Frequencies.HasDensity && Frequencies.HasGroundedness)
        {
            frequencyHeight += 16 + 8 + 10;
        }
        else if (Frequencies.HasDensity)
        {
            frequencyHeight += 12 + 2 + 2;
        }
        else if (Frequencies.HasGroundedness)
        {
            frequencyHeight += 12 + 2 + 2;
        }

        layoutDefinition.FrequencyHeight = frequencyHeight;

        if (Frequencies.HasDensity || Frequencies.HasGroundedness)
        {
            layoutDefinition.FrequencyWidth = EditorVM.DefaultNodeWidth;
        }
    }

    private void AllQueryElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Changes can arrive off the UI thread. On the dispatcher thread the links update at once;
        // otherwise the update is queued with BeginInvoke and not awaited. The transitive flag
        // follows the editor's virtual-link setting.
        if (Dispatcher.CheckAccess())
        {
            UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled);
            return;
        }

        _ = Dispatcher.BeginInvoke(() => UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled));
    }

    private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Uses the same dispatch as the query handler but always passes true.
        if (Dispatcher.CheckAccess())
        {
            UpdateVirtualLinkViewModels(true);
            return;
        }

        _ = Dispatcher.BeginInvoke(() => UpdateVirtualLinkViewModels(true));
    }
}
