/*
 * Backs one attendee row in an event schedule, with a Yes/Maybe/No response picker and a
 * more-options button. Response is read from Attendee on every access, and
 * InitializeResponseOption turns it into visibility, selection and loading flags for binding. The
 * commands all lead to SelectResponseOption. Tapping the current answer toggles between showing
 * only that answer and showing all three. Tapping another answer passes the choice to
 * ChangeAttendeeResponse and marks that option as loading until InitializeResponseOption runs
 * again. The owner must set ChangeAttendeeResponse and ShowAttendeeMoreOptions before any command
 * fires.
 */
using System;
using System.Windows.Input;
using LanvaNix._Common.Cells.Models;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Components;
using LanvaNix.Services.Models;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services;
using SkiaSharp;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix.Features
{
	public partial class EventAttendeeItem : ViewItem
	{
		[ObservableProperty]
		public EventAttendee attendee;

		public RosterPersona Roster { get; set; }

		public Avatar Avatar { get; set; }

		[ObservableProperty]
		public string note;

		public string FullName
		{
			get; set;
		}

		/// <summary>
		/// This value is derived from Attendee on each read rather than stored, so it follows
		/// whatever Attendee currently holds.
		/// </summary>
		public EventAttendeeResponse Response
		{
			get
			{
				return this.Attendee.GetEventAttendeeResponse();
			}
		}

		// Used to show all response options
		public bool ShowAllOptions { get; set; } = false;

		[ObservableProperty]
		public bool showSeparatorLine;

		[ObservableProperty]
		protected bool showMoreOption;

		[ObservableProperty]
		protected bool showOptionYes;

		[ObservableProperty]
		protected bool showOptionMaybe;

		[ObservableProperty]
		protected bool showOptionNo;

		[ObservableProperty]
		protected bool optionYesSelected;

		[ObservableProperty]
		protected bool optionMaybeSelected;

		[ObservableProperty]
		protected bool optionNoSelected;

		public bool CanChangeResponse { get; set; }


		[ObservableProperty]
		private bool isLoadingYes;

		[ObservableProperty]
		private bool isLoadingMaybe;

		[ObservableProperty]
		private bool isLoadingNo;

		[ObservableProperty]
		private bool isNotLoadingYes;

		[ObservableProperty]
		private bool isNotLoadingMaybe;

		[ObservableProperty]
		private bool isNotLoadingNo;

		public Action<EventAttendeeItem> ShowAttendeeMoreOptions { get; set; }
		private Command selectResponseOptionYesCommand;
		private Command selectResponseOptionMaybeCommand;
		private Command selectResponseOptionNoCommand;
		private Command attendeeShowMoreOptionCommand;

		public RosterRole? RosterRole
		{
			get
			{
				return this.Roster?.GetRosterRole();
			}
		}

		/// <summary>
		/// The command is built on first access and then cached, so each binding gets the same
		/// instance.
		/// </summary>
		public ICommand SelectResponseOptionYesCommand
		{
			get
			{
				return this.selectResponseOptionYesCommand ??
					(this.selectResponseOptionYesCommand = new Command(() =>
					{
						this.SelectResponseOption(EventAttendeeResponse.Yes);
					}));
			}
		}

		public ICommand SelectResponseOptionMaybeCommand
		{
			get
			{
				return this.selectResponseOptionMaybeCommand ??
					(this.selectResponseOptionMaybeCommand = new Command(() =>
					{
						this.SelectResponseOption(EventAttendeeResponse.Maybe);
					}));
			}
		}

		public ICommand SelectResponseOptionNoCommand
		{
			get
			{
				return this.selectResponseOptionNoCommand ??
					(this.selectResponseOptionNoCommand = new Command(() =>
					{
						this.SelectResponseOption(EventAttendeeResponse.No);
					}));
			}
		}

		public ICommand AttendeeShowMoreOptionCommand
		{
			get
			{
				return this.attendeeShowMoreOptionCommand ??
					(this.attendeeShowMoreOptionCommand = new Command(() =>
					{
						this.ShowAttendeeMoreOptions(this);
					}));
			}
		}

		public Action<EventAttendeeItem, EventAttendeeResponse> ChangeAttendeeResponse { get; set; }

		public virtual void InitializeResponseOption()
		{
			// The work is queued to the main thread, so the flags change after this method returns
			// rather than during it.
			MainThread.BeginInvokeOnMainThread(() =>
			{
				this.IsLoadingYes = false;
				this.IsLoadingMaybe = false;
				this.IsLoadingNo = false;
				// Each IsNotLoading flag has to be kept as the inverse of its IsLoading flag
				// wherever either one is set.
				this.IsNotLoadingYes = !this.IsLoadingYes;
				this.IsNotLoadingMaybe = !this.IsLoadingMaybe;
				this.IsNotLoadingNo = !this.IsLoadingNo;
				// The more-options button appears only once the attendee has a known response.
				this.ShowMoreOption = (this.Response != EventAttendeeResponse.Unknown);
				// For example, with Response Maybe and ShowAllOptions false, only Maybe is shown.
				// With ShowAllOptions true, all three are shown and Maybe stays selected.
				this.ShowOptionYes = (this.Response == EventAttendeeResponse.Yes ||
					this.ShowAllOptions);
				this.ShowOptionMaybe = (this.Response == EventAttendeeResponse.Maybe ||
					this.ShowAllOptions);
				this.ShowOptionNo = (this.Response == EventAttendeeResponse.No ||
					this.ShowAllOptions);
				this.OptionYesSelected = (this.Response == EventAttendeeResponse.Yes);
				this.OptionMaybeSelected = (this.Response == EventAttendeeResponse.Maybe);
				this.OptionNoSelected = (this.Response == EventAttendeeResponse.No);
			});
		}

		protected virtual void SelectResponseOption(EventAttendeeResponse option)
		{
			MainThread.BeginInvokeOnMainThread(() =>
			{
				// Tapping the answer already chosen sends nothing and only expands or collapses
				// the option list.
				if (this.Response == option)
				{
					this.ShowAllOptions = !this.ShowAllOptions;
					// This call queues a second main-thread dispatch, so the redraw follows this
					// one.
					this.InitializeResponseOption();
				}
				else
				{
					// The loading flags set below stay on until something calls
					// InitializeResponseOption after the change completes.
					this.ChangeAttendeeResponse(this, option);

					if (option == EventAttendeeResponse.Yes)
					{
						this.IsLoadingYes = true;
						this.IsNotLoadingYes = !this.IsLoadingYes;
					}
					else if (option == EventAttendeeResponse.Maybe)
					{
						this.IsLoadingMaybe = true;
						this.IsNotLoadingMaybe = !this.IsLoadingMaybe;
					}
					else
					{
						// Any option other than Yes or Maybe ends up in this branch.
						this.IsLoadingNo = true;
						this.IsNotLoadingNo = !this.IsLoadingNo;
					}
				}
			});
		}
	}
}
