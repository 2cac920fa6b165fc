namespace DevExpress.iOS.Editors {
	using System;
	using System.Diagnostics.CodeAnalysis;

	using CoreFoundation;
	using Foundation;
	using ObjCRuntime;
	using UIKit;
	using CoreGraphics;

	// @protocol DXItemsEditViewProvider <NSObject>
	[Protocol (Name = "DXItemsEditViewProvider", WrapperType = typeof (DXItemsEditViewProviderWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "BindView", Selector = "bindView:atRowIndex:", ParameterType = new Type [] { typeof (UITableViewCell), typeof (nint) }, ParameterByRef = new bool [] { false, false })]
	[ProtocolMember (IsRequired = false, IsProperty = false, IsStatic = false, Name = "RequestReuseIdentifier", Selector = "requestReuseIdentifierForRowIndex:", ReturnType = typeof (string), ParameterType = new Type [] { typeof (nint) }, ParameterByRef = new bool [] { false })]
	[ProtocolMember (IsRequired = false, IsProperty = false, IsStatic = false, Name = "RequestNewView", Selector = "requestNewViewForRowIndex:withReuseIdentifier:", ReturnType = typeof (UITableViewCell), ParameterType = new Type [] { typeof (nint), typeof (string) }, ParameterByRef = new bool [] { false, false })]
	public interface IDXItemsEditViewProvider : INativeObject, IDisposable {
		// @required -(void)bindView:(UITableViewCell *)view atRowIndex:(NSInteger)rowIndex;
		/// <summary>Bind a cell view to the list box or popup window row.</summary>
		/// <param name="view">An instance of the <c>UITableViewCell</c> class.</param>
		/// <param name="rowIndex">Position of row within the bound collection.</param>
		[RequiredMember]
		[Export ("bindView:atRowIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void BindView (UITableViewCell view, nint rowIndex)
		{
			// The interface default body always throws; implementers must supply BindView, the one
			// required member.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// Static helper for the required member; like the default body it always throws and never
		// messages the native object.
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _BindView (IDXItemsEditViewProvider This, UITableViewCell view, nint rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(NSString *)requestReuseIdentifierForRowIndex:(NSInteger)rowIndex;
		/// <summary>Return a reuse identifier for row specified through the <c>rowIndex</c> parameter.</summary>
		/// <param name="rowIndex">Row position.</param>
		/// <returns>Reuse identifier.</returns>
		[OptionalMember]
		[Export ("requestReuseIdentifierForRowIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string RequestReuseIdentifier (nint rowIndex)
		{
			// Optional member: forwards to the native object, so calling it on an object that does
			// not respond to the selector fails at runtime.
			return _RequestReuseIdentifier (this, rowIndex);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static string _RequestReuseIdentifier (IDXItemsEditViewProvider This, nint rowIndex)
		{
			// The returned native string is converted to a managed string; a null handle yields
			// null.
			return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("requestReuseIdentifierForRowIndex:"), rowIndex));
		}

		// @optional -(UITableViewCell *)requestNewViewForRowIndex:(NSInteger)rowIndex withReuseIdentifier:(NSString *)reuseIdentifier;
		/// <summary>Create a new cell view for row specified through the <c>rowIndex</c> parameter.</summary>
		/// <param name="rowIndex">Row position.</param>
		/// <param name="reuseIdentifier">Reuse identifier for the cell view being requested.</param>
		/// <returns>A new <c>UITableViewCell</c> view.</returns>
		[OptionalMember]
		[Export ("requestNewViewForRowIndex:withReuseIdentifier:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UITableViewCell RequestNewView (nint rowIndex, string reuseIdentifier)
		{
			return _RequestNewView (this, rowIndex, reuseIdentifier);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static UITableViewCell _RequestNewView (IDXItemsEditViewProvider This, nint rowIndex, string reuseIdentifier)
		{
			// Null is rejected before any native string is created, so nothing needs releasing on
			// that path.
			if (reuseIdentifier == null)
				ThrowHelper.ThrowArgumentNullException ("reuseIdentifier");
			// Creates a temporary native string that this method owns and must release after the
			// call.
			NativeHandle nsReuseIdentifier = CFString.CreateNative (reuseIdentifier);
			UITableViewCell ret = Runtime.GetNSObject<UITableViewCell> (ApiDefinition.Messaging.NativeHandle_objc_msgSend_IntPtr_NativeHandle (This.Handle, Selector.GetHandle ("requestNewViewForRowIndex:withReuseIdentifier:"), rowIndex, nsReuseIdentifier));
			// Released only after the cell has been wrapped; if the send throws, this line is
			// skipped and the string is not released.
			CFString.ReleaseNative (nsReuseIdentifier);
			return ret;
		}

		// Keeps the interface members from being trimmed, since the native runtime reaches them
		// only by selector.
		[DynamicDependency ("BindView(UIKit.UITableViewCell,System.IntPtr)")]
		[DynamicDependency ("RequestNewView(System.IntPtr,System.String)")]
		[DynamicDependency ("RequestReuseIdentifier(System.IntPtr)")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDXItemsEditViewProvider ()
		{
			// Does nothing at runtime; the static constructor exists to carry the dependency
			// attributes.
			GC.KeepAlive (null);
		}
	}

	/// <summary>
	/// Extension forms of the optional members so callers can invoke them on any implementer,
	/// including wrappers that do not declare them.
	/// </summary>
	public static class DXItemsEditViewProvider_Extensions {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string RequestReuseIdentifier (this IDXItemsEditViewProvider This, nint rowIndex)
		{
			// Same message and conversion as the interface helper; a null result comes back as
			// null.
			return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("requestReuseIdentifierForRowIndex:"), rowIndex));
		}

		/// <summary>Create a new cell view for row specified through the <c>rowIndex</c> parameter.</summary>
		/// <param name="rowIndex">Row position.</param>
		/// <param name="reuseIdentifier">Reuse identifier for the cell view being requested.</param>
		/// <returns>A new <c>UITableViewCell</c> view.</returns>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UITableViewCell RequestNewView (this IDXItemsEditViewProvider This, nint rowIndex, string reuseIdentifier)
		{
			// Same ownership rule as the interface helper: the temporary string is created here
			// and released after the send.
			if (reuseIdentifier == null)
				ThrowHelper.ThrowArgumentNullException ("reuseIdentifier");
			NativeHandle nsReuseIdentifier = CFString.CreateNative (reuseIdentifier);
			UITableViewCell ret = Runtime.GetNSObject<UITableViewCell> (ApiDefinition.Messaging.NativeHandle_objc_msgSend_IntPtr_NativeHandle (This.Handle, Selector.GetHandle ("requestNewViewForRowIndex:withReuseIdentifier:"), rowIndex, nsReuseIdentifier));
			CFString.ReleaseNative (nsReuseIdentifier);
			return ret;
		}
	}
}
