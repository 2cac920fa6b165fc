namespace DevExpress.Maui.Core {
	/// <summary>
	/// A push button: content and icon over a themed background, with Command, Clicked and the
	/// ripple effect from DXButtonBase. It shows the ripple unless UseRippleEffect is false, and
	/// belongs to no toggle group.
	/// </summary>
	public class DXButton : DXButtonBase {
		public DXButton() { }
		protected internal override bool ActualUseRippleEffect => UseRippleEffect ?? true;
		protected override string GlobalGroupScope => null;
	}
}
