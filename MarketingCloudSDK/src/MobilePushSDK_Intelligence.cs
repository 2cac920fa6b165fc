/*
 * Builds the cart item, cart and order dictionaries consumed by the native MobilePushSDK tracking
 * calls and sends tracking events, with each method forwarding one Objective-C message to the
 * instance's handle. Data flows bottom up. CartItemDictionary results are collected into an
 * NSObject array for CartDictionary, and that result feeds TrackCartContents. It also feeds
 * OrderDictionary, together with an order number, shipping and discount, and the order result
 * feeds TrackCartConversion. Strings are converted with CFString.CreateNative and released right
 * after the native call, while NSObject arguments are passed by their existing handles.
 * GetPiIdentifier and SetPiIdentifier read and write a string identifier on the native side.
 */
using UIKit;
using ObjCRuntime;
using CoreFoundation;
using Foundation;
using MarketingCloudSDK;

#nullable enable

namespace MarketingCloudSDK {
	public static class MobilePushSDK_Intelligence {
		[Export ("quaneno_cartDictionaryWithCartItemDictionaryArray:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static global::Foundation.NSDictionary? CartDictionary (this MobilePushSDK This, global::Foundation.NSObject[] cartItemDictionaryArray)
		{
			// The array is checked explicitly because NSArray.FromNSObjects builds a new native
			// array from it instead of using an existing handle.
			if (cartItemDictionaryArray is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (cartItemDictionaryArray));
			// The temporary NSArray only carries the elements across, so it is disposed once the
			// native method has returned, and the result is held in a local until then.
			var cartItemDictionaryArray__arrayVar__ = NSArray.FromNSObjects (cartItemDictionaryArray);
			var nsDictionary__arrayVar___quaneno_cartDictionaryWithCartItemDictionaryArray_ = Runtime.GetNSObject<global::Foundation.NSDictionary> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_cartDictionaryWithCartItemDictionaryArray:"), cartItemDictionaryArray__arrayVar__.Handle));
			cartItemDictionaryArray__arrayVar__.Dispose ();
			return nsDictionary__arrayVar___quaneno_cartDictionaryWithCartItemDictionaryArray_;
		}

		[Export ("quaneno_cartItemDictionaryWithPrice:quantity:item:uniqueId:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static global::Foundation.NSDictionary? CartItemDictionary (this MobilePushSDK This, global::Foundation.NSNumber price, global::Foundation.NSNumber quantity, string item, string uniqueId)
		{
			// Both NSNumber handles are fetched, and so null-checked, before any native string is
			// created, so a null number throws without leaving an unreleased CFString.
			var price__handle__ = price.GetNonNullHandle (nameof (price));
			var quantity__handle__ = quantity.GetNonNullHandle (nameof (quantity));
			if (item is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (item));
			var item__handle__ = CFString.CreateNative (item);
			// uniqueId has no null check, unlike item, so a null uniqueId is handed on as a nil
			// string instead of being rejected.
			var uniqueId__handle__ = CFString.CreateNative (uniqueId);
			var nsDictionary__overload___quaneno_cartItemDictionaryWithPrice_quantity_item_uniqueId_ = Runtime.GetNSObject<global::Foundation.NSDictionary> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_cartItemDictionaryWithPrice:quantity:item:uniqueId:"), price__handle__, quantity__handle__, item__handle__, uniqueId__handle__));
			// Both native strings are released only after the native call has returned, because it
			// reads them during the call.
			CFString.ReleaseNative (item__handle__);
			CFString.ReleaseNative (uniqueId__handle__);
			return nsDictionary__overload___quaneno_cartItemDictionaryWithPrice_quantity_item_uniqueId_;
		}

		[Export ("quaneno_piIdentifier")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string GetPiIdentifier (this MobilePushSDK This)
		{
			// CFString.FromHandle copies the returned native string into a managed string, and the
			// null-forgiving operator only asserts a non-null result to match the non-nullable
			// return type.
			return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_piIdentifier")))!;
		}

		[Export ("quaneno_orderDictionaryWithOrderNumber:shipping:discount:cart:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static global::Foundation.NSDictionary? OrderDictionary (this MobilePushSDK This, string orderNumber, global::Foundation.NSNumber shipping, global::Foundation.NSNumber discount, global::Foundation.NSDictionary cartDictionary)
		{
			// orderNumber is checked first, then the three object arguments, and only after that
			// is the native string created, so any argument failure throws before there is
			// anything to release.
			if (orderNumber is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (orderNumber));
			var shipping__handle__ = shipping.GetNonNullHandle (nameof (shipping));
			var discount__handle__ = discount.GetNonNullHandle (nameof (discount));
			var cartDictionary__handle__ = cartDictionary.GetNonNullHandle (nameof (cartDictionary));
			var orderNumber__handle__ = CFString.CreateNative (orderNumber);
			// Arguments reach the native side in selector order, with orderNumber first, even
			// though the handles were prepared in a different order.
			var nsDictionary__overload___quaneno_orderDictionaryWithOrderNumber_shipping_discount_cart_ = Runtime.GetNSObject<global::Foundation.NSDictionary> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_orderDictionaryWithOrderNumber:shipping:discount:cart:"), orderNumber__handle__, shipping__handle__, discount__handle__, cartDictionary__handle__));
			CFString.ReleaseNative (orderNumber__handle__);
			return nsDictionary__overload___quaneno_orderDictionaryWithOrderNumber_shipping_discount_cart_;
		}

		[Export ("quaneno_setPiIdentifier:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool SetPiIdentifier (this MobilePushSDK This, string identifier)
		{
			// identifier is not null-checked, so a null string goes to the native setter as nil,
			// and the converted BOOL reports the native result.
			var identifier__handle__ = CFString.CreateNative (identifier);
			var bool__overload___quaneno_setPiIdentifier_ = global::ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_setPiIdentifier:"), identifier__handle__);
			CFString.ReleaseNative (identifier__handle__);
			return bool__overload___quaneno_setPiIdentifier_ != 0;
		}

		[Export ("quaneno_trackCartContents:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void TrackCartContents (this MobilePushSDK This, global::Foundation.NSDictionary cartDictionary)
		{
			// TrackCartContents and TrackCartConversion return nothing, so the caller gets no
			// success indication from the native side.
			var cartDictionary__handle__ = cartDictionary.GetNonNullHandle (nameof (cartDictionary));
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_trackCartContents:"), cartDictionary__handle__);
		}

		[Export ("quaneno_trackCartConversion:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void TrackCartConversion (this MobilePushSDK This, global::Foundation.NSDictionary orderDictionary)
		{
			var orderDictionary__handle__ = orderDictionary.GetNonNullHandle (nameof (orderDictionary));
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_trackCartConversion:"), orderDictionary__handle__);
		}

		[Export ("quaneno_trackMessageOpened:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void TrackMessageOpened (this MobilePushSDK This, global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject> inboxMessage)
		{
			// The message dictionary is passed by handle, the same shape as the dictionaries
			// returned by the list methods in MobilePushSDK_InboxMessages.
			var inboxMessage__handle__ = inboxMessage.GetNonNullHandle (nameof (inboxMessage));
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_trackMessageOpened:"), inboxMessage__handle__);
		}

		[Export ("quaneno_trackPageViewWithURL:title:item:search:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void TrackPageView (this MobilePushSDK This, string url, string title, string item, string search)
		{
			// Only url is required, while title, item and search may be null and are then passed
			// as nil.
			if (url is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (url));
			var url__handle__ = CFString.CreateNative (url);
			var title__handle__ = CFString.CreateNative (title);
			var item__handle__ = CFString.CreateNative (item);
			var search__handle__ = CFString.CreateNative (search);
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_trackPageViewWithURL:title:item:search:"), url__handle__, title__handle__, item__handle__, search__handle__);
			// All four native strings are released after the call, in the order they were created.
			CFString.ReleaseNative (url__handle__);
			CFString.ReleaseNative (title__handle__);
			CFString.ReleaseNative (item__handle__);
			CFString.ReleaseNative (search__handle__);
		}

		/// <summary>
		/// Caches the native MobilePushSDK class handle once, when this static class is
		/// initialised.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MobilePushSDK");
	}
}
