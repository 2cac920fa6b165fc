using System.Runtime.CompilerServices;

// The grid binding sends its blocks through this assembly's trampolines (ObjCRuntime.Trampolines).
[assembly: InternalsVisibleTo ("DevExpress.iOS.Grid")]
