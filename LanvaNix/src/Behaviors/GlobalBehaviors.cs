using System.Runtime.CompilerServices;

namespace LanvaNix.Behaviors;

public static class GlobalBehaviors
{
	private static readonly ConditionalWeakTable<Label, Color> originalColors = new();
	/// <summary>
	/// async void, so callers cannot await it and exceptions are not returned to them; the label is
	/// restored after 75 ms.
	/// </summary>
	public static async void ButtonFlashLabel(Label label)
	{
		if (!originalColors.TryGetValue(label, out Color originalColor))
		{
			originalColor = label.TextColor;
			originalColors.AddOrUpdate(label, originalColor);
		}

		// Make the text transparent
		label.TextColor = Colors.Transparent;

		// Short delay
		await Task.Delay(75);

		// Revert back to original text color
		label.TextColor = originalColor;
		originalColors.Remove(label);
	}
}
