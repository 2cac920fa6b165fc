namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Undoes a subscription.
	/// </summary>
	public delegate void UnsubscribeAction();
}
