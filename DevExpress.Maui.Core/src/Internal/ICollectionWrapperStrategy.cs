namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// How CollectionWrapper listens to its collection's changes.
	/// </summary>
	public interface ICollectionWrapperStrategy {
		void Subscribe(CollectionWrapper wrapper);
		void Unsubscribe(CollectionWrapper wrapper);
	}
}
