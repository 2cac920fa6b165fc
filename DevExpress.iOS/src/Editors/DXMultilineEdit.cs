namespace DevExpress.iOS.Editors {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;

	using Foundation;
	using ObjCRuntime;
	using UIKit;
	using CoreGraphics;

	// @interface DXMultilineEdit : DXTextEditBase
	/// <summary>Provides a text editor that expands when the text content occupies multiple lines.</summary>
	[Register ("DXMultilineEdit", true)]
	public class DXMultilineEdit : DXTextEditBase {
		/// <summary>
		/// Looked up once per type and shared by all instances and the static appearance members.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("DXMultilineEdit");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		// -(instancetype)init;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public DXMultilineEdit () : base (NSObjectFlag.Empty)
		{
			// Direct binding only when the concrete type is this class's own assembly; a user
			// subclass goes through the superclass so its overrides are not bypassed.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// Sent to the object itself for the bound class.
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// For a managed subclass, init goes to the native superclass to avoid re-entering
				// the subclass's init export.
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		// -(instancetype)initWithCoder:(NSCoder *)coder;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public DXMultilineEdit (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Same dispatch choice as the default constructor.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// A null coder fails here, since its handle is read before any check.
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXMultilineEdit (NSObjectFlag t) : base (t)
		{
			// Skips native allocation; only the dispatch mode is fixed here.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXMultilineEdit (NativeHandle handle) : base (handle)
		{
			// Wraps an existing native object; no init is sent.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		// @property (nonatomic) NSInteger maxLineCount;
		/// <summary>Specify the maximum number of editor text lines to be visible at a time.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nint MaxLineCount {
			// NSInteger maps to nint, so the value is 32 or 64 bits wide with the process.
			[Export ("maxLineCount")]
			get {
				// The same direct-versus-superclass choice is made on every access, not cached.
				if (IsDirectBinding)
					return ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("maxLineCount"));
				return ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("maxLineCount"));
			}
			[Export ("setMaxLineCount:")]
			set {
				// No range or ordering check against the minimum is made here; the value passes to
				// the native setter unchanged.
				if (IsDirectBinding) {
					ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setMaxLineCount:"), value);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setMaxLineCount:"), value);
				}
			}
		}

		// @property (nonatomic) NSInteger minLineCount;
		/// <summary>Define the minimum number of editor text lines that must be visible at a time.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nint MinLineCount {
			[Export ("minLineCount")]
			get {
				if (IsDirectBinding)
					return ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("minLineCount"));
				return ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("minLineCount"));
			}
			[Export ("setMinLineCount:")]
			set {
				// As with the maximum, nothing here keeps the minimum at or below the maximum.
				if (IsDirectBinding) {
					ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setMinLineCount:"), value);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setMinLineCount:"), value);
				}
			}
		}

		// static +(DXMultilineEdit *)appearance;
		/// <summary>Retrieve the appearance proxy object.</summary>
		/// <value>The editor's appearance information.</value>
		public static new DXMultilineEditAppearance Appearance {
			// Returns a new wrapper each call around the class's shared proxy; settings made
			// through it apply to every instance of this class.
			get { return new DXMultilineEditAppearance (ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("appearance"))); }
		}

		/// <summary>Retrieve the appearance proxy object for the specified editor type.</summary>
		/// <returns>A reference to the appropriate appearance proxy object.</returns>
		public static DXMultilineEditAppearance GetAppearance<T> () where T : DXMultilineEdit {
			// Uses the proxy of T's native class, so styling applies to that subclass rather than
			// to every multiline editor.
			return new DXMultilineEditAppearance (ApiDefinition.Messaging.IntPtr_objc_msgSend (ObjCRuntime.Class.GetHandle (typeof(T)), Selector.GetHandle ("appearance")));
		}

		// +(instancetype)appearanceWhenContainedIn:(Class)ContainerClass, ... __attribute__((null_terminated));
		/// <param name="containers">Zero or more container classes whose appearance is affected.</param>
		/// <summary>If the <c>UIAppearance.AppearanceWhenContainedIn(Type[])</c> method is called with classes not derived from UIView, it will throw an exception.</summary>
		/// <returns>A reference to the appropriate appearance proxy object.</returns>
		/// <remarks>If the specified view can not be modified through appearance proxy objects, executing this method will throw an exception.</remarks>
		public static DXMultilineEditAppearance AppearanceWhenContainedIn (params Type[] containers) {
			// Container types must be views; the summary above states that other types throw.
			return new DXMultilineEditAppearance (UIAppearance.GetAppearance (class_ptr, containers));
		}
		/// <param name="traits">The trait collection whose appearance is affected.</param>
		/// <summary>Trait collection-specific appearance.</summary>
		/// <returns>A reference to the appropriate appearance proxy object.</returns>
		/// <remarks>If the specified view can not be modified through appearance proxy objects, executing this method will throw an exception.</remarks>
		public static DXMultilineEditAppearance GetAppearance (UITraitCollection traits) {
			return new DXMultilineEditAppearance (UIAppearance.GetAppearance (class_ptr, traits));
		}

		/// <param name="traits">Trait collection whose appearance is to be switched.</param>
		/// <param name="containers">Zero or more container classes whose appearance will be affected.</param>
		/// <summary>A view's traits determine its appearance, allowing an appearance to be tailored to a specific trait environment.</summary>
		/// <returns>A reference to the appropriate appearance proxy object.</returns>
		/// <remarks>If the specified view can not be modified through appearance proxy objects, executing this method will throw an exception.</remarks>
		public static DXMultilineEditAppearance GetAppearance (UITraitCollection traits, params Type[] containers) {
			return new DXMultilineEditAppearance (UIAppearance.GetAppearance (class_ptr, traits, containers));
		}

		/// <param name="traits">Trait collection whose appearance is to be switched globally.</param>
		/// <summary>A view's traits determine its appearance, allowing an appearance to be tailored to a specific trait environment.</summary>
		/// <returns>A reference to the appropriate appearance proxy object.</returns>
		/// <remarks>If the specified view can not be modified through appearance proxy objects, executing this method will throw an exception.</remarks>
		public static DXMultilineEditAppearance GetAppearance<T> (UITraitCollection traits) where T : DXMultilineEdit {
			// Combines the subclass proxy with a trait collection, so settings apply only to T in
			// that trait environment.
			return new DXMultilineEditAppearance (UIAppearance.GetAppearance (ObjCRuntime.Class.GetHandle (typeof(T)), traits));
		}

		/// <param name="traits">Trait collection whose appearance is to be switched.</param>
		/// <param name="containers">Zero or more container classes whose appearance will be affected.</param>
		/// <code>
		///  [UIAppearance&lt;DXMultilineEdit,ContainerClass1,...&gt; AppearanceForTraitCollection:UITraitCollection *traits];
		/// </code>
		/// <summary>A view's traits determine its appearance, allowing an appearance to be tailored to a specific trait environment.</summary>
		/// <returns>An appearance proxy.</returns>
		/// <remarks>If the specified view can not be modified through appearance proxy objects, executing this method will throw an exception.</remarks>
		public static DXMultilineEditAppearance GetAppearance<T> (UITraitCollection traits, params Type[] containers) where T : DXMultilineEdit {
			return new DXMultilineEditAppearance (UIAppearance.GetAppearance (ObjCRuntime.Class.GetHandle (typeof(T)), traits, containers));
		}


		/// <summary>Contains the editor appearance information.</summary>
		public class DXMultilineEditAppearance : DXTextEditBase.DXTextEditBaseAppearance {

			/// <summary>
			/// Built only by the static appearance members above, from a proxy handle they obtain.
			/// </summary>
			protected internal DXMultilineEditAppearance (nint handle) : base (handle) {}
		}
	}
}
