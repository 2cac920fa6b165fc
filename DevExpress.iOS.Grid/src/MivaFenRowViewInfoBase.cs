using DevExpress.iOS.EditorsInternal;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid {
	// @interface MivaFenRowViewInfoBase : MivaFenViewInfoBase
	[BaseType(typeof(MivaFenViewInfoBase))]
	interface MivaFenRowViewInfoBase {
		// @property (nonatomic, strong) UIColor * _Nullable borderColor;
		[Export("borderColor", ArgumentSemantic.Strong)]
		UIColor BorderColor { get; set; }

		// @property (nonatomic, strong) UIColor * _Nullable bottomBorderColor;
		[Export("bottomBorderColor", ArgumentSemantic.Strong)]
		UIColor BottomBorderColor { get; set; }

		// @property (nonatomic) BOOL bottomColumn;
		[Export("bottomColumn")]
		bool BottomColumn { get; set; }

		// @property (nonatomic) float bottomLineThickness;
		[Export("bottomLineThickness")]
		float BottomLineThickness { get; set; }

		// @property (nonatomic) UIEdgeInsets edgeInsets;
		[Export("edgeInsets", ArgumentSemantic.Assign)]
		UIEdgeInsets EdgeInsets { get; set; }

		// @property (nonatomic) float topLineThickness;
		[Export("topLineThickness")]
		float TopLineThickness { get; set; }
	}
}
