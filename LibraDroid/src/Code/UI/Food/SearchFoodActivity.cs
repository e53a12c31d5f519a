/*
 * Lets the user search for a food by name and pick one. Every text change and every submit runs
 * the view model's search command. The results come back through the SearchResult property change
 * and fill SearchFoodAdapter. Picking a row hides the keyboard and runs the select command. Query
 * handlers are attached in OnResume and detached in OnPause so they are never doubled. At
 * creation, the SearchView's inner text field is recolored from the theme and its icon views are
 * removed.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Libra.Core.Model;
using Libra.Core.ViewModel.Food;
using Libra.Droid.Code.Common.Helper;
using Libra.Droid.Code.Common.UI;
using MvvmMobile.Core.Mvvm.Api;
using Resource = Libra.Droid.Resource;

namespace Libra.Droid.Code.UI.Food
{
    [Activity(Label = "@string/app_name", Icon = "@mipmap/icon", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SearchFoodActivity : LibraActivityBase<ISearchFoodViewModel>
    {
        private Toolbar _toolbar;
        private SearchView _searchView;
        private RecyclerView _recyclerView;
        private SearchFoodAdapter _adapter;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_search_food);

            _toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(_toolbar);

            _searchView = FindViewById<SearchView>(Resource.Id.searchFood_searchView);
            _searchView.QueryHint = Resources.GetString(Resource.String.foodSearch_hint);
            // The returned tuple is not needed here; the call is made only for its effect on the
            // view tree.
            ColorHackSearch(_searchView);

            _recyclerView = FindViewById<RecyclerView>(Resource.Id.foodOverview_recyclerView);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            _adapter = new SearchFoodAdapter(FoodSelected);
            _recyclerView.SetAdapter(_adapter);

            ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.activity_slide_down);
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (_searchView == null) return;

            // Attached here rather than in OnCreate so the detach in OnPause always matches one
            // attach.
            _searchView.QueryTextSubmit += QueryTextSubmit;
            _searchView.QueryTextChange += QueryTextChange;

            _searchView.SetFocusAndShowKeyboard(this);
        }

        protected override void OnPause()
        {
            if (_searchView != null)
            {
                _searchView.QueryTextSubmit -= QueryTextSubmit;
                _searchView.QueryTextChange -= QueryTextChange;
            }

            base.OnPause();
        }

        protected override void OnDestroy()
        {
            // The base call runs first, so references are dropped only after the platform
            // teardown; the adapter is detached before the list reference is cleared.
            base.OnDestroy();

            _toolbar = null;
            _searchView = null;
            _recyclerView?.SetAdapter(null);
            _adapter = null;
            _recyclerView = null;
        }

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.SearchResult))
            {
                _adapter?.LoadData(ViewModel.SearchResult);
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();

            this.HideKeyboard();
        }

        /// <summary>
        /// Submit reads the query from the view itself, while change uses the new text from the
        /// event; both feed the same command, so the list updates as the user types.
        /// </summary>
        private void QueryTextSubmit(object sender, SearchView.QueryTextSubmitEventArgs e) => SearchFoods(_searchView?.Query);

        private void QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e) => SearchFoods(e.NewText);

        private void SearchFoods(string query) => ViewModel?.SearchCommand?.Execute(query);

        private void FoodSelected(Core.Model.Food food)
        {
            this.HideKeyboard();

            ViewModel?.SelectFoodCommand?.Execute(food);
        }

        /// <summary>
        /// Walks the view tree depth-first, recoloring each EditText met and removing each
        /// ImageView met, until both have been seen. The flags are passed into each nested call and
        /// returned in (gotIcon, gotText) order, so a pair found in different branches still stops
        /// the whole walk. For children [icon, edit], the icon is removed and the index steps back
        /// to 0, so the edit is visited next. Recoloring it then sees gotIcon and returns (true,
        /// true).
        /// </summary>
        private static (bool gotIcon, bool gotText) ColorHackSearch(ViewGroup view, bool gotText = false, bool gotIcon = false)
        {
            for (int i = 0; i < view.ChildCount; ++i)
            {
                var child = view.GetChildAt(i);

                switch (child)
                {
                    case null:
                        break;
                    case Android.Widget.EditText edit:
                        {
                            edit.SetTextColor(GetAttributeColor(edit.Context, Resource.Attribute.editTextColor));

                            if (gotIcon)
                                return (true, true);

                            gotText = true;
                            break;
                        }
                    case Android.Widget.ImageView image:
                        {
                            image.SetColorFilter(GetAttributeColor(image.Context, Resource.Attribute.editTextColor));
                            image.Visibility = ViewStates.Invisible;
                            image.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(0, 0);
                            // Removing the icon shifts later children down one index, so the index
                            // steps back to visit the child after it.
                            view.RemoveView(image);
                            --i;

                            if (gotText)
                                return (true, true);

                            gotIcon = true;
                            break;
                        }
                    // Nested layouts are searched with the flags found so far, and the walk stops
                    // as soon as both are set.
                    case ViewGroup group:
                        {
                            (gotIcon, gotText) = ColorHackSearch(group, gotText, gotIcon);

                            if (gotIcon && gotText)
                                return (true, true);

                            break;
                        }
                }
            }

            return (gotIcon, gotText);
        }

        /// <summary>
        /// Resolves a theme attribute, following references, and reads its raw data as an ARGB
        /// color value.
        /// </summary>
        private static Color GetAttributeColor(Context context, int attributeId)
        {
            TypedValue typedValue = new TypedValue();
            context.Theme.ResolveAttribute(attributeId, typedValue, resolveRefs: true);

            return new Color(typedValue.Data);
        }
    }
}
