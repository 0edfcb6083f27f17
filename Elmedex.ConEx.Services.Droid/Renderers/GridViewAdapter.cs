/*
 * RecyclerView adapter for the grid that shows an optional header renderer, then one cell per
 * entry of Items, then an optional footer renderer. Item cells are built from the DataTemplate's
 * ViewCell and rebound by setting their BindingContext, while header and footer reuse the single
 * renderer assigned to each. A position maps to an item index by subtracting one when a header is
 * present. Setting Items or ItemHeight triggers a full refresh. The isMovingObject callback lets
 * the owner hide the cell of an item that is being dragged.
 */
using System.Collections;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Elmedex.ConEx.Services.Droid.Renderers
{
    public class GridViewAdapter : RecyclerView.Adapter
    {
        public delegate bool IsMovingObject(object item);

        private readonly GridViewRenderer.OnClick _onClick;
        private readonly IsMovingObject _isMovingObject;
        private readonly Android.Content.Context _context;
        private double _itemHeight;
        /// <summary>
        /// Starts as an empty array so ItemCount and GetItemViewType work before any source is
        /// assigned.
        /// </summary>
        private IList _items = new object[0];
        private readonly DataTemplate _itemTemplate;

        private const int HeaderItemType = 0;
        private const int NormalItemType = 1;
        private const int FooterItemType = 2;

        public IVisualElementRenderer HeaderRenderer { get; set; }

        public IVisualElementRenderer FooterRenderer { get; set; }


        public IList Items
        {
            get => _items;
            set
            {
                _items = value;
                NotifyDataSetChanged();
            }
        }

        public double ItemHeight
        {
            get => _itemHeight;
            set
            {
                _itemHeight = value;
                NotifyDataSetChanged();
            }
        }

        public GridViewAdapter(Android.Content.Context context, DataTemplate itemTemplate, GridViewRenderer.OnClick onClick,
            IsMovingObject isMovingObject)
        {
            _itemTemplate = itemTemplate;
            _onClick = onClick;
            _isMovingObject = isMovingObject;
            _context = context;
        }

        /// <summary>
        /// Example: 4 items with both header and footer give 6 positions, with the header at 0,
        /// items at 1 to 4 and the footer at 5.
        /// </summary>
        public override int ItemCount => _items.Count + (HeaderRenderer == null ? 0 : 1) + (FooterRenderer == null ? 0 : 1);

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewType = GetItemViewType(position);

            GridViewHolder gridViewHolder = (GridViewHolder) holder;

            // Header and footer views that have no layout parameters yet get match-parent width
            // and wrap-content height.
            if (viewType == HeaderItemType || viewType == FooterItemType)
            {
                var layoutParams = (GridLayoutManager.LayoutParams) holder.ItemView.LayoutParameters;
                if (layoutParams == null)
                {
                    layoutParams =
                        new GridLayoutManager.LayoutParams(GridLayoutManager.LayoutParams.MatchParent,
                            GridLayoutManager.LayoutParams.WrapContent);

                    holder.ItemView.LayoutParameters = layoutParams;
                }
            }
            else
            {
                var headerOffset = (HeaderRenderer == null) ? 0 : 1;

                var item = _items[position - headerOffset];

                gridViewHolder.Renderer.Element.BindingContext = item;

                // Tag records the adapter position this cell is bound to.
                gridViewHolder.Renderer.View.Tag = position;

                // The dragged item stays in the list, but its cell is made invisible, which leaves
                // an empty slot at its current place.
                if (_isMovingObject(item))
                {
                    gridViewHolder.Renderer.View.Visibility = Android.Views.ViewStates.Invisible;
                }
                else
                {
                    gridViewHolder.Renderer.View.Visibility = Android.Views.ViewStates.Visible;
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            var displayMetrics = Android.App.Application.Context.Resources.DisplayMetrics;

            switch (viewType)
            {
                case HeaderItemType:

                    // ItemHeight is in density-independent units; with ItemHeight 80 and density
                    // 2.0 the minimum height is 160 pixels.
                    HeaderRenderer.View.SetMinimumHeight((int) (this.ItemHeight * displayMetrics.Density));
                    // Header and footer holders get a no-op click handler, so taps on them never
                    // reach the item click callback.
                    return new GridViewHolder(HeaderRenderer, (position) => { });

                case FooterItemType:
                    FooterRenderer.View.SetMinimumHeight((int) (this.ItemHeight * displayMetrics.Density));
                    return new GridViewHolder(FooterRenderer, (position) => { });

                default:
                    // The template must create a ViewCell; its View is rendered natively with the
                    // adapter's context.
                    View element = (_itemTemplate.CreateContent() as ViewCell).View;

                    IVisualElementRenderer renderer = Platform.CreateRendererWithContext(element, _context);
                    renderer.View.SetMinimumHeight((int) (this.ItemHeight * displayMetrics.Density));

                    return new GridViewHolder(renderer, _onClick);
            }
        }

        public override int GetItemViewType(int position)
        {
            // Example with a header and 3 items: footerOffset is 4, so position 0 is the header, 1
            // to 3 are items, and 4 or more is the footer.
            var headerOffset = (HeaderRenderer == null) ? 0 : 1;
            var footerOffset = headerOffset + _items.Count;

            if (position < headerOffset)
            {
                return HeaderItemType;
            }

            if (position >= footerOffset)
            {
                return FooterItemType;
            }

            return NormalItemType;
        }
    }
}
