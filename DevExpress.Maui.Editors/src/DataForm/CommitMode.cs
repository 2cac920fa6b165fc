namespace DevExpress.Maui.DataForm {
	/// <summary>
	/// Specifies when a <see cref="DevExpress.Maui.DataForm.DataFormView"/> will commit edited values to data source. Applies to the modified data forms only.
	/// </summary>
	public enum CommitMode {
		/// <summary>
		/// Committing values to the data source is implemented manually using the <see cref="DevExpress.Maui.DataForm.DataFormView.Commit()"/> method.
		/// </summary>
		Manually,
		/// <summary>
		/// Commits values after end-user moved the focus from the edited property editor.
		/// </summary>
		LostFocus,
		/// <summary>
		/// Commits values immediately after end-user modified the editable value.
		/// </summary>
		Input,
#pragma warning disable CS0809
#pragma warning disable CS0618
		/// <summary>
		/// This member is obsolete since v23.1 and may stop working in upcoming releases. Use the <see cref="Input"/> value instead.
		/// </summary>
		[System.Obsolete("Use Input instead. This member is obsolete since v23.1 and may stop working in upcoming releases.")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		PropertyChanged = Input,
#pragma warning restore CS0618
#pragma warning restore CS0809
	}
}
