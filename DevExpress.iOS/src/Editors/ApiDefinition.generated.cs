/*
 * Binds native Objective-C editor types and protocols to managed C#. Each member access becomes an
 * Objective-C message send, made through a typed ApiDefinition.Messaging entry point with a
 * selector looked up by name. The combo box and the clear-icon settings choose per instance
 * between a direct send to Handle and a super send to SuperHandle, so managed subclasses in other
 * assemblies still reach the native implementation. Each protocol has two sides: a managed model
 * or interface whose default bodies throw and must be overridden, and an internal wrapper that
 * forwards the same selectors to a native object. The combo box also keeps a managed reference to
 * its weakly held content container controller until it is disposed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using UIKit;
using ObjCRuntime;
using CoreGraphics;
using System.ComponentModel;			
namespace DevExpress.iOS.Editors {
	/// <summary>
	/// Lets managed code treat a native object that conforms to the chip provider protocol as an
	/// IDXChipItemViewProvider. Every member sends its selector straight to Handle with
	/// objc_msgSend, with no super-send branch, because this sealed wrapper is never subclassed.
	/// </summary>
	internal sealed class DXChipItemViewProviderWrapper : BaseWrapper, IDXChipItemViewProvider {
		/// <summary>
		/// The owns flag is passed to BaseWrapper unchanged; it tells the wrapper whether it
		/// already holds a native reference that it must release.
		/// </summary>
		[Preserve (Conditional=true)]
		public DXChipItemViewProviderWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}
		
		[Export ("getViewByIndex:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public UIView GetViewByIndex (int index)
		{
			// The returned native pointer is mapped to an existing or new managed UIView. A zero
			// pointer yields null.
			return Runtime.GetNSObject<UIView> (ApiDefinition.Messaging.NativeHandle_objc_msgSend_int (this.Handle, Selector.GetHandle ("getViewByIndex:"), index));
		}
		
		[Export ("updateView:forIndex:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public void UpdateView (UIView view, int index)
		{
			// view must not be null: GetNonNullHandle takes its handle and reports the "view"
			// parameter name if it is missing, which matches the _Nonnull native signature.
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("updateView:forIndex:"), view.GetNonNullHandle ("view"), index);
		}
		
		[Export ("recycleView:forIndex:forViewType:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public void RecycleViewForIndexForViewType (UIView view, int index, int viewType)
		{
			// The three arguments go to the native method unchanged and in selector order, so
			// viewType reaches the native side exactly as the caller gave it.
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int_int (this.Handle, Selector.GetHandle ("recycleView:forIndex:forViewType:"), view.GetNonNullHandle ("view"), index, viewType);
		}
		
		[Export ("getViewTypeByIndex:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public int GetViewTypeByIndex (int index)
		{
			// The native NSInteger result comes back as a C# int through the int-returning send
			// variant.
			return ApiDefinition.Messaging.int_objc_msgSend_int (this.Handle, Selector.GetHandle ("getViewTypeByIndex:"), index);
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		public int ItemCount {
			// The getter is bound to the selector getItemCount, not to the itemCount property name
			// declared by the protocol.
			[Export ("getItemCount")]
			get {
				return ApiDefinition.Messaging.int_objc_msgSend (this.Handle, Selector.GetHandle ("getItemCount"));
			}
		}
	} /* class DXChipItemViewProviderWrapper */
	
	// @protocol DXChipItemViewProvider
	/// <summary>Base class to be inherited when providing views for chips.</summary>
	/// <remarks>If you want to create a custom provider object for chips, you can do so by overriding the members of this class.</remarks>
	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_DXChipItemViewProvider", false)]
	[Model]
	public abstract class DXChipItemViewProvider : NSObject, IDXChipItemViewProvider {
		/// <summary>
		/// Bound as the Objective-C init, this constructor first builds the managed object without
		/// a native handle (NSObjectFlag.Empty) and then creates the native peer.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXChipItemViewProvider () : base (NSObjectFlag.Empty)
		{
			// A model is always subclassed in user code, so the direct-binding flag is cleared
			// unconditionally. Sends then go through SuperHandle and do not loop back into the
			// managed overrides.
			IsDirectBinding = false;
			// Sends init to the superclass of the registered model class; InitializeHandle stores
			// the result and reports a failed init under the name "init".
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}
		
		/// <summary>
		/// Used by derived constructors that create the native peer themselves; no native object is
		/// made here.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXChipItemViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}
		
		/// <summary>
		/// Wraps a native object that already exists. The flag is still cleared, because any
		/// instance of this type belongs to a managed subclass.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXChipItemViewProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}
		
		// @required -(UIView * _Nonnull)getViewByIndex:(NSInteger)index;
		/// <summary>Returns the view for the chip at the specified index.</summary>
		[Export ("getViewByIndex:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual UIView GetViewByIndex (int index)
		{
			// Every required member of the model has a throwing base body. A subclass must
			// override all of them and must not call base, or the native callback ends in this
			// exception.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		// @required -(NSInteger)getViewTypeByIndex:(NSInteger)index;
		/// <summary>Returns the view type of the chip at the specified index.</summary>
		[Export ("getViewTypeByIndex:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual int GetViewTypeByIndex (int index)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		// @required -(void)recycleView:(UIView * _Nonnull)view forIndex:(NSInteger)index forViewType:(NSInteger)viewType;
		/// <summary>Recycles the view of the chip at the specified index.</summary>
		[Export ("recycleView:forIndex:forViewType:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual void RecycleViewForIndexForViewType (UIView view, int index, int viewType)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		// @required -(void)updateView:(UIView * _Nonnull)view forIndex:(NSInteger)index;
		/// <summary>Updates the view of the chip at the specified index.</summary>
		[Export ("updateView:forIndex:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual void UpdateView (UIView view, int index)
		{
			// Like the other required members, this must be overridden; native calls to
			// updateView:forIndex: reach only the override.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		// @required @property (readonly, nonatomic) NSInteger itemCount;
		/// <value>An integer value that specifies the chips count.</value>
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual int ItemCount {
			[Export ("getItemCount")]
			get {
				// ItemCount throws a different exception type from the methods, so a subclass that
				// forgets to override it fails as soon as the native side reads the count.
				throw new ModelNotImplementedException ();
			}
		}
	} /* class DXChipItemViewProvider */
	
	// @interface DXClearIconSettings : DXIconSettings
	[Register ("DXClearIconSettings", true)]
	public class DXClearIconSettings : DXIconSettings {
		/// <summary>
		/// Returns the native class looked up once in class_ptr, so the runtime sends class-level
		/// messages to DXClearIconSettings.
		/// </summary>
		public override NativeHandle ClassHandle => class_ptr;
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		private static readonly NativeHandle class_ptr = Class.GetHandle ("DXClearIconSettings");
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("init")]
		public DXClearIconSettings () : base (NSObjectFlag.Empty)
		{
			// Direct binding holds only when the runtime type lives in the same assembly as the
			// bindings. For example, a subclass MyIcon declared in an app assembly gets false
			// here, and init then goes to SuperHandle.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// The super send runs the native initializer of the registered base rather than
				// re-entering a managed override of init.
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected DXClearIconSettings (NSObjectFlag t) : base (t)
		{
			// This constructor creates no native object, but it still records the direct-binding
			// flag that later sends depend on.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal DXClearIconSettings (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
	} /* class DXClearIconSettings */
	
	// @interface DXComboBoxEdit : DXItemsEditBase
	[Register ("DXComboBoxEdit", true)]
	public class DXComboBoxEdit : DXItemsEditBase {
		/// <summary>
		/// Holds a strong managed reference to the weakly held content container controller. It
		/// keeps a managed implementation alive while the editor points to it; without it, the
		/// collector could reclaim the object and leave the native weak reference dangling or nil.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		object __mt_ContentContainerController_var;
		
		public override NativeHandle ClassHandle => class_ptr;
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("init")]
		public DXComboBoxEdit () : base (NSObjectFlag.Empty)
		{
			// Same choice as in the other classes: true only for the bound type itself, false for
			// any subclass from another assembly.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}
		
		/// <summary>
		/// Designated initializer used when the editor is decoded from an archive such as a
		/// storyboard. coder must not be null, since its Handle is read without a check.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("initWithCoder:")]
		[DesignatedInitializer]
		public DXComboBoxEdit (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected DXComboBoxEdit (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal DXComboBoxEdit (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual bool AllowFilter {
			[Export ("allowFilter")]
			get {
				// Objective-C BOOL arrives as a byte; any non-zero value maps to true.
				return (IsDirectBinding ? ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("allowFilter")) : ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("allowFilter"))) != 0;
			}
			[Export ("setAllowFilter:")]
			set {
				if (IsDirectBinding) {
					// The bool is marshalled as a single byte, 1 or 0, to match the native BOOL
					// argument.
					ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setAllowFilter:"), value ? (byte) 1 : (byte) 0);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setAllowFilter:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual UIImage CloseDropDownImage {
			[Export ("closeDropdownImage")]
			get {
				return Runtime.GetNSObject<UIImage> (IsDirectBinding ? ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("closeDropdownImage")) : ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("closeDropdownImage")));
			}
			[Export ("setCloseDropdownImage:")]
			set {
				// A null image gives a zero handle, so the native setter receives nil instead of a
				// managed exception.
				var arg0 = value.GetHandle ();
				if (IsDirectBinding) {
					ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCloseDropdownImage:"), arg0);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCloseDropdownImage:"), arg0);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual IDXContentContainerController ContentContainerController {
			[Export ("contentContainerController", ArgumentSemantic.Weak)]
			get {
				// Wraps whatever native object is returned as the protocol interface. The false
				// argument means no extra native reference is taken, which matches a weak
				// property.
				var ret = Runtime.GetINativeObject<IDXContentContainerController> (IsDirectBinding ? ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("contentContainerController")) : ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("contentContainerController")), false);
				// Marks the managed peer as holding extra state, so the runtime keeps it alive
				// alongside its native object and the cached reference below survives.
				MarkDirty ();
				// The getter refreshes the cache as well, so the field follows a controller that
				// the native side set by itself.
				__mt_ContentContainerController_var = ret;
				return ret;
			}
			[Export ("setContentContainerController:", ArgumentSemantic.Weak)]
			set {
				// Null is allowed and passes a zero handle; the cached field is then also set to
				// null below.
				NativeHandle arg0 = value.GetHandle ();
				if (IsDirectBinding) {
					ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setContentContainerController:"), arg0);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setContentContainerController:"), arg0);
				}
				// The cache is updated only after the native send has run, so both sides agree on
				// the controller.
				MarkDirty ();
				__mt_ContentContainerController_var = value;
			}
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DXIconSettings DropDownIcon {
			[Export ("dropdownIcon")]
			get {
				// Read-only here: the icon settings object is owned by the editor, and callers
				// change its properties rather than replacing it.
				return Runtime.GetNSObject<DXIconSettings> (IsDirectBinding ? ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("dropdownIcon")) : ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("dropdownIcon")));
			}
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual UIImage DropDownImage {
			[Export ("dropdownImage")]
			get {
				return Runtime.GetNSObject<UIImage> (IsDirectBinding ? ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("dropdownImage")) : ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("dropdownImage")));
			}
			[Export ("setDropdownImage:")]
			set {
				var arg0 = value.GetHandle ();
				if (IsDirectBinding) {
					ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDropdownImage:"), arg0);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDropdownImage:"), arg0);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual bool HasExternContainer {
			[Export ("hasExternContainer")]
			get {
				return (IsDirectBinding ? ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("hasExternContainer")) : ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("hasExternContainer"))) != 0;
			}
			[Export ("setHasExternContainer:")]
			set {
				if (IsDirectBinding) {
					ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setHasExternContainer:"), value ? (byte) 1 : (byte) 0);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setHasExternContainer:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual bool ShowDropDownIcon {
			[Export ("showDropdownIcon")]
			get {
				return (IsDirectBinding ? ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("showDropdownIcon")) : ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("showDropdownIcon"))) != 0;
			}
			[Export ("setShowDropdownIcon:")]
			set {
				if (IsDirectBinding) {
					ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setShowDropdownIcon:"), value ? (byte) 1 : (byte) 0);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setShowDropdownIcon:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected override void Dispose (bool disposing)
		{
			// Base disposal runs first; the managed reference is dropped only when that actually
			// released the native handle, so an editor that is still alive keeps its controller.
			base.Dispose (disposing);
			if (Handle == IntPtr.Zero) {
				__mt_ContentContainerController_var = null;
			}
		}
		
		public static DXComboBoxEditAppearance Appearance {
			get {
				// Asks the DXComboBoxEdit class for its UIAppearance proxy and wraps the returned
				// pointer; values set on the proxy apply to every combo box.
				return new DXComboBoxEditAppearance (ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("appearance")));
			}
		}
		
		public static DXComboBoxEditAppearance GetAppearance<T> () where T: DXComboBoxEdit
		{
			// Uses the native class registered for T, so a subclass gets its own proxy and does
			// not change plain DXComboBoxEdit instances.
			return new DXComboBoxEditAppearance (ApiDefinition.Messaging.IntPtr_objc_msgSend (Class.GetHandle (typeof (T)), Selector.GetHandle ("appearance")));
		}
		
		public static DXComboBoxEditAppearance AppearanceWhenContainedIn (params Type[] containers)
		{
			// Limits the proxy to editors placed inside the given container types; the Type array
			// is handed to UIAppearance as given.
			return new DXComboBoxEditAppearance (UIAppearance.GetAppearance (class_ptr, containers));
		}
		
		public static DXComboBoxEditAppearance GetAppearance (UITraitCollection traits)
		{
			// Limits the proxy to editors whose trait collection matches traits, such as a given
			// size class or interface style.
			return new DXComboBoxEditAppearance (UIAppearance.GetAppearance (class_ptr, traits));
		}
		
		public static DXComboBoxEditAppearance GetAppearance (UITraitCollection traits, params Type[] containers)
		{
			return new DXComboBoxEditAppearance (UIAppearance.GetAppearance (class_ptr, traits, containers));
		}
		
		public static DXComboBoxEditAppearance GetAppearance<T> (UITraitCollection traits) where T: DXComboBoxEdit
		{
			// Combines both scopes: only instances of subclass T whose traits match receive the
			// values set on this proxy.
			return new DXComboBoxEditAppearance (UIAppearance.GetAppearance (Class.GetHandle (typeof (T)), traits));
		}
		
		public static DXComboBoxEditAppearance GetAppearance<T> (UITraitCollection traits, params Type[] containers) where T: DXComboBoxEdit
		{
			return new DXComboBoxEditAppearance (UIAppearance.GetAppearance (Class.GetHandle (typeof (T)), traits, containers));
		}
		
		/// <summary>
		/// Looked up once from the registered native class name and shared by ClassHandle and the
		/// appearance methods.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		private static readonly NativeHandle class_ptr = Class.GetHandle ("DXComboBoxEdit");
		
		/// <summary>
		/// Adds no members of its own; combo box proxies expose only the settings inherited from
		/// the items-edit appearance.
		/// </summary>
		public class DXComboBoxEditAppearance : DevExpress.iOS.Editors.DXItemsEditBase.DXItemsEditBaseAppearance {
			protected internal DXComboBoxEditAppearance (IntPtr handle) : base (handle)
			{
			}
			
		} /* class DXComboBoxEditAppearance */
	} /* class DXComboBoxEdit */
	
	public static class DXConstants {
		// extern UIControlState __DX_CONST UIControlStateDXIndeterminate;
		[Field ("UIControlStateDXIndeterminate", "__Internal")]
		public static UIControlState DXIndeterminateState
		{
			get {
				// The exported native variable is read from the main program image (__Internal) on
				// every access, with nothing cached, and its unsigned value is cast to
				// UIControlState so it can combine with the standard control states.
				return (UIControlState) Dlfcn.GetNUInt (Libraries.__Internal.Handle, "UIControlStateDXIndeterminate");
			}
		}
	} /* class DXConstants */
	
	// @protocol DXContentContainerController
	/// <summary>Provides access to methods and properties used to implement content container controllers.</summary>
	/// <remarks>To define a custom content container, implement this interface and provide the <see cref="IsOpened" />, <see cref="Close" />, <see cref="Show" />, and <see cref="Update" /> implementations.</remarks>
	[Protocol (Name = "DXContentContainerController", WrapperType = typeof (DXContentContainerControllerWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "Show", Selector = "show")]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "Close", Selector = "close:", ReturnType = typeof (bool), ParameterType = new Type [] { typeof (bool) }, ParameterByRef = new bool [] { false })]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "Update", Selector = "update")]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "IsOpened", Selector = "isOpened", PropertyType = typeof (bool), GetterSelector = "isOpened", ArgumentSemantic = ArgumentSemantic.None)]
	public interface IDXContentContainerController : INativeObject, IDisposable {
		// @required -(void)show;
		/// <summary>Called to open the content container.</summary>
		[RequiredMember]
		[Export ("show")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public void Show ()
		{
			// Default interface bodies throw, so a managed class implementing this protocol must
			// supply Show itself.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		internal static void _Show (IDXContentContainerController This)
		{
			// The static helpers are meant as the path by which the runtime invokes the protocol
			// for an arbitrary This; for the three methods they throw as well, so only the native
			// wrapper or a managed override does real work.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		// @required -(BOOL)close:(BOOL)onLostFocus;
		/// <summary>Called to close the content container.</summary>
		/// <param name="onLostFocus">A Boolean value that specifies whether the content container is closed because it has lost focus.</param>
		/// <returns>true if the content container has been closed; otherwise, false.</returns>
		[RequiredMember]
		[Export ("close:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public bool Close (bool onLostFocus)
		{
			// A managed implementation should return true only when it actually closed.
			// onLostFocus tells it whether the close comes from losing focus rather than from an
			// explicit request.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		internal static bool _Close (IDXContentContainerController This, bool onLostFocus)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		// @required -(void)update;
		/// <summary>Called by the parent editor instance to notify its associated content container that the editor's data has been changed.</summary>
		[RequiredMember]
		[Export ("update")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public void Update ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		internal static void _Update (IDXContentContainerController This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		// DynamicDependency keeps the four protocol members from being trimmed, because they are
		// reached only through native selectors. The body itself does nothing observable.
		[DynamicDependency ("Close(System.Boolean)")]
		[DynamicDependency ("IsOpened")]
		[DynamicDependency ("Show()")]
		[DynamicDependency ("Update()")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		static IDXContentContainerController ()
		{
			GC.KeepAlive (null);
		}
		
		// @required @property (readonly, nonatomic) BOOL isOpened;
		/// <summary>Called by the parent editor instance to get the content container state.</summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		[RequiredMember]
		public bool IsOpened {
			[Export ("isOpened")]
			get {
				// Unlike the methods, IsOpened has a working default: it asks the native object
				// behind this instance for isOpened.
				return _GetIsOpened (this);
			}
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		internal static bool _GetIsOpened (IDXContentContainerController This)
		{
			// Works on any native object that answers isOpened; a non-zero BOOL byte becomes true.
			return ApiDefinition.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("isOpened")) != 0;
		}
	}
	
	/// <summary>
	/// Used when a native controller arrives without a managed implementation, for example from the
	/// ContentContainerController getter. Each member forwards its selector to Handle with
	/// objc_msgSend.
	/// </summary>
	internal sealed class DXContentContainerControllerWrapper : BaseWrapper, IDXContentContainerController {
		[Preserve (Conditional=true)]
		public DXContentContainerControllerWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}
		
		[Export ("show")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public void Show ()
		{
			ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("show"));
		}
		
		[Export ("close:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public bool Close (bool onLostFocus)
		{
			// The bool argument is sent as one byte and the BOOL result is compared with zero, the
			// same marshalling the combo box properties use.
			return ApiDefinition.Messaging.bool_objc_msgSend_bool (this.Handle, Selector.GetHandle ("close:"), onLostFocus ? (byte) 1 : (byte) 0) != 0;
		}
		
		[Export ("update")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public void Update ()
		{
			ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("update"));
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		public bool IsOpened {
			[Export ("isOpened")]
			get {
				return ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isOpened")) != 0;
			}
		}
	} /* class DXContentContainerControllerWrapper */
}
