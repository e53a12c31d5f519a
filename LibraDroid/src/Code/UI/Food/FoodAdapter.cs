/*
 * Shows the foods added to a meal as a list, with a header row first, one swipe-to-delete row per
 * food, and a row holding two action buttons last. FoodAdapter maps list positions to these three
 * row kinds and hands the caller's callbacks to the holders it creates. FoodItemViewHolder slides
 * its main layout left by up to the delete button's width to reveal that button. Its `_editMode`
 * and `_lastDeltaX` fields carry the open or closed state between touch callbacks. LoadData must
 * be called with a non-empty list before any rows appear.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Libra.Core.Model;
using Libra.Droid.Code.Common.Helper;
using Libra.Droid.Code.Common.Listener;
using Libra.Droid.Code.Common.UI;
using Resource = Libra.Droid.Resource;

namespace Libra.Droid.Code.UI.Food
{
    /// <summary>
    /// Rows are laid out as header, then one row per food, then the buttons row, so food index =
    /// position - 1.
    /// </summary>
    public class FoodAdapter : RecyclerView.Adapter
    {
        private const int HeaderItemType = 0;
        private const int FoodItemType = 1;
        private const int ButtonItemType = 2;

        private readonly Action<JournalItem> _deleteListener;
        private readonly Action _addToJournalListener;
        private readonly Action _mealDetailsListener;

        private List<JournalItem> _items;

        /// <summary>
        /// The callbacks are stored, not invoked; each may be null, since every holder invokes them
        /// with `?.`.
        /// </summary>
        public FoodAdapter(Action<JournalItem> deleteListener, Action addToJournalListener, Action mealDetailsListener)
        {
            _deleteListener = deleteListener;
            _addToJournalListener = addToJournalListener;
            _mealDetailsListener = mealDetailsListener;
        }

        /// <summary>
        /// Replaces the list reference rather than copying it and redraws every row; passing null
        /// or an empty list hides all rows, header and buttons included.
        /// </summary>
        public void LoadData(List<JournalItem> items)
        {
            _items = items;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// For 3 items this is 5 rows: header at 0, foods at 1 to 3, buttons at 4.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                if (_items == null || _items.Count == 0) return 0;

                return _items.Count + 2;
            }
        }

        public override int GetItemViewType(int position)
        {
            if (position == 0)
            {
                return HeaderItemType;
            }
            else if (position == _items.Count + 1)
            {
                return ButtonItemType;
            }
            return FoodItemType;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case HeaderItemType:
                    {
                        var headerView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_food_header, parent, false);
                        return new EmptyViewHolder(headerView);
                    }
                case FoodItemType:
                    {
                        var foodView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_food, parent, false);
                        return new FoodItemViewHolder(foodView, _deleteListener);
                    }
                case ButtonItemType:
                    {
                        var buttonView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_food_button, parent, false);
                        return new FoodListButtonsViewHolder(buttonView, _addToJournalListener, _mealDetailsListener);
                    }
                // Only the three view types above are produced by GetItemViewType, so this branch
                // is not reached from this adapter.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Header and button holders are not FoodItemViewHolder, so the `as` cast gives null and
        /// they are left unbound; for a food row at position 1 the item is `_items[0]`.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var foodItemViewHolder = holder as FoodItemViewHolder;
            foodItemViewHolder?.Update(_items[position - 1]);
        }
    }

    /// <summary>
    /// Holds one food row; the main layout is pushed left by a negative left margin to reveal the
    /// delete button behind it.
    /// </summary>
    public class FoodItemViewHolder : RecyclerView.ViewHolder
    {
        private readonly RelativeLayout _mainLayout;
        private readonly RelativeLayout _deleteButton;
        private readonly TextView _titleTextView;
        private readonly TextView _weightTextView;

        private JournalItem _item;
        /// <summary>
        /// Read from the laid-out button, because a view's Width is 0 until layout has happened; it
        /// caps how far the row can slide.
        /// </summary>
        private int _deleteButtonWidth;
        private bool _editMode;
        private float _lastDeltaX;
        /// <summary>
        /// Set when a pan begins on an already-open row, so the rest of that gesture only closes
        /// the row and cannot reopen it.
        /// </summary>
        private bool _shouldCancelPan;

        public FoodItemViewHolder(View itemView, Action<JournalItem> deleteListener) : base(itemView)
        {
            _mainLayout = itemView.FindViewById<RelativeLayout>(Resource.Id.listItemFood_mainLayout);
            _deleteButton = itemView.FindViewById<RelativeLayout>(Resource.Id.listItemFood_deleteButton);
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.listItemFoodSearch_titleTextView);
            _weightTextView = itemView.FindViewById<TextView>(Resource.Id.foodOverview_weightTextView);

            _deleteButton.ViewTreeObserver.AddOnPreDrawListener(new PreDrawListener(() =>
            {
                _deleteButtonWidth = _deleteButton.Width;

                return _deleteButton;
            }));
            // Snaps the row shut without animation before reporting the item, so the holder is
            // closed if it is reused for another item.
            _deleteButton.Click += (sender, e) =>
            {
                HideSwipeButtons();

                // Passes whatever item was last bound through Update, which may be null.
                deleteListener?.Invoke(_item);
            };
            _mainLayout.SetOnTouchListener(new OnTouchListener(MainLayoutPanStarted, MainLayoutPanMoved, MainLayoutPanEnded, ItemSelected));
        }

        /// <summary>
        /// Holders are reused by RecyclerView, so every bind resets the slide state; a null item
        /// keeps the previous texts.
        /// </summary>
        public void Update(JournalItem item)
        {
            _item = item;

            HideSwipeButtons();

            if (_item == null) return;

            _titleTextView.Text = item.Name;
            _weightTextView.Text = $"{item.Measurement.AsGrams()} g";
        }

        /// <summary>
        /// A tap closes the row with animation whether or not it was open.
        /// </summary>
        private void ItemSelected()
        {
            HideSwipeButtons(true);
        }

        private void MainLayoutPanStarted(float startX)
        {
            _shouldCancelPan = false;

            // While the row is open, a touch is taken as a request to close it rather than a new
            // swipe.
            if (_editMode)
            {
                HideSwipeButtons(true);
                _shouldCancelPan = true;
            }
        }

        /// <summary>
        /// Follows the finger live while closed; rightward moves and mostly vertical moves are
        /// ignored so list scrolling still works.
        /// </summary>
        private void MainLayoutPanMoved(TouchListenerPanMoveArgs args)
        {
            if (_shouldCancelPan) return;

            if (_editMode)
            {
                HideSwipeButtons(true);
                _shouldCancelPan = true;
            }
            else
            {
                if (args.MovedX > 0 || Math.Abs(args.MovedY) > Math.Abs(args.MovedX)) return;

                // Clamps the drag so the row never slides past the delete button: with a width of
                // 120, a move of -200 gives -120 and a move of -50 gives -50.
                _lastDeltaX = Math.Max(Convert.ToInt32(args.MovedX), -_deleteButtonWidth);
                if (_lastDeltaX > 0)
                    _lastDeltaX = 0;

                ShowSwipeButtons();
            }
        }

        /// <summary>
        /// On release, any leftward drag snaps fully open, so even a small drag of -10 reveals the
        /// whole button.
        /// </summary>
        private void MainLayoutPanEnded()
        {
            if (_editMode) return;

            if (_lastDeltaX < 0)
            {
                ShowSwipeButtons(true);
            }
            else if (_lastDeltaX > 0)
            {
                HideSwipeButtons(true);
            }

            _shouldCancelPan = false;
        }

        /// <summary>
        /// The animated path fixes `_lastDeltaX` at minus the full button width and leaves
        /// `_editMode` false until the listener callback runs.
        /// </summary>
        private void ShowSwipeButtons(bool animate = false)
        {
            if (animate)
            {
                _lastDeltaX = _deleteButtonWidth * -1;

                var animation = new LeftMarginAnimation(_mainLayout, Convert.ToInt32(_lastDeltaX))
                {
                    Duration = 200,
                    StartOffset = 0,
                };
                animation.SetAnimationListener(new AnimationListener(null, null, () => { _editMode = true; }));

                _mainLayout.StartAnimation(animation);
            }
            else
            {
                var layoutParams = (RelativeLayout.LayoutParams)_mainLayout.LayoutParameters;
                layoutParams.LeftMargin = Convert.ToInt32(_lastDeltaX);
                // Fixes the width at the current measured width, so a negative margin slides the
                // row instead of resizing it.
                layoutParams.Width = _mainLayout.MeasuredWidth;

                _mainLayout.LayoutParameters = layoutParams;
            }
        }

        /// <summary>
        /// The animated path clears `_editMode` only in the animation callback, while the direct
        /// path clears it at once.
        /// </summary>
        private void HideSwipeButtons(bool animate = false)
        {
            if (animate)
            {
                _lastDeltaX = 0;

                var animation = new LeftMarginAnimation(_mainLayout, Convert.ToInt32(_lastDeltaX))
                {
                    Duration = 200,
                    StartOffset = 0,
                };
                animation.SetAnimationListener(new AnimationListener(null, null, () => { _editMode = false; }));

                _mainLayout.StartAnimation(animation);
            }
            else
            {
                _editMode = false;
                _lastDeltaX = 0;

                var layoutParams = (RelativeLayout.LayoutParams)_mainLayout.LayoutParameters;
                layoutParams.LeftMargin = 0;
                // Restores the full-width layout that ShowSwipeButtons replaced with a fixed
                // width.
                layoutParams.Width = LinearLayout.LayoutParams.MatchParent;

                _mainLayout.LayoutParameters = layoutParams;
            }
        }
    }

    /// <summary>
    /// Wires the two buttons of the last row to the adapter's callbacks; a null callback makes its
    /// button do nothing.
    /// </summary>
    public class FoodListButtonsViewHolder : RecyclerView.ViewHolder
    {
        public FoodListButtonsViewHolder(View itemView, Action addToJournalListener, Action mealDetailsListener) : base(itemView)
        {
            var addToJournalButton = itemView.FindViewById<Android.Widget.Button>(Resource.Id.listItemFoodButton_addButton);
            addToJournalButton.Click += (sender, e) => addToJournalListener?.Invoke();

            var mealDetailsButton = itemView.FindViewById<Android.Widget.Button>(Resource.Id.listItemFoodButton_mealButton);
            mealDetailsButton.Click += (sender, e) => mealDetailsListener?.Invoke();
        }
    }
}
