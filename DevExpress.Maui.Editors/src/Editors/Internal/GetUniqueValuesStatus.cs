/*
 * Two internal markers, Start and End, for unique-values retrieval.
 */
namespace DevExpress.Maui.Editors.Internal {
	internal enum GetUniqueValuesStatus {
		Start,
		End
	}
}
