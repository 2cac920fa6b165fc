/*
 * A XAML-backed separator line with bindable width and color. The width defaults to 0.5, and the
 * default color comes from a theme-specific resource.
 */
using LanvaNix._Common.Utils;

namespace LanvaNix._Common.Components
{
    public partial class LineSeparatorComponent
    {
        public LineSeparatorComponent()
        {
            InitializeComponent();
        }

        public static readonly BindableProperty LineWidthProperty = BindableProperty.Create(
            nameof(LineWidth),
            typeof(float),
            typeof(LineSeparatorComponent), 0.5f);

        public float LineWidth
        {
            get { return (float)GetValue(LineWidthProperty); }
            set { SetValue(LineWidthProperty, value); }
        }

        /// <summary>
        /// The default color is computed once, when this static field is initialized, from the
        /// theme current at that moment. Later theme switches do not change this default, only
        /// explicitly set values.
        /// </summary>
        public static readonly BindableProperty LineColorProperty = BindableProperty.Create(
            nameof(LineColor),
            typeof(Color),
            typeof(LineSeparatorComponent), AppThemeUtil.CurrentTheme == AppTheme.Light ? ColorUtil.GetColorFromResource("SeparatorLight") : ColorUtil.GetColorFromResource("SeparatorDark"));

        public Color LineColor
        {
            get { return (Color)GetValue(LineColorProperty); }
            set { SetValue(LineColorProperty, value); }
        }
    }
}
