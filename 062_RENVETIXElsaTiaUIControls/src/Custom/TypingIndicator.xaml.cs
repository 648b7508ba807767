/*
 * Animated typing indicator that bounces three named elements one at a time in random order. On
 * load it builds one storyboard per element, each moving that element's TranslateTransform Y down
 * and back. Whenever a storyboard completes, Start begins another one chosen at random, so the
 * bounces run as an endless chain. TypingSpeed is read only when the storyboards are built at
 * load.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Custom
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    public partial class TypingIndicator : UserControl
    {
        /// <summary>
        /// Seeded from the millisecond component of the current time.
        /// </summary>
        private readonly Random RandomGenerator;

        public double TypingSpeed
        {
            get => (double)GetValue(TypingSpeedProperty);
            set => SetValue(TypingSpeedProperty, value);
        }

        /// <summary>
        /// One storyboard per bouncing element; the array length is the range that NextBoardIndex
        /// draws from.
        /// </summary>
        private readonly Storyboard[] Boards = new Storyboard[3];

        public TypingIndicator()
        {
            RandomGenerator = new Random(DateTime.Now.Millisecond);
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Boards[0] = CreateStoryboard("PART_E1_Trans");
            // Each completion starts another randomly chosen board, so one bounce ends and the
            // next begins.
            Boards[0].Completed += Board_Completed;

            Boards[1] = CreateStoryboard("PART_E2_Trans");
            Boards[1].Completed += Board_Completed;

            Boards[2] = CreateStoryboard("PART_E3_Trans");
            Boards[2].Completed += Board_Completed;

            Start();
        }

        private void Board_Completed(object? sender, EventArgs e)
        {
            Start();
        }

        private Storyboard CreateStoryboard(string targetName)
        {
            // Create storyboard
            double typingSpeed = Math.Max(0.1, Math.Min(TypingSpeed, 4));     // clamp in valid range
            var duration = 300.0 / typingSpeed;                         // total time of animation
            var durationTimespan = TimeSpan.FromMilliseconds(duration);
            // At speed 1 the element reaches 5 at 200 ms and returns to 0 at 300 ms; at speed 2
            // those times become 100 and 150 ms; a speed of 10 is clamped to 4, giving 50 and 75
            // ms.
            var halfDept = TimeSpan.FromMilliseconds(200.0 / typingSpeed);          // time at deepest position
            var delayString = TimeSpan.FromMilliseconds(300.0 / typingSpeed);       // time at position zero

            var transform = new DoubleAnimationUsingKeyFrames
            {
                Duration = durationTimespan,
            };
            transform.KeyFrames.Add(new LinearDoubleKeyFrame(5, KeyTime.FromTimeSpan(halfDept)));
            transform.KeyFrames.Add(new LinearDoubleKeyFrame(0, KeyTime.FromTimeSpan(delayString)));

            // set properties
            Storyboard.SetTargetName(transform, targetName);
            Storyboard.SetTargetProperty(transform, new PropertyPath(TranslateTransform.YProperty));

            // construct board
            var board = new Storyboard();
            board.Children.Add(transform);
            // Stop releases the animated value after completion, so Y falls back to its base value
            // before the next bounce.
            board.FillBehavior = FillBehavior.Stop;

            return board;
        }

        public void Start()
        {
            // Begins with this control as the scope, so the target names resolve against the
            // elements declared in its XAML.
            Boards[NextBoardIndex].Begin(this);
        }

        private int NextBoardIndex
        {
            get
            {
                // The upper bound is exclusive, so the index is 0, 1 or 2 for three boards.
                return RandomGenerator.Next(0, Boards.Length);
            }
        }

        /// <summary>
        /// Default speed is 1; values outside 0.1..4 are clamped when the storyboards are built.
        /// </summary>
        public static readonly DependencyProperty TypingSpeedProperty = DependencyProperty.Register(
            "TypingSpeed", typeof(double), typeof(TypingIndicator), new PropertyMetadata(1d));
    }
}
