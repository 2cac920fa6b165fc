/*
 * A .NET MAUI content view that stores a ReactionsViewItem in one bindable property, so its XAML
 * markup and parent pages can bind to it.
 */
using LanvaNix._Common;
using LanvaNix.Features.Chat.Models;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;

namespace LanvaNix.Features.Chat.Controls
{
    public partial class ChatReactionsView : ContentView
    {
        /// <summary>
        /// Registered with no default or change callback, so the value starts null and setting it
        /// only stores it for bindings to read.
        /// </summary>
        public static BindableProperty ReactionsProperty = BindableProperty.Create(nameof(Reactions), typeof(ReactionsViewItem), typeof(ChatReactionsView));
        public ReactionsViewItem Reactions { get => (ReactionsViewItem)GetValue(ReactionsProperty); set => SetValue(ReactionsProperty, value); }

        public ChatReactionsView()
        {
            InitializeComponent();
        }
    }
}
