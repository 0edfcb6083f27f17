/*
 * Item decoration that spreads the GridView's Padding, RowSpacing and ColumnSpacing around grid
 * cells, converting dp to pixels by screen density. Each cell's row and column come from its
 * layout position and Columns. Cells on an outer edge get the matching padding, and inner sides
 * get half the spacing, so two neighbours together leave one full spacing. The header reported by
 * the predicate loses its left, top and right offsets.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Color = Xamarin.Forms.Color;

namespace Elmedex.ConEx.Services.Droid.Renderers
{
    public class GridViewSpacingDecoration : RecyclerView.ItemDecoration
    {
        private readonly Services.Views.GridView _element;
        private readonly Func<int, bool> _isHeader;

        public GridViewSpacingDecoration(Services.Views.GridView element, Func<int, bool> isHeader)
        {
            _element = element;
            _isHeader = isHeader;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);

            var displayMetrics = Application.Context.Resources.DisplayMetrics;

            int ConvertDpToPx(double x) => (int) (x * displayMetrics.Density);

            int itemPosition = parent.GetChildLayoutPosition(view);
            // Example with 3 columns: position 4 is row 1, column 1.
            int row = itemPosition / _element.Columns;
            int column = itemPosition % _element.Columns;

            // Ceiling division of the item count by the column count: 7 items in 3 columns give (7
            // + 2) / 3 = 3 rows.
            int rowsAmount = (state.ItemCount + _element.Columns - 1) / _element.Columns;

            // Spacing is scaled to pixels here and halved below; a RowSpacing of 10 at density 2.0
            // gives 20 pixels, so an inner cell gets 10 above and 10 below.
            double rowSpacing = displayMetrics.Density * _element.RowSpacing;
            double columnSpacing = displayMetrics.Density * _element.ColumnSpacing;

            // A single row touches both the top and the bottom edge, so it takes both paddings.
            if (row == 0 && row == rowsAmount - 1) //Single row
            {
                outRect.Top = ConvertDpToPx(_element.Padding.Top);
                outRect.Bottom = ConvertDpToPx(_element.Padding.Bottom);
            }
            else if (row == 0)
            {
                outRect.Top = ConvertDpToPx(_element.Padding.Top);
                outRect.Bottom = (int)(rowSpacing / 2);
            }
            else if (row == rowsAmount - 1)
            {
                outRect.Top = (int)(rowSpacing / 2);
                outRect.Bottom = ConvertDpToPx(_element.Padding.Bottom);
            }
            else
            {
                outRect.Top = (int)(rowSpacing / 2);
                outRect.Bottom = (int)(rowSpacing / 2);
            }

            if (column == 0 && column == _element.Columns - 1) //Single column
            {
                outRect.Left = ConvertDpToPx(_element.Padding.Left);
                outRect.Right = ConvertDpToPx(_element.Padding.Right);
            }
            else if (column == 0)
            {
                outRect.Left = ConvertDpToPx(_element.Padding.Left);
                outRect.Right = (int)(columnSpacing / 2);
            }
            else if (column == _element.Columns - 1)
            {
                outRect.Left = (int)(columnSpacing / 2);
                outRect.Right = ConvertDpToPx(_element.Padding.Right);
            }
            else
            {
                outRect.Left = (int)(columnSpacing / 2);
                outRect.Right = (int)(columnSpacing / 2);
            }

            // The header keeps only its bottom offset, so it sits flush with the top and the
            // sides.
            if (_isHeader(itemPosition))
            {
                outRect.Left = 0;
                outRect.Top = 0;
                outRect.Right = 0;
            }
        }
    }
}
