/*
 * Declares Xamarin.iOS binding interfaces that expose four native NSObject subclasses to C# as
 * read-only properties. Each BaseType Name gives the runtime class the generator binds to. Each
 * Export string is the Objective-C selector its getter sends, so C# names may change but those
 * strings must match the native class. Optional numbers arrive as nullable NSNumber objects, while
 * plain strings are declared non-null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;
using AVKit;
using AVFoundation;
using CloudKit;
using Contacts;
using CoreAnimation;
using CoreData;
using CoreImage;
using CoreLocation;
using CoreSpotlight;
using CoreMedia;
using Network;
using SceneKit;
using QuickLook;
using ModelIO;
using UIKit;
using Social;

namespace SydaNia {
	// @interface DDRUMViewEventRUMOperatingSystem : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia32DDRUMViewEventRUMOperatingSystem")]
	interface DDRUMViewEventRUMOperatingSystem
	{
		/// <summary>
		/// GeneratedCode marks the member as binding-generator output, and Optimizable lets the
		/// linker simplify its marshalling; every member below repeats this pair.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("build")]
		string Build { get; }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("name")]
		string Name { get; }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("version")]
		string Version { get; }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("versionMajor")]
		string VersionMajor { get; }
	}

	// @interface DDRUMViewEventRUMSyntheticsTest : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia31DDRUMViewEventRUMSyntheticsTest")]
	interface DDRUMViewEventRUMSyntheticsTest
	{
		/// <summary>
		/// NSNumber with NullAllowed carries an optional scalar: null means the native object holds
		/// no value, otherwise read it through a conversion such as BoolValue or Int32Value.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("injected", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber Injected { get; }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("resultId")]
		string ResultId { get; }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("testId")]
		string TestId { get; }
	}

	// @interface DDRUMViewEventRUMUser : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia21DDRUMViewEventRUMUser")]
	interface DDRUMViewEventRUMUser
	{
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("email")]
		string Email { get; }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("id")]
		string Id { get; }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("name")]
		string Name { get; }

		/// <summary>
		/// Copy semantics declare that the native property copies the dictionary it holds; the
		/// value may be null, so check before enumerating.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("usrInfo", ArgumentSemantic.Copy)]
		[NullAllowed]
		NSDictionary<NSString, NSObject> UsrInfo { get; }
	}

	// @interface DDRUMViewEventSession : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia21DDRUMViewEventSession")]
	interface DDRUMViewEventSession
	{
		/// <summary>
		/// Declared with strong semantics; as with IsActive and SampledForReplay below, null is
		/// distinct from a stored zero or false.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("hasReplay", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber HasReplay { get; }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("id")]
		string Id { get; }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("isActive", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber IsActive { get; }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("sampledForReplay", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber SampledForReplay { get; }

		/// <summary>
		/// The native value is marshalled into the DDRUMViewEventSessionRUMSessionType enum, so
		/// that enum's members must match the native numeric values.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)][Export ("type")]
		DDRUMViewEventSessionRUMSessionType Type { get; }
	}
}
