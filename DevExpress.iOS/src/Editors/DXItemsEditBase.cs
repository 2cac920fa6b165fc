/*
 * Exposes a native Objective-C items editor class to C# by forwarding each constructor, property
 * and method to the Objective-C runtime as a message send. Every member picks its send target from
 * IsDirectBinding, which the constructors set by comparing the runtime type's assembly with the
 * binding assembly, so a subclass declared elsewhere reaches the native implementation through
 * SuperHandle. The getters and setters for the data provider, view provider and delegate store
 * their value in a private field, and Dispose clears those fields once the native handle is zero.
 * Static appearance members wrap UIAppearance proxies for the class or for a chosen subclass.
 */
namespace DevExpress.iOS.Editors {
	using System;
	using System.ComponentModel;
	using UIKit;
	using Foundation;
	using ObjCRuntime;
	using ApiDefinition;
	using DevExpress.iOS.Popup;

	/// <summary>
	/// Ties this managed type to the native class name, the same name that class_ptr resolves with
	/// Class.GetHandle, so both must stay identical.
	/// </summary>
	[Register("DXItemsEditBase", true)]
	public class DXItemsEditBase : DXTextEditBase, IDXDataDelegate, IDXDropdownDelegate {

		/// <summary>
		/// Passes NSObjectFlag.Empty to the base so no native object is created there; this
		/// constructor then sends init itself and InitializeHandle adopts the returned pointer.
		/// </summary>
		[Export("init")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DXItemsEditBase() : base(NSObjectFlag.Empty) {
			// True only when the concrete type is declared in the binding assembly; a user
			// subclass in another assembly gets false, and its calls then go through SuperHandle
			// so that a managed override calling base reaches the native implementation instead of
			// dispatching back into itself.
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// The direct path sends init to this object's own handle, while the else branch
				// sends it to the superclass; the selector string must match the Export attribute
				// above.
				InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
			} else {
				InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
			}
		}

		/// <summary>
		/// Creates the native object from an archive; coder is dereferenced for its Handle with no
		/// check, so a null coder throws NullReferenceException before any message is sent.
		/// </summary>
		[Export("initWithCoder:")]
		[DesignatedInitializer]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DXItemsEditBase(NSCoder coder) : base(NSObjectFlag.Empty) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle(Messaging.IntPtr_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle(Messaging.IntPtr_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		/// <summary>
		/// For subclasses that create or attach the native object themselves; only IsDirectBinding
		/// is set and no init message is sent.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXItemsEditBase(NSObjectFlag t) : base(t) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, so again no init is sent and only the
		/// dispatch flag is computed.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXItemsEditBase(NativeHandle handle) : base(handle) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Resolved once when the type is initialised and shared by ClassHandle and the non-generic
		/// appearance members.
		/// </summary>
		static readonly NativeHandle class_ptr = Class.GetHandle("DXItemsEditBase");
		public override NativeHandle ClassHandle { get { return class_ptr; } }
		/// <summary>
		/// Sends appearance to the class object, not to an instance, so values set on the returned
		/// proxy apply to every instance of this class; new hides the base member so the proxy has
		/// this class's appearance type.
		/// </summary>
		static public new DXItemsEditBaseAppearance Appearance {
			get {
				return new DXItemsEditBaseAppearance(Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("appearance")));
			}
		}

		/// <summary>
		/// Uses T's own class handle, so the proxy affects only instances of that subclass rather
		/// than of this class.
		/// </summary>
		static public new DXItemsEditBaseAppearance GetAppearance<T>() where T : DXItemsEditBase {
			return new DXItemsEditBaseAppearance(Messaging.IntPtr_objc_msgSend(Class.GetHandle(typeof(T)), Selector.GetHandle("appearance")));
		}

		/// <summary>
		/// The container types narrow the proxy to editors placed inside views of those types, in
		/// the order given.
		/// </summary>
		static public new DXItemsEditBaseAppearance AppearanceWhenContainedIn(params Type[] containers) {
			return new DXItemsEditBaseAppearance(UIAppearance.GetAppearance(class_ptr, containers));
		}

		/// <summary>
		/// The proxy applies only where the view's trait collection matches traits.
		/// </summary>
		static public new DXItemsEditBaseAppearance GetAppearance(UITraitCollection traits) {
			return new DXItemsEditBaseAppearance(UIAppearance.GetAppearance(class_ptr, traits));
		}

		static public new DXItemsEditBaseAppearance GetAppearance(UITraitCollection traits, params Type[] containers) {
			return new DXItemsEditBaseAppearance(UIAppearance.GetAppearance(class_ptr, traits, containers));
		}

		static public new DXItemsEditBaseAppearance GetAppearance<T>(UITraitCollection traits) where T : DXItemsEditBase {
			return new DXItemsEditBaseAppearance(UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits));
		}

