using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Editors {

	// @interface DXDateEdit : DXPickerEditBase
	[BaseType (typeof (DXPickerEditBase))]
	interface DXDateEdit {

		// @property BOOL setDateOnShowDialog;
		[Export ("setDateOnShowDialog")]
		bool SetDateOnShowDialog { get; set; }

		// -(void)clearCurrentDate;
		[Export ("clearCurrentDate")]
		void ClearCurrentDate ();

		// -(void)forceDateChanged;
		[Export ("forceDateChanged")]
		void ForceDateChanged ();

		// -(void)hideDateDialog;
		[Export ("hideDateDialog")]
		void HideDateDialog ();

		// -(void)setCurrentDate:(NSInteger)year :(NSInteger)month :(NSInteger)day;
		[Export ("setCurrentDate:::")]
		void SetCurrentDate (int year, int month, int day);

		// -(void)setMaxDate:(NSInteger)year :(NSInteger)month :(NSInteger)day;
		[Export ("setMaxDate:::")]
		void SetMaxDate (int year, int month, int day);

		// -(void)setMinDate:(NSInteger)year :(NSInteger)month :(NSInteger)day;
		[Export ("setMinDate:::")]
		void SetMinDate (int year, int month, int day);

		// -(void)showDateDialog;
		[Export ("showDateDialog")]
		void ShowDateDialog ();

		// @property (copy, nonatomic) NSString * format;
		[Export ("format")]
		string Format { get; set; }

		// @property (copy, nonatomic) NSString * localeIdentifier;
		[Export ("localeIdentifier")]
		string Culture { get; set; }

		// @property BOOL showPickerIcon;
		[Export ("showPickerIcon")]
		bool ShowDateIcon { get; set; }

		// @property (readonly, nonatomic) DXIconSettings * dateIcon;
		[Export ("dateIcon")]
		DXIconSettings DateIcon { get; }

		// @property (nonatomic) id<DXDisplayDateProvider> displayProvider;
		[Export ("displayProvider")]
		IDXDisplayDateProvider DisplayDateProvider { get; set; }

		// @property (weak, nonatomic) DateEditDelegate * dateDelegate;
		[NullAllowed, Export ("dateDelegate", ArgumentSemantic.Weak)]
		NSObject WeakDateDelegate { get; set; }

		/// <summary>
		/// Typed view over WeakDateDelegate; both read and write the same native dateDelegate slot.
		/// That slot is weak, so the native control never keeps the delegate alive. The app must
		/// hold its own reference to the DateEditDelegate, or the object can be collected and date
		/// callbacks stop without any error. Assigning null detaches the delegate. If an object of
		/// another type was set through WeakDateDelegate, this getter returns null.
		/// </summary>
		[Wrap ("WeakDateDelegate")]
		DateEditDelegate DateDelegate { get; set; }

		// @property (weak, nonatomic) DateEditPickerDelegate * datePickerDelegate;
		[NullAllowed, Export ("datePickerDelegate", ArgumentSemantic.Weak)]
		NSObject WeakDatePickerDelegate { get; set; }

		/// <summary>
		/// Typed view over WeakDatePickerDelegate, with the same weak ownership rule as
		/// DateDelegate. The native side holds no strong reference, so the DateEditPickerDelegate
		/// must be kept alive by app code for as long as picker callbacks are wanted. Assigning
		/// null detaches it.
		/// </summary>
		[Wrap ("WeakDatePickerDelegate")]
		DateEditPickerDelegate DatePickerDelegate { get; set; }
	}

	// @interface DXDateIconSettings : DXIconSettings
	[BaseType (typeof (DXIconSettings))]
	interface DXDateIconSettings {
	}

	// @interface DXContentContainerController : NSObject
	[BaseType (typeof (NSObject), Name = "DXContentContainerController")]
	[Model, Protocol]
	interface DXContentContainerController
	{
		// -(BOOL)close:(BOOL)onLostFocus;
		[Export ("close:")]
		bool Close (bool onLostFocus);

		// -(void)show;
		[Export ("show")]
		void Show ();

		// -(void)update;
		[Export ("update")]
		void Update ();


		// -(BOOL)isOpened;
		[Export ("isOpened")]
		bool IsOpened { get; }

	}

    // @protocol DXDataDelegate <NSObject>
    [Protocol(Name = "DXDataDelegate")]
    [Model]
    [BaseType(typeof(NSObject), Name = "DXDataDelegate")]
    interface DXDataDelegate
    {
        // @required -(void)updateVisualData;
        [Abstract]
        [Export("updateVisualData")]
        void UpdateVisualData();
    }
}
