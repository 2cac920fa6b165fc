namespace LanvaNix.Behaviors;

public static class GlobalBehaviors
{
	/// <summary>
	/// async void, so callers cannot await it and exceptions are not returned to them; the label is
	/// restored after 75 ms.
	/// </summary>
	public static async void ButtonFlashLabel(Label label)
	{
		Color originalColor = label.TextColor;

		// Make the text transparent
		label.TextColor = Colors.Transparent;

		// Short delay
		await Task.Delay(75);

		// Revert back to original text color
		label.TextColor = originalColor;
	}
}
