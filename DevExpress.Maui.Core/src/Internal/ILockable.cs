namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// An object whose change notifications can be held back between BeginUpdate and EndUpdate.
	/// </summary>
	public interface ILockable {
		bool IsLockUpdate { get; }
		void BeginUpdate();
		void EndUpdate();
	}
}
