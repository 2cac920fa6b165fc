/*
 * Defines a MAUI Grid control whose look is driven by bindable properties: an image URL, a sport,
 * a size, placeholder letters, a fill color, an optional shadow, and optional top and bottom
 * badges that each have a color, height and image. Each public property is a thin wrapper over
 * GetValue/SetValue on its static BindableProperty, so values from XAML, styles and bindings all
 * land in the same store. HasShadow is the only property with a change callback here. That
 * callback writes shadows onto the MainAvatarContainer and BottomRightBadgeContainer elements
 * created by InitializeComponent. The half-size properties are computed from current values on
 * every read and raise no change notifications of their own.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls.Shapes;
using LanvaNix._Common.Utils;

namespace LanvaNix._Common.Components
{
    public partial class Avatar : Grid
    {
        public static BindableProperty ImageUrlProperty =
            BindableProperty.Create(nameof(ImageUrl), typeof(string), typeof(Avatar), default(string),
                BindingMode.OneWay);

        public static BindableProperty SportProperty =
            BindableProperty.Create(nameof(Sport), typeof(string), typeof(Avatar), default(string),
                BindingMode.OneWay);

        /// <summary>
        /// The size defaults to 48, which gives a HalfContentViewSize of 24 when nothing sets it.
        /// </summary>
        public static BindableProperty SizeProperty =
            BindableProperty.Create(nameof(Size), typeof(int), typeof(Avatar), 48, BindingMode.OneWay);

        /// <summary>
        /// The default is String.Empty rather than null, so reading PlaceholderLetters on an unset
        /// avatar yields an empty string.
        /// </summary>
        public static BindableProperty PlaceholderLettersProperty =
            BindableProperty.Create(nameof(PlaceholderLetters), typeof(string), typeof(Avatar), String.Empty, BindingMode.OneWay);
        
        /// <summary>
        /// The callback runs only when the stored value actually changes. Because the default is
        /// false, leaving HasShadow unset or setting it to false never runs the callback, and the
        /// containers keep whatever shadow the markup gives them.
        /// </summary>
        public static BindableProperty HasShadowProperty =
            BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(Avatar), defaultValue: false,
                BindingMode.OneWay, propertyChanged: OnHasShadowPropertyChanged);
        
        /// <summary>
        /// This default is looked up once, when the type's static fields are initialized. Every
        /// Avatar then shares that same Color value, and a later change to the resource does not
        /// alter the default.
        /// </summary>
        public static BindableProperty AvatarColorProperty =
            BindableProperty.Create(nameof(AvatarColor), typeof(Color), typeof(Avatar), defaultValue: ColorUtil.GetColorFromResource("PrimaryLight"),
                BindingMode.OneWay);
        
        [Obsolete("Obsolete")]
        public static BindableProperty IsPersonaProperty =
            BindableProperty.Create(nameof(IsPersona), typeof(bool), typeof(Avatar), default(bool),
                BindingMode.OneWay);
        
        /// <summary>
        /// The command is only stored here; no code in this class invokes it.
        /// </summary>
        public static BindableProperty MainAvatarCommandProperty =
            BindableProperty.Create(nameof(MainAvatarCommand), typeof(ICommand), typeof(Avatar), default(ICommand),
                BindingMode.OneWay);
        
        public static BindableProperty ShowTopBadgeProperty =
            BindableProperty.Create(nameof(ShowTopBadge), typeof(bool), typeof(Avatar), default(bool),
                BindingMode.OneWay);
        public static BindableProperty TopBadgeColorProperty =
            BindableProperty.Create(nameof(TopBadgeColor), typeof(Color), typeof(Avatar), default(Color),
                BindingMode.OneWay);
        /// <summary>
        /// The top badge height defaults to 12, so HalfTopBadgeHeight is 6.
        /// </summary>
        public static BindableProperty TopBadgeHeightProperty =
            BindableProperty.Create(nameof(TopBadgeHeight), typeof(int), typeof(Avatar), 12,
                BindingMode.OneWay);
        public static BindableProperty TopBadgeImageSourceProperty =
            BindableProperty.Create(nameof(TopBadgeImageSource), typeof(ImageSource), typeof(Avatar), default(ImageSource),
                BindingMode.OneWay);
        
        public static BindableProperty ShowBottomBadgeProperty =
            BindableProperty.Create(nameof(ShowBottomBadge), typeof(bool), typeof(Avatar), default(bool),
                BindingMode.OneWay);
        public static BindableProperty BottomBadgeColorProperty =
            BindableProperty.Create(nameof(BottomBadgeColor), typeof(Color), typeof(Avatar), default(Color),
                BindingMode.OneWay);
        /// <summary>
        /// The bottom badge height defaults to 39. Integer division turns that into 19 for both
        /// BottomBadgeContentSize and HalfBottomBadgeHeight.
        /// </summary>
        public static BindableProperty BottomBadgeHeightProperty =
            BindableProperty.Create(nameof(BottomBadgeHeight), typeof(int), typeof(Avatar), 39,
                BindingMode.OneWay);
        public static BindableProperty BottomBadgeImageSourceProperty =
            BindableProperty.Create(nameof(BottomBadgeImageSource), typeof(ImageSource), typeof(Avatar), default(ImageSource),
                BindingMode.OneWay);
        public static BindableProperty BottomBadgeCommandProperty =
            BindableProperty.Create(nameof(BottomBadgeCommand), typeof(ICommand), typeof(Avatar), default(ICommand),
                BindingMode.OneWay);

        public Avatar()
        {
            // This creates the named child elements that OnHasShadowPropertyChanged writes to, so
            // it must run before any shadow change can take effect.
            InitializeComponent();
        }

        public string ImageUrl
        {
            get => (string)GetValue(ImageUrlProperty);
            set => SetValue(ImageUrlProperty, value);
        }

        public string Sport
        {
            get => (string)GetValue(SportProperty);
            set => SetValue(SportProperty, value);
        }

        public int Size
        {
            get => (int)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        public string PlaceholderLetters
        {
            get => (string)GetValue(PlaceholderLettersProperty);
            set => SetValue(PlaceholderLettersProperty, value);
        }
        
        public bool HasShadow
        {
            get => (bool)GetValue(HasShadowProperty);
            set => SetValue(HasShadowProperty, value);
        }

        /// <summary>
        /// The method ignores calls where the target is not an Avatar or the new value is not a
        /// bool.
        /// </summary>
        private static void OnHasShadowPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Avatar avatar && newValue is bool hasShadow)
            {
                // A new Shadow is built on each call, with radius 5, a black brush and 25%
                // opacity. When HasShadow is true, both containers are given this one instance.
                var shadow = new Shadow { Radius = 5, Brush = Brush.Black, Opacity = 0.25f };
                // When HasShadow is false, a fresh default Shadow is assigned instead of null.
                // This replaces any shadow set earlier.
                avatar.MainAvatarContainer.Shadow = hasShadow ? shadow : new Shadow();
                // The bottom-right badge container follows the same rule as the main container, so
                // the two are always switched together.
                avatar.BottomRightBadgeContainer.Shadow = hasShadow ? shadow : new Shadow();
            }
        }
        
        public Color AvatarColor
        {
            get => (Color)GetValue(AvatarColorProperty);
            set => SetValue(AvatarColorProperty, value);
        }

        [Obsolete("IsPersona is obsolete and should not be used anymore. It remains in the codebase for potential future use.")]
        public bool IsPersona
        {
            get => (bool)GetValue(IsPersonaProperty);
            set => SetValue(IsPersonaProperty, value);
        }

        public ICommand MainAvatarCommand
        {
            get => (ICommand)GetValue(MainAvatarCommandProperty);
            set => SetValue(MainAvatarCommandProperty, value);
        }
        
        public bool ShowTopBadge
        {
            get => (bool)GetValue(ShowTopBadgeProperty);
            set => SetValue(ShowTopBadgeProperty, value);
        }

        public Color TopBadgeColor
        {
            get => (Color)GetValue(TopBadgeColorProperty);
            set => SetValue(TopBadgeColorProperty, value);
        }

        public int TopBadgeHeight
        {
            get => (int)GetValue(TopBadgeHeightProperty);
            set => SetValue(TopBadgeHeightProperty, value);
        }

        public ImageSource TopBadgeImageSource
        {
            get => (ImageSource)GetValue(TopBadgeImageSourceProperty);
            set => SetValue(TopBadgeImageSourceProperty, value);
        }

        public bool ShowBottomBadge
        {
            get => (bool)GetValue(ShowBottomBadgeProperty);
            set => SetValue(ShowBottomBadgeProperty, value);
        }

        public Color BottomBadgeColor
        {
            get => (Color)GetValue(BottomBadgeColorProperty);
            set => SetValue(BottomBadgeColorProperty, value);
        }

        public int BottomBadgeHeight
        {
            get => (int)GetValue(BottomBadgeHeightProperty);
            set => SetValue(BottomBadgeHeightProperty, value);
        }
        
        /// <summary>
        /// This is derived by integer division from BottomBadgeHeight, for example 39 gives 19. It
        /// has no bindable property, so nothing here signals a change when BottomBadgeHeight
        /// changes.
        /// </summary>
        public int BottomBadgeContentSize
        {
            get => BottomBadgeHeight / 2;
        }

        public ImageSource BottomBadgeImageSource
        {
            get => (ImageSource)GetValue(BottomBadgeImageSourceProperty);
            set => SetValue(BottomBadgeImageSourceProperty, value);
        }

        public ICommand BottomBadgeCommand
        {
            get => (ICommand)GetValue(BottomBadgeCommandProperty);
            set => SetValue(BottomBadgeCommandProperty, value);
        }
        
        /// <summary>
        /// Integer division rounds down, so a Size of 48 gives 24 and a Size of 49 also gives 24.
        /// </summary>
        public int HalfContentViewSize => Size / 2;
        
        /// <summary>
        /// Both half heights floor the same way: 39 gives 19 and 12 gives 6. Like the other derived
        /// sizes, they are recomputed only when read.
        /// </summary>
        public int HalfBottomBadgeHeight => BottomBadgeHeight / 2;
        public int HalfTopBadgeHeight => TopBadgeHeight / 2;
    }
}
