/*
 * Lets managed code talk to a native object that conforms to the MivaFenEditViewProvider protocol.
 * The IDXGridEditViewProvider interface lists ten required selectors, and
 * MivaFenEditViewProviderWrapper implements each of them by sending that selector to the wrapped
 * native handle. The Protocol attribute's WrapperType ties the two together, so the runtime can
 * hand out the wrapper whenever a native conforming object must appear as the interface. On every
 * call, views become native handles and a null view throws before anything is sent. Managed
 * delegates are wrapped in stack blocks that last only for the message send, and native replies
 * are turned back into managed peers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using CoreFoundation;
using CoreGraphics;
using CoreImage;
using CoreLocation;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid
{
	/// <summary>A delegate that defines regular views that can be embedded into the grid as cells, groups, footers, or headers.</summary>
	/// <remarks><para>Use the <see cref="M:DevExpress.iOS.Grid.MivaFenEditViewProvider.SetUpdateLayoutAction(System.Action,UIKit.UIView,System.Int32)" /> method to embed custom views into grid rows.
	///<para> Grid's client should implement the <see cref="M:DevExpress.iOS.Grid.MivaFenEditViewProvider.OnEditorHidden(UIKit.UIView,System.Int32)" /> method to perform an actions every time an editor is closed.
	///<para> The grid property <see cref="P:DevExpress.iOS.Grid.MivaFenControl.EditViewProvider" /> is a weak reference. To retain the object the client should use a strong reference.
	///<example>
	///    <code lang="objc">
	///        
	///        @interface MyViewInfo : NSObject
	///        @property (nonatomic) BOOL IsValid;
	///        @property (nonatomic) UIView* view;
	///        @property (nonatomic) NSString* error;
	///        -(NSString*) getValue;
	///        -(void) setupView;
	///        -(void) setUpdateLayoutAction:(MivaFenUpdateLayoutHandler)action;
	///        @end
	///        
	///        @implementation MyViewInfo
	///        
	///        -(instancetype) init {
	///            self.view = [UIView new];
	///            return self;
	///        }
	///        
	///        -(void) setupView {
	///            self.view.backgroundColor = (self.IsValid)? [UIColor darkGrayColor] : [UIColor redColor];
	///        }
	///        
	///        -(NSString*) getValue {
	///            return self.IsValid ? @"Is valid" : @"Is not valid";
	///        }
	///        
	///        -(void) setUpdateLayoutAction:(MivaFenUpdateLayoutHandler)action {
	///            setGridSizeChangedHandlerAction(self.view, action);
	///        }
	///        
	///        -(void) onTap {
	///            MyViewInfo* info = (MyViewInfo*)self.view.tag;
	///            info.IsValid = !info.IsValid;
	///            [self setupView];
	///        }
	///        @end
	///        
	///        @interface MyGridDataSource : NSObject <MivaFenDataSource,MivaFenEditViewProvider>
	///        @end
	///        
	///        MyViewInfo* CreateViewInfo() {
	///            MyViewInfo* info = [[MyViewInfo alloc] init];
	///            [info setupView];
	///            UIView* wrapper = [UIView new];
	///            [wrapper addSubview:info.view];
	///            HorizontalConstraintBuilder* hBuilder = [[HorizontalConstraintBuilder alloc] initWithWrapper:wrapper];
	///            VerticalConstraintBuilder* vBuilder = [[VerticalConstraintBuilder alloc] initWithWrapper:wrapper];
	///            [[hBuilder left:20] right:100];
	///            [[vBuilder height:20] alignCenter];
	///            return info;
	///        }
	///        @implementation MyGridDataSource {
	///            NSMutableArray* _items;
	///        }
	///        
	///        -(instancetype) init { self = [super init]; _items = [NSMutableArray new]; for (NSInteger i = 0; i < 1000; i++) [_items addObject:CreateViewInfo()]; return self; }
	///        
	///        -(NSInteger) rowsCount { return _items.count; }
	///        -(NSString*) getColumnName:(NSInteger)columnIndex { return @"Is Valid"; }
	///        -(NSInteger) columnsCount { return 1; }
	///        
	///        -(id) getCellValue:(NSInteger)columnIndex forRow:(NSInteger)rowIndex {
	///            MyViewInfo* info = _items[rowIndex];
	///            info.error = info.IsValid ? @"Is OK" : @"Error";
	///            return [info getValue];
	///        }
	///        
	///        -(UIView*) getEditableView:(NSInteger)rowIndex {
	///            MyViewInfo* info = _items[rowIndex];
	///            info.view.tag = (NSInteger)info;
	///            UITapGestureRecognizer* gr = [[UITapGestureRecognizer alloc] initWithTarget:info action:@selector(onTap)];
	///            gr.cancelsTouchesInView = NO;
	///            [info.view addGestureRecognizer:gr];
	///            return info.view;
	///        }
	///        
	///        -(void) onEditorHidden:(UIView*)view inRow:(NSInteger)rowIndex {
	///            MyViewInfo* info = (MyViewInfo*)view.tag;
	///            info.view.tag = 0;
	///            for (UIGestureRecognizer* gr in info.view.gestureRecognizers) {
	///                [info.view removeGestureRecognizer:gr];
	///            }
	///        }
	///        
	///        -(void) updateValue:(UIView*)view inRow:(NSInteger)rowIndex {
	///            NSLog(@"update");
	///        }
	///        
	///        -(void) onEditorOpened:(UIView*)view inRow:(NSInteger)rowIndex {
	///            NSLog(@"open");
	///            MyViewInfo* info = (MyViewInfo*)view.tag;
	///            [info setUpdateLayoutAction:getGridSizeChangedHandlerAction(view)];
	///        }
	///        
	///        -(NSString*) postValue:(UIView*)view inRow:(NSInteger)rowIndex {
	///            NSLog(@"save");
	///            return nil;
	///        }
	///        
	///        -(void) onTap:(UIView*)view inRow:(NSInteger)rowIndex {
	///            MyViewInfo* info = (MyViewInfo*)view.tag;
	///            info.IsValid = !info.IsValid;
	///            [info setupView];
	///        }
	///        
	///        -(void) setCloseAction:(MivaFenEditViewCloseHandler)closeAction forView:(UIView*)view inRow:(NSInteger)rowIndex {
	///            setGridEditViewCloseHandlerAction(view, closeAction);
	///        }
	///        
	///        -(void) setUpdateLayoutAction:(MivaFenUpdateLayoutHandler)updateLayoutAction forView:(UIView*)view inRow:(NSInteger)rowIndex {
	///            setGridSizeChangedHandlerAction(view, updateLayoutAction);
	///        }
	///        
	///        -(void) setValueChangedAction:(MivaFenValueChangedHandler)valueChangedAction forView:(UIView*)view inRow:(NSInteger)rowIndex {
	///            setGridValueChangedAction(view, valueChangedAction);
	///        }
	///        
	///        -(NSString*) getErrorForView:(UIView*)view inRow:(NSInteger)rowIndex {
	///            MyViewInfo* info = (MyViewInfo*)view.tag;
	///            return info.error;
	///        }
	///        @end
	///    </code>
	///</example></para></remarks>
	/// <altmember cref="P:DevExpress.iOS.Grid.MivaFenControl.EditViewProvider" />
	/// <altmember cref="M:DevExpress.iOS.Grid.MivaFenControlImpl.UpdateFocusedRow" />
	[Protocol(Name = "MivaFenEditViewProvider", WrapperType = typeof(MivaFenEditViewProviderWrapper))]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetEditableView", Selector = "getEditableView:", ReturnType = typeof(UIView), ParameterType = new Type[] { typeof(int) }, ParameterByRef = new bool[] { false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "OnEditorHidden", Selector = "onEditorHidden:inRow:", ParameterType = new Type[] { typeof(UIView), typeof(int) }, ParameterByRef = new bool[] { false, false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "OnEditorOpened", Selector = "onEditorOpened:inRow:", ParameterType = new Type[] { typeof(UIView), typeof(int) }, ParameterByRef = new bool[] { false, false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "PostValue", Selector = "postValueForView:inRow:", ReturnType = typeof(NSString), ParameterType = new Type[] { typeof(UIView), typeof(int) }, ParameterByRef = new bool[] { false, false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "UpdateValue", Selector = "updateValueForView:inRow:", ParameterType = new Type[] { typeof(UIView), typeof(int) }, ParameterByRef = new bool[] { false, false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "OnTap", Selector = "onTap:inRow:", ParameterType = new Type[] { typeof(UIView), typeof(int) }, ParameterByRef = new bool[] { false, false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "SetCloseAction", Selector = "setCloseAction:forView:inRow:", ParameterType = new Type[] { typeof(Action<bool>), typeof(UIView), typeof(int) }, ParameterByRef = new bool[] { false, false, false }, ParameterBlockProxy = new Type[] { typeof(Trampolines.NIDActionArity1V0), null, null })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "SetUpdateLayoutAction", Selector = "setUpdateLayoutAction:forView:inRow:", ParameterType = new Type[] { typeof(Action), typeof(UIView), typeof(int) }, ParameterByRef = new bool[] { false, false, false }, ParameterBlockProxy = new Type[] { typeof(Trampolines.NIDAction), null, null })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "SetValueChangedAction", Selector = "setValueChangedAction:forView:inRow:", ParameterType = new Type[] { typeof(Action), typeof(UIView), typeof(int) }, ParameterByRef = new bool[] { false, false, false }, ParameterBlockProxy = new Type[] { typeof(Trampolines.NIDAction), null, null })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetCellError", Selector = "getErrorForView:inRow:", ReturnType = typeof(NSString), ParameterType = new Type[] { typeof(UIView), typeof(int) }, ParameterByRef = new bool[] { false, false })]
	public interface IDXGridEditViewProvider : INativeObject, IDisposable
	{
		// GetEditableView is the only member that takes no view. It hands a UIView out, while
		// every other member receives a view back together with a row index.
		[RequiredMemberAttribute]
		[Export("getEditableView:")]
		UIView GetEditableView(int rowIndex);

		// This is the static companion of GetEditableView, taking the implementing object as This.
		// Its body only throws You_Should_Not_Call_base_In_This_Method, so it offers no default
		// behaviour to fall back on.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static UIView _GetEditableView(IDXGridEditViewProvider This, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// This is required like every member here. A conforming native class that lacks
		// onEditorHidden:inRow: does not satisfy the protocol as this interface describes it.
		[RequiredMemberAttribute]
		[Export("onEditorHidden:inRow:")]
		void OnEditorHidden(UIView view, int rowIndex);

		// Same throwing companion pattern as _GetEditableView, here for OnEditorHidden.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _OnEditorHidden(IDXGridEditViewProvider This, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// The view and the row index arrive together. The row is a 32-bit int on the managed side.
		[RequiredMemberAttribute]
		[Export("onEditorOpened:inRow:")]
		void OnEditorOpened(UIView view, int rowIndex);

		// Throwing companion for OnEditorOpened. Calling it always raises
		// You_Should_Not_Call_base_In_This_Method.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _OnEditorOpened(IDXGridEditViewProvider This, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// The managed name PostValue maps to the selector postValueForView:inRow:, so a search by
		// managed name will not find the native method. The reply is an NSString.
		[RequiredMemberAttribute]
		[Export("postValueForView:inRow:")]
		NSString PostValue(UIView view, int rowIndex);

		// Throwing companion for PostValue. It returns nothing because it never completes.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static NSString _PostValue(IDXGridEditViewProvider This, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// The managed name UpdateValue maps to updateValueForView:inRow:, with the same ForView
		// wording as PostValue.
		[RequiredMemberAttribute]
		[Export("updateValueForView:inRow:")]
		void UpdateValue(UIView view, int rowIndex);

		// Throwing companion for UpdateValue.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _UpdateValue(IDXGridEditViewProvider This, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// This selector carries a view and a row like the editor callbacks, and returns nothing.
		[RequiredMemberAttribute]
		[Export("onTap:inRow:")]
		void OnTap(UIView view, int rowIndex);

		// Throwing companion for OnTap.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _OnTap(IDXGridEditViewProvider This, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// The BlockProxy type NIDActionArity1V0 lets a native block with one bool argument and no
		// result be presented to managed code as Action<bool>.
		[RequiredMemberAttribute]
		[Export("setCloseAction:forView:inRow:")]
		void SetCloseAction([BlockProxy(typeof(Trampolines.NIDActionArity1V0))] Action<bool> closeAction, UIView view, int rowIndex);

		// Throwing companion for SetCloseAction. It carries the same BlockProxy so that its
		// parameter is bridged the same way.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetCloseAction(IDXGridEditViewProvider This, [BlockProxy(typeof(Trampolines.NIDActionArity1V0))] Action<bool> closeAction, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// This callback takes no arguments, so it uses the plain NIDAction proxy, which maps to
		// Action.
		[RequiredMemberAttribute]
		[Export("setUpdateLayoutAction:forView:inRow:")]
		void SetUpdateLayoutAction([BlockProxy(typeof(Trampolines.NIDAction))] Action updateLayoutAction, UIView view, int rowIndex);

		// Throwing companion for SetUpdateLayoutAction.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetUpdateLayoutAction(IDXGridEditViewProvider This, [BlockProxy(typeof(Trampolines.NIDAction))] Action updateLayoutAction, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// This has the same no-argument block shape as SetUpdateLayoutAction, bridged through
		// NIDAction.
		[RequiredMemberAttribute]
		[Export("setValueChangedAction:forView:inRow:")]
		void SetValueChangedAction([BlockProxy(typeof(Trampolines.NIDAction))] Action valueChangedAction, UIView view, int rowIndex);

		// Throwing companion for SetValueChangedAction.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetValueChangedAction(IDXGridEditViewProvider This, [BlockProxy(typeof(Trampolines.NIDAction))] Action valueChangedAction, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// The managed name GetCellError maps to getErrorForView:inRow:. The reply is an NSString.
		[RequiredMemberAttribute]
		[Export("getErrorForView:inRow:")]
		NSString GetCellError(UIView view, int rowIndex);

		// Throwing companion for GetCellError.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static NSString _GetCellError(IDXGridEditViewProvider This, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// The DynamicDependency entries make trimming keep all ten interface methods, even when no
		// managed code calls them directly.
		[DynamicDependency("GetCellError(UIKit.UIView,System.Int32)")]
		[DynamicDependency("GetEditableView(System.Int32)")]
		[DynamicDependency("OnEditorHidden(UIKit.UIView,System.Int32)")]
		[DynamicDependency("OnEditorOpened(UIKit.UIView,System.Int32)")]
		[DynamicDependency("OnTap(UIKit.UIView,System.Int32)")]
		[DynamicDependency("PostValue(UIKit.UIView,System.Int32)")]
		[DynamicDependency("SetCloseAction(System.Action{System.Boolean},UIKit.UIView,System.Int32)")]
		[DynamicDependency("SetUpdateLayoutAction(System.Action,UIKit.UIView,System.Int32)")]
		[DynamicDependency("SetValueChangedAction(System.Action,UIKit.UIView,System.Int32)")]
		[DynamicDependency("UpdateValue(UIKit.UIView,System.Int32)")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDXGridEditViewProvider()
		{
			// GC.KeepAlive(null) only gives the static constructor a body. It keeps no object
			// alive.
			GC.KeepAlive (null);
		}

	}

	/// <summary>
	/// Each method sends its selector to this.Handle, which is held by BaseWrapper. No state is
	/// kept here beyond that handle.
	/// </summary>
	internal sealed class MivaFenEditViewProviderWrapper : BaseWrapper, IDXGridEditViewProvider
	{
		/// <summary>
		/// The runtime builds this wrapper from an existing native handle. Conditional preservation
		/// keeps the constructor only while the type itself survives trimming. owns is passed to
		/// BaseWrapper unchanged.
		/// </summary>
		[Preserve(Conditional = true)]
		public MivaFenEditViewProviderWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}

		[Export("getEditableView:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView GetEditableView(int rowIndex)
		{
			// The row index is sent as an int. Runtime.GetNSObject turns the returned handle into
			// a managed UIView and maps a nil reply to null, so callers should expect null here.
			// The ! only silences the nullable warning.
			return Runtime.GetNSObject<UIView>(ApiDefinition.Messaging.NativeHandle_objc_msgSend_int(this.Handle, Selector.GetHandle("getEditableView:"), rowIndex))!;
		}

		[Export("onEditorHidden:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnEditorHidden(UIView view, int rowIndex)
		{
			// GetNonNullHandle throws ArgumentNullException naming "view" when view is null. It
			// does so before any message reaches the native object.
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int(this.Handle, Selector.GetHandle("onEditorHidden:inRow:"), view.GetNonNullHandle(nameof(view)), rowIndex);
		}

		[Export("onEditorOpened:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnEditorOpened(UIView view, int rowIndex)
		{
			// Same shape as OnEditorHidden: a view handle plus an int row, with no reply.
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int(this.Handle, Selector.GetHandle("onEditorOpened:inRow:"), view.GetNonNullHandle(nameof(view)), rowIndex);
		}

		[Export("postValueForView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSString PostValue(UIView view, int rowIndex)
		{
			// The NSString reply goes through Runtime.GetNSObject, so a nil return from the native
			// side arrives as null.
			return Runtime.GetNSObject<NSString>(ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_int(this.Handle, Selector.GetHandle("postValueForView:inRow:"), view.GetNonNullHandle(nameof(view)), rowIndex))!;
		}

		[Export("updateValueForView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdateValue(UIView view, int rowIndex)
		{
			// The view check happens before the send, so a null view leaves the native object
			// untouched.
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int(this.Handle, Selector.GetHandle("updateValueForView:inRow:"), view.GetNonNullHandle(nameof(view)), rowIndex);
		}

		[Export("onTap:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnTap(UIView view, int rowIndex)
		{
			// The message is the same as for the editor callbacks apart from the selector.
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int(this.Handle, Selector.GetHandle("onTap:inRow:"), view.GetNonNullHandle(nameof(view)), rowIndex);
		}

		[Export("setCloseAction:forView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe void SetCloseAction([BlockProxy(typeof(Trampolines.NIDActionArity1V0))] Action<bool> closeAction, UIView view, int rowIndex)
		{
			// The delegate is checked before the view. When both closeAction and view are null,
			// the exception names closeAction, not view.
			if (closeAction == null)
				throw new ArgumentNullException("closeAction");
			// The view handle is fetched before the block is created. A null view therefore throws
			// while no BlockLiteral exists yet, so nothing escapes the finally that disposes it.
			NativeHandle viewHandle = view.GetNonNullHandle(nameof(view));
			// CreateBlock wraps closeAction in a BlockLiteral struct. Native code that invokes the
			// block ends up calling closeAction with its single bool.
			BlockLiteral block_closeAction = Trampolines.SDActionArity1V0.CreateBlock(closeAction);
			// The try starts only after the block exists, so the finally always has a live block
			// to dispose.
			try {
				// The address of a stack local is taken, hence the unsafe method. The pointer is
				// valid only until this method returns.
				BlockLiteral *block_ptr_closeAction = &block_closeAction;
				// The block pointer is cast to NativeHandle so it can travel as the first object
				// argument, followed by the view handle and the int row.
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_int(this.Handle, Selector.GetHandle("setCloseAction:forView:inRow:"), (NativeHandle)(IntPtr) block_ptr_closeAction, viewHandle, rowIndex);
			} finally {
				// Dispose runs even if the send throws and releases what the block holds. A native
				// receiver that needs the action after this call must copy the block during the
				// call.
				block_closeAction.Dispose ();
			}
		}

		[Export("setUpdateLayoutAction:forView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe void SetUpdateLayoutAction([BlockProxy(typeof(Trampolines.NIDAction))] Action updateLayoutAction, UIView view, int rowIndex)
		{
			// As in SetCloseAction, the delegate check comes first and throws
			// ArgumentNullException naming updateLayoutAction.
			if (updateLayoutAction == null)
				throw new ArgumentNullException("updateLayoutAction");
			// Fetching the view handle before the block means a null view throws with no block to
			// clean up.
			NativeHandle viewHandle = view.GetNonNullHandle(nameof(view));
			// SDAction wraps a no-argument Action, matching the NIDAction proxy on the parameter.
			BlockLiteral block_updateLayoutAction = Trampolines.SDAction.CreateBlock(updateLayoutAction);
			try {
				// The stack address stays valid only for the duration of the send below.
				BlockLiteral *block_ptr_updateLayoutAction = &block_updateLayoutAction;
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_int(this.Handle, Selector.GetHandle("setUpdateLayoutAction:forView:inRow:"), (NativeHandle)(IntPtr) block_ptr_updateLayoutAction, viewHandle, rowIndex);
			} finally {
				// The block is released here, so a native receiver keeps the callback only if it
				// copied the block.
				block_updateLayoutAction.Dispose ();
			}
		}

		[Export("setValueChangedAction:forView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe void SetValueChangedAction([BlockProxy(typeof(Trampolines.NIDAction))] Action valueChangedAction, UIView view, int rowIndex)
		{
			// The null check comes first, so with both arguments null the exception names
			// valueChangedAction.
			if (valueChangedAction == null)
				throw new ArgumentNullException("valueChangedAction");
			NativeHandle viewHandle = view.GetNonNullHandle(nameof(view));
			// Same no-argument SDAction block as SetUpdateLayoutAction, built only after the view
			// check has passed.
			BlockLiteral block_valueChangedAction = Trampolines.SDAction.CreateBlock(valueChangedAction);
			try {
				BlockLiteral *block_ptr_valueChangedAction = &block_valueChangedAction;
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_int(this.Handle, Selector.GetHandle("setValueChangedAction:forView:inRow:"), (NativeHandle)(IntPtr) block_ptr_valueChangedAction, viewHandle, rowIndex);
			} finally {
				// Dispose in finally ends the block's lifetime whether or not the send succeeded.
				block_valueChangedAction.Dispose ();
			}
		}

		[Export("getErrorForView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSString GetCellError(UIView view, int rowIndex)
		{
			// A nil reply becomes null through Runtime.GetNSObject. The managed name differs from
			// the selector getErrorForView:inRow: that is sent.
			return Runtime.GetNSObject<NSString>(ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_int(this.Handle, Selector.GetHandle("getErrorForView:inRow:"), view.GetNonNullHandle(nameof(view)), rowIndex))!;
		}

	}
}
