using System;
using System.ComponentModel;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Libra.Core.ViewModel.Profile;
using Libra.Droid.Code.Common.UI;

namespace Libra.Droid.Code.UI.Profile
{
    /// <summary>
    /// Profile tab: one row per profile value; a tapped row opens its editor below it, and every
    /// edit is saved at once through UpdateProfileCommand.
    /// </summary>
    public class ProfileFragment : LibraFragmentBase<IProfileViewModel>
    {
        private readonly Action<string> _setTitleListener;
        private readonly Action<bool> _setMeterVisibillity;

        private RecyclerView _recyclerView;
        private ProfileAdapter _adapter;

        /// <summary>
        /// For when Android recreates the fragment itself; the host callbacks are then skipped.
        /// </summary>
        public ProfileFragment()
        {
        }

        public ProfileFragment(Action<string> setTitleListener, Action<bool> setMeterVisibillity)
        {
            _setTitleListener = setTitleListener;
            _setMeterVisibillity = setMeterVisibillity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => inflater.Inflate(Resource.Layout.fragment_profile, container, false);

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            _adapter = new ProfileAdapter(Activity, SaveProfile, KeepExpandedItemInView);
            _recyclerView.SetAdapter(_adapter);
        }

        public override void OnResume()
        {
            base.OnResume();

            // The macro meters belong to the food tab, so they are hidden here.
            _setTitleListener?.Invoke(Resources.GetString(Resource.String.bottom_navigation_profile));
            _setMeterVisibillity?.Invoke(false);
        }

        public override void OnDestroyView()
        {
            _recyclerView?.SetAdapter(null);
            _adapter = null;
            _recyclerView = null;

            base.OnDestroyView();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.UserProfile))
            {
                _adapter?.LoadData(ViewModel?.UserProfile);
            }
        }

        private void SaveProfile(ProfileViewModel.ProfileViewModelItem item) => ViewModel?.UpdateProfileCommand?.Execute(item);

        /// <summary>
        /// The adapter edits the view model's own list, so the opened editor row is found there.
        /// </summary>
        private void KeepExpandedItemInView()
        {
            var position = ViewModel?.UserProfile?.FindIndex(i => i.IsDetailItem) ?? -1;
            if (position >= 0)
            {
                _recyclerView?.ScrollToPosition(position);
            }
        }
    }
}
