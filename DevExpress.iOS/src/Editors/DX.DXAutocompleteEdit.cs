/*
 * Wraps a native autocomplete editor class for .NET on iOS so that managed code can create,
 * configure and style it. Each constructor, method and property accessor sends the matching
 * Objective-C selector to the native object. The call goes through objc_msgSend when the runtime
 * type is declared in this assembly, and through objc_msgSendSuper when it is a subclass from
 * elsewhere; IsDirectBinding, set by every constructor, picks the path. The static appearance
 * members return UIAppearance proxies for styling. The delegate property also keeps a managed
 * reference, which Dispose clears once the native handle is gone.
 */
namespace DevExpress.iOS.Editors {
	using System;
	using System.ComponentModel;
	using Foundation;
	using UIKit;
	using ObjCRuntime;
	using ApiDefinition;


	[Register("DXAutocompleteEdit", true)]
	public class DXAutocompleteEdit : DXItemsEditBase {
		/// <summary>
		/// Returns the native class pointer, which is looked up once by name when the type is
		/// initialized and then reused by the appearance members.
		/// </summary>
		public override NativeHandle ClassHandle { get { return class_ptr; } }
		[BindingImpl(BindingImplOptions.Optimizable)]
		private static readonly NativeHandle class_ptr = Class.GetHandle("DXAutocompleteEdit");

