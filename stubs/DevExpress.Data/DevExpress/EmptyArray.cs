// Stand-in for the EmptyArray helper of DevExpress's helper library (DevExpress.Data package).
namespace DevExpress {
	public static class EmptyArray<T> {
		public static readonly T[] Instance = new T[0];
	}
}
