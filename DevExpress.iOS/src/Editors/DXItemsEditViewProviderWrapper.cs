/*
 * Lets managed code treat a native object that adopts the row-view protocol as an
 * IDXItemsEditViewProvider, forwarding the required bind call straight to the native handle; the
 * protocol's optional members come from the interface's default and extension methods.
 */
namespace DevExpress.iOS.Editors {
	using System;
	using System.Diagnostics.CodeAnalysis;

	using Foundation;
	using ObjCRuntime;
	using UIKit;
	using CoreGraphics;

	// @protocol DXItemsEditViewProvider <NSObject>
	internal sealed class DXItemsEditViewProviderWrapper : BaseWrapper, IDXItemsEditViewProvider, INativeObject, IDisposable {
		[Preserve (Conditional = true)]
		public DXItemsEditViewProviderWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		// @required -(void)bindView:(UITableViewCell *)view atRowIndex:(NSInteger)rowIndex;
		[Export ("bindView:atRowIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void BindView (UITableViewCell view, nint rowIndex)
		{
			// A null cell throws here, naming "view", before any native message is sent.
			NativeHandle viewHandle = view.GetNonNullHandle ("view");
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_IntPtr (this.Handle, Selector.GetHandle ("bindView:atRowIndex:"), viewHandle, rowIndex);
		}
	}
}
