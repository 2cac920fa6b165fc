/*
 * Exposes a native Objective-C object to managed code. Each method and property accessor sends
 * exactly one message, by selector, to the wrapped handle, and converts arguments and results
 * between .NET and native types on the way. Strings go out as temporary native strings that are
 * released after the send. Arrays go out as temporary NSArray wrappers that are disposed after the
 * send. Managed delegates go out as block literals that live only for the length of the call.
 * Apart from the handle kept by the base class, no managed state is held, so any required order of
 * calls is set by the native object alone.
 */
using Foundation;
using ObjCRuntime;
using System;
using UIKit;
using UserNotifications;
using CoreLocation;
using CoreFoundation;
using ApiDefinitions;
namespace MELLEVEX {
	/// <summary>
	/// Implements IPushInterface over an existing native instance. Every member resolves its
	/// selector by name on each call and sends it to this.Handle.
	/// </summary>
	internal sealed class PushInterfaceWrapper : BaseWrapper, IPushInterface {
		/// <summary>
		/// The runtime builds this wrapper from a native handle through this constructor, and the
		/// Preserve attribute stops the linker from removing it while the type itself is kept. The
		/// owns flag is passed straight to the base class.
		/// </summary>
		[Preserve (Conditional = true)]
		public PushInterfaceWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("tearDown")]
		public void TearDown ()
		{
			// Takes no arguments and returns nothing, so nothing is converted in either direction.
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("tearDown"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("addTag:")]
		public bool AddTag (string tag)
		{
			// The null check runs before any native string is allocated, so a null tag throws
			// without leaving anything to release.
			if (tag is null)
				throw new ArgumentNullException(nameof(tag));

			// CreateNative returns a native string that this method owns. It must be passed to
			// ReleaseNative after the send, which the next lines do.
			var ns_tag = CFString.CreateNative (tag);
			var __ret = Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("addTag:"), ns_tag);
			CFString.ReleaseNative (ns_tag);
			// The native BOOL comes back as a byte, and any nonzero value is read as true.
			return __ret != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("addTags:")]
		public NSSet<NSString> AddTags (string [] tags)
		{
			if (tags is null)
				throw new ArgumentNullException(nameof(tags));

			// FromStrings builds a new native array from the managed strings. For example, { "a",
			// "b" } becomes a two-element array, and its wrapper is disposed once the send
			// returns.
			var nsa_tags = NSArray.FromStrings (tags);
			// The returned set is wrapped with GetNSObject, which reuses an existing managed
			// wrapper for that handle if one exists.
			var __ret = Runtime.GetNSObject<NSSet<NSString>> (Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("addTags:"), nsa_tags.Handle));

			// Disposing the array wrapper gives up only the managed side's reference. If the
			// native method keeps the array, it has to hold its own reference.
			nsa_tags.Dispose ();

