using Foundation;
using ObjCRuntime;
using CoreGraphics;
using CoreAnimation;
using UIKit;
using MapKit;
using CoreLocation;

namespace DevExpress.iOS.DataForm {
	// @protocol DXDataFormEditorItem <NSObject>
	[BaseType(typeof(NSObject))]
	[Protocol(Name = "DXDataFormEditorItem", IsInformal = true)]
	[Model]
	interface DXDataFormEditorItem {
		/// <summary>
		/// Weak semantic: the binding holds no strong reference to the editor view, so the native
		/// item must keep it alive; it can read back as null once released even though the contract
		/// requires it.
		/// </summary>
		[Abstract]
		[Export("editor", ArgumentSemantic.Weak)]
		UIView Editor { get; }

		/// <summary>
		/// Read-only property with no setter exported; implementers report the value, callers
		/// cannot assign it.
		/// </summary>
		[Abstract]
		[Export("resolveLostFocusInside")]
		bool ResolveLostFocusInside { get; }

		// @required -(void)configure;
		[Abstract]
		[Export("configure")]
		void Configure();

		// @required -(NSObject * _Nonnull)getValue;
		[Abstract]
		[Export("getValue")]
		NSObject GetValue();

		// @required @property (assign, nonatomic) BOOL isActive;
		[Abstract]
		[Export("isActive")]
		bool IsActive { get; set; }

		// @required @property (assign, nonatomic) BOOL isReadOnly;
		[Abstract]
		[Export("isReadOnly")]
		bool IsReadOnly { get; set; }

		// @required -(DataFormValidationError * _Nullable)postValidate;
		[Abstract]
		[return: NullAllowed]
		[Export("postValidate")]
		DataFormValidationError PostValidate();

		// @required -(void)postValue;
		[Abstract]
		[Export("postValue")]
		void PostValue();

		// @required -(DataFormValidationError * _Nullable)preValidate;
		[Abstract]
		[return: NullAllowed]
		[Export("preValidate")]
		DataFormValidationError PreValidate();

		// @required -(void)updateValue;
		[Abstract]
		[Export("updateValue")]
		void UpdateValue();

		// @required -(DataFormValidationError * _Nullable)validate;
		[Abstract]
		[return: NullAllowed]
		[Export("validate")]
		DataFormValidationError Validate();
	}
}
