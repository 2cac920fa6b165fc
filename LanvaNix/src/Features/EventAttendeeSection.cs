/*
 * Provides a compact attendee strip with five fixed avatar slots and an optional Plus label. The
 * constructor fills every slot with a zero-size placeholder. Each AvatarNVisible reports true only
 * when its slot is non-null and has a positive Size, so placeholders stay hidden.
 */
using System.Collections.Generic;
using LanvaNix._Common.Components;

namespace LanvaNix.Features
{
	public class EventAttendeeSection
	{
		public List<Avatar> AttendeeList { get; set; }

		/// <summary>
		/// The list is read by fixed index, so AttendeeList must keep at least five entries.
		/// </summary>
		public bool Avatar1Visible
		{
			get
			{
				return this.AttendeeList[0] != null && this.AttendeeList[0].Size > 0;
			}
		}
		public bool Avatar2Visible
		{
			get
			{
				return this.AttendeeList[1] != null && this.AttendeeList[1].Size > 0;
			}
		}
		public bool Avatar3Visible
		{
			get
			{
				return this.AttendeeList[2] != null && this.AttendeeList[2].Size > 0;
			}
		}
		public bool Avatar4Visible
		{
			get
			{
				return this.AttendeeList[3] != null && this.AttendeeList[3].Size > 0;
			}
		}
		public bool Avatar5Visible
		{
			get
			{
				return this.AttendeeList[4] != null && this.AttendeeList[4].Size > 0;
			}
		}
		public string Plus { get; set; }

		public EventAttendeeSection()
		{
			this.AttendeeList = new List<Avatar>();

			var counter = 5;
			for (var a = 0;a<counter;a++)
			{
				var avatar = new Avatar()
				{
					HeightRequest = 0,
					BackgroundColor = Colors.Transparent,
					Size = 0
				};
				this.AttendeeList.Add(avatar);
			}

			this.Plus = null;
		}
	}
}
