// Stand-in for UIKit.UICollectionView (iOS SDK): a scroll view of items from a data source, with cell
// registration and reuse. Nothing is drawn here, so no item is ever on screen: no cell is asked for
// by layout, and the visible cells are none.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UICollectionView", true)]
	public class UICollectionView : UIScrollView {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UICollectionView");

		readonly Dictionary<string, object> cellRegistrations = new ();
		readonly Dictionary<string, Stack<UICollectionReusableView>> reusePool = new ();
		readonly List<NSIndexPath> selected = new ();
		UICollectionViewLayout layout;

		public UICollectionView (CGRect frame, UICollectionViewLayout layout) : base (frame)
		{
			CollectionViewLayout = layout ?? throw new ArgumentNullException (nameof (layout));
		}

		/// <summary>A collection view unarchived from a nib: an empty frame and Interface Builder's default flow layout.</summary>
		public UICollectionView (NSCoder coder) : this (CGRect.Empty, new UICollectionViewFlowLayout ()) { }
		protected UICollectionView (NSObjectFlag t) : base (t) { }
		protected internal UICollectionView (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual UICollectionViewLayout CollectionViewLayout {
			get => layout;
			set {
				if (layout is not null)
					layout.CollectionView = null;
				layout = value;
				if (layout is not null)
					layout.CollectionView = this;
				SetNeedsLayout ();
			}
		}

		public virtual IUICollectionViewDataSource DataSource { get; set; }
		public virtual NSObject WeakDataSource { get => DataSource as NSObject; set => DataSource = value as IUICollectionViewDataSource; }

		public new virtual IUICollectionViewDelegate Delegate {
			get => base.Delegate as IUICollectionViewDelegate;
			set => base.Delegate = value;
		}

		public virtual UIView BackgroundView { get; set; }
		public virtual bool AllowsSelection { get; set; } = true;
		public virtual bool AllowsMultipleSelection { get; set; }

		public void RegisterClassForCell (Type cellType, string reuseIdentifier) => cellRegistrations [reuseIdentifier] = cellType;
		public void RegisterClassForCell (Type cellType, NSString reuseIdentifier) => RegisterClassForCell (cellType, reuseIdentifier.ToString ());
		public void RegisterNibForCell (UINib nib, string reuseIdentifier) => cellRegistrations [reuseIdentifier] = nib;
		public void RegisterNibForCell (UINib nib, NSString reuseIdentifier) => RegisterNibForCell (nib, reuseIdentifier.ToString ());

		/// <summary>A cell for <paramref name="reuseIdentifier"/>: a reused one, else one made from its registered class or nib.</summary>
		public virtual UICollectionReusableView DequeueReusableCell (string reuseIdentifier, NSIndexPath indexPath)
		{
			if (reuseIdentifier is null)
				throw new ArgumentNullException (nameof (reuseIdentifier));
			if (reusePool.TryGetValue (reuseIdentifier, out var pool) && pool.Count > 0) {
				var reused = pool.Pop ();
				reused.PrepareForReuse ();
				return reused;
			}
			if (!cellRegistrations.TryGetValue (reuseIdentifier, out var registration))
				throw new InvalidOperationException ($"could not dequeue a view with identifier {reuseIdentifier} - must register a nib or a class for the identifier");
			UICollectionReusableView cell = registration switch {
				UINib nib => nib.InstantiateView () as UICollectionReusableView,
				Type type => (UICollectionReusableView) (type.GetConstructor (new [] { typeof (CGRect) }) is { } c ? c.Invoke (new object [] { CGRect.Empty }) : Activator.CreateInstance (type, true)),
				_ => null,
			} ?? throw new InvalidOperationException ($"the nib for identifier {reuseIdentifier} has no cell");
			cell.ReuseIdentifier = new NSString (reuseIdentifier);
			return cell;
		}

		public virtual UICollectionReusableView DequeueReusableCell (NSString reuseIdentifier, NSIndexPath indexPath) => DequeueReusableCell (reuseIdentifier?.ToString (), indexPath);

		/// <summary>Gives a cell back for reuse.</summary>
		internal void Recycle (UICollectionReusableView cell)
		{
			var id = cell?.ReuseIdentifier?.ToString ();
			if (id is null)
				return;
			if (!reusePool.TryGetValue (id, out var pool))
				reusePool [id] = pool = new Stack<UICollectionReusableView> ();
			pool.Push (cell);
		}

		public virtual nint NumberOfSections () => DataSource?.NumberOfSections (this) ?? 0;
		public virtual nint NumberOfItemsInSection (nint section) => DataSource?.GetItemsCount (this, section) ?? 0;

		public virtual void ReloadData () => SetNeedsLayout ();
		public virtual void ReloadSections (NSIndexSet sections) => SetNeedsLayout ();
		public virtual void ReloadItems (NSIndexPath [] indexPaths) => SetNeedsLayout ();
		/// <summary>
		/// Inserting or deleting only marks layout here; UIKit asks the data source for new counts
		/// and raises an exception when they do not match the change.
		/// </summary>
		public virtual void InsertItems (NSIndexPath [] indexPaths) => SetNeedsLayout ();
		public virtual void DeleteItems (NSIndexPath [] indexPaths) => SetNeedsLayout ();

		public virtual void PerformBatchUpdates (Action updates, UICompletionHandler completed)
		{
			updates?.Invoke ();
			SetNeedsLayout ();
			// The completion runs at once with true here; UIKit calls it after the updates'
			// animations end.
			completed?.Invoke (true);
		}

		public virtual UICollectionViewCell [] VisibleCells => Array.Empty<UICollectionViewCell> ();
		public virtual NSIndexPath [] IndexPathsForVisibleItems => Array.Empty<NSIndexPath> ();
		public virtual UICollectionViewCell CellForItem (NSIndexPath indexPath) => null;
		public virtual NSIndexPath IndexPathForCell (UICollectionViewCell cell) => null;
		public virtual NSIndexPath IndexPathForItemAtPoint (CGPoint point) => null;

		public virtual NSIndexPath [] GetIndexPathsForSelectedItems () => selected.ToArray ();

		public virtual void SelectItem (NSIndexPath indexPath, bool animated, UICollectionViewScrollPosition scrollPosition)
		{
			if (indexPath is null || !AllowsSelection)
				return;
			if (!AllowsMultipleSelection)
				selected.Clear ();
			if (!selected.Contains (indexPath))
				selected.Add (indexPath);
		}

		public virtual void DeselectItem (NSIndexPath indexPath, bool animated) => selected.Remove (indexPath);

		/// <summary>Scrolls to the item: the offset moves along the scroll direction by the items before it, at the flow layout's sizes.</summary>
		public virtual void ScrollToItem (NSIndexPath indexPath, UICollectionViewScrollPosition scrollPosition, bool animated)
		{
			if (indexPath is null || layout is not UICollectionViewFlowLayout flow)
				return;
			var horizontal = flow.ScrollDirection == UICollectionViewScrollDirection.Horizontal;
			var step = horizontal ? flow.ItemSize.Width + flow.MinimumLineSpacing : flow.ItemSize.Height + flow.MinimumLineSpacing;
			// Only indexPath.Item is used here, ignoring its section, the layout's insets and
			// scrollPosition; UIKit places the item where scrollPosition asks, by the layout's own
			// attributes.
			var offset = step * (nfloat) (double) indexPath.Item;
			SetContentOffset (horizontal ? new CGPoint (offset, ContentOffset.Y) : new CGPoint (ContentOffset.X, offset), animated);
		}
	}
}
