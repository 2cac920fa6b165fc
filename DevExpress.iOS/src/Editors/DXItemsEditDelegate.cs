/*
 * Binds a native editor-delegate protocol that extends the text-edit delegate with dropdown-list
 * members: clearing and testing the value, opening and closing the dropdown, getting the content
 * view, checking for empty data, reading the selected text, applying filter text and keeping the
 * selection visible. The interface declares nine required members whose default bodies throw. The
 * sealed wrapper forwards every call to a native object by sending the selector to Handle. It
 * implements the inherited text-edit members the same way: text and selection changes, begin and
 * end of editing, default icons, tap and long-press gestures, layout and backward deletion.
 * Throughout, object arguments go across as checked non-null handles, strings as native copies
 * released after the send, native booleans are compared with zero, and object results become
 * managed peers.
 */
namespace DevExpress.iOS.Editors {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using ApiDefinition;
	using CoreFoundation;
	using Foundation;
	using ObjCRuntime;
	using UIKit;

	/// <summary>
	/// All nine ProtocolMember entries are required, and the interface also inherits
	/// ITextEditDelegate, whose members the wrapper implements further down.
	/// </summary>
	[Protocol (Name = "DXItemsEditDelegate", WrapperType = typeof (DXItemsEditDelegateWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "ClearValue", Selector = "clearValue")]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "DidOpenDropDown", Selector = "didOpenDropdown")]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "DidCloseDropDown", Selector = "didCloseDropdown")]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetContentView", Selector = "getContentView", ReturnType = typeof (UIView))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "IsDataEmpty", Selector = "isDataEmpty", ReturnType = typeof (bool))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetSelectedItemText", Selector = "getSelectedItemText", ReturnType = typeof (string))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "ApplyFilterText", Selector = "applyFilterText:", ParameterType = new Type [] { typeof (string) }, ParameterByRef = new bool [] { false })]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "EnsureSelectionVisible", Selector = "ensureSelectionVisible")]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "HasValue", Selector = "hasValue", ReturnType = typeof (bool))]
	public interface IDXItemsEditDelegate : INativeObject, IDisposable, ITextEditDelegate {
		// Every instance and static member of this interface throws, so a managed implementer has
		// to provide all nine methods itself.
		[RequiredMember]
		[Export ("clearValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ClearValue ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _ClearValue (IDXItemsEditDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[RequiredMember]
		[Export ("didOpenDropdown")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidOpenDropDown ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _DidOpenDropDown (IDXItemsEditDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[RequiredMember]
		[Export ("didCloseDropdown")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidCloseDropDown ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _DidCloseDropDown (IDXItemsEditDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[RequiredMember]
		[Export ("getContentView")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView GetContentView ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static UIView _GetContentView (IDXItemsEditDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[RequiredMember]
		[Export ("isDataEmpty")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsDataEmpty ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static bool _IsDataEmpty (IDXItemsEditDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[RequiredMember]
		[Export ("getSelectedItemText")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string GetSelectedItemText ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static string _GetSelectedItemText (IDXItemsEditDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[RequiredMember]
		[Export ("applyFilterText:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ApplyFilterText (string text)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _ApplyFilterText (IDXItemsEditDelegate This, string text)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[RequiredMember]
		[Export ("ensureSelectionVisible")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void EnsureSelectionVisible ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _EnsureSelectionVisible (IDXItemsEditDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[RequiredMember]
		[Export ("hasValue")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool HasValue ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static bool _HasValue (IDXItemsEditDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// DynamicDependency keeps the nine listed methods when the app is trimmed, because native
		// code reaches them by selector.
		[DynamicDependency ("ApplyFilterText(System.String)")]
		[DynamicDependency ("ClearValue()")]
		[DynamicDependency ("DidCloseDropDown()")]
		[DynamicDependency ("DidOpenDropDown()")]
		[DynamicDependency ("EnsureSelectionVisible()")]
		[DynamicDependency ("GetContentView()")]
		[DynamicDependency ("GetSelectedItemText()")]
		[DynamicDependency ("HasValue()")]
		[DynamicDependency ("IsDataEmpty()")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDXItemsEditDelegate ()
		{
			GC.KeepAlive (null);
		}
	}

	/// <summary>
	/// Wraps a native delegate handle; none of its members keep state, and each one is a single
	/// message send plus argument or result conversion.
	/// </summary>
	sealed class DXItemsEditDelegateWrapper : BaseWrapper, IDXItemsEditDelegate {
		[Preserve (Conditional = true)]
		public DXItemsEditDelegateWrapper (NativeHandle handle, bool owns) :
			base (handle, owns)
		{
		}

		[Export ("clearValue")]
		public void ClearValue ()
		{
			// Sends the selector with no arguments and expects no result, like the other void
			// members of this class.
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("clearValue"));
		}

		[Export ("didOpenDropdown")]
		public void DidOpenDropDown ()
		{
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("didOpenDropdown"));
		}

		[Export ("didCloseDropdown")]
		public void DidCloseDropDown ()
		{
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("didCloseDropdown"));
		}

		[Export ("getContentView")]
		public UIView GetContentView ()
		{
			// Runtime.GetNSObject<UIView> returns the existing managed peer for the returned
			// handle or creates one.
			return Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getContentView")));
		}

		[Export ("isDataEmpty")]
		public bool IsDataEmpty ()
		{
			// The native BOOL arrives as a byte, and any non-zero value counts as true; HasValue
			// and the gesture methods below use the same conversion.
			return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isDataEmpty")) != 0;
		}

		[Export ("getSelectedItemText")]
		public string GetSelectedItemText ()
		{
			// The returned native string handle is converted to a managed string by
			// CFString.FromHandle.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getSelectedItemText")));
		}

		[Export ("applyFilterText:")]
		public void ApplyFilterText (string text)
		{
			// The null check runs before CFString.CreateNative, so a null text throws without
			// allocating a native string.
			if (text is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("text");
			var native_text = CFString.CreateNative (text);
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("applyFilterText:"), native_text);
			CFString.ReleaseNative (native_text);
		}

		[Export ("ensureSelectionVisible")]
		public void EnsureSelectionVisible ()
		{
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("ensureSelectionVisible"));
		}

		[Export ("hasValue")]
		public bool HasValue ()
		{
			return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("hasValue")) != 0;
		}

		[Export ("textEdit:didChangeTextTo:withReason:")]
		public void TextEditDidChangeText (DXTextEditBase textEdit, string newText, NSString reason) {
			// GetNonNullHandle throws ArgumentNullException naming the parameter when textEdit is
			// null; both object handles are taken before the native string is created, so a bad
			// argument throws without leaving that string unreleased.
			var native_textEdit = textEdit.GetNonNullHandle ("textEdit");
			if (newText is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("newText");
			var native_reason = reason.GetNonNullHandle ("reason");
			// Only the newly created string is released after the send; the textEdit and reason
			// handles belong to their managed objects and are not released here.
			var native_newText = CFString.CreateNative (newText);
			Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("textEdit:didChangeTextTo:withReason:"), native_textEdit, native_newText, native_reason);
			CFString.ReleaseNative (native_newText);
		}

		[Export ("textEdit:didChangeSelectionTo:from:")]
		public void TextEditDidChangeSelection (DXTextEditBase textEdit, NSRange newRange, NSRange oldRange) {
			var native_textEdit = textEdit.GetNonNullHandle ("textEdit");
			Messaging.void_objc_msgSend_NativeHandle_NSRange_NSRange (this.Handle, Selector.GetHandle ("textEdit:didChangeSelectionTo:from:"), native_textEdit, newRange, oldRange);
		}

		[Export ("textEditDidEndEditing:")]
		public void TextEditDidEndEditing (DXTextEditBase textEdit) {
			// A null textEdit throws before the message is sent; TextEditDidBeginEditing checks
			// the same way.
			var native_textEdit = textEdit.GetNonNullHandle ("textEdit");
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("textEditDidEndEditing:"), native_textEdit);
		}

		[Export ("textEditDidBeginEditing:")]
		public void TextEditDidBeginEditing (DXTextEditBase textEdit) {
			var native_textEdit = textEdit.GetNonNullHandle ("textEdit");
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("textEditDidBeginEditing:"), native_textEdit);
		}

		[Export ("requestDefaultLeadingIcons")]
		public NSArray<DXIconSettings> RequestDefaultLeadingIcons ()
		{
			// The native array handle is turned into a managed NSArray<DXIconSettings> through
			// GetNSObject; the trailing-icon request works the same way.
			return Runtime.GetNSObject<NSArray<DXIconSettings>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("requestDefaultLeadingIcons")));
		}

		[Export ("requestDefaultTrailingIcons")]
		public NSArray<DXIconSettings> RequestDefaultTrailingIcons ()
		{
			return Runtime.GetNSObject<NSArray<DXIconSettings>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("requestDefaultTrailingIcons")));
		}

		[Export ("initDefaultIcons")]
		public void InitDefaultIcons ()
		{
			// Sends the selector with no arguments; the native object alone decides how the
			// default icons are set up.
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("initDefaultIcons"));
		}

		[Export ("containersWillClearIcons")]
		public void ContainersWillClearIcons ()
		{
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("containersWillClearIcons"));
		}

		[Export ("shouldReturn")]
		public bool ShouldReturn ()
		{
			// ShouldReturn, DidTap, DidDoubleTap and DidLongPress all turn the native byte result
			// into a bool by comparing it with zero.
			return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("shouldReturn")) != 0;
		}

		[Export ("didTap")]
		public bool DidTap ()
		{
			return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("didTap")) != 0;
		}

		[Export ("didDoubleTap")]
		public bool DidDoubleTap ()
		{
			return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("didDoubleTap")) != 0;
		}

		[Export ("didLongPress")]
		public bool DidLongPress ()
		{
			return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("didLongPress")) != 0;
		}

		[Export ("onSetNeedsLayout")]
		public void OnSetNeedsLayout ()
		{
			// OnSetNeedsLayout, LayoutSubviews and OnDeleteBackwards only forward their selector,
			// with no arguments and no result.
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("onSetNeedsLayout"));
		}

		[Export ("layoutSubviews")]
		public void LayoutSubviews ()
		{
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("layoutSubviews"));
		}

		[Export ("onDeleteBackwards")]
		public void OnDeleteBackwards ()
		{
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("onDeleteBackwards"));
		}
	}
}
