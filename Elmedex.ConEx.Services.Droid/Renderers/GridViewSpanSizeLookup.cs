/*
 * Lets a GridLayoutManager ask a supplied delegate how many spans the item at each adapter
 * position covers; GetSpanSize passes the position through unchanged and returns the delegate's
 * answer.
 */
using Elmedex.ConEx.Services.Views;
using AndroidX.RecyclerView.Widget;

namespace Elmedex.ConEx.Services.Droid.Renderers
{
    public class GridViewSpanSizeLookup : GridLayoutManager.SpanSizeLookup
    {
        public delegate int OnGetSpanSize(int position);

        readonly OnGetSpanSize _onGetSpanSize;

        public GridViewSpanSizeLookup(OnGetSpanSize onGetSpanSize)
        {
            _onGetSpanSize = onGetSpanSize;
        }

        public override int GetSpanSize(int position)
        {
            return _onGetSpanSize(position);
        }
    }
}
