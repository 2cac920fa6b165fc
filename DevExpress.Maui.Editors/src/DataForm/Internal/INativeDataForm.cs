/*
 * Internal contract for a platform data form: commit and validation modes, plus per-property and
 * whole-form commit, validate, reset, refresh and value lookup.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.DataForm.Internal {
	internal interface INativeDataForm {
		DevExpress.Maui.DataForm.CommitMode CommitMode { get; set; }
		/// <summary>
		/// Validation timing reuses the CommitMode enum, so Manually, LostFocus and Input apply
		/// here too.
		/// </summary>
		DevExpress.Maui.DataForm.CommitMode ValidationMode { get;set; }
		void ResetValue(string propertyName);
		bool Validate(string propertyName);
		bool Validate();
		void Commit(string propertyName);
		void Commit();
		void ViewsStructureChanged();
		void ViewsStructureChanged(string groupName);
		void UpdateAllGroups();
		void UpdateAllEditors();
		void UpdateGroup(string groupName);
		void UpdateEditor(string propertyName);
		object GetValue(string propertyName);
		void UpdateBackground(Microsoft.Maui.Graphics.Color color);
	}
}
