// Stand-in for DevExpress.Attributed<T> (DevExpress.Data).
namespace DevExpress {
	/// <summary>A value with a text attribute attached.</summary>
	public readonly struct Attributed<T> {
		public Attributed(T value, string attribute) { Value = value; Attribute = attribute; }
		public T Value { get; }
		public string Attribute { get; }
	}
}
