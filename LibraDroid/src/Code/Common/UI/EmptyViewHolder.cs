/*
 * A RecyclerView view holder with no behavior of its own.
 */
using Android.Support.V7.Widget;
using Android.Views;

namespace Libra.Droid.Code.Common.UI
{
    public class EmptyViewHolder : RecyclerView.ViewHolder
    {
        public EmptyViewHolder(View itemView) : base(itemView)
        {
        }
    }
}
