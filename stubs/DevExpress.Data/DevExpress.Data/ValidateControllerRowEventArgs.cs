// Stand-in for DevExpress.Data.ValidateControllerRowEventArgs (DevExpress.Data).
namespace DevExpress.Data {
	public class ValidateControllerRowEventArgs : ControllerRowEventArgs {
		public ValidateControllerRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
		public bool Valid { get; set; } = true;
		public string ErrorText { get; set; }
	}
}
