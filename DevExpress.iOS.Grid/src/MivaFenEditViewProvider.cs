using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using CoreFoundation;
using CoreGraphics;
using CoreImage;
using CoreLocation;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid
{
	///<summary>A delegate that defines regular views that can be embedded into the grid as cells, groups, footers, or headers.</summary>
	///<remarks><para>Use the <see cref="M:DevExpress.iOS.Grid.MivaFenEditViewProvider.SetUpdateLayoutAction(System.Action,UIKit.UIView,System.Int32)" /> method to embed custom views into grid rows.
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
	///<altmember cref="P:DevExpress.iOS.Grid.MivaFenControl.EditViewProvider" />
	///<altmember cref="M:DevExpress.iOS.Grid.MivaFenControlImpl.UpdateFocusedRow" />
	[Protocol]
	[Register("ApiDefinition__DevExpress_iOS_Grid_MivaFenEditViewProvider", false)]
	[Model]
	public abstract class MivaFenEditViewProvider : NSObject, IDXGridEditViewProvider, INativeObject, IDisposable
	{
		/// <summary>
		/// Parameterless constructor exported as "init" so the Objective-C runtime can create a
		/// managed subclass instance. The native object is initialised through the superclass,
		/// never through this class's own selector.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		protected MivaFenEditViewProvider() : base(NSObjectFlag.Empty)
		{
			// This class is a model with no native implementation of its own, so every message
			// must go to the superclass. IsDirectBinding is false in every constructor here so
			// that sends use the super path.
			IsDirectBinding = false;
			// InitializeHandle must run before the object is used. It stores the handle returned
			// by init and fails if init returned no object.
			InitializeHandle((NativeHandle)ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
		}

		/// <summary>
		/// Constructor for derived bindings that create the native object themselves. It leaves the
		/// handle unset, so the caller must initialise it before use.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected MivaFenEditViewProvider(NSObjectFlag t) : base(t)
		{
			IsDirectBinding = false;
		}

		/// <summary>
		/// Wraps an existing native instance without sending init. Kept protected internal so the
		/// runtime can build the managed peer when the object first crosses from native code.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal MivaFenEditViewProvider(NativeHandle handle) : base(handle)
		{
			IsDirectBinding = false;
		}

		/// <summary>
		/// Native selector for the error text of a cell's edit view. A subclass that the grid uses
		/// must override this and every other exported member below; the base bodies only throw.
		/// </summary>
		[Export("getErrorForView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString GetCellError(UIView view, int rowIndex)
		{
			// The base body throws rather than returning a default. An override that calls base
			// therefore fails at once instead of silently handing the grid a null.
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		/// <summary>
		/// Returns the view embedded in the row with the given index. The grid may ask again for
		/// the same row, so the view should stay stable for that row while it is shown.
		/// </summary>
		[Export("getEditableView:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView GetEditableView(int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		/// <summary>
		/// Called when the editor in a row closes. This is where per-row wiring such as gesture
		/// recognizers or tags should be undone so that a reused view does not keep stale state.
		/// </summary>
		[Export("onEditorHidden:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnEditorHidden(UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		/// <summary>
		/// Called after the view is placed in the row. Callbacks that depend on the view being live
		/// belong here rather than in GetEditableView.
		/// </summary>
		[Export("onEditorOpened:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnEditorOpened(UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		/// <summary>
		/// Tap forwarded by the grid for the given row's view; the row index matches the one passed
		/// to GetEditableView.
		/// </summary>
		[Export("onTap:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnTap(UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		/// <summary>
		/// Returns the text the grid stores when the edit is committed. The selector is
		/// postValueForView:inRow:, not postValue:inRow:.
		/// </summary>
		[Export("postValueForView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString PostValue(UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		/// <summary>
		/// Receives a native block that closes the editor; its bool argument goes through the
		/// NIDActionArity1V0 proxy. Keep the delegate if the view needs to close itself later.
		/// </summary>
		[Export("setCloseAction:forView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void SetCloseAction([BlockProxy(typeof(Trampolines.NIDActionArity1V0))] Action<bool> closeAction, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		/// <summary>
		/// Receives the action to invoke when the custom view's size changes so the grid can re-lay
		/// out the row. Calling it after the editor has closed is not covered by this contract.
		/// </summary>
		[Export("setUpdateLayoutAction:forView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void SetUpdateLayoutAction([BlockProxy(typeof(Trampolines.NIDAction))] Action updateLayoutAction, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		/// <summary>
		/// Receives the action the view calls after its value changes, so the grid can react before
		/// PostValue is asked for the final text.
		/// </summary>
		[Export("setValueChangedAction:forView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void SetValueChangedAction([BlockProxy(typeof(Trampolines.NIDAction))] Action valueChangedAction, UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		/// <summary>
		/// The grid asks the view to refresh from the current row value; no return value is
		/// expected.
		/// </summary>
		[Export("updateValueForView:inRow:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateValue(UIView view, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
	}
}
