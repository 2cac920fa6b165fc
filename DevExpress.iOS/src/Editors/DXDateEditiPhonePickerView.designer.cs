namespace DevExpress.iOS.Editors {
	using System;
	using System.Diagnostics.CodeAnalysis;
	
	using ObjCRuntime;
	using Foundation;
	using UIKit;
	using CoreGraphics;
	using CoreAnimation;
	
	// @protocol DXDateEditPickerDelegate <NSObject>
	[Protocol(Name = "DXDateEditPickerDelegate", WrapperType = typeof(DateEditPickerDelegateWrapper))]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "UpdatePickerProperties", Selector = "updatePickerProperties")]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "Show", Selector = "show")]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "Dismiss", Selector = "dismiss")]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "IsFirstResponder", Selector = "isFirstResponder", ReturnType = typeof(bool))]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "IsNativePicker", Selector = "isNativePicker", ReturnType = typeof(bool))]
	public interface IDateEditPickerDelegate : INativeObject, IDisposable {
		[RequiredMember]
		[Export("updatePickerProperties")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdatePickerProperties()
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _UpdatePickerProperties(IDateEditPickerDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[RequiredMember]
		[Export("show")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void Show()
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _Show(IDateEditPickerDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[RequiredMember]
		[Export("dismiss")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void Dismiss()
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _Dismiss(IDateEditPickerDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[RequiredMember]
		[Export("isFirstResponder")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsFirstResponder()
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static bool _IsFirstResponder(IDateEditPickerDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[RequiredMember]
		[Export("isNativePicker")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsNativePicker()
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static bool _IsNativePicker(IDateEditPickerDelegate This)
		{
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		
		[DynamicDependency("Dismiss()")]
		[DynamicDependency("IsFirstResponder()")]
		[DynamicDependency("IsNativePicker()")]
		[DynamicDependency("Show()")]
		[DynamicDependency("UpdatePickerProperties()")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDateEditPickerDelegate()
		{
			GC.KeepAlive(null);
		}
	}
	
	internal sealed class DateEditPickerDelegateWrapper : BaseWrapper, IDateEditPickerDelegate {
		[Preserve(Conditional = true)]
		public DateEditPickerDelegateWrapper(NativeHandle handle, bool owns) : base(handle, owns)
		{
		}
		
		[Export("updatePickerProperties")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdatePickerProperties()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("updatePickerProperties"));
		}
		
		[Export("show")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void Show()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("show"));
		}
		
		[Export("dismiss")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void Dismiss()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("dismiss"));
		}
		
		[Export("isFirstResponder")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsFirstResponder()
		{
			return global::ApiDefinition.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("isFirstResponder")) != 0;
		}
		
		[Export("isNativePicker")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsNativePicker()
		{
			return global::ApiDefinition.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("isNativePicker")) != 0;
		}
	}
}
