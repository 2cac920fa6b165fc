namespace DevExpress.Maui.Core {
	/// <summary>
	/// A push button: content and icon over a themed background, with Command, Clicked and the
	/// ripple effect from DXButtonBase. It shows the ripple unless UseRippleEffect is false, and
	/// belongs to no toggle group.
	/// </summary>
	public class DXButton : DXButtonBase {
		public static readonly Microsoft.Maui.Controls.BindableProperty ButtonTypeProperty = Microsoft.Maui.Controls.BindableProperty.Create(nameof(ButtonType), typeof(DXButtonType), typeof(DXButton), DXButtonType.Filled);
		public DXButton() { }
		/// <summary>
		/// The Material style the button's default colours follow (see DXButtonType).
		/// </summary>
		public DXButtonType ButtonType {
			get => (DXButtonType)GetValue(ButtonTypeProperty);
			set => SetValue(ButtonTypeProperty, value);
		}
		protected internal override bool ActualUseRippleEffect => UseRippleEffect ?? true;
		protected override string GlobalGroupScope => null;
	}
}
