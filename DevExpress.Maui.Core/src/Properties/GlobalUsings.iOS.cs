// The global usings that the .NET for iOS SDK adds to an iOS project (ImplicitUsings); the iOS
// files of this part were written against them.
global using CoreGraphics;
global using Foundation;
global using UIKit;
