using System;

using CoreFoundation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
	// @interface MelleVexWrappedRequest : NSObject
	[BaseType (typeof (NSObject))]
	interface MelleVexWrappedRequest
	{
		// @property (readonly, nonatomic, strong) NSString * _Nullable name;
		[NullAllowed, Export ("name")]
		string Name { get; }

		// @property (getter = request, setter = setRequest:, nonatomic, copy) NSURLRequest * _Nonnull request;
		[Export ("request", ArgumentSemantic.Copy)]
		NSUrlRequest Request { get; set; }

		// @property (readonly, nonatomic, strong) NSString * _Nonnull tag;
		[Export ("tag")]
		string Tag { get; }

		// @property (readonly, nonatomic) double rateLimit;
		[Export ("rateLimit")]
		double RateLimit { get; }
	}

	// @interface MelleVexWrappedRequestBuilder : NSObject
	[BaseType (typeof (NSObject))]
	interface MelleVexWrappedRequestBuilder
	{
		// -(MelleVexWrappedRequestBuilder * _Nonnull)body:(NSData * _Nonnull)body __attribute__((warn_unused_result("")));
		[Export ("body:")]
		MelleVexWrappedRequestBuilder Body (NSData body);

		// -(MelleVexWrappedRequestBuilder * _Nonnull)method:(NSString * _Nonnull)method __attribute__((warn_unused_result("")));
		[Export ("method:")]
		MelleVexWrappedRequestBuilder Method (string method);

		// -(MelleVexWrappedRequestBuilder * _Nonnull)name:(NSString * _Nonnull)name __attribute__((warn_unused_result("")));
		[Export ("name:")]
		MelleVexWrappedRequestBuilder Name (string name);

		// -(MelleVexWrappedRequestBuilder * _Nonnull)tag:(NSString * _Nonnull)tag __attribute__((warn_unused_result("")));
		[Export ("tag:")]
		MelleVexWrappedRequestBuilder Tag (string tag);

		// -(MelleVexWrappedRequestBuilder * _Nonnull)url:(NSString * _Nonnull)url __attribute__((warn_unused_result("")));
		[Export ("url:")]
		MelleVexWrappedRequestBuilder Url (string url);

		// -(MelleVexWrappedRequestBuilder * _Nonnull)urlWithBase:(NSString * _Nonnull)base path:(NSString * _Nonnull)path __attribute__((warn_unused_result("")));
		[Export ("urlWithBase:path:")]
		MelleVexWrappedRequestBuilder Url (string @base, string path);

		// -(MelleVexWrappedRequestBuilder * _Nonnull)rateLimit:(double)seconds __attribute__((warn_unused_result("")));
		[Export ("rateLimit:")]
		MelleVexWrappedRequestBuilder RateLimit (double seconds);

		// -(MelleVexWrappedRequestBuilder * _Nonnull)timeout:(double)seconds __attribute__((warn_unused_result("")));
		[Export ("timeout:")]
		MelleVexWrappedRequestBuilder Timeout (double seconds);

		// -(MelleVexWrappedRequestBuilder * _Nonnull)addOrReplaceHeaderWithKey:(NSString * _Nonnull)key value:(NSString * _Nonnull)value __attribute__((warn_unused_result("")));
		[Export ("addOrReplaceHeaderWithKey:value:")]
		MelleVexWrappedRequestBuilder AddOrReplaceHeader (string key, string value);

		// -(MelleVexWrappedRequest * _Nonnull)build __attribute__((warn_unused_result("")));
		[Export ("build")]
		MelleVexWrappedRequest Build ();
	}

	// @interface MelleVexWrappedResponse : NSObject
	[DisableDefaultCtor]
	[BaseType (typeof (NSObject))]
	interface MelleVexWrappedResponse
	{
		// -(instancetype _Nonnull)initWithData:(NSData * _Nullable)data response:(NSURLResponse * _Nullable)response error:(NSError * _Nullable)error startTimeMillis:(int64_t)startTimeMillis endTimeMillis:(int64_t)endTimeMillis __attribute__((objc_designated_initializer));
		[Export ("initWithData:response:error:startTimeMillis:endTimeMillis:")]
		[DesignatedInitializer]
		IntPtr Constructor ([NullAllowed] NSData data, [NullAllowed] NSUrlResponse response, [NullAllowed] NSError error, long startTimeMillis, long endTimeMillis);

		// @property (readonly, copy) NSData * _Nullable data;
		[NullAllowed, Export ("data", ArgumentSemantic.Copy)]
		NSData Data { get; }

		// @property (readonly, strong) NSError * _Nullable error;
		[NullAllowed, Export ("error")]
		NSError Error { get; }

		// @property (readonly, getter = isSuccess) BOOL _Success;
		[Export ("isSuccess")]
		bool IsSuccess { get; }

		// @property (readonly, getter = isUnauthorized) BOOL _Unauthorized;
		[Export ("isUnauthorized")]
		bool IsUnauthorized { get; }

		// @property (readonly, strong) NSHTTPURLResponse * _Nullable response;
		[NullAllowed, Export ("response", ArgumentSemantic.Strong)]
		NSHttpUrlResponse Response { get; }

		// @property (readonly, nonatomic) int64_t timeToExecute;
		[Export ("timeToExecute")]
		long TimeToExecute { get; }
	}

	// @protocol _TtP7MELLEVEX10Subscriber_
	[Protocol (Name = "_TtP7MELLEVEX10Subscriber_"), Model]
	[BaseType (typeof (NSObject))]
	interface Subscriber
	{
		// @required -(void)receiveWithMessage:(MelleVexMessage * _Nonnull)message;
		[Abstract]
		[Export ("receiveWithMessage:")]
		void Receive (MelleVexMessage message);

		// @required @property (readonly, nonatomic) enum MelleVexModuleName name;
		[Abstract]
		[Export ("name")]
		MelleVexModuleName Name { get; }
	}

	// @interface UIViewController (ExportedObjC)
	[DisableDefaultCtor]
	[Category]
	[BaseType (typeof (UIKit.UIViewController))]
	interface UIViewController_
	{
		// +(void)swizzleViewDidAppearForScreenTracking;
		[Export ("swizzleViewDidAppearForScreenTracking")]
		[Static]
		void SwizzleViewDidAppearForScreenTracking ();
	}
}
