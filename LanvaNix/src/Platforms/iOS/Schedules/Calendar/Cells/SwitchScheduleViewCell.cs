/*
 * Collection view cell loaded from the SwitchScheduleViewCell nib, exposing its designer outlets
 * as read-only properties for the data source to fill. Key is the reuse identifier, and Nib is
 * loaded once in the static constructor. AwakeFromNib gives the container a gray, rounded, lightly
 * shadowed look once the outlets are connected.
 */
using Foundation;
using UIKit;
using LanvaNix.Platforms.iOS.Schedules.Calendar.Utils;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Cells
{
	[Register("SwitchScheduleViewCell")]
	public class SwitchScheduleViewCell : UICollectionViewCell
	{
		public static readonly NSString Key = new NSString("SwitchScheduleViewCell");
		public static readonly UINib Nib;

		public UIStackView ContainerView=> container;
		public UILabel LabelText1 => labelText1;
		public UILabel LabelText2 => labelText2;
		public UIImageView CellImage => image;

		static SwitchScheduleViewCell()
		{
			Nib = UINib.FromName("SwitchScheduleViewCell", NSBundle.MainBundle);
		}

		/// <summary>
		/// Used by the runtime when it creates the cell from the nib.
		/// </summary>
		protected SwitchScheduleViewCell(IntPtr handle) : base(handle)
		{
		}

		public override void AwakeFromNib()
		{
			ContainerView.BackgroundColor = UIColor.SystemGray5;
			ContainerView.ClipsToBounds = true;
			ContainerView.Layer.CornerRadius = 14;
			ScheduleUtil.ApplyLightShadow(ContainerView);
		}

		[Outlet]
		UIStackView container { get; set; }

		[Outlet]
		UIImageView image { get; set; }

		[Outlet]
		UILabel labelText1 { get; set; }

		[Outlet]
		UILabel labelText2 { get; set; }

		/// <summary>
		/// Disposes each connected outlet and clears its reference, after which the public
		/// properties return null.
		/// </summary>
		void ReleaseDesignerOutlets()
		{
			if (container != null)
			{
				container.Dispose();
				container = null;
			}

			if (image != null)
			{
				image.Dispose();
				image = null;
			}

			if (labelText1 != null)
			{
				labelText1.Dispose();
				labelText1 = null;
			}

			if (labelText2 != null)
			{
				labelText2.Dispose();
				labelText2 = null;
			}
		}
	}
}
