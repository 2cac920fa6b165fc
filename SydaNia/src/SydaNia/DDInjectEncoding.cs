/*
 * Injection encoding modes, with 0 for multiple and 1 for single.
 */
using System;
using ObjCRuntime;
#nullable enable
namespace SydaNia {
	[Native]
	public enum DDInjectEncoding : long {
		Multiple = 0,
		Single = 1
	}
}
