/*
 * Binds a native Objective-C protocol to .NET. IDXGridAction declares each protocol member
 * together with its selector. MivaFenActionWrapper implements the interface by sending that
 * selector to a native object's handle. The Protocol attribute names MivaFenActionWrapper as the
 * wrapper type, so the runtime can give managed code a native protocol object as IDXGridAction.
 * Every wrapper call goes through an ApiDefinition.Messaging helper picked to match the argument
 * and return types: ints, longs and doubles pass as they are, bools pass as a byte, and objects
 * pass as handles.
 */
using ObjCRuntime;
using Foundation;
using System;

namespace DevExpress.iOS.Grid {
    // The protocol name and each ProtocolMember entry have to match the native declaration
    // exactly, because a different selector string names a different message. ParameterType lists
    // the managed types in the order the selector's colons take them; for example,
    // tapInCell:andRow:andElement: takes int, int, long.
    [Protocol(Name = "MivaFenAction", WrapperType = typeof(MivaFenActionWrapper))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "PullToRefresh", Selector = "pullToRefresh")]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "LoadMore", Selector = "loadMore")]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "Tap", Selector = "tapInCell:andRow:andElement:", ParameterType = new Type[] { typeof(int), typeof(int), typeof(long) }, ParameterByRef = new bool[] { false, false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "TapConfirmed", Selector = "confirmedTapInCell:andRow:andElement:", ParameterType = new Type[] { typeof(int), typeof(int), typeof(long) }, ParameterByRef = new bool[] { false, false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DoubleTap", Selector = "doubleTapInCell:andRow:andElement:", ParameterType = new Type[] { typeof(int), typeof(int), typeof(long) }, ParameterByRef = new bool[] { false, false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "LongTap", Selector = "longTapInCell:andRow:andElement:", ParameterType = new Type[] { typeof(int), typeof(int), typeof(long) }, ParameterByRef = new bool[] { false, false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "CloseEditor", Selector = "closeEditor:", ParameterType = new Type[] { typeof(bool) }, ParameterByRef = new bool[] { false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "CanLoadMore", Selector = "canLoadMore", ReturnType = typeof(bool))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "CanPullToRefresh", Selector = "canPullToRefresh", ReturnType = typeof(bool))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "CanDragRow", Selector = "canDragRow:", ReturnType = typeof(bool), ParameterType = new Type[] { typeof(int) }, ParameterByRef = new bool[] { false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "CanDropRow", Selector = "canDropRow:to:", ReturnType = typeof(bool), ParameterType = new Type[] { typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DropRow", Selector = "dropRow:to:", ParameterType = new Type[] { typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "RequestCustomCellViewInfo", Selector = "requestCustomCellViewInfo:andCellIndex:", ReturnType = typeof(MivaFenViewInfoBase), ParameterType = new Type[] { typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "OnSelectionChanged", Selector = "onSelectionChanged:andRowIndex:andCellIndex:", ParameterType = new Type[] { typeof(UIKit.UIView), typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "OnSwipeButtonShowing", Selector = "onSwipeButtonShowingWithDirection:andRowIndex:andSwipeItemIndex:", ReturnType = typeof(bool), ParameterType = new Type[] { typeof(bool), typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "Scrolled", Selector = "scrolled:", ParameterType = new Type[] { typeof(MivaFenViewScrolledEventArgs) }, ParameterByRef = new bool[] { false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "UpdateExtentSize", Selector = "updateExtentWidth:andHeight:", ParameterType = new Type[] { typeof(double), typeof(double) }, ParameterByRef = new bool[] { false, false })]
    public interface IDXGridAction : INativeObject, IDisposable {

        // Every member is marked RequiredMember, so a managed class adopting the protocol has to
        // supply all of them. The Export string is the selector through which native code reaches
        // the managed method.
        [Export("pullToRefresh"), RequiredMember]
        void PullToRefresh();

        [Export("loadMore"), RequiredMember]
        void LoadMore();

        // Tap, TapConfirmed, DoubleTap and LongTap share one shape: a column index, a row visible
        // index and a 64-bit element value, in that selector order.
        [Export("tapInCell:andRow:andElement:"), RequiredMember]
        void Tap(int columnIndex, int rowVisibleIndex, long element);

        [Export("confirmedTapInCell:andRow:andElement:"), RequiredMember]
        void TapConfirmed(int columnIndex, int rowVisibleIndex, long element);

        [Export("doubleTapInCell:andRow:andElement:"), RequiredMember]
        void DoubleTap(int columnIndex, int rowVisibleIndex, long element);

        [Export("longTapInCell:andRow:andElement:"), RequiredMember]
        void LongTap(int columnIndex, int rowVisibleIndex, long element);

        [Export("closeEditor:"), RequiredMember]
        void CloseEditor(bool applyChanges);

        [Export("canLoadMore"), RequiredMember]
        bool CanLoadMore();

        [Export("canPullToRefresh"), RequiredMember]
        bool CanPullToRefresh();

        // CanDragRow, CanDropRow and DropRow work on visible row indices. CanDropRow and DropRow
        // take the source index first and the target second, matching the order in dropRow:to:.
        [Export("canDragRow:"), RequiredMember]
        bool CanDragRow(int visibleIndex);

        [Export("canDropRow:to:"), RequiredMember]
        bool CanDropRow(int fromVisibleIndex, int visibleIndex);

        [Export("dropRow:to:"), RequiredMember]
        void DropRow(int fromVisibleIndex, int visibleIndex);

        // Returns a MivaFenViewInfoBase for the given row and cell. On the wrapper side, a zero
        // native handle comes back as null.
        [Export("requestCustomCellViewInfo:andCellIndex:"), RequiredMember]
        MivaFenViewInfoBase RequestCustomCellViewInfo(int rowIndex, int cellIndex);

        [Export("onSelectionChanged:andRowIndex:andCellIndex:"), RequiredMember]
        void OnSelectionChanged(UIKit.UIView view, int rowIndex, int cellIndex);

        // Takes a bool for the swipe side along with the row and swipe item indices, and returns a
        // bool answer to the caller.
        [Export("onSwipeButtonShowingWithDirection:andRowIndex:andSwipeItemIndex:"), RequiredMember]
        bool OnSwipeButtonShowing(bool leadingSwipe, int rowIndex, int swipeItemIndex);

        [Export("scrolled:"), RequiredMember]
        void Scrolled(MivaFenViewScrolledEventArgs args);

        // Width and height pass as doubles in that order, matching updateExtentWidth:andHeight:.
        [Export("updateExtentWidth:andHeight:"), RequiredMember]
        void UpdateExtentSize(double width, double height);

    }

    /// <summary>
    /// A sealed managed proxy over an existing native object that conforms to the protocol. It
    /// keeps no state beyond the handle held by BaseWrapper, so each call is exactly one message
    /// send to Handle.
    /// </summary>
    internal sealed class MivaFenActionWrapper : BaseWrapper, IDXGridAction {
        /// <summary>
        /// Preserve(Conditional = true) keeps this constructor from being removed by the linker
        /// whenever the wrapper type itself is kept, because the runtime builds wrappers from a
        /// handle through this constructor. owns is passed to BaseWrapper unchanged.
        /// </summary>
        [Preserve(Conditional = true)]
        public MivaFenActionWrapper(NativeHandle handle, bool owns) : base(handle, owns) {
        }
        /// <summary>
        /// Selector.GetHandle looks up the selector from its string on each call. That string must
        /// stay identical to the Export name above it.
        /// </summary>
        [Export("pullToRefresh"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void PullToRefresh() => ApiDefinition.Messaging.void_objc_msgSend(Handle, Selector.GetHandle("pullToRefresh"));

        [Export("loadMore"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void LoadMore() => ApiDefinition.Messaging.void_objc_msgSend(Handle, Selector.GetHandle("loadMore"));

        /// <summary>
        /// The int_int_Int64 helper matches a native signature of two ints and a 64-bit value. For
        /// example, Tap(2, 5, 7) sends tapInCell:2 andRow:5 andElement:7 to the native object.
        /// </summary>
        [Export("tapInCell:andRow:andElement:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void Tap(int columnIndex, int rowVisibleIndex, long element) => ApiDefinition.Messaging.void_objc_msgSend_int_int_Int64(Handle, Selector.GetHandle("tapInCell:andRow:andElement:"), columnIndex, rowVisibleIndex, element);

        [Export("confirmedTapInCell:andRow:andElement:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void TapConfirmed(int columnIndex, int rowVisibleIndex, long element) => ApiDefinition.Messaging.void_objc_msgSend_int_int_Int64(Handle, Selector.GetHandle("confirmedTapInCell:andRow:andElement:"), columnIndex, rowVisibleIndex, element);

        [Export("doubleTapInCell:andRow:andElement:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void DoubleTap(int columnIndex, int rowVisibleIndex, long element) => ApiDefinition.Messaging.void_objc_msgSend_int_int_Int64(Handle, Selector.GetHandle("doubleTapInCell:andRow:andElement:"), columnIndex, rowVisibleIndex, element);

        [Export("longTapInCell:andRow:andElement:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void LongTap(int columnIndex, int rowVisibleIndex, long element) => ApiDefinition.Messaging.void_objc_msgSend_int_int_Int64(Handle, Selector.GetHandle("longTapInCell:andRow:andElement:"), columnIndex, rowVisibleIndex, element);

        /// <summary>
        /// The Objective-C BOOL travels as a byte, so true becomes 1 and false becomes 0 before the
        /// send.
        /// </summary>
        [Export("closeEditor:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void CloseEditor(bool applyChanges) => ApiDefinition.Messaging.void_objc_msgSend_bool(Handle, Selector.GetHandle("closeEditor:"), (byte)(applyChanges ? 1 : 0));

        /// <summary>
        /// The native BOOL comes back as a byte, and any nonzero value, not just 1, is read as
        /// true.
        /// </summary>
        [Export("canLoadMore"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool CanLoadMore() => ApiDefinition.Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("canLoadMore")) != 0;

        [Export("canPullToRefresh"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool CanPullToRefresh() => ApiDefinition.Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("canPullToRefresh")) != 0;

        /// <summary>
        /// The visible index goes out as an int, and the byte reply maps to bool the same way as in
        /// CanLoadMore.
        /// </summary>
        [Export("canDragRow:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool CanDragRow(int visibleIndex) => ApiDefinition.Messaging.bool_objc_msgSend_int(Handle, Selector.GetHandle("canDragRow:"), visibleIndex) != 0;

        [Export("canDropRow:to:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool CanDropRow(int fromVisibleIndex, int visibleIndex) => ApiDefinition.Messaging.bool_objc_msgSend_int_int(Handle, Selector.GetHandle("canDropRow:to:"), fromVisibleIndex, visibleIndex) != 0;

        [Export("dropRow:to:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void DropRow(int fromVisibleIndex, int visibleIndex) => ApiDefinition.Messaging.void_objc_msgSend_int_int(Handle, Selector.GetHandle("dropRow:to:"), fromVisibleIndex, visibleIndex);

        /// <summary>
        /// Runtime.GetNSObject turns the returned handle into a managed MivaFenViewInfoBase,
        /// reusing an existing managed peer for that handle if there is one. A zero handle yields
        /// null.
        /// </summary>
        [Export("requestCustomCellViewInfo:andCellIndex:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public MivaFenViewInfoBase RequestCustomCellViewInfo(int rowIndex, int cellIndex) => Runtime.GetNSObject<MivaFenViewInfoBase>(ApiDefinition.Messaging.NativeHandle_objc_msgSend_int_int(Handle, Selector.GetHandle("requestCustomCellViewInfo:andCellIndex:"), rowIndex, cellIndex));

        [Export("onSelectionChanged:andRowIndex:andCellIndex:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void OnSelectionChanged(UIKit.UIView view, int rowIndex, int cellIndex) {
            // GetNonNullHandle rejects a null view by throwing ArgumentNullException with the name
            // view, so no message is sent with a nil argument.
            NativeHandle nh_view = view.GetNonNullHandle(nameof(view));
            ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int_int(Handle, Selector.GetHandle("onSelectionChanged:andRowIndex:andCellIndex:"), nh_view, rowIndex, cellIndex);
        }

        /// <summary>
        /// Uses both bool conversions: leadingSwipe goes out as 1 or 0, and the reply counts as
        /// true for any nonzero byte.
        /// </summary>
        [Export("onSwipeButtonShowingWithDirection:andRowIndex:andSwipeItemIndex:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool OnSwipeButtonShowing(bool leadingSwipe, int rowIndex, int swipeItemIndex) => ApiDefinition.Messaging.bool_objc_msgSend_bool_int_int(Handle, Selector.GetHandle("onSwipeButtonShowingWithDirection:andRowIndex:andSwipeItemIndex:"), (byte)(leadingSwipe ? 1 : 0), rowIndex, swipeItemIndex) != 0;

        [Export("scrolled:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void Scrolled(MivaFenViewScrolledEventArgs args) {
            // As with the view in OnSelectionChanged, a null args object is rejected before the
            // send, and only its handle crosses to native code.
            NativeHandle nh_args = args.GetNonNullHandle(nameof(args));
            ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("scrolled:"), nh_args);
        }

        /// <summary>
        /// Both sizes travel as doubles, and the helper matches two floating-point arguments.
        /// </summary>
        [Export("updateExtentWidth:andHeight:"), BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void UpdateExtentSize(double width, double height) => ApiDefinition.Messaging.void_objc_msgSend_Double_Double(Handle, Selector.GetHandle("updateExtentWidth:andHeight:"), width, height);

    }
}
