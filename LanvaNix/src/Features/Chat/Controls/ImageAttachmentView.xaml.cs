/*
 * Declares a content view with two bindable properties, an Image and a CancelCommand, which
 * default to null and bind two-way so a parent can supply both.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LanvaNix.Features.Chat.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
    public partial class ImageAttachmentView : ContentView
#pragma warning restore CS0108 // Member hides inherited member; missing new keyword
    {
        #region BindableProperties

        /// <summary>
        /// TwoWay mode writes changes made through this view's Image setter back to the bound
        /// source.
        /// </summary>
        public static BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(Image), typeof(ImageAttachmentView), null, BindingMode.TwoWay);

        public Image Image
        {
            get { return (Image)this.GetValue(ImageProperty); }
            set { this.SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// CancelCommand stays null until bound or set.
        /// </summary>
        public static BindableProperty CancelCommandProperty = BindableProperty.Create(nameof(CancelCommand), typeof(ICommand), typeof(ImageAttachmentView), null, BindingMode.TwoWay);

        public ICommand CancelCommand
        {
            get { return (ICommand)this.GetValue(CancelCommandProperty); }
            set { this.SetValue(CancelCommandProperty, value); }
        }
        #endregion
        public ImageAttachmentView()
        {
            // InitializeComponent builds the view from its XAML, which the class-level
            // XamlCompilation attribute compiles ahead of time.
            InitializeComponent();
        }
    }

}
