/*
 * Holds the state of a placement-aware popup as dependency properties, so the popup and its frame
 * can bind to it. The MouseClick command opens the popup if it is closed, after first positioning
 * it next to CurrentElement. The four alignment commands preset PopupAlignment for the next
 * positioning. Positioning chooses a side, derives offsets that centre the popup child on the
 * target, and sets Placement and the PathGenerator outline in PathData. PopupControl closes the
 * popup again through PopupOpen and PopupKeybordWithinChanged, and writes the X and Y offsets back
 * here.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using System;

namespace RENVETIX.ElsaTia.UI.Controls.Dialogs.Coding
{
    public class PopupControlViewModel : DependencyObject
    {

        /// <summary>
        /// Each alignment command only sets a string. MouseClick is the one command that moves and
        /// opens the popup.
        /// </summary>
        public PopupControlViewModel()
        {
            this.LeftAlignmentCommand = new GenericCommand(AlignLeft);
            this.RightAlignmentCommand = new GenericCommand(AlignRight);
            this.TopAlignmentCommand = new GenericCommand(AlignTop);
            this.BottomAlignmentCommand = new GenericCommand(AlignBottom);
            this.MouseClick = new GenericCommand<string>(ExecuteMouseClick);
            this.Initialize();
        }

        /// <summary>
        /// Width and Height are the outer frame size, given to PathGenerator. ChildWidth and
        /// ChildHeight are the content size used for the centring offsets. Each outer dimension
        /// here is 20 larger than its child dimension.
        /// </summary>
        private void Initialize()
        {
            ChildHeight = 650;
            ChildWidth = 400;
            Height = 670;
            Width = 420;
        }

        /// <summary>
        /// Must be set before MouseClick runs, because PositionPopup reads its screen position and
        /// size.
        /// </summary>
        public FrameworkElement CurrentElement { get; set; }

        /// <summary>
        /// The string argument is passed to ExecuteMouseClick, which does not read it.
        /// </summary>
        public GenericCommand<string> MouseClick { get; }
        /// <summary>
        /// Registered under the name PopupOpen, which the PopupOpen property below reads and
        /// writes.
        /// </summary>
        public static readonly DependencyProperty PopupEnabledProperty =
            DependencyProperty.Register("PopupOpen", typeof(bool),
                typeof(PopupControlViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty PopupAlignmentProperty =
            DependencyProperty.Register("PopupAlignment", typeof(string),
                typeof(PopupControlViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty PopupVerticalOffsetProperty =
            DependencyProperty.Register("PopupVerticalOffset", typeof(double),
                typeof(PopupControlViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty PopupHorizontalOffsetProperty =
            DependencyProperty.Register("PopupHorizontalOffset", typeof(double),
                typeof(PopupControlViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty TargetProperty =
            DependencyProperty.Register("Target", typeof(UIElement),
                typeof(PopupControlViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty PlacementRectangleProperty =
            DependencyProperty.Register("PlacementRectangle", typeof(Rect),
                typeof(PopupControlViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty EventParameterProperty =
            DependencyProperty.Register("EventParameter", typeof(string),
                typeof(PopupControlViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty HeightProperty =
        DependencyProperty.Register("Height", typeof(int),
            typeof(PopupControlViewModel), new PropertyMetadata(0));
        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register("Width", typeof(int),
                typeof(PopupControlViewModel), new PropertyMetadata(0));
       
        public static readonly DependencyProperty ChildWidthProperty =
            DependencyProperty.Register("ChildWidth", typeof(int),
                typeof(PopupControlViewModel), new PropertyMetadata(null));
        /// <summary>
        /// Registered under the name ChildHeight and backs the ChildHeight property.
        /// </summary>
        public static readonly DependencyProperty SizeChildProperty =
            DependencyProperty.Register("ChildHeight", typeof(int),
                typeof(PopupControlViewModel), new PropertyMetadata(null));
             public static readonly DependencyProperty PathdataProperty =
                    DependencyProperty.Register("PathData", typeof(string),
                typeof(PopupControlViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty PlacementProperty =
           DependencyProperty.Register("Placement", typeof(PlacementMode),
               typeof(PopupControlViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty IsKeyboardFocusChangedCommandProperty =
            DependencyProperty.Register(nameof(IsKeyboardFocusChangedCommand), typeof(GenericCommand<object>),
                                              typeof(PopupControlViewModel), new PropertyMetadata(null));

        public GenericCommand<object> IsKeyboardFocusChangedCommand
        {
            get => (GenericCommand<object>)GetValue(IsKeyboardFocusChangedCommandProperty);
            set => SetValue(IsKeyboardFocusChangedCommandProperty, value);
        }


        public GenericCommand LeftAlignmentCommand { get; }
        public GenericCommand RightAlignmentCommand { get; }
        public GenericCommand TopAlignmentCommand { get; }
        public GenericCommand BottomAlignmentCommand { get; }

        public bool PopupOpen
        {
            get => (bool)GetValue(PopupEnabledProperty);
            set => SetValue(PopupEnabledProperty, value);
        }

        public string PopupAlignment
        {
            get => (string)GetValue(PopupAlignmentProperty);
            set => SetValue(PopupAlignmentProperty, value);
        }

        public double PopupVerticalOffset
        {
            get => (double)GetValue(PopupVerticalOffsetProperty);
            set => SetValue(PopupVerticalOffsetProperty, value);
        }

        public double PopupHorizontalOffset
        {
            get => (double)GetValue(PopupHorizontalOffsetProperty);
            set => SetValue(PopupHorizontalOffsetProperty, value);
        }

        public UIElement Target
        {
            get => (UIElement)GetValue(TargetProperty);
            set => SetValue(TargetProperty, value);
        }

        public Rect PlacementRectangle
        {
            get => (Rect)GetValue(PlacementRectangleProperty);
            set => SetValue(PlacementRectangleProperty, value);
        }

        public string EventParameter
        {
            get => (string)GetValue(EventParameterProperty);
            set => SetValue(EventParameterProperty, value);
        }

        
        public int Height
        {
            get => (int)GetValue(HeightProperty);
            set => SetValue(HeightProperty, value);
        }

       

        public int Width
        {
            get => (int)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }
        public int ChildWidth
        {
            get => (int)GetValue(ChildWidthProperty);
            set => SetValue(ChildWidthProperty, value);
        }
        public int ChildHeight
        {
            get => (int)GetValue(SizeChildProperty);
            set => SetValue(SizeChildProperty, value);
        }

         public string PathData
        {
            get => (string)GetValue(PathdataProperty);
            set => SetValue(PathdataProperty, value);
        }

        public PlacementMode Placement
        {
            get => (PlacementMode)GetValue(PlacementProperty);
            set => SetValue(PlacementProperty, value);
        }


        /// <summary>
        /// Written by PopupControl when keyboard focus leaves the popup. They hold the popup origin
        /// in the child's coordinates.
        /// </summary>
        public double XDiffBetweenChildAndPopup { get; set; }
        public double YDiffBetweenChildAndPopup { get; set; }

        /// <summary>
        /// Change the Popup's Open value when IsKeyboardFocusWithin value is changed.
        /// </summary>
        public void PopupKeybordWithinChanged() => PopupOpen = false;

        /// <summary>
        /// A click while the popup is open does nothing, so repeated clicks do not move it.
        /// Otherwise, offsets, Placement and PathData are all updated before PopupOpen becomes
        /// true.
        /// </summary>
        private void ExecuteMouseClick(string param)
        {
            if (PopupOpen)
                return;

            PositionPopup();
              PopupOpen = true;

        }

        /// <summary>
        /// A Left or Right set by these commands is replaced at the next PositionPopup, which
        /// recomputes the side from screen position. Top and Bottom are kept.
        /// </summary>
        private void AlignBottom() => PopupAlignment = NlsNeutral("Bottom");

        private void AlignTop() => PopupAlignment = NlsNeutral("Top");


        private void AlignRight() => PopupAlignment = NlsNeutral("Right");

        private void AlignLeft() => PopupAlignment = NlsNeutral("Left");



        /// <summary>
        /// Returns the bounding rectangle of the given UI element with respect to window
        /// </summary>
        /// <param name="elem">the UI element to get the bounding rectangle for</param>
        /// <returns>bounding Rect structure for the UI element</returns>
        private Rect GetBoundingRectangle(FrameworkElement elem)
        {
            // get the top left point of the element
            var targetTopLeft = elem.TranslatePoint(new Point(0, 0), null);

            int elementHeight = 0;
            int elementWidth = 0;

            // If either dimension is unset (NaN, as for auto size), both come from RenderSize;
            // otherwise both come from the explicit Width and Height. For example, RenderSize
            // 120.6 by 30.4 gives 121 by 30.
            if (double.IsNaN(elem.Width) || double.IsNaN(elem.Height))
            {
                elementHeight = Convert.ToInt32(Math.Round(elem.RenderSize.Height));
                elementWidth = Convert.ToInt32(Math.Round(elem.RenderSize.Width));
            }
            else
            {
                elementHeight = Convert.ToInt32(Math.Round(elem.Height));
                elementWidth = Convert.ToInt32(Math.Round(elem.Width));
            }

            // Convert.ToInt32 of a double rounds to the nearest integer, with halves going to the
            // even value, so an X of 12.5 becomes 12. PositionPopup reads only the width and
            // height of this rectangle.
            return new Rect(Convert.ToInt32(targetTopLeft.X), Convert.ToInt32(targetTopLeft.Y), Convert.ToInt32(elementWidth), Convert.ToInt32(elementHeight));
        }

        /// <summary>
        /// Determines whether the co-ordinates of the target point (mid point of the target element)
        /// are to the left or right of control's Width
        /// <param name="targetPoint">Point representing the mid point of the target</param>
        /// </summary>
        public string CalculatePlacementLocation(Point targetPoint)
        {
            // Compares the point's X with the frame Width, 420 by default, not with a screen
            // width. An X of 300 gives Right, an X of 800 gives Left, and an X exactly equal to
            // Width keeps the initial Left. PositionPopup passes the target's top-left corner in
            // screen coordinates.
            string popDirection = NlsNeutral("Left"); ;
            if (targetPoint.X > Width)
            {
                popDirection = NlsNeutral("Left");
            }
            else if (targetPoint.X < Width)
            {
                popDirection = NlsNeutral("Right");
            }
            return popDirection;
        }
        /// <summary>
        /// Places the popup control based on the desired location.
        /// </summary>
        private void PositionPopup()
        {
            // Target follows CurrentElement on every positioning. PointToScreen needs the element
            // to be shown on screen.
            Target = CurrentElement;
            var targetPoint = Target.PointToScreen(new Point(0, 0));
            // The alignment is recomputed unless it is already Top or Bottom, so the side chosen
            // by a vertical alignment command survives every later click.
            if (PopupAlignment != NlsNeutral("Top") && PopupAlignment != NlsNeutral("Bottom"))
                PopupAlignment = this.CalculatePlacementLocation(targetPoint);
            Rect targetBoundingRectangle = GetBoundingRectangle(CurrentElement);
            // Only the child size counts here; the larger outer Width and Height are used for the
            // frame path.
            Rect popupRect = new Rect(0, 0, ChildWidth, ChildHeight);

            // Negative half-differences centre the popup child on the target. For example, a child
            // of 400 by 650 and a target of 100 by 30 give a vertical offset of -310 and a
            // horizontal offset of -150.
            var defaultHeightDiff = popupRect.Height - targetBoundingRectangle.Height;
            var defaultWidthDiff = popupRect.Width - targetBoundingRectangle.Width;
            var defaultVerticalOffset = -(defaultHeightDiff / 2);
            var defaultHorizontalOffset = -(defaultWidthDiff / 2);

            // The top and bottom branches apply only after an alignment command, because
            // PositionPopup itself only ever computes "Left" or "Right".
            if (PopupAlignment == NlsNeutral("Top"))
            {
                // Above or below the target, only the horizontal offset centres; the vertical
                // offset is zeroed.
                PopupHorizontalOffset = defaultHorizontalOffset;
                PopupVerticalOffset = 0;
                Placement = PlacementMode.Top;
                // Uses a margin of 2 and an arrow width of 0, so both base points coincide and the
                // arrow is a single line out to the tip. With the default 670 by 420 frame, the
                // inner size is 666 by 416 and the TOP tip lands at (210,670).
                PathGenerator gen = new PathGenerator(this.Height, this.Width, ArrowOrientation.TOP, 0.5, 0, 2);
                PathData = gen.Path;

            }
            else if (PopupAlignment == NlsNeutral("Bottom"))
            {
                PopupHorizontalOffset = defaultHorizontalOffset;
                PopupVerticalOffset = 0;
                Placement = PlacementMode.Bottom;
                PathGenerator gen = new PathGenerator(this.Height, this.Width, ArrowOrientation.BOTTOM, 0.5, 0, 2);
                PathData = gen.Path;
            }
            else if (PopupAlignment == NlsNeutral("Left"))
            {
                // Beside the target, only the vertical offset centres; the horizontal offset is
                // zeroed.
                PopupHorizontalOffset = 0;
                PopupVerticalOffset = defaultVerticalOffset;
                Placement = PlacementMode.Left;
                PathGenerator gen = new PathGenerator(this.Height, this.Width, ArrowOrientation.LEFT, 0.5, 0, 2);
                PathData = gen.Path;
            }
            else if (PopupAlignment == NlsNeutral("Right"))
            {
                PopupVerticalOffset = defaultVerticalOffset;
                PopupHorizontalOffset = 0;
                Placement = PlacementMode.Right;
                PathGenerator gen = new PathGenerator(this.Height, this.Width, ArrowOrientation.RIGHT, 0.5, 0, 2);
                PathData = gen.Path;
            }
        }
    }
}
