/*
 * Binds a native data-provider protocol with three members: a row count, the display text for a
 * row index, and a filter text to apply. Managed code can use it in two directions. The sealed
 * wrapper forwards each call to an existing native object by sending the matching selector to its
 * handle and converting arguments and results. The abstract model class is the base for managed
 * implementations, and because its members throw, a subclass has to override all three. The
 * interface ties both together and marks every member as required.
 */
namespace DevExpress.iOS.Editors {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.ComponentModel;
	using ApiDefinition;
	using CoreFoundation;
	using Foundation;
	using ObjCRuntime;
	using UIKit;

	/// <summary>
	/// Protocol gives the native protocol name, and WrapperType names the class used when a native
	/// object conforming to it reaches managed code without a managed peer; each ProtocolMember
	/// records one selector with its parameter and return types.
	/// </summary>
	[Protocol (Name = "DXItemsEditDataProvider", WrapperType = typeof (DXItemsEditDataProviderWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "RequestDisplayText", Selector = "requestDisplayTextAtRowIndex:", ReturnType = typeof (string), ParameterType = new Type [] { typeof (nint) }, ParameterByRef = new bool [] { false })]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "ApplyFilterText", Selector = "applyFilterText:", ParameterType = new Type [] { typeof (string) }, ParameterByRef = new bool [] { false })]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "RowCount", Selector = "rowCount", PropertyType = typeof (nint), GetterSelector = "rowCount", ArgumentSemantic = ArgumentSemantic.None)]
	public interface IDXItemsEditDataProvider : INativeObject, IDisposable {
		// The default body throws, so any implementer has to supply its own RequestDisplayText;
		// the static helper below and both ApplyFilterText members follow the same rule.
		[RequiredMember]
		[Export ("requestDisplayTextAtRowIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string RequestDisplayText (nint rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static string _RequestDisplayText (IDXItemsEditDataProvider This, nint rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[RequiredMember]
		[Export ("applyFilterText:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ApplyFilterText (string filterText)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _ApplyFilterText (IDXItemsEditDataProvider This, string filterText)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// DynamicDependency keeps the three listed members when the app is trimmed, since they are
		// reached by selector rather than through calls the trimmer can see.
		[DynamicDependency ("ApplyFilterText(System.String)")]
		[DynamicDependency ("RequestDisplayText(System.IntPtr)")]
		[DynamicDependency ("RowCount")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDXItemsEditDataProvider ()
		{
			GC.KeepAlive (null);
		}

		// Unlike the two methods, RowCount has a working default: it reads rowCount from the
		// native object behind Handle, so an implementer that does not redeclare it gets the
		// native value.
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[RequiredMember]
		public nint RowCount {
			[Export ("rowCount")]
			get {
				return _GetRowCount (this);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static nint _GetRowCount (IDXItemsEditDataProvider This)
		{
			// The native integer result maps directly to nint with no conversion.
			return Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("rowCount"));
		}
	}

	/// <summary>
	/// Each member sends its selector to Handle and converts between managed and native values.
	/// </summary>
	sealed class DXItemsEditDataProviderWrapper : BaseWrapper, IDXItemsEditDataProvider {
		[Preserve (Conditional = true)]
		public DXItemsEditDataProviderWrapper (NativeHandle handle, bool owns) :
			base (handle, owns)
		{
		}

		[Export ("requestDisplayTextAtRowIndex:")]
		public string RequestDisplayText (nint rowIndex)
		{
			// The row index is passed as a native integer, and the returned native string handle
			// becomes a managed string through CFString.FromHandle.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("requestDisplayTextAtRowIndex:"), rowIndex));
		}

		[Export ("applyFilterText:")]
		public void ApplyFilterText (string filterText)
		{
			// A null filter throws ArgumentNullException before any native string is created, so
			// nothing needs releasing on that path.
			if (filterText is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("filterText");
			// CFString.CreateNative makes a native copy that is released right after the send, so
			// the native side must retain it if it keeps the text.
			var native_filterText = CFString.CreateNative (filterText);
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("applyFilterText:"), native_filterText);
			CFString.ReleaseNative (native_filterText);
		}

		[Export ("rowCount")]
		public nint RowCount {
			get {
				return Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("rowCount"));
			}
		}
	}

#pragma warning disable APL0003 // Native type should have available platforms

	/// <summary>
	/// Register exposes this class to the native runtime under the given name, so instances of
	/// managed subclasses can be handed to native code as the provider.
	/// </summary>
	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_DXItemsEditDataProvider", false)]
	[ModelAttribute]
	public abstract unsafe class DXItemsEditDataProvider : NSObject, IDXItemsEditDataProvider {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXItemsEditDataProvider () : base (NSObjectFlag.Empty)
		{
			// IsDirectBinding false marks the instance as a managed subclass, so init is sent to
			// the superclass with objc_msgSendSuper, and InitializeHandle then stores the
			// resulting handle.
			IsDirectBinding = false;
			InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		/// <summary>
		/// Skips native init and leaves handle creation to the derived class.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXItemsEditDataProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		/// <summary>
		/// Binds to an existing native handle instead of creating a new object.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXItemsEditDataProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("applyFilterText:")]
		public virtual void ApplyFilterText (string filterText)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("requestDisplayTextAtRowIndex:")]
		public virtual string RequestDisplayText (nint rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		/// <summary>
		/// Reading RowCount without an override throws ModelNotImplementedException, a different
		/// exception from the one the two methods throw.
		/// </summary>
		[Export ("rowCount")]
		public virtual nint RowCount {
			get {
				throw new ModelNotImplementedException ();
			}
		}
	}
}
