namespace LanvaNix.Services.Interfaces;

/// <summary>
/// Tells whether an alert can be shown over a view now (the platform implementation checks the
/// native view and the top view controller).
/// </summary>
public interface IAlertAvailabilityService
{
    bool IsAvailableToShowAlert(Microsoft.Maui.Controls.VisualElement view);
}
