/*
 * Holds the duration choices for a game and formats each one as readable text. SelectOption marks
 * one choice as selected and then replaces the collection.
 */
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix.Features.Team.AddGame.Models
{
	public class DurationOption
	{
		public int Minutes { get; set; }
		public bool IsSelected { get; set; }
		public string PostText { get; set; }

		/// <summary>
		/// Minutes is split into hours and leftover minutes, and each part takes an "s" when above
		/// one. 90 gives "1 hour 30 minutes" and 120 gives "2 hours", both followed by PostText. 0
		/// gives PostText alone.
		/// </summary>
		public string DurationString
		{
			get
			{
				var hours = Minutes / 60;
				var minutes = Minutes % 60;

				string title = "";

				if (hours > 0) {
					title += $"{hours} hour";
					if (hours > 1)
					{
						title += "s";
					}
					if (minutes > 0) {
						title += " ";
					}
				}

				if (minutes > 0)
				{
					title += $"{minutes} minute";
					if (minutes > 1)
					{
						title += "s";
					}
				}

				title += PostText;

				return title;
			}
		}
	}

	public partial class DurationOptions : ObservableObject
	{
		[ObservableProperty]
		ObservableCollection<DurationOption> options;

		public DurationOptions(ObservableCollection<DurationOption> durationOptions)
		{
			Options = durationOptions;
		}

		public virtual void SelectOption(int minutes)
		{
			foreach (var option in Options) {
				option.IsSelected = false;
			}
			// A minutes value that matches no option leaves every option cleared.
			var selectedOption = Options.FirstOrDefault(x => x.Minutes == minutes);
			if (selectedOption != null)
			{
				selectedOption.IsSelected = true;
			}
			// IsSelected raises no change notice, so the same items are wrapped in a new
			// collection. Setting Options to it raises a change on Options, which makes bindings
			// read the flags again.
			this.Options = new ObservableCollection<DurationOption>(options);
		}
	}
}
