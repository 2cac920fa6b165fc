using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Layouts;
using LanvaNix._Common;
using LanvaNix.Platforms.Views;
using DevExpress.Maui.Core;
using SkiaSharp;
using Plugin.Maui.AppRating;

namespace LanvaNix.Features.Chat;

public partial class ChatPage : MauiContentPage<ChatPageViewModel>, IChatViewManager
{
#if false // repeat of PageTapped in ChatPage.xaml.cs
    /// <summary>
    /// Gets command which occurs when user taps on the page
    /// </summary>
    [RelayCommand]
    [ExcludeFromCodeCoverage]
    private void PageTapped()
    {
        //Close Keyboard
        if (SettingMessageText.IsFocused)
        {
            // Dismisses the keyboard only while the message box has focus; taps at any other time
            // leave focus and keyboard state as they are.
            ResignKeyboard();
        }
    }
#endif
}
