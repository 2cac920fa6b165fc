// Stand-in for DevExpress.Attributed (DevExpress.Data).
namespace DevExpress {
	public static class Attributed {
		/// <summary>Pairs a value with a text attribute (for example the field it applies to).</summary>
		public static Attributed<T> Attribute<T>(T value, string attribute) => new Attributed<T>(value, attribute);
	}
}
