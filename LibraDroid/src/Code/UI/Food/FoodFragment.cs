/*
 * Shows the meal being built. The scale's connection state is shown as one of three panels, the
 * live weight is shown when connected, and the added foods are listed through FoodAdapter. Scale
 * events and view-model property changes are turned into view updates. Carb, fat and protein
 * totals are pushed to the host through callbacks given to the constructor. Scale event handlers
 * are attached in OnResume and detached in OnPause. Scanning only starts once Bluetooth is on and
 * coarse location permission has been granted.
 */
using System;
using Android;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Libra.Core.Model;
using Libra.Core.Service;
using Libra.Core.ViewModel.Food;
using Libra.Droid.Code.Common.UI;
using MvvmMobile.Core.Mvvm.Api;
using Resource = Libra.Droid.Resource;
using Android.Runtime;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Support.V4.Content;

namespace Libra.Droid.Code.UI.Food
{
    public class FoodFragment : LibraFragmentBase<IFoodViewModel>
    {
        /// <summary>
        /// Request code that ties the permission request in OnResume to its answer in
        /// OnRequestPermissionsResult.
        /// </summary>
        private const int PermissionCoarseLocation = 456;

        private IScaleService _scaleService;
        private readonly Action<string> _setTitleListener;
        private readonly Action<bool> _setMeterVisibillity;
        private readonly Action<int> _updateCarbsListener;
        private readonly Action<int> _updateFatListener;
        private readonly Action<int> _updateProteinListener;

        private RelativeLayout _weightLayout;
        private TextView _weightTextView;
        private LinearLayout _searchScaleLayout;
        private LinearLayout _connectingScaleLayout;
        private Button _searchFoodButton;
        private RecyclerView _recyclerView;
        private FoodAdapter _adapter;

        /// <summary>
        /// Leaves every host callback null; every use of them goes through `?.`, so title, meter
        /// and totals updates are then skipped.
        /// </summary>
        public FoodFragment()
        {
        }

        public FoodFragment(Action<string> setTitleListener, Action<bool> setMeterVisibillity, Action<int> updateCarbsListener, Action<int> updateFatListener, Action<int> updateProteinListener)
        {
            _setTitleListener = setTitleListener;
            _setMeterVisibillity = setMeterVisibillity;
            _updateCarbsListener = updateCarbsListener;
            _updateFatListener = updateFatListener;
            _updateProteinListener = updateProteinListener;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => inflater.Inflate(Resource.Layout.fragment_food_overview, container, false);

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _weightLayout = view.FindViewById<RelativeLayout>(Resource.Id.foodOverview_quadrantOneLayout);
            _weightTextView = view.FindViewById<TextView>(Resource.Id.foodOverview_weightTextView);
            _weightTextView.Text = "0 g";
            _searchScaleLayout = view.FindViewById<LinearLayout>(Resource.Id.foodOverview_searchScaleLayout);
            _connectingScaleLayout = view.FindViewById<LinearLayout>(Resource.Id.foodOverview_connectingScaleLayout);
            _searchFoodButton = view.FindViewById<Button>(Resource.Id.foodOverview_searchButton);
            // Row actions from the adapter and this button are forwarded to view-model commands,
            // which may be null.
            _searchFoodButton.Click += (sender, e) => ViewModel?.SearchFoodCommand?.Execute();

            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.foodOverview_recyclerView);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            _adapter = new FoodAdapter(DeleteItem, AddToJournal, ShowMealDetails);
            _recyclerView.SetAdapter(_adapter);
        }

