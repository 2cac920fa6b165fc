/*
 * Declares the native DXAutocompleteEditDelegate protocol as a managed interface that combines the
 * items-edit and text-edit delegate interfaces. It adds one required member, querySubmitted. The
 * wrapper type represents native delegates that have no managed class of their own.
 */
namespace DevExpress.iOS.Editors {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using Foundation;
	using UIKit;
	using ObjCRuntime;


	[Protocol (Name = "DXAutocompleteEditDelegate", WrapperType=typeof (DXAutocompleteEditDelegateWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "QuerySubmitted", Selector = "querySubmitted")]
	public interface IDXAutocompleteEditDelegate : IDXItemsEditDelegate, ITextEditDelegate {
		[BindingImpl (BindingImplOptions.Optimizable)]
		[RequiredMember]
		[Export ("querySubmitted")]
		void QuerySubmitted ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		[BindingImpl (BindingImplOptions.Optimizable)]
		internal static void _QuerySubmitted (IDXAutocompleteEditDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[DynamicDependency ("QuerySubmitted()")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		static IDXAutocompleteEditDelegate ()
		{
			GC.KeepAlive (null);
		}
	}
}
