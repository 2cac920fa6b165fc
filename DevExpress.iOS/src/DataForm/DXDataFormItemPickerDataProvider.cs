using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.DataForm {
	// @protocol DXDataFormItemPickerDataProvider <NSObject>
	[BaseType(typeof(NSObject))]
	[Protocol(Name = "DXDataFormItemPickerDataProvider")]
	[Model]
	interface DXDataFormItemPickerDataProvider {
		// @required -(NSArray * _Nonnull)getPickerData;
		[Abstract]
		[Export("getPickerData")]
		NSArray GetPickerData();

		// @required -(BOOL)isPickerSourceUpdated;
		[Abstract]
		[Export("isPickerSourceUpdated")]
		bool IsPickerSourceUpdated();
	}
}
