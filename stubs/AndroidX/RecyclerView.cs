// Stands in for AndroidX recyclerview and swiperefreshlayout. Once attached to a window and given
// a layout manager and an adapter, the RecyclerView makes and binds a view holder for every item
// (asking the item decorations for their offsets), and does so again when the adapter reports a
// change. Nothing is drawn or scrolled.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
	public class RecyclerView : ViewGroup
	{
		public const int NoPosition = -1;

		readonly List<ItemDecoration> decorations = new List<ItemDecoration> ();
		readonly List<ViewHolder> holders = new List<ViewHolder> ();
		readonly ItemAnimator animator = new ItemAnimator ();
		Adapter adapter;
		LayoutManager layout;

		public RecyclerView (Context context) : base (context)
		{
			ViewAttachedToWindow += (s, e) => Relayout ();
		}

		public int ScrolledToPosition { get; private set; }

		public void SetLayoutManager (LayoutManager layout)
		{
			this.layout = layout;
			Relayout ();
		}

		public LayoutManager GetLayoutManager () => layout;

		public void SetAdapter (Adapter adapter)
		{
			if (this.adapter != null)
				this.adapter.Owner = null;
			this.adapter = adapter;
			if (adapter != null)
				adapter.Owner = this;
			Relayout ();
		}

		public Adapter GetAdapter () => adapter;
		public ItemAnimator GetItemAnimator () => animator;

		public void AddItemDecoration (ItemDecoration decor)
		{
			decorations.Add (decor);
			InvalidateItemDecorations ();
		}

		public void InvalidateItemDecorations ()
		{
			// The offsets are only stored on each holder. Unlike AndroidX, which insets each item
			// view by its decorations' offsets, nothing here moves or sizes a child by them.
			var state = new State (adapter?.ItemCount ?? 0);
			foreach (var h in holders)
				foreach (var d in decorations)
					d.GetItemOffsets (h.Offsets, h.ItemView, this, state);
		}

		ViewHolder HolderOf (View child) => holders.FirstOrDefault (h => h.ItemView == child);

		public int GetChildAdapterPosition (View child) => HolderOf (child)?.AdapterPosition ?? NoPosition;
		public int GetChildLayoutPosition (View child) => HolderOf (child)?.LayoutPosition ?? NoPosition;

		public View FindChildViewUnder (float x, float y)
			=> holders.Select (h => h.ItemView).LastOrDefault (v => x >= v.Left && x < v.Right && y >= v.Top && y < v.Bottom);

		/// <summary>
		/// Only records the position. Unlike AndroidX, nothing scrolls and the layout manager is
		/// not asked.
		/// </summary>
		public void ScrollToPosition (int position) => ScrolledToPosition = position;

		internal void Relayout ()
		{
			foreach (var h in holders)
				h.Position = NoPosition;
			holders.Clear ();
			RemoveAllViews ();
			if (!IsAttachedToWindow || adapter == null || layout == null)
				return;
			for (int position = 0; position < adapter.ItemCount; position++) {
				var holder = adapter.OnCreateViewHolder (this, adapter.GetItemViewType (position));
				holder.Position = position;
				holders.Add (holder);
				AddView (holder.ItemView);
				adapter.OnBindViewHolder (holder, position);
			}
			InvalidateItemDecorations ();
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b) { }

		public abstract class Adapter : Java.Lang.Object
		{
			internal RecyclerView Owner { get; set; }

			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);
			public virtual int GetItemViewType (int position) => 0;

			/// <summary>
			/// Every notification here, whatever range it names, rebuilds all holders from scratch.
			/// AndroidX updates only the items named and animates them, so the item animator's
			/// durations are never used.
			/// </summary>
			public void NotifyDataSetChanged () => Owner?.Relayout ();
			public void NotifyItemChanged (int position) => Owner?.Relayout ();
			public void NotifyItemInserted (int position) => Owner?.Relayout ();
			public void NotifyItemMoved (int fromPosition, int toPosition) => Owner?.Relayout ();
			public void NotifyItemRemoved (int position) => Owner?.Relayout ();
		}

		public abstract class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder (View itemView)
			{
				ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException ("itemView may not be null");
			}

			public View ItemView { get; }
			internal int Position { get; set; } = NoPosition;
			internal Rect Offsets { get; } = new Rect ();
			/// <summary>
			/// Both positions are always the same here. AndroidX can report them differently while
			/// adapter updates are still pending layout.
			/// </summary>
			public int AdapterPosition => Position;
			public int LayoutPosition => Position;
		}

		public abstract class ItemDecoration : Java.Lang.Object
		{
			public virtual void GetItemOffsets (Rect outRect, View view, RecyclerView parent, State state)
			{
				outRect.Left = outRect.Top = outRect.Right = outRect.Bottom = 0;
			}
		}

		public class State : Java.Lang.Object
		{
			internal State (int itemCount) { ItemCount = itemCount; }
			public int ItemCount { get; }
		}

		public class ItemAnimator : Java.Lang.Object
		{
			public long AddDuration { get; set; } = 120;
			public long RemoveDuration { get; set; } = 120;
		}

		public abstract class LayoutManager : Java.Lang.Object
		{
		}

		public class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}

	public class GridLayoutManager : RecyclerView.LayoutManager
	{
		public GridLayoutManager (Context context, int spanCount) { SpanCount = spanCount; }

		public int SpanCount { get; set; }
		public SpanSizeLookup Lookup { get; private set; }

		/// <summary>
		/// The lookup is only kept; nothing in this stub reads it or SpanCount. The real manager
		/// sizes each item's span from them.
		/// </summary>
		public void SetSpanSizeLookup (SpanSizeLookup spanSizeLookup) => Lookup = spanSizeLookup;

		public abstract class SpanSizeLookup : Java.Lang.Object
		{
			public abstract int GetSpanSize (int position);
		}

		public new class LayoutParams : RecyclerView.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
	/// A pull-to-refresh container with its spinner (an image view, mCircleView, as in the library).
	[Register ("androidx/swiperefreshlayout/widget/SwipeRefreshLayout", DoNotGenerateAcw = true)]
	public class SwipeRefreshLayout : ViewGroup
	{
		readonly Android.Widget.ImageView mCircleView;

		static SwipeRefreshLayout ()
		{
			JavaHost.RegisterPeerType ("androidx/swiperefreshlayout/widget/SwipeRefreshLayout", typeof (SwipeRefreshLayout));
		}

		public SwipeRefreshLayout (Context context) : base (context)
		{
			mCircleView = new Android.Widget.ImageView (context);
		}

		public event EventHandler Refresh;

		public bool Refreshing { get; set; }
		public int [] ColorSchemeColors { get; private set; } = new int [0];

		public void SetColorSchemeColors (params int [] colors) => ColorSchemeColors = colors;

		/// The user's pull: starts refreshing and tells the listener, when pulling is enabled.
		public void Pull ()
		{
			if (!Enabled || Refreshing)
				return;
			Refreshing = true;
			Refresh?.Invoke (this, EventArgs.Empty);
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b) { }
	}
}
