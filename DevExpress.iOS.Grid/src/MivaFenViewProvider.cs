/*
 * Binds a native protocol with two required methods: requestView, which returns a UIView, and
 * updateView:, which receives one. Managed code implements it through the IDXGridViewProvider
 * interface or by subclassing the abstract MivaFenViewProvider, and every default body throws
 * You_Should_Not_Call_base_In_This_Method, so both methods must be supplied. A native object that
 * conforms but has no managed class is wrapped in MivaFenViewProviderWrapper, which forwards both
 * calls straight to it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using ObjCRuntime;
using Foundation;
using UIKit;
using ApiDefinition;

namespace DevExpress.iOS.Grid {
	/// <summary>
	/// Native objects that implement the protocol but have no managed class are wrapped in
	/// MivaFenViewProviderWrapper.
	/// </summary>
	[Protocol (Name = "MivaFenViewProvider", WrapperType = typeof (MivaFenViewProviderWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "RequestView", Selector = "requestView", ReturnType = typeof (UIView))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "UpdateView", Selector = "updateView:", ParameterType = new Type [] { typeof (UIView) }, ParameterByRef = new bool [] { false })]
	public interface IDXGridViewProvider : INativeObject, IDisposable {
		[RequiredMember]
		[Export ("requestView")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView RequestView ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static UIView _RequestView (IDXGridViewProvider This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[RequiredMember]
		[Export ("updateView:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdateView (UIView view)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _UpdateView (IDXGridViewProvider This, UIView view)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// DynamicDependency keeps both interface methods through trimming, since they are reached
		// by selector at run time; the GC.KeepAlive call has no effect.
		[DynamicDependency ("RequestView()")]
		[DynamicDependency ("UpdateView(UIKit.UIView)")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDXGridViewProvider ()
		{
			GC.KeepAlive (null);
		}
	}

	/// <summary>
	/// The runtime builds this wrapper from an existing handle, and Preserve keeps the constructor
	/// whenever the type itself is kept.
	/// </summary>
	internal sealed class MivaFenViewProviderWrapper : BaseWrapper, IDXGridViewProvider {
		[Preserve (Conditional = true)]
		public MivaFenViewProviderWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[Export ("requestView")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView RequestView ()
		{
			// Sends directly to the wrapped object, as there is no managed override to bypass.
			return Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("requestView")));
		}

		[Export ("updateView:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdateView (UIView view)
		{
			// A null view throws here, so nil is never sent to updateView:.
			var nonnullhandle = view.GetNonNullHandle (nameof (view));
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("updateView:"), nonnullhandle);
		}
	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Grid_MivaFenViewProvider", false)]
	[Model]
	public abstract class MivaFenViewProvider : NSObject, IDXGridViewProvider {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected MivaFenViewProvider () : base (NSObjectFlag.Empty)
		{
			// Fixed to false because Register with false has a new native class made for managed
			// subclasses, so init goes through SuperHandle to the inherited native implementation.
			IsDirectBinding = false;
			InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenViewProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("requestView")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView RequestView ()
		{
			// A subclass must override both methods; a missing override surfaces as this exception
			// when native code calls the required selector.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("updateView:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateView (UIView view)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
