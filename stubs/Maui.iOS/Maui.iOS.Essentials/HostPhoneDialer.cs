// Stand-in for MAUI Essentials' iOS PhoneDialer (UIApplication.OpenUrl on a tel: address): no phone is here to dial,
// so it keeps the tel: addresses it was asked to open, in order.
using Microsoft.Maui.ApplicationModel.Communication;

namespace Maui.iOS.Essentials;

public sealed class HostPhoneDialer : IPhoneDialer
{
    readonly List<Uri> opened = new();

    /// <summary>The tel: addresses opened so far, oldest first.</summary>
    public IReadOnlyList<Uri> Opened { get { lock (opened) return opened.ToArray(); } }

    public bool IsSupported => true;

    public void Open(string number)
    {
        if (string.IsNullOrWhiteSpace(number))
            throw new ArgumentNullException(nameof(number));
        lock (opened)
            opened.Add(new Uri("tel:" + number));
    }
}