			return __ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("removeTag:")]
		public bool RemoveTag (string tag)
		{
			// Same allocate, send and release pattern as AddTag, with the null check placed ahead
			// of the allocation.
			if (tag is null)
				throw new ArgumentNullException(nameof(tag));

			var ns_tag = CFString.CreateNative (tag);
			var __ret = Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("removeTag:"), ns_tag);
			CFString.ReleaseNative (ns_tag);
			return __ret != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setDeviceToken:")]
		public void SetDeviceToken (NSData deviceToken)
		{
			// GetNonNullHandle throws an ArgumentNullException that names "deviceToken" when the
			// data is null, and otherwise yields its handle.
			var nonNullDeviceToken = deviceToken.GetNonNullHandle ("deviceToken");
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDeviceToken:"), nonNullDeviceToken);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setDebugLoggingEnabled:")]
		public void SetDebugLoggingEnabled (bool enabled)
		{
			// Objective-C BOOL travels as a byte, so true maps to 1 and false to 0.
			Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setDebugLoggingEnabled:"), enabled ? (byte) 1 : (byte) 0);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("refreshWithFetchCompletionHandler:")]
		public unsafe bool Refresh ([BlockProxy (typeof (Trampolines.NIDActionArity1V0))] Action<UIBackgroundFetchResult> completionHandler)
		{
			// CreateNullableBlock wraps the delegate in a block literal held in this stack frame.
			// A null delegate is allowed here, unlike in SetRegistrationCallback.
			var block = Trampolines.SDActionArity1V0.CreateNullableBlock (completionHandler);
			try {
				BlockLiteral *block_ptr_completionHandler;
				// When the delegate is null, a null block pointer is sent, so the native side
				// receives nil instead of a block that wraps nothing.
				if (completionHandler is null)
					block_ptr_completionHandler = null;
				else
					block_ptr_completionHandler = &block;
				// The pointer refers to a local, so it is valid only during this send. A native
				// implementation that calls the handler later has to copy the block first.
				return Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("refreshWithFetchCompletionHandler:"), (IntPtr) block_ptr_completionHandler) != 0;
			} finally {
				// Dispose runs in finally, so the literal's resources are released whether the
				// send returns or throws.
				block.Dispose ();
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setRegistrationCallback:")]
		public unsafe void SetRegistrationCallback ([BlockProxy (typeof (Trampolines.NIDActionArity1V1))] Action<NSDictionary> registrationCallback)
		{
			// Registration needs a real callback, so null is rejected before a block is built.
			if (registrationCallback is null)
				throw new ArgumentNullException ("registrationCallback");
			// CreateBlock, unlike the nullable variant used in Refresh, expects a non-null
			// delegate, and the check above guarantees one.
			var block_registrationCallback = Trampolines.SDActionArity1V1.CreateBlock (registrationCallback);
			try {
				// The address of the local literal is passed directly. It stays valid only until
				// this method returns, after which the finally block disposes it.
				Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setRegistrationCallback:"), (IntPtr) (&block_registrationCallback));
			} finally {
				block_registrationCallback.Dispose ();
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("unsetRegistrationCallback")]
		public void UnsetRegistrationCallback ()
		{
			// Sends the selector with no arguments. No managed copy of the registered callback
			// exists to clear.
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("unsetRegistrationCallback"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setSignedString:")]
		public bool SetSignedString (string signedString)
		{
			// Same temporary native string pattern. This method has no null check of its own
			// before CreateNative.
			var ns_signedString = CFString.CreateNative (signedString);
			var __ret = Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setSignedString:"), ns_signedString);
			CFString.ReleaseNative (ns_signedString);
			return __ret != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setEventDelegate:")]
		public void SetEventDelegate (IMelleVexInAppMessageEventDelegate @delegate)
		{
			// GetHandle, unlike GetNonNullHandle, does not throw, so a null delegate is sent as a
			// zero handle.
			var nonNullDelegate = @delegate.GetHandle ();
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setEventDelegate:"), nonNullDelegate);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("messageIdForMessage:")]
		public string MessageIdForMessage (NSDictionary<NSString, NSObject> forMessage)
		{
			// The message dictionary must be non-null, and the exception names "forMessage" when
			// it is null.
			var nonNullForMessage = forMessage.GetNonNullHandle ("forMessage");
			// CFString.FromHandle copies the returned native string into a managed string. This
			// method releases nothing, because it did not create the returned string.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("messageIdForMessage:"), nonNullForMessage));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("showInAppMessageWithMessageId:")]
		public void ShowInAppMessage (string messageId)
		{
			// The id is checked before the native string is created, so a null id throws before
			// any allocation.
			if (messageId is null)
				throw new ArgumentNullException(nameof(messageId));

			var ns_messageId = CFString.CreateNative (messageId);
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("showInAppMessageWithMessageId:"), ns_messageId);
			CFString.ReleaseNative (ns_messageId);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setInAppMessageWithFontName:")]
		public bool SetInAppMessage (string fontName)
		{
			// Passes the font name as a temporary native string and returns the native BOOL as a
			// bool. This method has no managed null check.
			var ns_fontName = CFString.CreateNative (fontName);
			var __ret = Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setInAppMessageWithFontName:"), ns_fontName);
			CFString.ReleaseNative (ns_fontName);
			return __ret != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("getAllMessages")]
		public NSDictionary<NSString, NSObject> [] AllMessages()
		{
			// ArrayFromHandle turns the returned native array into a managed array with one
			// dictionary wrapper per element.
			return CFArray.ArrayFromHandle<NSDictionary<NSString, NSObject>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getAllMessages")));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("getUnreadMessages")]
		public NSDictionary<NSString, NSObject> [] UnreadMessages()
		{
			// Same conversion as AllMessages, using the unread selector.
			return CFArray.ArrayFromHandle<NSDictionary<NSString, NSObject>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getUnreadMessages")));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("getReadMessages")]
		public NSDictionary<NSString, NSObject> [] ReadMessages()
		{
			// Same conversion as AllMessages, using the read selector.
			return CFArray.ArrayFromHandle<NSDictionary<NSString, NSObject>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getReadMessages")));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("getDeletedMessages")]
		public NSDictionary<NSString, NSObject> [] DeletedMessages()
		{
			// Same conversion as AllMessages, using the deleted selector.
			return CFArray.ArrayFromHandle<NSDictionary<NSString, NSObject>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getDeletedMessages")));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("markMessageRead:")]
		public bool MarkMessageRead (NSDictionary<NSString, NSObject> messageDictionary)
		{
			// This overload takes the whole message dictionary. The overload further down takes
			// only the message id string and sends a different selector.
			var nonNullMessageDictionary = messageDictionary.GetNonNullHandle ("messageDictionary");
			return Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("markMessageRead:"), nonNullMessageDictionary) != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("markMessageDeleted:")]
		public bool MarkMessageDeleted (NSDictionary<NSString, NSObject> messageDictionary)
		{
			// Mirrors MarkMessageRead(NSDictionary), using the deleted selector.
			var nonNullMessageDictionary = messageDictionary.GetNonNullHandle ("messageDictionary");
			return Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("markMessageDeleted:"), nonNullMessageDictionary) != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("markMessageWithIdReadWithMessageId:")]
		public bool MarkMessageRead (string messageId)
		{
			// The id overload checks the id before allocating, then uses the same create, send and
			// release sequence as the other string methods.
			if (messageId is null)
				throw new ArgumentNullException(nameof(messageId));

			var ns_messageId = CFString.CreateNative (messageId);
			var __ret = Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("markMessageWithIdReadWithMessageId:"), ns_messageId);
			CFString.ReleaseNative (ns_messageId);
			return __ret != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("markMessageWithIdDeletedWithMessageId:")]
		public bool MarkMessageDeleted (string messageId)
		{
			// Same sequence as MarkMessageRead(string), using the deleted selector.
			if (messageId is null)
				throw new ArgumentNullException(nameof(messageId));

			var ns_messageId = CFString.CreateNative (messageId);
			var __ret = Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("markMessageWithIdDeletedWithMessageId:"), ns_messageId);
			CFString.ReleaseNative (ns_messageId);
			return __ret != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("markAllMessagesRead")]
		public bool MarkAllMessagesRead ()
		{
			// Takes no arguments; a nonzero byte from the native side becomes true.
			return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("markAllMessagesRead")) != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("markAllMessagesDeleted")]
		public bool MarkAllMessagesDeleted ()
		{
			// Same shape as MarkAllMessagesRead.
			return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("markAllMessagesDeleted")) != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("refreshMessages")]
		public bool RefreshMessages ()
		{
			// Same shape as MarkAllMessagesRead. The bool is whatever the native method reports.
			return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("refreshMessages")) != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("inboxMessagesTableViewDataSourceForTableView:")]
		public IMelleVexInboxMessagesDataSource InboxMessagesTableViewDataSource (UITableView tableView)
		{
			// The table view is required, and the exception names "tableView" when it is null.
			var nonNullTableView = tableView.GetNonNullHandle ("tableView");
			// GetINativeObject with owns set to false wraps the returned object as an
			// IMelleVexInboxMessagesDataSource without the wrapper taking ownership of a
			// reference.
			return Runtime.GetINativeObject<IMelleVexInboxMessagesDataSource> (Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("inboxMessagesTableViewDataSourceForTableView:"), nonNullTableView), false);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("inboxMessagesTableViewDelegateForTableView:dataSource:")]
		public IMelleVexInboxMessagesDelegate InboxMessagesTableViewDelegate (UITableView tableView, IMelleVexInboxMessagesDataSource dataSource)
		{
			// The table view is checked before the data source, so when both are null the
			// exception names "tableView".
			var nonNullTableView = tableView.GetNonNullHandle ("tableView");
			var nonNullDataSource = dataSource.GetNonNullHandle ("dataSource");
			// Both handles are passed in the selector's argument order: table view first, then
			// data source.
			return Runtime.GetINativeObject<IMelleVexInboxMessagesDelegate> (Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("inboxMessagesTableViewDelegateForTableView:dataSource:"), nonNullTableView, nonNullDataSource), false);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setPiIdentifier:")]
		public bool SetPiIdentifier (string identifier)
		{
			// Same temporary native string pattern, with no managed null check.
			var ns_identifier = CFString.CreateNative (identifier);
			var __ret = Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setPiIdentifier:"), ns_identifier);
			CFString.ReleaseNative (ns_identifier);
			return __ret != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("trackMessageOpened:")]
		public void TrackMessageOpened (NSDictionary<NSString, NSObject> inboxMessage)
		{
			// The inbox message must be non-null, and the exception names "inboxMessage" when it
			// is null.
			var nonNullInboxMessage = inboxMessage.GetNonNullHandle ("inboxMessage");
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("trackMessageOpened:"), nonNullInboxMessage);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("trackPageViewWithUrl:title:item:search:")]
		public void TrackPageView (string url, string title, string item, string search)
		{
			// Only url is checked for null. Title, item and search go to CreateNative unchecked.
			if (url is null)
				throw new ArgumentNullException(nameof(url));

			// The check runs before any allocation, so a null url throws before any of the four
			// native strings exists.
			var ns_url = CFString.CreateNative (url);
			var ns_title = CFString.CreateNative (title);
			var ns_item = CFString.CreateNative (item);
			var ns_search = CFString.CreateNative (search);
			// All four strings are passed in one send, in selector order: url, title, item,
			// search.
			Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("trackPageViewWithUrl:title:item:search:"), ns_url, ns_title, ns_item, ns_search);
			// Each of the four native strings created above is released after the send.
			CFString.ReleaseNative (ns_url);
			CFString.ReleaseNative (ns_title);
			CFString.ReleaseNative (ns_item);
			CFString.ReleaseNative (ns_search);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("trackCartContents:")]
		public void TrackCartContents (NSDictionary cartDictionary)
		{
			// The cart dictionary must be non-null and is passed by handle unchanged.
			var nonNullCartDictionary = cartDictionary.GetNonNullHandle ("cartDictionary");
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("trackCartContents:"), nonNullCartDictionary);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("trackCartConversion:")]
		public void TrackCartConversion (NSDictionary orderDictionary)
		{
			// The order dictionary must be non-null and is passed by handle unchanged.
			var nonNullOrderDictionary = orderDictionary.GetNonNullHandle ("orderDictionary");
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("trackCartConversion:"), nonNullOrderDictionary);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("cartItemDictionaryWithPrice:quantity:item:uniqueId:")]
		public NSDictionary CartItemDictionary (NSNumber price, NSNumber quantity, string item, string uniqueId)
		{
			// Price and quantity are checked in parameter order, so with several nulls the
			// exception names the first one.
			var nonNullPrice = price.GetNonNullHandle ("price");
			var nonNullQuantity = quantity.GetNonNullHandle ("quantity");
			// Item is checked, but uniqueId is not, before any native string is created. A failed
			// check therefore leaves nothing allocated.
			if (item is null)
				throw new ArgumentNullException(nameof(item));

			var ns_item = CFString.CreateNative (item);
			var ns_uniqueId = CFString.CreateNative (uniqueId);
			// The native side builds the dictionary. GetNSObject wraps the result, and both
			// temporary strings are released afterward.
			var __ret = Runtime.GetNSObject<NSDictionary> (Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("cartItemDictionaryWithPrice:quantity:item:uniqueId:"), nonNullPrice, nonNullQuantity, ns_item, ns_uniqueId));
			CFString.ReleaseNative (ns_item);
			CFString.ReleaseNative (ns_uniqueId);
			return __ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("cartDictionaryWithCartItem:")]
		public NSDictionary CartDictionary (NSObject[] cartItem)
		{
			// A null array throws before any native array is built.
			if (cartItem is null)
				throw new ArgumentNullException("cartItem");

			// FromNSObjects copies the element handles into a new native array, and its wrapper is
			// disposed after the send.
			var nsa_cartItem = NSArray.FromNSObjects (cartItem);
			var __ret = Runtime.GetNSObject<NSDictionary> (Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("cartDictionaryWithCartItem:"), nsa_cartItem.Handle));

			nsa_cartItem.Dispose ();

			return __ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("orderDictionaryWithOrderNumber:shipping:discount:cart:")]
		public NSDictionary OrderDictionary (string orderNumber, NSNumber shipping, NSNumber discount, NSDictionary cart)
		{
			// All four arguments are validated, in the order orderNumber, shipping, discount,
			// cart, before the only native allocation.
			if (orderNumber is null)
				throw new ArgumentNullException(nameof(orderNumber));

			var nonNullShipping = shipping.GetNonNullHandle ("shipping");
			var nonNullDiscount = discount.GetNonNullHandle ("discount");
			var nonNullCart = cart.GetNonNullHandle ("cart");
			// The native string is created only after every check has passed, so a rejected
			// argument leaves nothing to release.
			var ns_orderNumber = CFString.CreateNative (orderNumber);
			// Order number, shipping, discount and cart are passed in the selector's argument
			// order.
			var __ret = Runtime.GetNSObject<NSDictionary> (Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("orderDictionaryWithOrderNumber:shipping:discount:cart:"), ns_orderNumber, nonNullShipping, nonNullDiscount, nonNullCart));
			CFString.ReleaseNative (ns_orderNumber);
			return __ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setLocationDelegate:")]
		public void SetLocationDelegate (IMelleVexLocationDelegate @delegate)
		{
			// GetHandle lets a null delegate through as a zero handle, as SetEventDelegate does.
			var nonNullDelegate = @delegate.GetHandle ();
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setLocationDelegate:"), nonNullDelegate);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("regionFromDictionary:")]
		public CLRegion RegionFromDictionary (NSDictionary dictionary)
		{
			// The dictionary is required, and the exception names "dictionary" when it is null.
			var nonNullDictionary = dictionary.GetNonNullHandle ("dictionary");
			// The returned handle is wrapped as a CLRegion through GetNSObject.
			return Runtime.GetNSObject<CLRegion> (Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("regionFromDictionary:"), nonNullDictionary));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("startWatchingLocation")]
		public void StartWatchingLocation ()
		{
			// No managed flag is set. WatchingLocation reads the state back from the native
			// object.
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("startWatchingLocation"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("stopWatchingLocation")]
		public void StopWatchingLocation ()
		{
			// Counterpart of StartWatchingLocation, sent with no arguments.
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("stopWatchingLocation"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setURLHandlingDelegate:")]
		public void SetURLHandlingDelegate (IMelleVexURLHandlingDelegate @delegate)
		{
			// GetHandle lets a null delegate through as a zero handle.
			var nonNullDelegate = @delegate.GetHandle ();
			Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setURLHandlingDelegate:"), nonNullDelegate);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("resetDataPolicy")]
		public bool ResetDataPolicy ()
		{
			// Returns whatever BOOL the native method reports, as a bool.
			return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("resetDataPolicy")) != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setAnalyticsEnabled:")]
		public void SetAnalyticsEnabled (bool analyticsEnabled)
		{
			// The bool is encoded as 1 or 0. IsAnalyticsEnabled reads the value back from native
			// state.
			Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setAnalyticsEnabled:"), analyticsEnabled ? (byte) 1 : (byte) 0);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setPiAnalyticsEnabled:")]
		public void SetPiAnalyticsEnabled (bool analyticsEnabled)
		{
			// Same encoding as SetAnalyticsEnabled, but this method sends the
			// setPiAnalyticsEnabled: selector.
			Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setPiAnalyticsEnabled:"), analyticsEnabled ? (byte) 1 : (byte) 0);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setInboxEnabled:")]
		public void SetInboxEnabled (bool inboxEnabled)
		{
			// Same encoding. IsInboxEnabled reads the value back.
			Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setInboxEnabled:"), inboxEnabled ? (byte) 1 : (byte) 0);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public IMelleVexModuleIdentity Identity {
			[Export ("getIdentity")]
			get {
				// Wrapped with owns set to false, as the inbox data source is, and returned as an
				// IMelleVexModuleIdentity.
				return Runtime.GetINativeObject<IMelleVexModuleIdentity> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getIdentity")), false);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string ContactKey {
			[Export ("contactKey")]
			get {
				// FromHandle copies the native string. The property has no setter and queries the
				// native object on each read.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("contactKey")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSSet<NSString> Tags {
			[Export ("tags")]
			get {
				// Each read sends the message again, so the set reflects current native state and
				// is not cached.
				return Runtime.GetNSObject<NSSet<NSString>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("tags")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSDictionary Attributes {
			[Export ("attributes")]
			get {
				// Returns a wrapper for the native dictionary on each read.
				return Runtime.GetNSObject<NSDictionary> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("attributes")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string DeviceToken {
			[Export ("deviceToken")]
			get {
				// Returned as a string, although SetDeviceToken takes NSData. The two sides do not
				// share a type.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("deviceToken")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string AccessToken {
			[Export ("accessToken")]
			get {
				// Read-only, converted through CFString.FromHandle.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("accessToken")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string DeviceIdentifier {
			[Export ("deviceIdentifier")]
			get {
				// Read-only, converted through CFString.FromHandle.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("deviceIdentifier")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UNNotificationRequest NotificationRequest {
			[Export ("notificationRequest")]
			get {
				// Wrapped through GetNSObject on each read.
				return Runtime.GetNSObject<UNNotificationRequest> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("notificationRequest")));
			}
			[Export ("setNotificationRequest:")]
			set {
				// This setter uses GetHandle, so null is sent as a zero handle. The
				// NotificationUserInfo setter below rejects null instead.
				var nonNullValue = value.GetHandle ();
				Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setNotificationRequest:"), nonNullValue);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSDictionary NotificationUserInfo {
			[Export ("notificationUserInfo")]
			get {
				return Runtime.GetNSObject<NSDictionary> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("notificationUserInfo")));
			}
			[Export ("setNotificationUserInfo:")]
			set {
				// A null value throws an ArgumentNullException that names "value", before anything
				// is sent.
				var nonNullValue = value.GetNonNullHandle ("value");
				Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setNotificationUserInfo:"), nonNullValue);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool PushEnabled {
			[Export ("pushEnabled")]
			get {
				// The getter reads the native BOOL, and the setter below writes it back as a 1 or
				// 0 byte.
				return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("pushEnabled")) != 0;
			}
			[Export ("setPushEnabled:")]
			set {
				Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setPushEnabled:"), value ? (byte) 1 : (byte) 0);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string SignedString {
			[Export ("signedString")]
			get {
				// Getter only; SetSignedString is the matching write path.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("signedString")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public nuint AllMessagesCount {
			[Export ("getAllMessagesCount")]
			get {
				// The native unsigned count comes back as nuint with no conversion.
				return Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("getAllMessagesCount"));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public nuint UnreadMessagesCount {
			[Export ("getUnreadMessagesCount")]
			get {
				// Same as AllMessagesCount, using the unread selector.
				return Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("getUnreadMessagesCount"));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public nuint ReadMessagesCount {
			[Export ("getReadMessagesCount")]
			get {
				// Same as AllMessagesCount, using the read selector.
				return Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("getReadMessagesCount"));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public nuint DeletedMessagesCount {
			[Export ("getDeletedMessagesCount")]
			get {
				// Same as AllMessagesCount, using the deleted selector.
				return Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("getDeletedMessagesCount"));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string PiIdentifier {
			[Export ("piIdentifier")]
			get {
				// Getter only; SetPiIdentifier is the matching write path.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("piIdentifier")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool LocationEnabled {
			[Export ("locationEnabled")]
			get {
				// Uses the same getter and setter BOOL encoding as PushEnabled.
				return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("locationEnabled")) != 0;
			}
			[Export ("setLocationEnabled:")]
			set {
				Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setLocationEnabled:"), value ? (byte) 1 : (byte) 0);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool WatchingLocation {
			[Export ("watchingLocation")]
			get {
				// Read-only. StartWatchingLocation and StopWatchingLocation change the value on
				// the native side.
				return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("watchingLocation")) != 0;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSDictionary<NSString, NSString> LastKnownLocation {
			[Export ("lastKnownLocation")]
			get {
				// The result is wrapped as a dictionary with string keys and string values.
				return Runtime.GetNSObject<NSDictionary<NSString, NSString>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("lastKnownLocation")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsAnalyticsEnabled {
			[Export ("isAnalyticsEnabled")]
			get {
				// Reads the flag that SetAnalyticsEnabled writes.
				return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isAnalyticsEnabled")) != 0;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsPiAnalyticsEnabled {
			[Export ("isPiAnalyticsEnabled")]
			get {
				// Reads the flag that SetPiAnalyticsEnabled writes.
				return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isPiAnalyticsEnabled")) != 0;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsLocationEnabled {
			[Export ("isLocationEnabled")]
			get {
				// Sends its own selector, separate from the LocationEnabled getter.
				return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isLocationEnabled")) != 0;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsInboxEnabled {
			[Export ("isInboxEnabled")]
			get {
				// Reads the flag that SetInboxEnabled writes.
				return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isInboxEnabled")) != 0;
			}
		}
	} /* class PushInterfaceWrapper */
}
