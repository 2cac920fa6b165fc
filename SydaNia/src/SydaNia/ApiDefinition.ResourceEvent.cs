using Foundation;
using ObjCRuntime;
using UIKit;

namespace SydaNia {
	// @interface DDRUMResourceEventContainerView : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia31DDRUMResourceEventContainerView")]
	[DisableDefaultCtor]
	interface DDRUMResourceEventContainerView
	{
		// @property (copy, nonatomic) NSString * _Null_unspecified id;
		[Export ("id")]
		string Id { get; }}

	// @interface DDRUMResourceEventDD : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia20DDRUMResourceEventDD")]
	[DisableDefaultCtor]
	interface DDRUMResourceEventDD
	{
		// @property (copy, nonatomic) NSString * _Null_unspecified browserSdkVersion;
		[Export ("browserSdkVersion")]
		string BrowserSdkVersion { get; }

		// @property (copy, nonatomic) DDRUMResourceEventDDConfiguration * _Nullable configuration;
		[NullAllowed, Export ("configuration", ArgumentSemantic.Copy)]
		DDRUMResourceEventDDConfiguration Configuration { get; }

		// @property (copy, nonatomic) NSNumber * _Nullable discarded;
		[NullAllowed, Export ("discarded", ArgumentSemantic.Copy)]
		NSNumber Discarded { get; }

		// @property (copy, nonatomic) NSNumber * _Nullable formatVersion;
		[NullAllowed, Export ("formatVersion", ArgumentSemantic.Copy)]
		NSNumber FormatVersion { get; }

		// @property (copy, nonatomic) NSNumber * _Nullable rulePsr;
		[NullAllowed, Export ("rulePsr", ArgumentSemantic.Copy)]
		NSNumber RulePsr { get; }

		// @property (copy, nonatomic) DDRUMResourceEventDDSession * _Nullable session;
		[NullAllowed, Export ("session", ArgumentSemantic.Copy)]
		DDRUMResourceEventDDSession Session { get; }

		// @property (copy, nonatomic) NSString * _Nullable spanId;
		[NullAllowed, Export ("spanId")]
		string SpanId { get; }

		// @property (copy, nonatomic) NSString * _Nullable traceId;
		[NullAllowed, Export ("traceId")]
		string TraceId { get; }}

	// @interface DDRUMResourceEventDDConfiguration : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia33DDRUMResourceEventDDConfiguration")]
	[DisableDefaultCtor]
	interface DDRUMResourceEventDDConfiguration
	{
		// @property (copy, nonatomic) NSNumber * _Nullable sessionReplaySampleRate;
		[NullAllowed, Export ("sessionReplaySampleRate", ArgumentSemantic.Copy)]
		NSNumber SessionReplaySampleRate { get; }

		// @property (copy, nonatomic) NSNumber * _Nullable sessionSampleRate;
		[NullAllowed, Export ("sessionSampleRate", ArgumentSemantic.Copy)]
		NSNumber SessionSampleRate { get; }}

	// @interface DDRUMResourceEventDDSession : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia27DDRUMResourceEventDDSession")]
	[DisableDefaultCtor]
	interface DDRUMResourceEventDDSession
	{
		// @property (assign, nonatomic) enum DDRUMResourceEventDDSessionPlan plan;
		[Export ("plan")]
		DDRUMResourceEventDDSessionPlan Plan { get; }

		// @property (assign, nonatomic) enum DDRUMResourceEventDDSessionRUMSessionPrecondition sessionPrecondition;
		[Export ("sessionPrecondition")]
		DDRUMResourceEventDDSessionRUMSessionPrecondition SessionPrecondition { get; }}

	// @interface DDRUMResourceEventDisplay : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia25DDRUMResourceEventDisplay")]
	[DisableDefaultCtor]
	interface DDRUMResourceEventDisplay
	{
		// @property (copy, nonatomic) DDRUMResourceEventDisplayViewport * _Nullable viewport;
		[NullAllowed, Export ("viewport", ArgumentSemantic.Copy)]
		DDRUMResourceEventDisplayViewport Viewport { get; }}

	// @interface DDRUMResourceEventDisplayViewport : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia33DDRUMResourceEventDisplayViewport")]
	[DisableDefaultCtor]
	interface DDRUMResourceEventDisplayViewport
	{
		// @property (copy, nonatomic) NSNumber * _Nullable height;
		[NullAllowed, Export ("height", ArgumentSemantic.Copy)]
		NSNumber Height { get; }

		// @property (copy, nonatomic) NSNumber * _Nullable width;
		[NullAllowed, Export ("width", ArgumentSemantic.Copy)]
		NSNumber Width { get; }}
}
