/*
 * Wraps one node of a network view as a WPF view model, mirroring a NetworkViewNode and its Entity
 * for binding and delegating most editing actions to the parent EditorVM. The constructor copies
 * state from both model objects and subscribes to their PropertyChanged events. The handlers route
 * each model change to an updater that refreshes position, extent, colors, comment text or links,
 * and most updaters ask the parent to recompute layout. Link view models are kept in step with
 * Entity.OutgoingLinks by diffing the two sets and pushing the added and removed edges to the
 * parent's graph. ComputeNodeLayout fills CurrentExtent and CurrentLayoutDefinition, and
 * CheckNodeHeight and UpdateLayoutAndExtent read both, so a layout pass has to run before either.
 * Unbind detaches the handlers and clears the parent, after which the entity handler does nothing.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ColorModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using YGeometry = yWorks.Geometry;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

/// <summary>
/// Base for concrete node kinds; the virtual hooks for preview, icon, open, virtual links and link
/// cutting do nothing or return neutral values here and are meant to be overridden.
/// </summary>
public abstract class NodeVM : ViewModel
{
    #region constructors

    /// <summary>
    /// Builds every command. The data constructor chains here through this(), so commands exist
    /// before any model state is read. In the designer only a sample label and size are set, since
    /// there is no model.
    /// </summary>
    public NodeVM()
    {
        if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
        {
            LabelText = UiStrings.NodeVM__Test_Node.UiString();
            Extent = new Size(200, 150);
        }

        ImportCooccurringCodesCommand = new GenericCommand(CanImportCooccurringCodes, ImportCooccurringCodes);
        ImportNeighborsCommand = new GenericCommand<NeighborhoodOption>(CanImportNeighbors, ImportNeighbors);
        OpenNetworkCommand = new GenericCommand(OpenNetwork);
        // Its can-execute looks at the parent's current selection, not just this node, so it is
        // enabled if any selected node supports previews.
        TogglePreviewCommand = new GenericCommand<bool>(TogglePreviewCommand_CanExecute, TogglePreviewCommand_Execute);
        RemoveFromViewCommand = new GenericCommand(RemoveFromViewCommand_CanExecute, RemoveFromView);
        EditCommentCommand = new GenericCommand(EditCommentCommand_CanExecut, EditCommentCommand_Execute);
        OpenCommand = new GenericCommand(OpenCommand_CanExecute, OpenCommand_Execute);
        CopyToClipboardCommand = new GenericCommand(CopyToClipboardCommand_CanExecute, CopyToClipboardCommand_Execute);
        CreateGroupCommand = new GenericCommand(CreateGroupCommand_CanExecute, CreateGroupCommand_Execute);
        // Created without a can-execute predicate, so it is always enabled, even after Unbind has
        // cleared ParentViewModel.
        ToggleCommentCommand = new GenericCommand<bool>(ToggleCommentCommand_Execute);
    }

    /// <summary>
    /// Order matters: Appearance and ParentViewModel must be set before ColorDefinition is
    /// assigned, because that setter runs UpdateColors, which reads Appearance.HasColor and
    /// ParentViewModel.StyleRepository. ParentViewModel must also be set before UpdatePosition,
    /// which calls UpdateGraphNodePosition without a null check.
    /// </summary>
    public NodeVM(EditorVM parentViewModel, NetworkViewNode networkViewNode, NodeAppearance appearance) : this()
    {
        Appearance = appearance;
        NetworkViewNode = networkViewNode;
        Entity = networkViewNode.Entity;
        LabelText = Entity.Name;
        ParentViewModel = parentViewModel;
        // Starts empty; CreateLinkViewModels or UpdateLinkViewModels fills it.
        OutgoingLinks = [];
        IsCommentVisible = networkViewNode.ShowComment;
        IsPreviewVisible = networkViewNode.ShowPreview;
        HasComments = Entity.HasComments;
        HasPreview = false;
        // The | evaluates both updates. If the extent had to be clamped or the position moved,
        // the node is stored as moved.
        if (UpdateExtent()
            | UpdatePosition())
        {
            // UpdateExtent reports true only when the model size exceeded the maximum and was
            // clamped, not for an ordinary size change, while UpdatePosition reports any move of
            // one unit or more.
            ParentViewModel.StoreMovedNodes(this);
        }

        // Without a stored model size the node has no fixed extent, so the parent computes one
        // from the content.
        if (!HasUserExtent)
        {
            ParentViewModel.ComputeNodeLayout(this);
        }

        ColorDefinition = Entity.ColorDefinition;
        UpdateOutlineGeometry();

        // Sets the initial grid rows from the comment and preview visibility flags alone, before
        // any comment text or preview image is loaded.
        CalcualteAreaHeights();

        // Both subscriptions are removed only in Unbind; until then the model objects keep a
        // reference to this instance through their event handlers.
        NetworkViewNode.PropertyChanged += NetworkViewNode_PropertyChanged;
        Entity.PropertyChanged += Entity_PropertyChanged;
    }

    #endregion

    #region fields

    /// <summary>
    /// Measurement basis for the title, comment and preview computations. Both ComputeNodeLayout
    /// overloads reset it, and CheckNodeHeight and UpdateLayoutAndExtent keep its width when they
    /// resize the node.
    /// </summary>
    protected Size CurrentExtent = new(EditorVM.DefaultNodeWidth, EditorVM.DefaultNodeHeight);

    public static readonly DependencyProperty PrefixProperty = DependencyProperty.Register(nameof(Prefix), typeof(string), typeof(NodeVM));

    public static readonly DependencyProperty NetworkViewNodeProperty =
        DependencyProperty.Register("NetworkViewNode",
            typeof(NetworkViewNode), typeof(NodeVM));

    public static readonly DependencyProperty PositionProperty =
        DependencyProperty.Register("Position", typeof(Point), typeof(NodeVM));

    public static readonly DependencyProperty LabelTextProperty =
        DependencyProperty.Register("LabelText", typeof(string), typeof(NodeVM));

    public static readonly DependencyProperty CommentTextProperty =
        DependencyProperty.Register("CommentText", typeof(string), typeof(NodeVM));

    /// <summary>
    /// Defaults to a zero size until the constructor or a layout pass sets it.
    /// </summary>
    public static readonly DependencyProperty ExtentProperty =
        DependencyProperty.Register("Extent", typeof(Size), typeof(NodeVM), new PropertyMetadata(new Size(0.0, 0.0)));

    public static readonly DependencyProperty HasCommentsProperty =
        DependencyProperty.Register("HasComments", typeof(bool), typeof(NodeVM), new PropertyMetadata(false));

    public static readonly DependencyProperty HasPreviewProperty =
        DependencyProperty.Register("HasPreview", typeof(bool), typeof(NodeVM), new PropertyMetadata(false));

    public static readonly DependencyProperty NumberProperty =
        DependencyProperty.Register("Number", typeof(int), typeof(NodeVM), new PropertyMetadata(0));

    public static readonly DependencyProperty PreviewImageProperty =
        DependencyProperty.Register(nameof(PreviewImage), typeof(ImageSource), typeof(NodeVM));

    /// <summary>
    /// Changes run through OnPreviewImageServiceResultChanged, which copies the bitmap into
    /// PreviewImage.
    /// </summary>
    public static readonly DependencyProperty PreviewImageServiceResultProperty =
        DependencyProperty.Register(nameof(PreviewImageServiceResult), typeof(CreateMediaThumbnailService.ThumbnailServiceResult), typeof(NodeVM), new PropertyMetadata(null, OnPreviewImageServiceResultChanged));

    /// <summary>
    /// The last measurement result, kept so later height corrections can work without measuring
    /// again.
    /// </summary>
    protected NodeLayoutDefinition CurrentLayoutDefinition = new();
    private ColorDefinition _ColorDefinition;
    private TextScalingMode _TextScaling;
    private Geometry _OutlineGeometry;

    /// <summary>
    /// Upper bounds applied in UpdateExtent() when a stored model size is larger.
    /// </summary>
    public static readonly int MaxNodeWidth = 5000;
    public static readonly int MaxNodeHeight = 2000;
    private bool _HasUserExtent;
    private Brush _CurrentBackground;
    private Brush _CurrentForeground;
    private Brush _CurrentIconFill;
    private Brush _CurrentIconStroke;
    private bool _IsCommentVisible;
    private DetailsVM _DetailsViewModel;
    private NodeAppearance _Appearance;
    private bool _IsDimmed;
    private FrequenciesVM _Frequencies;
    private bool _BackgroundLoading;
    private SolidColorBrush _NodeTextBrush;
    private SolidColorBrush _CommentTextBrush;
    private GridLength _TitleHeight;
    private GridLength _PreviewHeight;
    private GridLength _CommentHeight;
    private string _IconPath;
    private bool _IsPreviewVisible;
    private bool _IsPreviewPortrait;

    #endregion

    #region properties

    /// <summary>
    /// Chooses a single display color for an entity color setting: a fixed light grey (244, 244,
    /// 244) when there is none, and the foreground color when the background equals the fixed RGB
    /// string compared on the next lines.
    /// </summary>
    private static Color GetColor(ColorDefinition colorDefinition)
    {
        if (colorDefinition == null)
        {
            return Color.FromRgb(244, 244, 244);
        }

        var c = colorDefinition.BackgroundColorValue;

        if (c.Equals(RgbColorValue.FromRgbString(@"FFFFFF".NlsNeutral())))
        {
            c = colorDefinition.ForgroundColorValue;
        }

        return Color.FromRgb(c.Red, c.Green, c.Blue);
    }

    /// <summary>
    /// Creates a large thumbnail for the medium. The media types listed in
    /// RequiresUiThreadThumbnail go to a task on the scheduler of the caller's synchronization
    /// context, so the caller must be on the UI thread; all others run on the thread pool.
    /// ConfigureAwait(true) resumes on the caller's context. If the token is already canceled, the
    /// started task is canceled and awaiting it throws.
    /// </summary>
    internal static async Task<CreateMediaThumbnailService.ThumbnailServiceResult> CreatePreviewAsync(Medium medium,
        ProjectSession session,
        CancellationToken cancelationToken, bool allowReplacement = true)
    {
        // allowReplacement is passed to the service inverted, as AvoidReplacement, so the default
        // true lets the service substitute a replacement image.
        CreateMediaThumbnailService.ThumbnailServiceResult result = null;

        if (!RequiresUiThreadThumbnail(medium.MediaType))
        {
            result = await Task.Run(CreateThumbnailUnlessCanceled, cancelationToken).ConfigureAwait(true);
        }
        else
        {
            result = await Task.Factory.StartNew(CreateThumbnail,
                    cancelationToken,
                    TaskCreationOptions.None,
                    TaskScheduler.FromCurrentSynchronizationContext())
                .ConfigureAwait(true);
        }

        return result;

        CreateMediaThumbnailService.ThumbnailServiceResult CreateThumbnail()
        {
            CreateMediaThumbnailService.Parameters serviceParams = new()
            {
                Medium = medium,
                ThumbnailSize = CreateMediaThumbnailService.ThumbnailSize.Large,
                AvoidReplacement = !allowReplacement
            };
            var r = CreateMediaThumbnailService.Execute(session, serviceParams);
            return r.Result;
        }

        // Checks the token again once the pool thread starts, so a cancellation between scheduling
        // and starting skips the service call.
        CreateMediaThumbnailService.ThumbnailServiceResult CreateThumbnailUnlessCanceled()
        {
            CreateMediaThumbnailService.Parameters serviceParams = new()
            {
                Medium = medium,
                ThumbnailSize = CreateMediaThumbnailService.ThumbnailSize.Large,
                AvoidReplacement = !allowReplacement
            };
            ServiceResult<CreateMediaThumbnailService, CreateMediaThumbnailService.ThumbnailServiceResult> r = default;
            if (!cancelationToken.IsCancellationRequested)
            {
                r = CreateMediaThumbnailService.Execute(session, serviceParams);
            }

            return r.Result;
        }
    }

    /// <summary>
    /// Driver and PDF media are the only types produced on the UI thread; every other type goes to
    /// the thread pool.
    /// </summary>
    private static bool RequiresUiThreadThumbnail(MediaContentType mediaType) => mediaType switch
    {
        MediaContentType.Driver or MediaContentType.PDF => true,
        _ => false
    };

    /// <summary>
    /// Compares references, so assigning an equal but distinct definition still counts as a change.
    /// On change the brushes are rebuilt before listeners are notified, so bindings read the new
    /// brushes.
    /// </summary>
    public ColorDefinition ColorDefinition
    {
        get => _ColorDefinition;
        set
        {
            var changed = _ColorDefinition != value;
            _ColorDefinition = value;
            if (changed)
            {
                UpdateColors();
                OnPropertyChanged();
            }
        }
    }

    public TextScalingMode TextScaling
    {
        get => _TextScaling;
        set
        {
            var changed = _TextScaling != value;
            _TextScaling = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public Entity Entity { get; }

    /// <summary>
    /// Read straight from the model; when the model's Order changes,
    /// NetworkViewNode_PropertyChanged asks the parent to redo the z-order.
    /// </summary>
    public int Order => NetworkViewNode.Order;

    public Geometry OutlineGeometry
    {
        get => _OutlineGeometry;
        set
        {
            var changed = _OutlineGeometry != value;
            _OutlineGeometry = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public EditorVM ParentViewModel { get; private set; }


    public bool HasUserExtent
    {
        get => _HasUserExtent;
        set
        {
            var changed = _HasUserExtent != value;
            _HasUserExtent = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public string Prefix
    {
        get => (string)GetValue(PrefixProperty);
        set => SetValue(PrefixProperty, value);
    }

    public NetworkViewNode NetworkViewNode { get; }

    public Brush CurrentBackground
    {
        get => _CurrentBackground;
        set
        {
            var changed = _CurrentBackground != value;
            _CurrentBackground = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public Brush CurrentForeground
    {
        get => _CurrentForeground;
        set
        {
            var changed = _CurrentForeground != value;
            _CurrentForeground = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public Brush CurrentIconFill
    {
        get => _CurrentIconFill;
        set
        {
            var changed = _CurrentIconFill != value;
            _CurrentIconFill = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public Brush CurrentIconStroke
    {
        get => _CurrentIconStroke;
        set
        {
            var changed = _CurrentIconStroke != value;
            _CurrentIconStroke = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public Point Position
    {
        get => (Point)GetValue(PositionProperty);
        set => SetValue(PositionProperty, value);
    }

    /// <summary>
    /// yFiles rectangle built from the WPF Position and Extent through explicit conversions, for
    /// use by graph code.
    /// </summary>
    public YGeometry.RectD Bounds => new((YGeometry.PointD)Position, (YGeometry.SizeD)Extent);

    public string LabelText
    {
        get => (string)GetValue(LabelTextProperty);
        set => SetValue(LabelTextProperty, value);
    }

    public int Number
    {
        get => (int)GetValue(NumberProperty);
        set => SetValue(NumberProperty, value);
    }

    public string CommentText
    {
        get => (string)GetValue(CommentTextProperty);
        set => SetValue(CommentTextProperty, value);
    }

    public bool HasComments
    {
        get => (bool)GetValue(HasCommentsProperty);
        set => SetValue(HasCommentsProperty, value);
    }

    public bool HasPreview
    {
        get => (bool)GetValue(HasPreviewProperty);
        set => SetValue(HasPreviewProperty, value);
    }

    public bool IsCommentVisible
    {
        get => _IsCommentVisible;
        set
        {
            var changed = _IsCommentVisible != value;
            _IsCommentVisible = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public ObservableCollection<LinkVM> OutgoingLinks { get; set; }
    /// <summary>
    /// Setting this alone leaves OutlineGeometry unchanged; UpdateExtent(width, height) sets both.
    /// </summary>
    public Size Extent { get => (Size)GetValue(ExtentProperty); set => SetValue(ExtentProperty, value); }

    #endregion

    #region model

    /// <summary>
    /// Null once Unbind has cleared the parent.
    /// </summary>
    public ProjectSession Session => ParentViewModel?.Session;

    /// <summary>
    /// The base version loads only the comment text; it awaits on the UI context so CommentText is
    /// set there.
    /// </summary>
    public virtual async Task LoadDetails()
    {
        await LoadCommentTextAsync(ParentViewModel.Session).ConfigureAwait(true);
    }

    #endregion

    #region view model

    public DetailsVM DetailsViewModel
    {
        get => _DetailsViewModel;
        set
        {
            var changed = _DetailsViewModel != value;
            _DetailsViewModel = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public GenericCommand OpenCommand { get; protected set; }
    public GenericCommand CopyToClipboardCommand { get; }

    public NodeAppearance Appearance
    {
        get => _Appearance;
        set
        {
            var changed = _Appearance != value;
            _Appearance = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public bool IsDimmed
    {
        get => _IsDimmed;
        set
        {
            var changed = _IsDimmed != value;
            _IsDimmed = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public FrequenciesVM Frequencies
    {
        get => _Frequencies;
        set
        {
            var changed = _Frequencies != value;
            _Frequencies = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    internal bool BackgroundLoading
    {
        get => _BackgroundLoading;
        set
        {
            var changed = _BackgroundLoading != value;
            _BackgroundLoading = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public SolidColorBrush NodeTextBrush
    {
        get => _NodeTextBrush;
        set
        {
            var changed = _NodeTextBrush != value;
            _NodeTextBrush = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public SolidColorBrush CommentTextBrush
    {
        get => _CommentTextBrush;
        set
        {
            var changed = _CommentTextBrush != value;
            _CommentTextBrush = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public GridLength TitleHeight
    {
        get => _TitleHeight;
        set
        {
            var changed = _TitleHeight != value;
            _TitleHeight = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public GridLength PreviewHeight
    {
        get => _PreviewHeight;
        set
        {
            var changed = _PreviewHeight != value;
            _PreviewHeight = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public GridLength CommentHeight
    {
        get => _CommentHeight;
        set
        {
            var changed = _CommentHeight != value;
            _CommentHeight = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public string IconPath
    {
        get => _IconPath;
        set
        {
            var changed = _IconPath != value;
            _IconPath = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// After Unbind the parent is null and every branch below needs it, so events that still arrive
    /// are ignored.
    /// </summary>
    private void Entity_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (ParentViewModel == null)
        {
            return;
        }

        ExecuteCheckAccess(() =>
        {
            // A modification can change the label, the comment and its presence. Existing comments
            // are reloaded only if they are shown; when none remain, the text and rows are cleared
            // and the layout recomputed.
            if (e.PropertyName == "HasModification")
            {
                UpdateLabelText();
                ParentViewModel.ComputeNodeLayout(this);
                HasComments = Entity.HasComments;
                if (HasComments)
                {
                    if (IsCommentVisible)
                    {
                        LoadComment();
                    }
                }
                else
                {
                    CommentText = null;
                    CalcualteAreaHeights();
                    ParentViewModel.ComputeNodeLayout(this);
                }
            }

            // Goes through the setter so the brushes are rebuilt only if the definition instance
            // changed.
            if (e.PropertyName == "ColorDefinition")
            {
                ColorDefinition = Entity.ColorDefinition;
            }

            if (e.PropertyName == "Name")
            {
                UpdateLabelText();
            }

            // A change in children can change both the label, which subclasses may derive from it,
            // and which links exist, so both are refreshed.
            if (e.PropertyName == "Children")
            {
                UpdateLabelText();
                UpdateLinkViewModels();
            }

            // LoadIcon is empty in this class; subclasses that show an icon reload it when the
            // type or the comment changes.
            if (e.PropertyName == "EffectiveType" || e.PropertyName == "Comment")
            {
                LoadIcon();
            }
        });
    }

    protected virtual void UpdateLabelText()
    {
        LabelText = Entity.Name;
    }

    /// <summary>
    /// Maps each model property to its updater inside ExecuteCheckAccess. Unlike the entity
    /// handler, there is no early exit when ParentViewModel is null.
    /// </summary>
    private void NetworkViewNode_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "Order")
        {
            ExecuteCheckAccess(() =>
            {
                ParentViewModel.UpdateZOrder(this);
            });
        }

        if (e.PropertyName == "Extent")
        {
            ExecuteCheckAccess(() =>
            {
                // The clamping result is discarded here, so only the constructor reports clamped
                // sizes to StoreMovedNodes.
                UpdateExtent();
            });
        }

        if (e.PropertyName == "Position")
        {
            ExecuteCheckAccess(() =>
            {
                UpdatePosition();
            });
        }

        if (e.PropertyName == "ShowComment")
        {
            ExecuteCheckAccess(() =>
            {
                UpdateShowComment();
            });
        }

        if (e.PropertyName == "ShowPreview")
        {
            ExecuteCheckAccess(() =>
            {
                UpdateShowPreview();
            });
        }

        if (e.PropertyName == "ShowDensity")
        {
            ExecuteCheckAccess(() =>
            {
                UpdateShowDensity();
            });
        }

        if (e.PropertyName == "ShowGroundedness")
        {
            ExecuteCheckAccess(() =>
            {
                UpdateShowGroundedness();
            });
        }
    }

    /// <summary>
    /// Corner radius steps down for small nodes so the rounding never dominates the shape: 4 by
    /// default, 2 when either side is under 20, 0 when either side is under 10. For example, 15 x
    /// 200 gets radius 2 and 8 x 200 gets 0. The geometry is frozen, which makes it read-only and
    /// usable across threads.
    /// </summary>
    protected virtual void UpdateOutlineGeometry()
    {
        var r = 4;

        if (Extent.Width < 20 || Extent.Height < 20)
        {
            r = 2;
        }

        if (Extent.Width < 10 || Extent.Height < 10)
        {
            r = 0;
        }

        RectangleGeometry geo = new(new Rect(Extent), r, r);
        geo.Freeze();
        OutlineGeometry = geo;
    }

    /// <summary>
    /// Converts the model position to GUI coordinates and applies it only when either axis differs
    /// by one unit or more, for example view (10, 10) against model (10.4, 10.9) stays put. The
    /// graph node is then moved to match. The result is true only when the position was applied.
    /// </summary>
    private bool UpdatePosition()
    {
        var p = NetworkViewNode.Position.ToGui();

        var changed = false;
        if (Math.Abs(Position.X - p.X) >= 1.0 ||
            Math.Abs(Position.Y - p.Y) >= 1.0)
        {
            p = new Point(p.X, p.Y);
            changed = true;
            Position = p;
            ParentViewModel.UpdateGraphNodePosition(this);
        }

        return changed;
    }

    /// <summary>
    /// Extent and the outline must change together, otherwise the rounded border would keep the old
    /// size.
    /// </summary>
    protected void UpdateExtent(double width, double height)
    {
        Extent = new Size(width, height);
        UpdateOutlineGeometry();
    }

    /// <summary>
    /// Takes a size from the yFiles node layout, measures the content against that size first, then
    /// applies it as the extent.
    /// </summary>
    internal void UpdateExtent(yWorks.Graph.INode node)
    {
        ComputeNodeLayout(node.Layout.Width, node.Layout.Height);
        UpdateExtent(node.Layout.Width, node.Layout.Height);
    }

    /// <summary>
    /// Synchronizes Extent from the stored model size. With no stored size the node falls back to
    /// content-driven sizing. The return value signals only clamping, for example 6000 x 1500
    /// becomes 5000 x 1500 and returns true, while 300 x 200 is applied and returns false.
    /// </summary>
    private bool UpdateExtent()
    {
        if (NetworkViewNode.Extent == null)
        {
            HasUserExtent = false;
            return false;
        }

        // A difference under one unit counts as unchanged, so rounding noise between the model and
        // the view never triggers a relayout. This check runs after the null check.
        if (Math.Abs(Extent.Width - NetworkViewNode.Extent.Width) < 1.0 &&
            Math.Abs(Extent.Height - NetworkViewNode.Extent.Height) < 1.0)
        {
            return false;
        }

        var maxFix = false;

        var size = NetworkViewNode.Extent;
        if (NetworkViewNode.Extent.Width > MaxNodeWidth ||
            NetworkViewNode.Extent.Height > MaxNodeHeight)
        {
            size = new RENVETIX.ElsaTia.Model.Geometry.Size(
                NetworkViewNode.Extent.Width.AtMost(MaxNodeWidth),
                NetworkViewNode.Extent.Height.AtMost(MaxNodeHeight));
            maxFix = true;
        }

        // An empty stored size still gets applied as the extent, but it does not count as a
        // user-chosen size.
        HasUserExtent = !size.IsEmpty;
        Extent = size.ToGui();
        // Null-conditional because this can run from the constructor path and from model events
        // after Unbind.
        ParentViewModel?.ComputeNodeLayout(this);

        return maxFix;
    }

    /// <summary>
    /// Derives all node brushes from the style repository and the entity colors. The theme counts
    /// as dark when the background is perceived darker than the foreground. With an entity color
    /// and an appearance that allows color, the entity's colors are used, and in a dark theme the
    /// background lightness is scaled by 0.15. Without an entity color, a dark theme only adjusts
    /// the foreground for contrast.
    /// </summary>
    internal virtual void UpdateColors()
    {
        var fore = ParentViewModel.StyleRepository.Foreground.Color;
        var back = ParentViewModel.StyleRepository.Background.Color;
        var isDark = back.PerceivedBrightness() < fore.PerceivedBrightness();

        if (ColorDefinition != null && Appearance.HasColor)
        {
            var bc = ColorDefinition.BackgroundColorValue;
            var c = ColorDefinition.ForgroundColorValue;
            back = Color.FromRgb(bc.Red, bc.Green, bc.Blue);
            fore = Color.FromRgb(c.Red, c.Green, c.Blue);

            if (isDark)
            {
                back = back.MultiplyLightness(0.15f);
            }
        }
        else if (isDark)
        {
            fore = back.AppropriateForegroundColor(fore, back);
        }

        if (Appearance.HasGradientColor)
        {
            if (isDark)
            {
                // The gradient's end point (0, 2) lies at twice the node height in the default
                // relative mapping, so at the bottom edge the brush has only reached the midpoint
                // between back and fore.
                CurrentBackground = new LinearGradientBrush(back, fore, new Point(0, 0), new Point(0, 2));
            }
            else
            {
                CurrentBackground = new LinearGradientBrush(back, fore, new Point(0, 0), new Point(0, 2));
            }
        }
        else
        {
            CurrentBackground = new SolidColorBrush(back);
        }

        // The new brushes are frozen, which makes them read-only and usable across threads.
        CurrentBackground.Freeze();

        CurrentForeground = new SolidColorBrush(fore);
        CurrentForeground.Freeze();

        // Picks a label color that contrasts with the final background, after any entity color or
        // dark-theme adjustment.
        NodeTextBrush = new SolidColorBrush(back.AppropriateForegroundColor());
        NodeTextBrush.Freeze();

        CommentTextBrush = ParentViewModel.StyleRepository.CommentForeground;
        CommentTextBrush.Freeze();
    }

    #endregion

    #region show/hide comment and preview

    /// <summary>
    /// Runs a layout pass and a view property update even when the visibility did not actually
    /// change.
    /// </summary>
    protected void UpdateShowComment()
    {
        IsCommentVisible = NetworkViewNode.ShowComment;
        ParentViewModel.ComputeNodeLayout(this);
        ParentViewModel.UpdateViewProperties();
    }

    /// <summary>
    /// The early return keeps LoadPreview and UnloadPreview from running again when the model
    /// repeats the current state.
    /// </summary>
    protected void UpdateShowPreview()
    {
        if (IsPreviewVisible == NetworkViewNode.ShowPreview)
        {
            return;
        }

        IsPreviewVisible = NetworkViewNode.ShowPreview;
        if (IsPreviewVisible)
        {
            LoadPreview();
        }
        else
        {
            UnloadPreview();
        }
    }

    protected virtual void UpdateShowDensity()
    {
    }

    protected virtual void UpdateShowGroundedness()
    {
    }

    #endregion

    #region load/unload comment

    /// <summary>
    /// Loads the entity comment's text through the textual content service and trims it. Nothing is
    /// loaded for entities without comments. This path does not recompute the layout; callers that
    /// need the new text measured must do so.
    /// </summary>
    public async Task LoadCommentTextAsync(ProjectSession session)
    {
        var e = Entity;

        if (!e.HasComments)
        {
            return;
        }

        var c = e.Comment;
        TextualContentIteratorService.Parameters p = new()
        {
            Medium = c.Medium
        };

        var commentText = await TextualContentIteratorService.GetTextContentAsync(Session, p).ConfigureAwait(true);

        CommentText = commentText.Trim();
    }

    #endregion

    #region duplicate

    /// <summary>
    /// Unbinds each link first, then detaches both model handlers and drops the links and the
    /// parent, so late model events end in the entity handler's null check and Session returns
    /// null.
    /// </summary>
    internal virtual void Unbind()
    {
        foreach (var linkVM in OutgoingLinks)
        {
            linkVM.Unbind();
        }

        NetworkViewNode.PropertyChanged -= NetworkViewNode_PropertyChanged;
        Entity.PropertyChanged -= Entity_PropertyChanged;

        OutgoingLinks = [];
        ParentViewModel = null;
    }

    #endregion

    #region comment

    /// <summary>
    /// Reads the comment text on a separate task and applies it through a continuation. The
    /// continuation runs in this order: store the text, recompute the layout, reset the row
    /// proportions, then let CheckNodeHeight resize nodes that have a user extent.
    /// </summary>
    private void LoadComment()
    {
        if (HasComments)
        {
            TextualContentIteratorService.Parameters p = new()
            {
                Medium = Entity.Comment.Medium
            };
            Task<string> task = new(LoadCommentLocal);
            task.Start();

            string LoadCommentLocal()
            {
                var r = TextualContentIteratorService.Execute(Session, p).Result;
                return r?.UpToEnd();
            }

            task.ContinueOnCurrentThreadWith(t =>
            {
                CommentText = t.Result.Trim();
                ParentViewModel.ComputeNodeLayout(this);
                CalcualteAreaHeights();
                CheckNodeHeight();
            });
        }
        else
        {
            CommentText = null;
            CalcualteAreaHeights();
            ParentViewModel.ComputeNodeLayout(this);
        }
    }

    /// <summary>
    /// Text is loaded only when comments exist; otherwise only the flag changes.
    /// </summary>
    public void ShowComment()
    {
        IsCommentVisible = true;
        if (HasComments)
        {
            LoadComment();
        }
    }

    /// <summary>
    /// CommentText is kept, but the rows and layout are recomputed so the hidden area takes no
    /// space.
    /// </summary>
    public void HideComment()
    {
        IsCommentVisible = false;
        CalcualteAreaHeights();
        ParentViewModel.ComputeNodeLayout(this);
    }

    protected virtual void InformParentShowHideComment() { }
    protected virtual void InformParentShowHidePreview() { }

    #endregion

    #region preview

    /// <summary>
    /// The static dependency property callback forwards to the virtual instance method so
    /// subclasses can react.
    /// </summary>
    private static void OnPreviewImageServiceResultChanged(DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        ((NodeVM)d).OnPreviewImageServiceResultChanged();
    }

    /// <summary>
    /// A null result is ignored, so clearing the service result leaves the last PreviewImage in
    /// place. The parameterless parent layout pass covers the whole view, since the image size
    /// changes this node's height.
    /// </summary>
    protected virtual void OnPreviewImageServiceResultChanged()
    {
        if (PreviewImageServiceResult == null)
        {
            return;
        }

        PreviewImage = PreviewImageServiceResult.Bitmap;
        ParentViewModel.ComputeNodeLayout();
    }

    public CreateMediaThumbnailService.ThumbnailServiceResult PreviewImageServiceResult
    {
        get => (CreateMediaThumbnailService.ThumbnailServiceResult)GetValue(PreviewImageServiceResultProperty);
        set => SetValue(PreviewImageServiceResultProperty, value);
    }

    public ImageSource PreviewImage
    {
        get => (ImageSource)GetValue(PreviewImageProperty);
        set => SetValue(PreviewImageProperty, value);
    }

    /// <summary>
    /// Nodes without preview support make TogglePreviewCommand unavailable unless another selected
    /// node supports it.
    /// </summary>
    public virtual bool IsPreviewSupported => false;

    public bool IsPreviewVisible
    {
        get => _IsPreviewVisible;
        set
        {
            var changed = _IsPreviewVisible != value;
            _IsPreviewVisible = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public virtual void LoadPreview()
    {
    }

    public virtual void UnloadPreview()
    {
    }

    internal virtual void UpdatePreviewVisual()
    {
    }

    internal virtual Medium GetMedium()
    {
        return null;
    }

    protected virtual void InformParentShowHidePreview(bool show) { }

    #endregion

    #region import cooccurring codes

    private void ImportCooccurringCodes()
    {
        ParentViewModel.ImportCooccurringCodes();
    }

    protected virtual bool CanImportCooccurringCodes()
    {
        return false;
    }

    public GenericCommand RemoveFromViewCommand { get; }

    private bool RemoveFromViewCommand_CanExecute()
    {
        return ParentViewModel != null;
    }

    /// <summary>
    /// Acts on the selection plus this node; the set keeps this node from being added twice.
    /// Selection {A, B} invoked on C removes {A, B, C}, invoked on A removes {A, B}.
    /// </summary>
    private void RemoveFromView()
    {
        HashSet<NodeVM> nodes = new(ParentViewModel.GetSelectedNodeViewModels())
        {
            this
        };
        ParentViewModel.RemoveFromView(nodes);
    }

    public GenericCommand ImportCooccurringCodesCommand { get; }
    public GenericCommand<NeighborhoodOption> ImportNeighborsCommand { get; }

    /// <summary>
    /// False after Unbind instead of failing on the cleared parent.
    /// </summary>
    private bool CanImportNeighbors(NeighborhoodOption options)
    {
        return ParentViewModel?.CanImportNeighbors(options) ?? false;
    }

    private void ImportNeighbors(NeighborhoodOption options)
    {
        ParentViewModel.ImportNeighbors(options);
    }

    public GenericCommand OpenNetworkCommand { get; }

    private void OpenNetwork()
    {
        ParentViewModel.OpenNetworkView(ParentViewModel.GetSelectedNodeViewModels());
    }

    public GenericCommand<bool> TogglePreviewCommand { get; }

    protected virtual bool TogglePreviewCommand_CanExecute(bool isChecked)
    {
        return ParentViewModel.GetSelectedNodeViewModels().Any(node => node.IsPreviewSupported);
    }

    /// <summary>
    /// CheckNodeHeight already returns early without a user extent, so the guard only skips the
    /// call.
    /// </summary>
    public void ShowPreview()
    {
        LoadPreview();
        if (HasUserExtent) CheckNodeHeight();
    }

    public void HidePreview()
    {
        UnloadPreview();
        UpdateLayoutAndExtent();
    }

    /// <summary>
    /// Works in two passes over the selected nodes. The first toggles each preview, then one parent
    /// layout pass measures everything, and the second pass fixes each node's height against its
    /// fresh CurrentLayoutDefinition. All bounds are saved in a single call at the end.
    /// </summary>
    private void TogglePreviewCommand_Execute(bool isChecked)
    {
        var target = isChecked;
        var nodes = ParentViewModel.GetSelectedNodeViewModels();

        foreach (var node in nodes)
        {
            if (target)
            {
                node.ShowPreview();
            }
            else
            {
                node.HidePreview();
            }
        }

        ParentViewModel.ComputeNodeLayout();

        foreach (var node in nodes)
        {
            if (target)
            {
                node.CheckNodeHeight();
            }
            else
            {
                // HidePreview already ran UpdateLayoutAndExtent before the parent layout pass;
                // this second call applies the height measured by that pass.
                node.UpdateLayoutAndExtent();
            }
        }

        ParentViewModel.SaveModelBounds(nodes);
        // The parameterless overload is called here; the bool overload is not called anywhere in
        // this class.
        InformParentShowHidePreview();
    }

    public GenericCommand<bool> ToggleCommentCommand { get; }

    /// <summary>
    /// Same two-pass order as the preview toggle: change visibility, relayout once, then correct
    /// the heights and save all bounds together.
    /// </summary>
    private void ToggleCommentCommand_Execute(bool isChecked)
    {
        var target = isChecked;
        var nodes = ParentViewModel.GetSelectedNodeViewModels();

        foreach (var node in nodes)
        {
            if (target)
            {
                node.ShowComment();
            }
            else
            {
                node.HideComment();
            }
        }

        ParentViewModel.ComputeNodeLayout();

        foreach (var node in nodes)
        {
            if (target)
            {
                node.CheckNodeHeight();
            }
            else
            {
                node.UpdateLayoutAndExtent();
            }
        }

        ParentViewModel.SaveModelBounds(nodes);
        InformParentShowHideComment();
    }

    public GenericCommand EditCommentCommand { get; }

    private void EditCommentCommand_Execute()
    {
        ParentViewModel.EditEntityComment(Entity);
    }

    /// <summary>
    /// Enabled state follows the parent's edit-comment command; the cast to ICommand reaches its
    /// CanExecute with no parameter.
    /// </summary>
    private bool EditCommentCommand_CanExecut()
    {
        return ((System.Windows.Input.ICommand)ParentViewModel.EditEntityCommentCommand).CanExecute(null);
    }

    public GenericCommand CreateGroupCommand { get; }

    /// <summary>
    /// Public and virtual, so subclasses can restrict group creation further than the parent's
    /// command does.
    /// </summary>
    public virtual bool CreateGroupCommand_CanExecute()
    {
        return ((System.Windows.Input.ICommand)ParentViewModel.CreateGroupFromSelectedCommand).CanExecute(null);
    }

    private void CreateGroupCommand_Execute()
    {
        ((System.Windows.Input.ICommand)ParentViewModel.CreateGroupFromSelectedCommand).Execute(null);
    }

    protected virtual void CopyToClipboardCommand_Execute()
    {
        ((System.Windows.Input.ICommand)ParentViewModel.CopyToClipboardCommand).Execute(null);
    }

    protected virtual bool CopyToClipboardCommand_CanExecute()
    {
        return ((System.Windows.Input.ICommand)ParentViewModel.CopyToClipboardCommand).CanExecute(null);
    }

    protected virtual bool OpenCommand_CanExecute()
    {
        return ParentViewModel != null;
    }

    protected virtual void OpenCommand_Execute()
    {
    }

    #endregion

    #region links

    public bool IsNode => true;
    public bool IsLink => false;

    /// <summary>
    /// Lazy: the targets are read only when the result is enumerated, and changing OutgoingLinks
    /// during that enumeration makes it throw.
    /// </summary>
    public IEnumerable<NodeVM> GetLinkTargets()
    {
        return OutgoingLinks.Select(l => l.Target);
    }

    /// <summary>
    /// Only empties the list; the links are not unbound and their graph edges are not removed here.
    /// </summary>
    public void RemoveLinkViewModels()
    {
        OutgoingLinks.Clear();
    }

    /// <summary>
    /// Real links are reconciled first, then virtual links, using the parent's current virtual-link
    /// setting.
    /// </summary>
    public void UpdateLinkViewModels()
    {
        UpdateOutgoingLinkViewModels();
        UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled);
    }

    /// <summary>
    /// Removes every link of that relation from this node's list and from the graph.
    /// </summary>
    protected void RemoveVirtualLinkViewModels(RelationTypeVM relation)
    {
        var links = OutgoingLinks.Where(lvm => lvm.RelationTypeVM == relation).ToArray();
        OutgoingLinks.RemoveRange(links);
        ParentViewModel.RemoveGraphEdges(new HashSet<LinkVM>(links));
    }

    /// <summary>
    /// Brings the links of one virtual relation in line with the entities the function yields,
    /// which are materialized once. For example, current targets {A, B} against related {B, C} drop
    /// the link to A and add one to C, but only if C has a node view model in the editor. New
    /// virtual links carry no model link.
    /// </summary>
    protected void UpdateVirtualLinkViewModels(RelationTypeVM relation, Func<IEnumerable<Entity>> relatedEntitiesFunc)
    {
        EditorVM evm = ParentViewModel;
        HashSet<LinkVM> myVirtualLinks = new(OutgoingLinks.Where(l => l.RelationTypeVM == relation));
        IEnumerable<Entity> relatedEntities = relatedEntitiesFunc().ToArray();
        HashSet<Entity> missingEntities = new();
        HashSet<LinkVM> obsoleteLinks = new();
        HashSet<LinkVM> missingLinkVMs = new();
        obsoleteLinks.AddRange(myVirtualLinks.Where(linkViewModel => !relatedEntities.Contains(linkViewModel.Target.Entity)));
        missingEntities.AddRange(relatedEntities.Where(item =>
            myVirtualLinks.All(each => each.Target.Entity != item)));

        foreach (var entity in missingEntities)
        {
            var target = evm.GetNodeViewModel(entity);
            if (target != null)
            {
                LinkVM linkViewModel = new(null, relation, this, target, ParentViewModel);
                missingLinkVMs.Add(linkViewModel);
            }
        }

        OutgoingLinks.RemoveRange(obsoleteLinks);
        ParentViewModel.RemoveGraphEdges(obsoleteLinks);

        OutgoingLinks.AddRange(missingLinkVMs);
        ParentViewModel.AddGraphEdges(this, missingLinkVMs);
    }

    /// <summary>
    /// Replaces the collection instance instead of clearing it, so bindings that still hold the old
    /// instance do not see the new links.
    /// </summary>
    public void CreateLinkViewModels()
    {
        OutgoingLinks = new ObservableCollection<LinkVM>(CreateOutgoingLinkViewModels());
    }

    /// <summary>
    /// Reconciles the non-virtual links with the entity's model links. A view model becomes
    /// obsolete when its model link is gone or its target is no longer among the parent's nodes;
    /// the set keeps a link that meets both conditions only once. Obsolete links leave the list and
    /// the graph before they are unbound.
    /// </summary>
    internal void UpdateOutgoingLinkViewModels()
    {
        var actualLinks = new HashSet<LinkVM>(OutgoingLinks.Where(l => !l.IsVirtual()));
        HashSet<LinkVM> obsoleteLinks = new();
        HashSet<LinkVM> missingLinkVMs = new();
        HashSet<Link> missingLinks = new();
        var evm = ParentViewModel;

        foreach (var linkViewModel in actualLinks)
        {
            if (!Entity.OutgoingLinks.Contains(linkViewModel.Model))
            {
                obsoleteLinks.Add(linkViewModel); // remove existing linkViewModels that are no longer in the model
            }

            if (!evm.NodeViewModels.Contains(linkViewModel.Target))
            {
                obsoleteLinks.Add(linkViewModel); // remove existing linkViewModels with no LVM target
            }
        }

        OutgoingLinks.RemoveRange(obsoleteLinks);
        ParentViewModel.RemoveGraphEdges(obsoleteLinks);

        foreach (var linkViewModel in obsoleteLinks)
        {
            linkViewModel.Unbind();
        }

        // A model link counts as present when a view model from the snapshot taken above wraps it.
        foreach (var link in Entity.OutgoingLinks)
        {
            if (!actualLinks.Any(each => each.Model == link))
            {
                missingLinks.Add(link);
            }
        }

        foreach (var link in missingLinks)
        {
            var target = evm.GetNodeViewModel(link.Target);
            if (target != null)
            {
                // First throws if no relation type view model wraps the link's relation type.
                var relTyp = evm.RelationTypeViewModels.First(r => r.Model == link.RelationType);
                LinkVM linkViewModel = new(link, relTyp, this, target, ParentViewModel);
                missingLinkVMs.Add(linkViewModel);
            }
        }

        OutgoingLinks.AddRange(missingLinkVMs);
        ParentViewModel.AddGraphEdges(this, missingLinkVMs);
    }

    protected virtual void UpdateVirtualLinkViewModels(bool transitive)
    {
    }

    /// <summary>
    /// Links from this node type cannot be cut by default.
    /// </summary>
    public virtual CutLinkStrategy GetCutLinkStrategy(LinkVM linkViewModel)
    {
        return CutLinkStrategy.NotCuttable;
    }

    #endregion

    #region create

    /// <summary>
    /// Builds a view model for each model link whose target has a node view model; links to
    /// entities without a node in the view are left out.
    /// </summary>
    private HashSet<LinkVM> CreateOutgoingLinkViewModels()
    {
        HashSet<LinkVM> evms = new();
        var vm = ParentViewModel;

        foreach (var link in Entity.OutgoingLinks)
        {
            var target = vm.GetNodeViewModel(link.Target);
            if (target != null)
            {
                var relTyp = vm.RelationTypeViewModels.First(r => r.Model == link.RelationType);
                LinkVM linkViewModel = new(link, relTyp, this, target, ParentViewModel);
                evms.Add(linkViewModel);
            }
        }

        return evms;
    }

    #endregion

    #region import neighbors and delete links

    internal NeighborhoodOption ImportNeighborsOptions => Entity.SupportedCollectNeighborsOptions;

    /// <summary>
    /// Runs the action once for each basic neighborhood option the entity supports. Values come in
    /// ascending enum order, Distinct drops aliases, None is skipped, and the loop stops at
    /// SymetricAssociationSecondLevel, so that value and any larger one are never offered. HasFlag
    /// is true only when all bits of the value are set in the supported options.
    /// </summary>
    internal void WithCommonImportNeighborsOptionsDo(Action<NeighborhoodOption> action)
    {
        foreach (var each in Enum.GetValues<NeighborhoodOption>().Distinct())
        {
            if (each == NeighborhoodOption.None)
            {
                continue;
            }

            if (each >= NeighborhoodOption.SymetricAssociationSecondLevel)
            {
                break;
            }

            if (ImportNeighborsOptions.HasFlag(each))
            {
                action(each);
            }
        }
    }

    internal IEnumerable<Entity> CollectNeighbors(NeighborhoodOption options)
    {
        return Entity.CollectNeighbors(options);
    }

    /// <summary>
    /// The deletion runs inside the caller's work unit, so it is applied together with the rest of
    /// that unit.
    /// </summary>
    internal virtual void DeleteLinks(WorkUnit workUnit, Link[] links)
    {
        new DeleteLinksAction(Session, links).Execute(workUnit);
    }

    internal virtual void RemoveChildren(WorkUnit workUnit, Entity[] children)
    {
    }

    internal virtual void RemoveItems(WorkUnit workUnit, Entity[] items)
    {
    }


    #endregion

    #region preview

    /// <summary>
    /// Orientation changes rebuild the brushes as well as notifying listeners.
    /// </summary>
    public bool IsPreviewPortrait
    {
        get => _IsPreviewPortrait;
        set
        {
            var changed = _IsPreviewPortrait != value;
            _IsPreviewPortrait = value;
            if (changed)
            {
                UpdateColors();
                OnPropertyChanged();
            }
        }
    }
    #endregion

    #region Size Calculation

    /// <summary>
    /// Passing the int 0 selects the line-count overload with no line limit, not the width-based
    /// overload.
    /// </summary>
    protected Size MeasureLabel(string text, double margin)
    {
        return MeasureLabel(text, margin, 0);
    }

    /// <summary>
    /// Measures the label in the node font, wrapped to the default node width minus the margin,
    /// with a character ellipsis when a positive line limit cuts it off. Null text gives an empty
    /// size.
    /// </summary>
    protected Size MeasureLabel(string text, double margin, int maxLineCount)
    {
        if (text == null)
        {
            return default;
        }

        StylePolicy p = ParentViewModel.StyleRepository.DefaultStylePolicy;
        Typeface font = new(
            p.NodeLabelFontFamily,
            FontStyles.Normal,
            p.NodeLabelFontWeight,
            FontStretches.Normal);
        FormattedText formattedText =
            new(text,
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                font,
                p.NodeLabelFontSize,
                Brushes.Black,
                1);

        if (maxLineCount > 0)
        {
            formattedText.MaxLineCount = maxLineCount;
        }

        formattedText.Trimming = TextTrimming.CharacterEllipsis;
        formattedText.MaxTextWidth = EditorVM.DefaultNodeWidth - margin;

        return new Size(formattedText.WidthIncludingTrailingWhitespace, formattedText.Height);
    }

    /// <summary>
    /// Wraps to the given node width minus the margin, floored at 10. For example, width 50 with
    /// margin 56 gives -6 and measures at 10. ComputeTitleExtent reaches this overload by passing a
    /// double.
    /// </summary>
    protected Size MeasureLabel(string text, double margin, double nodeWidth)
    {
        if (text == null)
        {
            return default;
        }

        StylePolicy p = ParentViewModel.StyleRepository.DefaultStylePolicy;
        Typeface font = new(
            p.NodeLabelFontFamily,
            FontStyles.Normal,
            p.NodeLabelFontWeight,
            FontStretches.Normal);
        FormattedText formattedText =
            new(text,
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                font,
                p.NodeLabelFontSize,
                Brushes.Black,
                1);

        formattedText.Trimming = TextTrimming.CharacterEllipsis;
        formattedText.MaxTextWidth = (nodeWidth - margin).AtLeast(10);

        return new Size(formattedText.WidthIncludingTrailingWhitespace, formattedText.Height);
    }

    /// <summary>
    /// Uses the comment font style and weight and wraps at maxWidth; 96 is passed as the
    /// pixels-per-dip value.
    /// </summary>
    protected Size MeasureComment(string text, double maxWidth)
    {
        if (text == null)
        {
            return default;
        }

        StylePolicy p = ParentViewModel.StyleRepository.DefaultStylePolicy;
        Typeface font = new(
            p.NodeLabelFontFamily,
            p.CommentFontStyle,
            p.CommentFontWeight,
            FontStretches.Normal);
        FormattedText formattedText =
            new(text,
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                font,
                p.NodeLabelFontSize,
                Brushes.Black,
                96);

        formattedText.Trimming = TextTrimming.CharacterEllipsis;
        formattedText.MaxTextWidth = maxWidth;

        return new Size(formattedText.WidthIncludingTrailingWhitespace, formattedText.Height);
    }

    /// <summary>
    /// Plain measurement in normal weight, wrapped at maxWidth.
    /// </summary>
    protected Size MeasureText(string text, double maxWidth)
    {
        if (text == null)
        {
            return default;
        }

        StylePolicy p = ParentViewModel.StyleRepository.DefaultStylePolicy;
        Typeface font = new(
            p.NodeLabelFontFamily,
            FontStyles.Normal,
            FontWeights.Normal,
            FontStretches.Normal);
        FormattedText formattedText =
            new(text,
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                font,
                p.NodeLabelFontSize,
                Brushes.Black,
                1);

        formattedText.Trimming = TextTrimming.CharacterEllipsis;
        formattedText.MaxTextWidth = maxWidth;

        return new Size(formattedText.WidthIncludingTrailingWhitespace, formattedText.Height);
    }

    #endregion

    #region layout and extent computations

    /// <summary>
    /// Measures the content against the default node size and applies the result as the new extent,
    /// capped in each direction at the default width and height. The row proportions come from the
    /// overload that looks only at whether preview and comment heights are present.
    /// </summary>
    internal virtual void ComputeNodeLayout()
    {
        // CurrentExtent.Width feeds the title, comment and preview measurements below, so those
        // are taken against the default width.
        CurrentExtent = new Size(EditorVM.DefaultNodeWidth, EditorVM.DefaultNodeHeight);
        NodeLayoutDefinition ld = new();

        ComputeTitleExtent(ld);
        ComputePreviewExtent(ld);
        ComputeCommentExtent(ld);

        CurrentLayoutDefinition = ld;
        SetAreaHeights(ld.PreviewHeight, ld.CommentHeight);

        var contentWidth = ld.NodeWidth;
        var contentHight = ld.NodeHight;
        UpdateExtent(
            contentWidth.AtMost(EditorVM.DefaultNodeWidth),
            contentHight.AtMost(EditorVM.DefaultNodeHeight));
    }

    /// <summary>
    /// Measures against the given size and sets the rows from the full layout definition, but
    /// leaves Extent unchanged; UpdateExtent(INode) applies the size afterwards.
    /// </summary>
    internal virtual void ComputeNodeLayout(double width, double height)
    {
        CurrentExtent = new Size(width, height);
        NodeLayoutDefinition ld = new();

        ComputeTitleExtent(ld);
        ComputePreviewExtent(ld);
        ComputeCommentExtent(ld);

        CurrentLayoutDefinition = ld;
        SetAreaHeights(ld);
    }

    /// <summary>
    /// Sets the row proportions from flags alone, with nothing measured: with both shown, the
    /// comment gets two stars and the preview one; a single shown area takes all the space;
    /// otherwise both rows collapse. A comment counts as shown only when it exists and is visible.
    /// </summary>
    internal virtual void CalcualteAreaHeights()
    {
        TitleHeight = GridLength.Auto;
        if (IsPreviewVisible)
        {
            if (HasComments && IsCommentVisible)
            {
                CommentHeight = new GridLength(2, GridUnitType.Star);
                PreviewHeight = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                CommentHeight = new GridLength(0);
                PreviewHeight = new GridLength(1, GridUnitType.Star);
            }
        }
        else
        {
            if (HasComments && IsCommentVisible)
            {
                CommentHeight = new GridLength(1, GridUnitType.Star);
                PreviewHeight = new GridLength(0);
            }
            else
            {
                CommentHeight = new GridLength(0);
                PreviewHeight = new GridLength(0);
            }
        }
    }

    /// <summary>
    /// Measured variant: with both areas present the preview gets two stars and the comment one.
    /// The four conditions cover every non-negative pair; a negative height matches none of them
    /// and leaves the rows as they were.
    /// </summary>
    protected virtual void SetAreaHeights(double previewHeight, double commentHeight)
    {
        TitleHeight = GridLength.Auto;

        if (previewHeight > 0 && commentHeight > 0)
        {
            PreviewHeight = new GridLength(2, GridUnitType.Star);
            CommentHeight = new GridLength(1, GridUnitType.Star);
        }

        if (previewHeight > 0 && commentHeight == 0)
        {
            PreviewHeight = new GridLength(1, GridUnitType.Star);
            CommentHeight = new GridLength(0);
        }

        if (previewHeight == 0 && commentHeight > 0)
        {
            PreviewHeight = new GridLength(0);
            CommentHeight = new GridLength(1, GridUnitType.Star);
        }

        if (previewHeight == 0 && commentHeight == 0)
        {
            PreviewHeight = new GridLength(0);
            CommentHeight = new GridLength(0);
        }
    }

    /// <summary>
    /// The space left after the fixed-height parts is split into thirds. For example, height 300
    /// with 60 fixed gives 80 per third: a 100-high comment gets a one-star row beside a two-star
    /// preview, while a 50-high comment keeps its own height and the preview takes the rest. A
    /// portrait preview alone stretches; a landscape one keeps its natural height.
    /// </summary>
    protected virtual void SetAreaHeights(NodeLayoutDefinition layoutDefinition)
    {
        TitleHeight = GridLength.Auto;
        var noneScalaleHeight = layoutDefinition.NoneScalableHeight;

        var unitHeight = (CurrentExtent.Height - noneScalaleHeight) / 3;

        if (layoutDefinition.PreviewHeight > 0 && layoutDefinition.CommentHeight > 0)
        {
            if (layoutDefinition.CommentHeight > unitHeight)
            {
                CommentHeight = new GridLength(1, GridUnitType.Star);
                PreviewHeight = new GridLength(2, GridUnitType.Star);
            }
            else
            {
                PreviewHeight = new GridLength(1, GridUnitType.Star);
                CommentHeight = GridLength.Auto;
            }
        }
        else if (layoutDefinition.PreviewHeight > 0 && layoutDefinition.CommentHeight == 0)
        {
            if (IsPreviewPortrait)
            {
                PreviewHeight = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                PreviewHeight = GridLength.Auto;
            }

            CommentHeight = new GridLength(0);
        }
        else if (layoutDefinition.PreviewHeight == 0 && layoutDefinition.CommentHeight > 0)
        {
            PreviewHeight = new GridLength(0);
            CommentHeight = new GridLength(1, GridUnitType.Star);
        }
        else
        {
            PreviewHeight = new GridLength(0);
            CommentHeight = new GridLength(0);
        }
    }

    /// <summary>
    /// Only for nodes with a user extent, and not while both comment and preview are shown. The
    /// height shrinks to the measured content but never grows past the current extent, the width is
    /// kept, and the new bounds are saved and pushed to the graph.
    /// </summary>
    internal virtual void UpdateLayoutAndExtent()
    {
        if (!HasUserExtent)
        {
            return;
        }

        if (IsCommentVisible && IsPreviewVisible)
        {
            return;
        }

        Extent = new Size(CurrentExtent.Width, CurrentLayoutDefinition.NodeHight.AtMost(CurrentExtent.Height));
        ParentViewModel.SaveModelBounds(new List<NodeVM> { this });
        ParentViewModel.SetNodeLayout(this);
    }

    /// <summary>
    /// Recomputes a user-sized node's height from the last measurement: title plus 24 with nothing
    /// shown, the default height with a preview, otherwise title plus comment plus 12 when the
    /// comment fits. With a default height D and title 20, h starts at 44 and the room is D - 56,
    /// so a 30-high comment gives 86 when D exceeds 86.
    /// </summary>
    internal virtual void CheckNodeHeight()
    {
        if (!HasUserExtent)
        {
            return;
        }

        var h = CurrentLayoutDefinition.TitleHeight + 24;
        if (IsPreviewVisible)
        {
            h = EditorVM.DefaultNodeHeight;
        }
        else if (IsCommentVisible && HasComments)
        {
            var maxCommentHeight = EditorVM.DefaultNodeHeight - h - 12;
            if (CurrentLayoutDefinition.CommentHeight < maxCommentHeight)
            {
                h = h + CurrentLayoutDefinition.CommentHeight + 12;
            }
            else
            {
                h = EditorVM.DefaultNodeHeight;
            }
        }

        Extent = new Size(CurrentExtent.Width, h);
        ParentViewModel.SaveModelBounds(new List<NodeVM> { this });
        ParentViewModel.SetNodeLayout(this);
    }

    internal virtual void LoadIcon() { }

    /// <summary>
    /// The title margin is 56, or 40 when icons are hidden, since no icon space is needed.
    /// TitleWidth is always the default width, whatever width was measured.
    /// </summary>
    protected virtual void ComputeTitleExtent(NodeLayoutDefinition layoutDefinition)
    {
        var margin = 56d;
        if (!ParentViewModel.IsShowIconEnabled)
        {
            margin -= 16;
        }

        var size = MeasureLabel(LabelText, margin, CurrentExtent.Width);
        var labelHeight = size.Height;
        layoutDefinition.TitleWidth = EditorVM.DefaultNodeWidth;
        layoutDefinition.TitleHeight = labelHeight;
    }

    /// <summary>
    /// Measured only once the text is loaded and the comment is shown, with 24 taken off the width;
    /// otherwise the definition keeps its initial comment values.
    /// </summary>
    protected void ComputeCommentExtent(NodeLayoutDefinition layoutDefinition)
    {
        if (IsCommentVisible && HasComments && CommentText != null)
        {
            var size = MeasureComment(CommentText, CurrentExtent.Width - 24);
            layoutDefinition.CommentWidth = size.Width;
            layoutDefinition.CommentHeight = size.Height;
        }
    }

    /// <summary>
    /// The preview spans the extent width minus 24 and keeps the image's aspect ratio; a 400 x 300
    /// image in a 224-wide node gives 200 x 150. Setting IsPreviewPortrait rebuilds the brushes
    /// whenever the orientation flips.
    /// </summary>
    protected void ComputePreviewExtent(NodeLayoutDefinition layoutDefinition)
    {
        if (IsPreviewVisible && PreviewImage != null)
        {
            IsPreviewPortrait = PreviewImage.Height > PreviewImage.Width;
            layoutDefinition.PreviewWidth = CurrentExtent.Width - 24;
            layoutDefinition.PreviewHeight = PreviewImage.Height / PreviewImage.Width * layoutDefinition.PreviewWidth;

            IsPreviewPortrait = PreviewImage.Height > PreviewImage.Width;
        }
    }

    #endregion
}
