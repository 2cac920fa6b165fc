namespace LanvaNix.Features;

public partial class ViewMediaPage
{
	public ViewMediaPage(ViewMediaPageViewModel viewModel) : base(viewModel)
	{
		InitializeComponent();
		
		BindingContext = viewModel;
	}
    
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        
        // Pause playback once the page is no longer shown, so the media stops when the user
        // navigates away.
        mediaElement.Pause();
    }
}
