/*
 * Lists food search results by name and reports the tapped food to the callback given to the
 * adapter. Each holder keeps the food it was last bound to, so a tap reports that food.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Libra.Core.Model;
using Resource = Libra.Droid.Resource;

namespace Libra.Droid.Code.UI.Food
{
    public class SearchFoodAdapter : RecyclerView.Adapter
    {
        private readonly Action<Core.Model.Food> _selectListener;

        private List<Core.Model.Food> _foods;

        public SearchFoodAdapter(Action<Core.Model.Food> selectListener)
        {
            _selectListener = selectListener;
        }

        public void LoadData(List<Core.Model.Food> foods)
        {
            _foods = foods;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// A null list, as before the first search result arrives, shows no rows.
        /// </summary>
        public override int ItemCount => _foods?.Count ?? 0;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_food_search, parent, false);

            return new SearchFoodItemViewHolder(view, _selectListener);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var searchFoodItemViewHolder = holder as SearchFoodItemViewHolder;
            searchFoodItemViewHolder?.Update(_foods[position]);
        }
    }

    public class SearchFoodItemViewHolder : RecyclerView.ViewHolder
    {
        private readonly TextView _titleTextView;

        private Core.Model.Food _food;

        public SearchFoodItemViewHolder(View itemView, Action<Core.Model.Food> selectListener) : base(itemView)
        {
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.listItemFoodSearch_titleTextView);
            var mainLayout = itemView.FindViewById<RelativeLayout>(Resource.Id.listItemFoodSearch_mainLayout);
            // The click reads `_food` when it happens, so it reports whichever food the reused
            // holder was last bound to.
            mainLayout.Click += (sender, e) => selectListener?.Invoke(_food);
        }

        public void Update(Core.Model.Food food)
        {
            _food = food;

            // A null food keeps the previous title, while a tap then reports null.
            if (_food == null) return;

            _titleTextView.Text = food.Name;
        }
    }
}
