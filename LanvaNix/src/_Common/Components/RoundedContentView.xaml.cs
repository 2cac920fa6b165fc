/*
 * A reusable MAUI view whose bindable properties (main and backup image strings, size, shadow,
 * background colour, tap command, content size and placeholder letters) let the page that hosts it
 * set them. A change to ContentViewSize raises change notifications for the two values derived
 * from it, Rect and HalfContentViewSize, so anything bound to them refreshes. A change to
 * HasShadow swaps in a new Shadow object.
 */
using System.Windows.Input;

namespace LanvaNix._Common.Components
{
    public partial class RoundedContentView : Microsoft.Maui.Controls.ContentView
    {
        public RoundedContentView()
        {
            InitializeComponent();
        }

        public static Microsoft.Maui.Controls.BindableProperty MainImageStringProperty =
            Microsoft.Maui.Controls.BindableProperty.Create(nameof(MainImageString), typeof(string), typeof(RoundedContentView), null, propertyChanged: null);

        public string MainImageString
        {
            get { return (string)GetValue(MainImageStringProperty); }
            set { SetValue(MainImageStringProperty, value); }
        }

        public static Microsoft.Maui.Controls.BindableProperty BackUpImageStringProperty =
            Microsoft.Maui.Controls.BindableProperty.Create(nameof(BackUpImageString), typeof(string), typeof(RoundedContentView), null, propertyChanged: null);

        public string BackUpImageString
        {
            get { return (string)GetValue(BackUpImageStringProperty); }
            set { SetValue(BackUpImageStringProperty, value); }
        }

        public static Microsoft.Maui.Controls.BindableProperty ContentViewSizeProperty =
            Microsoft.Maui.Controls.BindableProperty.Create(nameof(ContentViewSize), typeof(int), typeof(RoundedContentView), null, propertyChanged: OnSizePropertyChanged);

        public int ContentViewSize
        {
            get { return (int)GetValue(ContentViewSizeProperty); }
            set { SetValue(ContentViewSizeProperty, value); }
        }

        /// <summary>
        /// Uses integer division, so an odd size rounds down: a ContentViewSize of 45 gives 22.
        /// </summary>
        public int HalfContentViewSize
        {
            get { return ContentViewSize / 2; }
        }

        /// <summary>
        /// A square anchored at the origin whose side is the current size, so a size of 40 gives
        /// (0, 0, 40, 40). It is rebuilt on each read.
        /// </summary>
        public Microsoft.Maui.Graphics.Rect Rect => new Microsoft.Maui.Graphics.Rect(0, 0, ContentViewSize, ContentViewSize);

        /// <summary>
        /// Rect and HalfContentViewSize are plain computed properties, not bindable ones, so
        /// nothing announces their change by itself. Without these two notifications, bindings to
        /// them would keep the values from the old size. The string names must match those property
        /// names exactly.
        /// </summary>
        static void OnSizePropertyChanged(Microsoft.Maui.Controls.BindableObject bindable, object oldValue, object newValue)
        {
            var control = (RoundedContentView)bindable;
            control.OnPropertyChanged("Rect");
            control.OnPropertyChanged("HalfContentViewSize");
        }

        public static Microsoft.Maui.Controls.BindableProperty HasShadowProperty =
            Microsoft.Maui.Controls.BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(RoundedContentView), false, propertyChanged: OnHasShadowPropertyChanged);

        public bool HasShadow
        {
            get { return (bool)GetValue(HasShadowProperty); }
            set { SetValue(HasShadowProperty, value); }
        }

        private static void OnHasShadowPropertyChanged(Microsoft.Maui.Controls.BindableObject bindable, object oldValue, object newValue)
        {
            // The pattern checks skip the update if the callback gets some other object or a
            // non-bool value.
            if (bindable is RoundedContentView roundedContentView && newValue is bool hasShadow)
            {
                // True gives a soft black shadow with radius 5 and opacity 0.25. False replaces it
                // with a default Shadow instead of keeping the old one.
                roundedContentView.Shadow = hasShadow
                    ? new Microsoft.Maui.Controls.Shadow
                    {
                        Radius = 5,
                        Brush = Microsoft.Maui.Controls.Brush.Black,
                        Opacity = 0.25f
                    }
                    : new Microsoft.Maui.Controls.Shadow();
            }
        }

        /// <summary>
        /// The default colour is looked up from the "PrimaryLight" resource once, when the static
        /// field is initialized. It is then shared by every instance that does not set its own
        /// colour.
        /// </summary>
        public static Microsoft.Maui.Controls.BindableProperty BackGroundColorProperty =
            Microsoft.Maui.Controls.BindableProperty.Create(nameof(BackGroundColor), typeof(Microsoft.Maui.Graphics.Color), typeof(RoundedContentView), Utils.ColorUtil.GetColorFromResource("PrimaryLight"));

        public Microsoft.Maui.Graphics.Color BackGroundColor
        {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(BackGroundColorProperty); }
            set { SetValue(BackGroundColorProperty, value); }
        }

        /// <summary>
        /// Defaults to null, so a view with no command bound has nothing to run on tap.
        /// </summary>
        public static Microsoft.Maui.Controls.BindableProperty TapCommandProperty =
            Microsoft.Maui.Controls.BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(RoundedContentView), null);

        public ICommand TapCommand
        {
            get { return (ICommand)GetValue(TapCommandProperty); }
            set { SetValue(TapCommandProperty, value); }
        }

        public static Microsoft.Maui.Controls.BindableProperty ContentSizeProperty =
        Microsoft.Maui.Controls.BindableProperty.Create(nameof(ContentSize), typeof(int), typeof(RoundedContentView), null);

        public int ContentSize
        {
            get { return (int)GetValue(ContentSizeProperty); }
            set { SetValue(ContentSizeProperty, value); }
        }

        /// <summary>
        /// Defaults to an empty string rather than null, so readers of PlaceHolderLetters get a
        /// string even when it is never set.
        /// </summary>
        public static Microsoft.Maui.Controls.BindableProperty PlaceHolderLettersProperty =
            Microsoft.Maui.Controls.BindableProperty.Create(nameof(PlaceHolderLetters), typeof(string), typeof(RoundedContentView), "");

        public string PlaceHolderLetters
        {
            get { return (string)GetValue(PlaceHolderLettersProperty); }
            set { SetValue(PlaceHolderLettersProperty, value); }
        }
    }
}
