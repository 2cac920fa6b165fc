namespace DevExpress.iOS.Editors {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	
	using ObjCRuntime;
	using Foundation;
	using UIKit;
	using CoreGraphics;
	using CoreAnimation;
	
	// @protocol DXDateEditDelegate <NSObject>
	[Protocol(Name = "DXDateEditDelegate", WrapperType = typeof(DateEditDelegateWrapper))]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DateEditDidChangeTime", Selector = "dateEditDidChangeTime:hour:minute:", ParameterType = new Type[] { typeof(DXPickerEditBase), typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false, false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DateEditDidChangeDate", Selector = "dateEditDidChangeDate:year:month:day:", ParameterType = new Type[] { typeof(DXPickerEditBase), typeof(int), typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false, false, false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DateEditDidChangeMinDate", Selector = "dateEditDidChangeMinDate:minDateYear:minDateMonth:minDateDay:", ParameterType = new Type[] { typeof(DXPickerEditBase), typeof(int), typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false, false, false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DateEditDidChangeMaxDate", Selector = "dateEditDidChangeMaxDate:maxDateYear:maxDateMonth:maxDateDay:", ParameterType = new Type[] { typeof(DXPickerEditBase), typeof(int), typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false, false, false })]
	public interface IDateEditDelegate : INativeObject, IDisposable {
		[RequiredMember]
		[Export("dateEditDidChangeTime:hour:minute:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DateEditDidChangeTime(DXPickerEditBase dateEdit, int hour, int minute)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _DateEditDidChangeTime(IDateEditDelegate This, DXPickerEditBase dateEdit, int hour, int minute)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[RequiredMember]
		[Export("dateEditDidChangeDate:year:month:day:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DateEditDidChangeDate(DXPickerEditBase dateEdit, int year, int month, int day)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _DateEditDidChangeDate(IDateEditDelegate This, DXPickerEditBase dateEdit, int year, int month, int day)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[RequiredMember]
		[Export("dateEditDidChangeMinDate:minDateYear:minDateMonth:minDateDay:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DateEditDidChangeMinDate(DXPickerEditBase dateEdit, int year, int month, int day)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _DateEditDidChangeMinDate(IDateEditDelegate This, DXPickerEditBase dateEdit, int year, int month, int day)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[RequiredMember]
		[Export("dateEditDidChangeMaxDate:maxDateYear:maxDateMonth:maxDateDay:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DateEditDidChangeMaxDate(DXPickerEditBase dateEdit, int year, int month, int day)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _DateEditDidChangeMaxDate(IDateEditDelegate This, DXPickerEditBase dateEdit, int year, int month, int day)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[DynamicDependency("DateEditDidChangeDate(DevExpress.iOS.Editors.DXPickerEditBase,System.Int32,System.Int32,System.Int32)")]
		[DynamicDependency("DateEditDidChangeMaxDate(DevExpress.iOS.Editors.DXPickerEditBase,System.Int32,System.Int32,System.Int32)")]
		[DynamicDependency("DateEditDidChangeMinDate(DevExpress.iOS.Editors.DXPickerEditBase,System.Int32,System.Int32,System.Int32)")]
		[DynamicDependency("DateEditDidChangeTime(DevExpress.iOS.Editors.DXPickerEditBase,System.Int32,System.Int32)")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDateEditDelegate()
		{
			GC.KeepAlive(null);
		}
	}
	
	internal sealed class DateEditDelegateWrapper : BaseWrapper, IDateEditDelegate {
		[Preserve(Conditional = true)]
		public DateEditDelegateWrapper(NativeHandle handle, bool owns) : base(handle, owns)
		{
		}
		
		[Export("dateEditDidChangeTime:hour:minute:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DateEditDidChangeTime(DXPickerEditBase dateEdit, int hour, int minute)
		{
			NativeHandle native_dateEdit = NativeObjectExtensions.GetNonNullHandle(dateEdit, "dateEdit");
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int_int(this.Handle, Selector.GetHandle("dateEditDidChangeTime:hour:minute:"), native_dateEdit, hour, minute);
		}
		
		[Export("dateEditDidChangeDate:year:month:day:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DateEditDidChangeDate(DXPickerEditBase dateEdit, int year, int month, int day)
		{
			NativeHandle native_dateEdit = NativeObjectExtensions.GetNonNullHandle(dateEdit, "dateEdit");
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int_int_int(this.Handle, Selector.GetHandle("dateEditDidChangeDate:year:month:day:"), native_dateEdit, year, month, day);
		}
		
		[Export("dateEditDidChangeMinDate:minDateYear:minDateMonth:minDateDay:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DateEditDidChangeMinDate(DXPickerEditBase dateEdit, int year, int month, int day)
		{
			NativeHandle native_dateEdit = NativeObjectExtensions.GetNonNullHandle(dateEdit, "dateEdit");
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int_int_int(this.Handle, Selector.GetHandle("dateEditDidChangeMinDate:minDateYear:minDateMonth:minDateDay:"), native_dateEdit, year, month, day);
		}
		
		[Export("dateEditDidChangeMaxDate:maxDateYear:maxDateMonth:maxDateDay:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DateEditDidChangeMaxDate(DXPickerEditBase dateEdit, int year, int month, int day)
		{
			NativeHandle native_dateEdit = NativeObjectExtensions.GetNonNullHandle(dateEdit, "dateEdit");
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int_int_int(this.Handle, Selector.GetHandle("dateEditDidChangeMaxDate:maxDateYear:maxDateMonth:maxDateDay:"), native_dateEdit, year, month, day);
		}
	}
	
	[Protocol]
	[Register("ApiDefinition__DevExpress_iOS_Editors_DateEditDelegate", false)]
	[Model]
	public abstract class DateEditDelegate : NSObject, IDateEditDelegate {
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		protected DateEditDelegate() : base(NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DateEditDelegate(NSObjectFlag t) : base(t)
		{
			IsDirectBinding = false;
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DateEditDelegate(NativeHandle handle) : base(handle)
		{
			IsDirectBinding = false;
		}
		
		[Export("dateEditDidChangeDate:year:month:day:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DateEditDidChangeDate(DXPickerEditBase dateEdit, int year, int month, int day)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[Export("dateEditDidChangeMaxDate:maxDateYear:maxDateMonth:maxDateDay:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DateEditDidChangeMaxDate(DXPickerEditBase dateEdit, int year, int month, int day)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[Export("dateEditDidChangeMinDate:minDateYear:minDateMonth:minDateDay:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DateEditDidChangeMinDate(DXPickerEditBase dateEdit, int year, int month, int day)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[Export("dateEditDidChangeTime:hour:minute:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DateEditDidChangeTime(DXPickerEditBase dateEdit, int hour, int minute)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
	}
}
