/*
 * Binds a native grid data-provider protocol to .NET. The interface declares four required calls:
 * the row count, whether a visible row is a group row, the group info for a row, and the
 * total-summary strings for a visible column. Managed code implements the interface to answer the
 * native grid. The wrapper class instead forwards the same calls to a native object, so that
 * object can be used through the interface.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ApiDefinition;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid {
	/// <summary>
	/// The protocol name ties the interface to the native protocol, and WrapperType names the class
	/// used when a conforming native object has to be surfaced as this interface. Each
	/// ProtocolMember records one selector with its return and parameter types, so the runtime can
	/// match native calls to these methods.
	/// </summary>
	[Protocol (Name = "MivaFenDataProvider", WrapperType = typeof (MivaFenDataProviderWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetTotalSummary", Selector = "getTotalSummary:", ReturnType = typeof (NSString []), ParameterType = new Type [] { typeof (int) }, ParameterByRef = new bool [] { false })]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetGroupInfo", Selector = "getGroupInfo:", ReturnType = typeof (MivaFenGroupInfo), ParameterType = new Type [] { typeof (int) }, ParameterByRef = new bool [] { false })]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetRowCount", Selector = "getRowCount", ReturnType = typeof (int))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "IsGroupRow", Selector = "isGroupRow:", ReturnType = typeof (bool), ParameterType = new Type [] { typeof (int) }, ParameterByRef = new bool [] { false })]
	public interface IDXGridDataProvider : INativeObject, IDisposable {
		// all members are required
		[RequiredMember]
		[Export ("getGroupInfo:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MivaFenGroupInfo GetGroupInfo (int visibleIndex)
		{
			// Throws unconditionally, so an implementer must supply GetGroupInfo itself and must
			// not fall back to this body.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// Each static underscore helper takes its target as an explicit This argument and, like
		// the instance bodies, only throws.
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static MivaFenGroupInfo _GetGroupInfo (IDXGridDataProvider This, int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		[RequiredMember]
		[Export ("getRowCount")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public int GetRowCount ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static int _GetRowCount (IDXGridDataProvider This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		[RequiredMember]
		[Export ("getTotalSummary:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSString [] GetTotalSummary (int columnVisibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static NSString [] _GetTotalSummary (IDXGridDataProvider This, int columnVisibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		[RequiredMember]
		[Export ("isGroupRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsGroupRow (int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static bool _IsGroupRow (IDXGridDataProvider This, int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// DynamicDependency keeps the four named instance methods in a trimmed build whenever this
		// type is kept, so the native side can still reach them by selector. The static
		// constructor exists to carry these attributes.
		[DynamicDependency ("GetGroupInfo(System.Int32)")]
		[DynamicDependency ("GetRowCount()")]
		[DynamicDependency ("GetTotalSummary(System.Int32)")]
		[DynamicDependency ("IsGroupRow(System.Int32)")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDXGridDataProvider ()
		{
			// A no-op body; only the constructor's attributes matter.
			GC.KeepAlive (null);
		}
	}

	/// <summary>
	/// Exposes a native object that conforms to the protocol as IDXGridDataProvider. Each call
	/// sends its selector straight to the wrapped Handle and converts the native result.
	/// </summary>
	internal sealed class MivaFenDataProviderWrapper : BaseWrapper, IDXGridDataProvider {
		/// <summary>
		/// Preserve(Conditional) keeps this constructor whenever the wrapper type is kept, because
		/// the runtime builds wrappers from a handle and an ownership flag.
		/// </summary>
		[Preserve (Conditional = true)]
		public MivaFenDataProviderWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[Export ("getTotalSummary:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSString [] GetTotalSummary (int columnVisibleIndex)
		{
			// The native call returns an NSArray handle, which CFArray.ArrayFromHandle turns into
			// a managed NSString array.
			return CFArray.ArrayFromHandle<NSString> (Messaging.NativeHandle_objc_msgSend_int (this.Handle, Selector.GetHandle ("getTotalSummary:"), columnVisibleIndex));
		}

		[Export ("getGroupInfo:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MivaFenGroupInfo GetGroupInfo (int visibleIndex)
		{
			// GetNSObject returns the managed MivaFenGroupInfo bound to the returned handle,
			// creating one if none exists yet.
			return Runtime.GetNSObject<MivaFenGroupInfo> (Messaging.NativeHandle_objc_msgSend_int (this.Handle, Selector.GetHandle ("getGroupInfo:"), visibleIndex));
		}

		[Export ("getRowCount")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public int GetRowCount ()
		{
			return Messaging.int_objc_msgSend (this.Handle, Selector.GetHandle ("getRowCount"));
		}

		[Export ("isGroupRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsGroupRow (int visibleIndex)
		{
			// The native BOOL arrives as a number; any nonzero value maps to true.
			return Messaging.bool_objc_msgSend_int (this.Handle, Selector.GetHandle ("isGroupRow:"), visibleIndex) != 0;
		}
	}
}
