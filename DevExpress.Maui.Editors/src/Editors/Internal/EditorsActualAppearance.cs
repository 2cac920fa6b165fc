/*
 * Abstract base class for editor appearance objects; it adds a platform-dependent default font
 * size for chips.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal {
  public abstract class EditorsActualAppearance : ActualAppearanceBase {
    protected const double DefaultChipFontSizeForAndroid = 14d;
    protected const double DefaultChipFontSizeForiOS = 15d;
    protected EditorsActualAppearance(IAppearanceOwner owner) : base(owner) { }
    /// <summary>
    /// iOS gets 15, and every other platform, Android included, gets 14; the platform is read again
    /// on each access.
    /// </summary>
    protected double DefaultChipFontSize => DeviceInfo.Current.Platform == DevicePlatform.iOS ? DefaultChipFontSizeForiOS : DefaultChipFontSizeForAndroid;
  }
}
