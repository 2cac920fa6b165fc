/*
 * Defines a reusable view whose Color is a bindable property, so XAML can bind or style it;
 * InitializeComponent loads the paired XAML layout.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace LanvaNix.Features.Chat.Controls
{
    public partial class ChatBubbleArrow : ContentView
    {
        /// <summary>
        /// Backing store for Color; its default is null until set.
        /// </summary>
        public static BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(ChatBubbleArrow));

        public ChatBubbleArrow()
        {
            InitializeComponent();
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
    }
}
