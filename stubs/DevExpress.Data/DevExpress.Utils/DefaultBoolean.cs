// Stand-in for DevExpress.Utils.DefaultBoolean (DevExpress.Data package).
namespace DevExpress.Utils {
	public enum DefaultBoolean { True, False, Default }
}