		[BindingImpl(BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		[Export("init")]
		public DXAutocompleteEdit() : base(NSObjectFlag.Empty) {
			// True only for this exact class or other types in this assembly. A subclass from
			// another assembly gets false, so calls reach the native superclass implementation
			// instead of being dispatched back to the subclass's own exported overrides.
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
			if(IsDirectBinding) {
				// Binds this managed object to the native object returned by init; the selector
				// name is passed along for error reporting.
				InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
			} else {
				InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
			}
		}

		[BindingImpl(BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("initWithCoder:")]
		public DXAutocompleteEdit (NSCoder coder) : base(NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// Reading coder.Handle dereferences coder, so a null coder throws
				// NullReferenceException before any native message is sent.
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		[BindingImpl(BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXAutocompleteEdit(NSObjectFlag t) : base(t) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXAutocompleteEdit(NativeHandle handle) : base(handle) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
		}
		[Export("handleItemSelected")]
		[BindingImpl(BindingImplOptions.Optimizable)]
		public virtual void HandleItemSelected() {
			if(IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("handleItemSelected"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("handleItemSelected"));
			}
		}
		/// <summary>
		/// Typed appearance proxy, so styling calls made on it target this editor class.
		/// </summary>
		public class DXAutocompleteEditAppearance : DXItemsEditBase.DXItemsEditBaseAppearance {
			protected internal DXAutocompleteEditAppearance (nint handle) : base (handle) { }
		}
		public static DXAutocompleteEditAppearance Appearance {
			get {
				// Each read builds a new wrapper around the class-wide proxy; values set on it
				// apply to every instance of the editor.
				return new DXAutocompleteEditAppearance (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("appearance")));
			}
		}

		/// <summary>
		/// Uses T's registered native class, so styles apply to T and its subclasses only, not to
		/// every autocomplete editor.
		/// </summary>
		public static DXAutocompleteEditAppearance GetAppearance<T> () where T: DXAutocompleteEdit {
			return new DXAutocompleteEditAppearance (Messaging.IntPtr_objc_msgSend (Class.GetHandle (typeof (T)), Selector.GetHandle ("appearance")));
		}

		public static DXAutocompleteEditAppearance AppearanceWhenContainedIn (params Type[] containers)
		{
			// The proxy applies only while an editor sits inside the listed container types.
			return new DXAutocompleteEditAppearance (UIAppearance.GetAppearance (class_ptr, containers));
		}

		public static DXAutocompleteEditAppearance GetAppearance (UITraitCollection traits)
		{
			// The proxy applies only where the view's trait collection matches traits.
			return new DXAutocompleteEditAppearance (UIAppearance.GetAppearance (class_ptr, traits));
		}

		public static DXAutocompleteEditAppearance GetAppearance (UITraitCollection traits, params Type[] containers)
		{
			return new DXAutocompleteEditAppearance (UIAppearance.GetAppearance (class_ptr, traits, containers));
		}

		public static DXAutocompleteEditAppearance GetAppearance<T> (UITraitCollection traits) where T: DXAutocompleteEdit
		{
			return new DXAutocompleteEditAppearance (UIAppearance.GetAppearance (Class.GetHandle (typeof (T)), traits));
		}

		public static DXAutocompleteEditAppearance GetAppearance<T> (UITraitCollection traits, params Type[] containers) where T: DXAutocompleteEdit
		{
			return new DXAutocompleteEditAppearance (UIAppearance.GetAppearance (Class.GetHandle (typeof (T)), traits, containers));
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual bool IsLoadingInProgress {
			[Export ("loadingInProgress")]
			get {
				if (IsDirectBinding) {
					// The native BOOL arrives as a byte; any nonzero value reads as true.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("loadingInProgress")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("loadingInProgress")) != 0;
				}
			}
			[Export ("setLoadingInProgress:")]
			set {
				if (IsDirectBinding) {
					// The flag is marshaled as a byte, 1 for true and 0 for false.
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setLoadingInProgress:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setLoadingInProgress:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual bool LoadingProgressAutoMode {
			[Export ("loadingProgressAutoMode")]
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("loadingProgressAutoMode")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("loadingProgressAutoMode")) != 0;
				}
			}
			[Export ("setLoadingProgressAutoMode:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setLoadingProgressAutoMode:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setLoadingProgressAutoMode:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual string NoResultsFoundText {
			[Export ("noResultsFoundText")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("noResultsFoundText")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("noResultsFoundText")));
				}
			}
			[Export ("setNoResultsFoundText:")]
			set {
				// Creates a native string that this setter owns. It must be released after the
				// call, on both binding paths.
				var arg0 = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setNoResultsFoundText:"), arg0);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setNoResultsFoundText:"), arg0);
				}
				// Balances CreateNative; the native side is expected to have retained or copied
				// the string during the send.
				CoreFoundation.CFString.ReleaseNative (arg0);
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DXIconSettings SearchIcon {
			// Read-only: the settings object comes from the native editor, and changes are made on
			// that object rather than by replacing it.
			[Export ("searchIcon")]
			get {
				DXIconSettings ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DXIconSettings> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("searchIcon")));
				} else {
					ret = Runtime.GetNSObject<DXIconSettings> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("searchIcon")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DXIconMode SearchIconVisibility {
			[Export ("searchIconVisibility")]
			get {
				DXIconMode ret;
				if (IsDirectBinding) {
					// The native enum arrives as a pointer-sized integer. Casting through long
					// maps it onto DXIconMode; for example, a native 2 becomes the enum member
					// whose value is 2.
					ret = (DXIconMode) (long) Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("searchIconVisibility"));
				} else {
					ret = (DXIconMode) (long) Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("searchIconVisibility"));
				}
				return ret;
			}
			[Export ("setSearchIconVisibility:")]
			set {
				if (IsDirectBinding) {
					// The reverse conversion, widening the enum to long and then to a
					// pointer-sized argument.
					Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setSearchIconVisibility:"), (IntPtr) (long) value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setSearchIconVisibility:"), (IntPtr) (long) value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual UIColor WaitIndicatorColor {
			// The managed name differs from the native selector, which is activityIndicatorColor.
			[Export ("activityIndicatorColor")]
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("activityIndicatorColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("activityIndicatorColor")));
				}
				return ret;
			}
			[Export ("setActivityIndicatorColor:")]
			set {
				// Throws ArgumentNullException named value when given null, so a null color is
				// never sent to the native setter.
				var arg0 = value.GetNonNullHandle ("value");
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setActivityIndicatorColor:"), arg0);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setActivityIndicatorColor:"), arg0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected override void Dispose (bool disposing)
		{
			// Base disposal runs first. Only when it has released the native object (handle zero)
			// is the cached delegate dropped, so the delegate can be collected.
			base.Dispose (disposing);
			if (Handle == IntPtr.Zero) {
				__mt_WeakDelegate_var = null;
			}
		}
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual IDXAutocompleteEditDelegate WeakDelegate {
			[Export ("delegate", ArgumentSemantic.Weak)]
			get {
				IDXAutocompleteEditDelegate ret;
				if (IsDirectBinding) {
					// The false argument means the returned wrapper does not take ownership of the
					// native delegate.
					ret = Runtime.GetINativeObject<IDXAutocompleteEditDelegate> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("delegate")), false);
				} else {
					ret = Runtime.GetINativeObject<IDXAutocompleteEditDelegate> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("delegate")), false);
				}
				// Flags this wrapper as holding managed state, which keeps it, together with the
				// cached delegate, alive with the native object.
				MarkDirty ();
				__mt_WeakDelegate_var = ret;
				return ret;
			}
			[Export ("setDelegate:", ArgumentSemantic.Weak)]
			set {
				// GetHandle yields a zero handle for null, so assigning null clears the native
				// delegate and the cached field.
				var arg0 = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDelegate:"), arg0);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDelegate:"), arg0);
				}
				MarkDirty ();
				__mt_WeakDelegate_var = value;
			}
		}
		/// <summary>
		/// Strong managed reference to the delegate, typed as object; it is written by both
		/// accessors and cleared in Dispose.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		private object __mt_WeakDelegate_var;
	}
}
