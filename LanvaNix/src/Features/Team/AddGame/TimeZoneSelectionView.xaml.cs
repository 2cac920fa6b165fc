/*
 * Code-behind for a content view that loads its XAML layout when constructed and declares a Close
 * event for listeners.
 */
using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix.Resources;
using Microsoft.Maui;

namespace LanvaNix.Features.Team.AddGame
{
	public partial class TimeZoneSelectionView : ContentView
	{
		public event EventHandler Close;

		#region Constructors

		public TimeZoneSelectionView()
		{
			InitializeComponent();
		}

		#endregion
	}
}
