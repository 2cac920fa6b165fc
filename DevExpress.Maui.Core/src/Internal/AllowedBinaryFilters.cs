/*
 * Bit flags for allowed comparison operators; All sets all six bits, value 63.
 */
using System;

namespace DevExpress.Maui.Core.Internal {
	[Flags]
	public enum AllowedBinaryFilters {
		None = 0,
		Equals = 1,
		DoesNotEqual = 2,
		Greater = 4,
		GreaterOrEqual = 8,
		Less = 16,
		LessOrEqual = 32,
		All = Equals | DoesNotEqual | Greater | GreaterOrEqual | Less | LessOrEqual,
	}
}