        public override void OnResume()
        {
            base.OnResume();

            _setTitleListener?.Invoke(Resources.GetString(Resource.String.title_food_overview));
            _setMeterVisibillity?.Invoke(true);

            // Resolved again on each resume and kept until OnDestroy, so OnPause and the
            // permission callback can use it.
            _scaleService = Resolver.Resolve<IScaleService>();
            if (_scaleService != null)
            {
                // Removing each handler before adding it keeps exactly one subscription even if
                // OnPause did not run in between.
                _scaleService.ScaleUpdated -= ScaleUpdated;
                _scaleService.ScaleUpdated += ScaleUpdated;
                _scaleService.ScaleStateChanged -= ScaleStateChanged;
                _scaleService.ScaleStateChanged += ScaleStateChanged;

                // Start from Disabled so all three scale panels stay hidden until a known state
                // arrives or the permission is granted.
                SetScaleState(ScaleState.Disabled);
                if (_scaleService.BluetoothEnabled)
                {
                    if (ContextCompat.CheckSelfPermission(Activity, Manifest.Permission.AccessCoarseLocation) == Permission.Granted)
                    {
                        SetScaleState(_scaleService.ConnectionState);
                        _scaleService.StartScanningForScale();
                    }
                    else
                    {
                        var application = Application.Context as LibraApplication;
                        // The flag lives on the application object, so the permission dialog is
                        // shown at most once per process, not once per resume; if it is refused,
                        // the panels stay hidden.
                        if (!application.HasAskedForLocationPermissions)
                        {
                            application.HasAskedForLocationPermissions = true;
                            RequestPermissions(new[] { Manifest.Permission.AccessCoarseLocation }, PermissionCoarseLocation);
                        }
                    }
                }
                else
                {
                    PlatformService.ShowToast("bluetooth_not_enabled");
                }
            }

            // A null view model or total sends 0, so the host meters reset rather than keep old
            // values.
            _updateCarbsListener?.Invoke(ViewModel?.TotalCarbs?.AsGrams() ?? 0);
            _updateFatListener?.Invoke(ViewModel?.TotalFat?.AsGrams() ?? 0);
            _updateProteinListener?.Invoke(ViewModel?.TotalProtein?.AsGrams() ?? 0);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == PermissionCoarseLocation)
            {
                // An empty result array, as when the request is interrupted, counts as a refusal
                // and hides the scale panels.
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    SetScaleState(_scaleService.ConnectionState);
                    _scaleService.StartScanningForScale();
                }
                else
                {
                    SetScaleState(ScaleState.Disabled);
                }
            }
        }

        /// <summary>
        /// Detaching here pairs with the attach in OnResume, so the fragment stops reacting to the
        /// scale while not in the foreground.
        /// </summary>
        public override void OnPause()
        {
            if (_scaleService != null)
            {
                _scaleService.ScaleUpdated -= ScaleUpdated;
                _scaleService.ScaleStateChanged -= ScaleStateChanged;
            }

            base.OnPause();
        }

        /// <summary>
        /// The adapter is detached before the references are dropped, and the null checks in
        /// ViewModel_PropertyChanged depend on these fields being cleared here.
        /// </summary>
        public override void OnDestroyView()
        {
            _connectingScaleLayout = null;
            _searchScaleLayout = null;
            _weightTextView = null;
            _searchFoodButton = null;
            _weightLayout = null;
            _recyclerView?.SetAdapter(null);
            _adapter = null;
            _recyclerView = null;

            base.OnDestroyView();
        }

        public override void OnDestroy()
        {
            _scaleService = null;

            base.OnDestroy();
        }

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (ViewModel == null) return;

            if (e.PropertyName == nameof(ViewModel.CurrentMeasurement))
            {
                // The update is posted with RunOnUiThread, and the view is checked again when it
                // runs, because OnDestroyView may have cleared it meanwhile.
                Activity?.RunOnUiThread(() =>
                {
                    if (_weightTextView == null) return;

                    _weightTextView.Text = $"{ViewModel?.CurrentMeasurement?.AsGrams()} g";
                });
            }
            else if (e.PropertyName == nameof(ViewModel.AddedFoods))
            {
                if (_recyclerView == null) return;

                // A null or empty list makes the list invisible, and the adapter then reports no
                // rows at all.
                _recyclerView.Visibility = ViewModel?.AddedFoods?.Count > 0 ? ViewStates.Visible : ViewStates.Invisible;
                _adapter?.LoadData(ViewModel.AddedFoods);
            }
            else if (e.PropertyName == nameof(ViewModel.TotalCarbs))
            {
                _updateCarbsListener?.Invoke(ViewModel?.TotalCarbs?.AsGrams() ?? 0);
            }
            else if (e.PropertyName == nameof(ViewModel.TotalFat))
            {
                _updateFatListener?.Invoke(ViewModel?.TotalFat?.AsGrams() ?? 0);
            }
            else if (e.PropertyName == nameof(ViewModel.TotalProtein))
            {
                _updateProteinListener?.Invoke(ViewModel?.TotalProtein?.AsGrams() ?? 0);
            }
        }

        private void ScaleStateChanged(object sender, ScaleState e) => SetScaleState(e);

        /// <summary>
        /// Exactly one of the connecting, search and weight panels is visible per state, and Disabled
        /// hides all three; a state not handled here leaves visibility unchanged.
        /// </summary>
        private void SetScaleState(ScaleState scaleState)
        {
            switch (scaleState)
            {
                case ScaleState.Connecting:
                    _connectingScaleLayout.Visibility = ViewStates.Visible;
                    _searchScaleLayout.Visibility = ViewStates.Gone;
                    _weightLayout.Visibility = ViewStates.Gone;
                    break;
                case ScaleState.Connected:
                    _weightLayout.Visibility = ViewStates.Visible;
                    _searchScaleLayout.Visibility = ViewStates.Gone;
                    _connectingScaleLayout.Visibility = ViewStates.Gone;
                    break;
                case ScaleState.Disconnected:
                    _searchScaleLayout.Visibility = ViewStates.Visible;
                    _connectingScaleLayout.Visibility = ViewStates.Gone;
                    _weightLayout.Visibility = ViewStates.Gone;
                    break;
                case ScaleState.Disabled:
                    _searchScaleLayout.Visibility = ViewStates.Gone;
                    _connectingScaleLayout.Visibility = ViewStates.Gone;
                    _weightLayout.Visibility = ViewStates.Gone;
                    break;
            }
        }

        /// <summary>
        /// Each scale reading goes to the view model, which raises CurrentMeasurement and so
        /// updates the weight text above.
        /// </summary>
        private void ScaleUpdated(object sender, ScaleMeasurement e) => ViewModel?.UpdateMeasurementCommand?.Execute(e);

        private void DeleteItem(JournalItem item) => ViewModel?.DeleteFoodCommand?.Execute(item);

        private void AddToJournal() => ViewModel?.SaveToJournalCommand?.Execute();

        private void ShowMealDetails() => ViewModel?.ShowMealDetailsCommand?.Execute();
    }
}