		static public new DXItemsEditBaseAppearance GetAppearance<T>(UITraitCollection traits, params Type[] containers) where T : DXItemsEditBase {
			return new DXItemsEditBaseAppearance(UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits, containers));
		}

		/// <summary>
		/// Appearance proxy type for this editor; it adds no members here and inherits the
		/// text-edit appearance properties from its base.
		/// </summary>
		public class DXItemsEditBaseAppearance : DXTextEditBase.DXTextEditBaseAppearance {
			protected internal DXItemsEditBaseAppearance(IntPtr handle) : base(handle) { }
		}

		public virtual UIView CustomInternalEditor {
			[Export("customInternalEditor")]
			get {
				// GetNSObject yields null when the native getter returns nil, so callers must
				// allow a null view.
				UIView ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIView>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("customInternalEditor")));
				} else {
					ret = Runtime.GetNSObject<UIView>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("customInternalEditor")));
				}
				return ret;
			}

			[Export("setCustomInternalEditor:")]
			set {
				// GetHandle, unlike the GetNonNullHandle used by the dropdown styling setters,
				// turns null into a nil pointer, so this property can be cleared.
				IntPtr valueHandle = value.GetHandle();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setCustomInternalEditor:"), valueHandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setCustomInternalEditor:"), valueHandle);
				}
			}
		}

		/// <summary>
		/// Holds the last provider seen through the getter or setter, keeping that managed object
		/// reachable from this wrapper while the native property itself is declared weak.
		/// </summary>
		IDXItemsEditDataProvider __mt_DataProvider_var;
		public virtual IDXItemsEditDataProvider DataProvider {
			[Export("dataProvider", ArgumentSemantic.Weak)]
			get {
				IDXItemsEditDataProvider ret;
				if (IsDirectBinding) {
					// The false argument means the wrapper takes no ownership of the returned
					// pointer.
					ret = Runtime.GetINativeObject<IDXItemsEditDataProvider>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dataProvider")), false);
				} else {
					ret = Runtime.GetINativeObject<IDXItemsEditDataProvider>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dataProvider")), false);
				}
				MarkDirty();
				// The getter also refreshes the field, so a provider assigned on the native side
				// is held once it has been read from C#.
				__mt_DataProvider_var = ret;
				return ret;
			}
			[Export("setDataProvider:", ArgumentSemantic.Weak)]
			set {
				// A null provider is accepted and sent as nil, and the field is then set to null
				// as well.
				IntPtr valueHandle = value.GetHandle();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDataProvider:"), valueHandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDataProvider:"), valueHandle);
				}
				MarkDirty();
				__mt_DataProvider_var = value;
			}
		}

		public virtual UIColor DropDownColor {
			[Export("dropdownColor")]
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dropdownColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownColor")));
				}
				return ret;
			}

			[Export("setDropdownColor:")]
			set {
				// GetNonNullHandle throws ArgumentNullException for null, so the dropdown colour
				// cannot be reset to nil from C#.
				IntPtr valueHandle = value.GetNonNullHandle(nameof(value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDropdownColor:"), valueHandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDropdownColor:"), valueHandle);
				}
			}
		}

		public virtual UIFont DropDownItemFont {
			[Export("dropdownItemFont")]
			get {
				UIFont ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIFont>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dropdownItemFont")));
				} else {
					ret = Runtime.GetNSObject<UIFont>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownItemFont")));
				}
				return ret;
			}

			[Export("setDropdownItemFont:")]
			set {
				// Same non-null rule as the colour setters: a null font throws before any message
				// is sent.
				IntPtr valueHandle = value.GetNonNullHandle(nameof(value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDropdownItemFont:"), valueHandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDropdownItemFont:"), valueHandle);
				}
			}
		}

		public virtual UIColor DropDownItemFontColor {
			[Export("dropdownItemFontColor")]
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dropdownItemFontColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownItemFontColor")));
				}
				return ret;
			}

			[Export("setDropdownItemFontColor:")]
			set {
				IntPtr valueHandle = value.GetNonNullHandle(nameof(value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDropdownItemFontColor:"), valueHandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDropdownItemFontColor:"), valueHandle);
				}
			}
		}

		/// <summary>
		/// UIEdgeInsets is a struct, so the getter must call a send variant that matches how the
		/// current ABI returns structs.
		/// </summary>
		public virtual UIEdgeInsets DropDownItemPadding {
			[Export("dropdownItemPadding")]
			get {
				UIEdgeInsets ret;
				if (IsDirectBinding) {
					// On the ARM64 calling convention the struct comes back in registers through
					// the plain send; every other branch uses the stret variant, which writes the
					// result into memory supplied by the caller.
					if (Runtime.IsARM64CallingConvention){
						ret = Messaging.UIEdgeInsets_objc_msgSend(this.Handle, Selector.GetHandle("dropdownItemPadding"));
					} else if (IntPtr.Size == 8) {
						ret = Messaging.UIEdgeInsets_objc_msgSend_stret(this.Handle, Selector.GetHandle("dropdownItemPadding"));
					} else if (Runtime.Arch == Arch.DEVICE) {
						ret = Messaging.UIEdgeInsets_objc_msgSend_stret(this.Handle, Selector.GetHandle("dropdownItemPadding"));
					} else {
						ret = Messaging.UIEdgeInsets_objc_msgSend_stret(this.Handle, Selector.GetHandle("dropdownItemPadding"));
					}
				} else {
					if (Runtime.IsARM64CallingConvention){
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownItemPadding"));
					} else if (IntPtr.Size == 8) {
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret(this.SuperHandle, Selector.GetHandle("dropdownItemPadding"));
					} else if (Runtime.Arch == Arch.DEVICE) {
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret(this.SuperHandle, Selector.GetHandle("dropdownItemPadding"));
					} else {
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret(this.SuperHandle, Selector.GetHandle("dropdownItemPadding"));
					}
				}
				return ret;
			}

			[Export("setDropdownItemPadding:")]
			set {
				if (IsDirectBinding) {
					// The struct is passed by value, so there is no null check and no handle
					// conversion on this setter.
					Messaging.void_objc_msgSend_UIEdgeInsets(this.Handle, Selector.GetHandle("setDropdownItemPadding:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_UIEdgeInsets(this.SuperHandle, Selector.GetHandle("setDropdownItemPadding:"), value);
				}
			}
		}

		/// <summary>
		/// The C# name differs from the selector pair dropdownSelectedItemColor and
		/// setDropdownSelectedItemColor:, so renaming either side needs the Export strings kept in
		/// step.
		/// </summary>
		public virtual UIColor DropDownSelectedItemBackGroundColor {
			[Export("dropdownSelectedItemColor")]
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dropdownSelectedItemColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownSelectedItemColor")));
				}
				return ret;
			}

			[Export("setDropdownSelectedItemColor:")]
			set {
				IntPtr valueHandle = value.GetNonNullHandle(nameof(value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDropdownSelectedItemColor:"), valueHandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDropdownSelectedItemColor:"), valueHandle);
				}
			}
		}

		/// <summary>
		/// Likewise maps to the dropdownSelectedItemFontColor selectors, not a name spelled like
		/// the property.
		/// </summary>
		public virtual UIColor DropDownSelectedItemTextColor {
			[Export("dropdownSelectedItemFontColor")]
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dropdownSelectedItemFontColor")));
				} else {
					ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownSelectedItemFontColor")));
				}
				return ret;
			}

			[Export("setDropdownSelectedItemFontColor:")]
			set {
				IntPtr valueHandle = value.GetNonNullHandle(nameof(value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDropdownSelectedItemFontColor:"), valueHandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDropdownSelectedItemFontColor:"), valueHandle);
				}
			}
		}

		/// <summary>
		/// Read-only; the result is null whenever the native getter returns nil.
		/// </summary>
		public virtual NSIndexPath IndexPathForSelectedRow {
			[Export("indexPathForSelectedRow")]
			get {
				NSIndexPath ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSIndexPath>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("indexPathForSelectedRow")));
				} else {
					ret = Runtime.GetNSObject<NSIndexPath>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("indexPathForSelectedRow")));
				}
				return ret;
			}
		}

		public virtual bool IsDropDownOpen {
			[Export("isDropdownOpen")]
			get {
				bool ret;
				if (IsDirectBinding) {
					// The native BOOL arrives as a byte and any nonzero value is treated as true.
					ret = Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("isDropdownOpen")) != 0;
				} else {
					ret = Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("isDropdownOpen")) != 0;
				}
				return ret;
			}

			[Export("setIsDropdownOpen:")]
			set {
				if (IsDirectBinding) {
					// The bool is narrowed to exactly 1 or 0 before it is sent as a native BOOL.
					Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("setIsDropdownOpen:"), value ? (byte)1 : (byte)0);
				} else {
					Messaging.void_objc_msgSendSuper_bool(this.SuperHandle, Selector.GetHandle("setIsDropdownOpen:"), value ? (byte)1 : (byte)0);
				}
			}
		}

		public virtual bool KeepFocusOnItemSelection {
			[Export("keepFocusOnItemSelection")]
			get {
				bool ret;
				if (IsDirectBinding) {
					ret = Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("keepFocusOnItemSelection")) != 0;
				} else {
					ret = Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("keepFocusOnItemSelection")) != 0;
				}
				return ret;
			}

			[Export("setKeepFocusOnItemSelection:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("setKeepFocusOnItemSelection:"), value ? (byte)1 : (byte)0);
				} else {
					Messaging.void_objc_msgSendSuper_bool(this.SuperHandle, Selector.GetHandle("setKeepFocusOnItemSelection:"), value ? (byte)1 : (byte)0);
				}
			}
		}

		/// <summary>
		/// Same caching pattern as DataProvider, but resolved with GetNSObject because the provider
		/// is typed as a concrete class rather than an interface.
		/// </summary>
		DXItemsEditViewProvider __mt_ViewProvider_var;
		public virtual DXItemsEditViewProvider ViewProvider {
			[Export("viewProvider", ArgumentSemantic.Weak)]
			get {
				DXItemsEditViewProvider ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DXItemsEditViewProvider>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("viewProvider")));
				} else {
					ret = Runtime.GetNSObject<DXItemsEditViewProvider>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("viewProvider")));
				}
				MarkDirty();
				__mt_ViewProvider_var = ret;
				return ret;
			}
			[Export("setViewProvider:", ArgumentSemantic.Weak)]
			set {
				IntPtr valueHandle = value.GetHandle();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setViewProvider:"), valueHandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setViewProvider:"), valueHandle);
				}
				MarkDirty();
				__mt_ViewProvider_var = value;
			}
		}

		/// <summary>
		/// Exported under the native delegate selector; the field keeps the managed delegate
		/// reachable even though the native reference is weak.
		/// </summary>
		IDXItemsEditDelegate __mt_WeakDelegate_var;
		public virtual IDXItemsEditDelegate WeakDelegate {
			[Export("delegate", ArgumentSemantic.Weak)]
			get {
				IDXItemsEditDelegate ret;
				if (IsDirectBinding) {
					// GetINativeObject with false returns the interface-typed wrapper without
					// taking ownership, or null for nil.
					ret = Runtime.GetINativeObject<IDXItemsEditDelegate>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("delegate")), false);
				} else {
					ret = Runtime.GetINativeObject<IDXItemsEditDelegate>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("delegate")), false);
				}
				MarkDirty();
				__mt_WeakDelegate_var = ret;
				return ret;
			}
			[Export("setDelegate:", ArgumentSemantic.Weak)]
			set {
				IntPtr valueHandle = value.GetHandle();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDelegate:"), valueHandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDelegate:"), valueHandle);
				}
				MarkDirty();
				__mt_WeakDelegate_var = value;
			}
		}

		/// <summary>
		/// The managed name CoerceIsOpen maps to the coerceIsDropdownOpen selector; it takes no
		/// arguments and returns nothing.
		/// </summary>
		[Export("coerceIsDropdownOpen")]
		public virtual void CoerceIsOpen() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("coerceIsDropdownOpen"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("coerceIsDropdownOpen"));
			}
		}

		[Export("deselectRowAtIndexPath:animated:")]
		public virtual void DeselectRow(NSIndexPath indexPath, bool animated) {
			// A null indexPath throws ArgumentNullException here, before anything is sent to the
			// native object.
			IntPtr indexPathHandle = indexPath.GetNonNullHandle(nameof(indexPath));
			if (IsDirectBinding) {
				// animated is sent as a byte of 1 or 0 after the index-path handle, in the order
				// the two-part selector declares.
				Messaging.void_objc_msgSend_NativeHandle_bool(this.Handle, Selector.GetHandle("deselectRowAtIndexPath:animated:"), indexPathHandle, animated ? (byte)1 : (byte)0);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_bool(this.SuperHandle, Selector.GetHandle("deselectRowAtIndexPath:animated:"), indexPathHandle, animated ? (byte)1 : (byte)0);
			}
		}

		/// <summary>
		/// Forwards a no-argument selector; together with the dropdown notifications below it
		/// follows the same IsDirectBinding choice between Handle and SuperHandle.
		/// </summary>
		[Export("didSelectDropDownItem")]
		public virtual void DidSelectDropDownItem() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("didSelectDropDownItem"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("didSelectDropDownItem"));
			}
		}

		/// <summary>
		/// Each open and close stage has its own forwarder, so an override of one stage leaves the
		/// others on the native behaviour.
		/// </summary>
		[Export("dropdownClosingAnimationDidEnd")]
		public virtual void DropdownClosingAnimationDidEnd() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("dropdownClosingAnimationDidEnd"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownClosingAnimationDidEnd"));
			}
		}

		[Export("dropdownClosingAnimationWillStart")]
		public virtual void DropdownClosingAnimationWillStart() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("dropdownClosingAnimationWillStart"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownClosingAnimationWillStart"));
			}
		}

		[Export("dropdownDidClose")]
		public virtual void DropdownDidClose() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("dropdownDidClose"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownDidClose"));
			}
		}

		[Export("dropdownDidOpen")]
		public virtual void DropdownDidOpen() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("dropdownDidOpen"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownDidOpen"));
			}
		}

		[Export("dropdownOpeningAnimationDidEnd")]
		public virtual void DropdownOpeningAnimationDidEnd() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("dropdownOpeningAnimationDidEnd"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownOpeningAnimationDidEnd"));
			}
		}

		[Export("dropdownOpeningAnimationWillStart")]
		public virtual void DropdownOpeningAnimationWillStart() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("dropdownOpeningAnimationWillStart"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownOpeningAnimationWillStart"));
			}
		}

		/// <summary>
		/// Unlike the void notifications, this and DropdownWillOpen read back a native BOOL, where
		/// any nonzero byte becomes true.
		/// </summary>
		[Export("dropdownWillClose")]
		public virtual bool DropdownWillClose() {
			bool ret;
			if (IsDirectBinding) {
				ret = Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("dropdownWillClose")) != 0;
			} else {
				ret = Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownWillClose")) != 0;
			}
			return ret;
		}

		[Export("dropdownWillOpen")]
		public virtual bool DropdownWillOpen() {
			bool ret;
			if (IsDirectBinding) {
				ret = Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("dropdownWillOpen")) != 0;
			} else {
				ret = Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropdownWillOpen")) != 0;
			}
			return ret;
		}

		/// <summary>
		/// Forwards resizeOpenFrame; ResizeOpenFrameWithPosition below is a separate selector and
		/// neither calls the other here.
		/// </summary>
		[Export("resizeOpenFrame")]
		public virtual void ResizeOpenFrame() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("resizeOpenFrame"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("resizeOpenFrame"));
			}
		}

		[Export("resizeOpenFrameWithPosition")]
		public virtual void ResizeOpenFrameWithPosition() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("resizeOpenFrameWithPosition"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("resizeOpenFrameWithPosition"));
			}
		}

		[Export("selectRowAtIndexPath:animated:scrollPosition:")]
		public virtual void SelectRow(NSIndexPath indexPath, bool animated, UITableViewScrollPosition scrollPosition) {
			// The index path must be non-null; the scroll position is checked by no code here.
			IntPtr indexPathHandle = indexPath.GetNonNullHandle(nameof(indexPath));
			if (IsDirectBinding) {
				// The enum is widened to long and then cast to nint so it matches the native
				// integer argument; for example, a scroll position whose underlying value is 2 is
				// sent as the nint 2.
				Messaging.void_objc_msgSend_NativeHandle_bool_IntPtr(this.Handle, Selector.GetHandle("selectRowAtIndexPath:animated:scrollPosition:"), indexPathHandle, animated ? (byte)1 : (byte)0, (nint)(long)scrollPosition);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_bool_IntPtr(this.SuperHandle, Selector.GetHandle("selectRowAtIndexPath:animated:scrollPosition:"), indexPathHandle, animated ? (byte)1 : (byte)0, (nint)(long)scrollPosition);
			}
		}

		[Export("setDropdownView:")]
		public virtual void SetDropdownView(UIView view) {
			// The dropdown view must be non-null, and there is no matching getter in this class.
			IntPtr viewHandle = view.GetNonNullHandle(nameof(view));
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDropdownView:"), viewHandle);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDropdownView:"), viewHandle);
			}
		}

		/// <summary>
		/// Forwards updateDisplayText with no arguments; nothing here orders it against
		/// UpdateVisualData or ValueDidChange.
		/// </summary>
		[Export("updateDisplayText")]
		public virtual void UpdateDisplayText() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("updateDisplayText"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("updateDisplayText"));
			}
		}

		[Export("updateVisualData")]
		public virtual void UpdateVisualData() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("updateVisualData"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("updateVisualData"));
			}
		}

		[Export("valueDidChange")]
		public virtual void ValueDidChange() {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("valueDidChange"));
			} else {
				Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("valueDidChange"));
			}
		}

		/// <summary>
		/// Base disposal runs first, and the cached fields are cleared only when it has left Handle
		/// at zero, so a still-live native object keeps its managed provider and delegate
		/// references.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if (Handle == IntPtr.Zero) {
				// Setting these to null drops the managed references that the data provider, view
				// provider and delegate properties had been keeping reachable.
				__mt_DataProvider_var = null;
				__mt_ViewProvider_var = null;
				__mt_WeakDelegate_var = null;
			}
		}
	}
}
