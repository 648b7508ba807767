/*
 * Summary tile whose header, subheader, count, images, spent mark and header width are dependency
 * properties for its own XAML to bind to. The control is its own DataContext. On mouse enter and
 * leave it swaps the ImageBackground element between the hover image and the normal image.
 */
using RENVETIX.ElsaTia.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    /// <summary>
    /// Interaction logic for SummarySection.xaml
    /// </summary>
    public partial class SummarySection : UserControl
    {
        public SummarySection()
        {
            InitializeComponent();
            
            // With the control as its own DataContext, its XAML can bind to the properties below
            // by name. It also means that a binding set on this control in a parent's XAML without
            // an explicit source resolves against the control, not the parent's DataContext.
            DataContext = this;
        }

        /// <summary>
        /// No default is given, so Header stays null until it is set.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(UiString), typeof(SummarySection));

        public UiString Header
        {
            get { return (UiString)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }


        public static readonly DependencyProperty SubHeaderProperty =
             DependencyProperty.Register(nameof(SubHeader), typeof(UiString), typeof(SummarySection));

        public UiString SubHeader
        {
            get { return (UiString)GetValue(SubHeaderProperty); }
            set { SetValue(SubHeaderProperty, value); }
        }



        /// <summary>
        /// Registered without metadata, so Count is 0 until it is set.
        /// </summary>
        public static readonly DependencyProperty CountProperty =
            DependencyProperty.Register(nameof(Count), typeof(int), typeof(SummarySection));

        public int Count
        {
            get { return (int)GetValue(CountProperty); }
            set { SetValue(CountProperty, value); }
        }



        public static readonly DependencyProperty BackgroundImageProperty =
            DependencyProperty.Register(nameof(BackgroundImage), typeof(ImageSource), typeof(SummarySection));

        public ImageSource BackgroundImage
        {
            get { return (ImageSource)GetValue(BackgroundImageProperty); }
            set { SetValue(BackgroundImageProperty, value); }
        }
 
        /// <summary>
        /// Optional: when it is null, hovering leaves ImageBackground unchanged.
        /// </summary>
        public static readonly DependencyProperty BackgroundImageHoverProperty =
            DependencyProperty.Register(nameof(BackgroundImageHover), typeof(ImageSource), typeof(SummarySection));

        public ImageSource BackgroundImageHover
        {
            get { return (ImageSource)GetValue(BackgroundImageHoverProperty); }
            set { SetValue(BackgroundImageHoverProperty, value); }
        }

        public static readonly DependencyProperty ShowSpentMarkProperty =
            DependencyProperty.Register(nameof(ShowSpentMark), typeof(bool), typeof(SummarySection), new PropertyMetadata(false));

        public bool ShowSpentMark
        {
            get { return (bool)GetValue(ShowSpentMarkProperty); }
            set { SetValue(ShowSpentMarkProperty, value); }
        }

        public static readonly DependencyProperty HeaderWidthProperty =
            DependencyProperty.Register(nameof(HeaderWidth), typeof(double), typeof(SummarySection), new PropertyMetadata(0.0));

        public double HeaderWidth
        {
            get { return (double)GetValue(HeaderWidthProperty); }
            set { SetValue(HeaderWidthProperty, value); }
        }

        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseEnter(e);

            // Only a non-null hover image replaces the source, and base handling runs first.
            if (BackgroundImageHover != null)
            {
                ImageBackground.Source = BackgroundImageHover;
            }
        }

        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseLeave(e);

            // Restores the normal image on leave; if BackgroundImage is null, whichever source was
            // last set, such as the hover image, stays shown after the pointer leaves.
            if (BackgroundImage != null)
            {
                ImageBackground.Source = BackgroundImage;
            }
        }
    }
}
