/*
 * Obsolete text-matching modes; any use gives a compiler warning pointing to DataFilterCondition,
 * and the type is hidden from IntelliSense.
 */
namespace DevExpress.Maui.Editors {
	[System.Obsolete("Use DataFilterCondition instead. This member is obsolete since v23.1 and may stop working in upcoming releases.")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public enum FilterMode {
		StartsWith,
		EndsWith,
		Contains,
		Equals
	}
}
