using ObjCRuntime;
using Foundation;
using UIKit;
using CoreAnimation;
using CoreGraphics;
using AVFoundation;
using Photos;
using CoreImage;
using CoreMedia;
using CoreVideo;
using NetworkExtension;
using AudioUnit;
using CoreLocation;
using CoreMotion;
using MediaPlayer;
using CoreText;
using CoreFoundation;
using Security;
using SceneKit;
using Network;
using CoreServices;
using ContactsUI;
using LinkPresentation;

namespace DevExpress.iOS.Editors {
}
