using Foundation;
using ObjCRuntime;
using UIKit;

namespace MELLEVEX
{
	// @interface MelleVexQuickViewCatalogObjectEvent : MelleVexCatalogObjectEvent
	[BaseType (typeof(MelleVexCatalogObjectEvent))]
	[Register ("MelleVexQuickViewCatalogObjectEvent", true)]
	interface MelleVexQuickViewCatalogObjectEvent
	{
		// -(instancetype)initWithCatalogObject:(MelleVexCatalogObject * _Nonnull)catalogObject __attribute__((objc_designated_initializer));
		[New]
		[Export ("initWithCatalogObject:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexCatalogObject catalogObject);
	}

	// @interface MelleVexRemoveFromCartEvent : MelleVexCartEvent
	[BaseType (typeof(MelleVexCartEvent))]
	[Register ("MelleVexRemoveFromCartEvent", true)]
	interface MelleVexRemoveFromCartEvent
	{
		// -(instancetype)initWithLineItem:(MelleVexLineItem * _Nonnull)lineItem __attribute__((objc_designated_initializer));
		[New]
		[Export ("initWithLineItem:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexLineItem lineItem);
	}

	// @interface MelleVexReplaceCartEvent : MelleVexCartEvent
	[BaseType (typeof(MelleVexCartEvent))]
	[Register ("MelleVexReplaceCartEvent", true)]
	interface MelleVexReplaceCartEvent
	{
		// -(instancetype)initWithLineItems:(NSArray<MelleVexLineItem *> * _Nonnull)lineItems __attribute__((objc_designated_initializer));
		[New]
		[Export ("initWithLineItems:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexLineItem[] lineItems);
	}

	// @interface MelleVexReturnOrderEvent : MelleVexOrderEvent
	[BaseType (typeof(MelleVexOrderEvent))]
	[Register ("MelleVexReturnOrderEvent", true)]
	interface MelleVexReturnOrderEvent
	{
		// -(instancetype)initWithOrder:(MelleVexOrder * _Nonnull)order __attribute__((objc_designated_initializer));
		[New]
		[Export ("initWithOrder:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexOrder order);
	}

	// @interface MelleVexReviewCatalogObjectEvent : MelleVexCatalogObjectEvent
	[BaseType (typeof(MelleVexCatalogObjectEvent))]
	[Register ("MelleVexReviewCatalogObjectEvent", true)]
	interface MelleVexReviewCatalogObjectEvent
	{
		// -(instancetype)initWithCatalogObject:(MelleVexCatalogObject * _Nonnull)catalogObject __attribute__((objc_designated_initializer));
		[New]
		[Export ("initWithCatalogObject:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexCatalogObject catalogObject);
	}

	// @interface MelleVexScreenEntry : MelleVexBehavior
	[BaseType (typeof(MelleVexBehavior))]
	[Register ("MelleVexScreenEntry", true)]
	interface MelleVexScreenEntry
	{
	}

	// @interface MelleVexSecurePrefs : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	[Register ("MelleVexSecurePrefs", true)]
	interface MelleVexSecurePrefs
	{
		// -(void)clearAll;
		[Export ("clearAll")]
		void ClearAll ();

		// -(void)removeWithKey:(NSString * _Nonnull)key;
		[Export ("removeWithKey:")]
		void Remove (string key);

		// -(void)setBool:(BOOL)value for:(NSString * _Nonnull)key;
		[Export ("setBool:for:")]
		void SetBool (bool value, string key);

		// -(void)setDouble:(double)value for:(NSString * _Nonnull)key;
		[Export ("setDouble:for:")]
		void SetDouble (double value, string key);

		// -(void)setFloat:(float)value for:(NSString * _Nonnull)key;
		[Export ("setFloat:for:")]
		void SetFloat (float value, string key);

		// -(void)setInt:(NSInteger)value for:(NSString * _Nonnull)key;
		[Export ("setInt:for:")]
		void SetInt (nint value, string key);

		// -(void)setString:(NSString * _Nonnull)value for:(NSString * _Nonnull)key;
		[Export ("setString:for:")]
		void SetString (string value, string key);

		// -(NSString * _Nullable)stringForKey:(NSString * _Nonnull)key;
		[Export ("stringForKey:")]
		string? StringForKey (string key);
	}
}
