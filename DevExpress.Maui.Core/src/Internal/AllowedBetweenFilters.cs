/*
 * Bit flags for allowed range filters; All sets both.
 */
using System;

namespace DevExpress.Maui.Core.Internal {
	[Flags]
	public enum AllowedBetweenFilters {
		None = 0,
		Between = 1,
		NotBetween = 2,
		All = Between | NotBetween,
	}
}
