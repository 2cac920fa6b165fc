/*
 * Label that subtracts its TextInsets from the available size before measuring.
 */
using Microsoft.Maui.Platform;
namespace DevExpress.Maui.Core.iOS.Internal;
public class WelveNexLabel : MauiLabel {
	public override CGSize SizeThatFits(CGSize size) {
		CGSize fitSize = new CGSize(size.Width - (TextInsets.Left + TextInsets.Right), size.Height - (TextInsets.Top + TextInsets.Bottom));
		return base.SizeThatFits(fitSize);
	}
}
