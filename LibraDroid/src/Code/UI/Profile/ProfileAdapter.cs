/*
 * Feeds a RecyclerView from a mutable list of profile items, choosing a row layout by item kind
 * and by whether the item is an inline detail row. Number items are edited in place. Date and
 * option items show a summary row, and tapping it inserts a detail editor right below, built as a
 * copy of the item flagged IsDetailItem. Each tap first removes every detail row, and a tap on the
 * row whose detail was open only closes it. Date and option edits go through SaveProfile, which
 * writes the value into every item with that Id, refreshes the summary row and then hands the item
 * to the save listener.
 */
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Libra.Core.Service;
using Libra.Core.ViewModel.Profile;
using MvvmMobile.Core.Mvvm.Api;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Libra.Droid.Code.UI.Profile
{
    public class ProfileAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Types 0, 1 and 3 are summary rows, and 2 and 4 are the detail editors of dates and
        /// options. Number items use type 0 whether or not they are flagged as detail.
        /// </summary>
        private const int EditNumberViewType = 0;
        private const int EditDateViewType = 1;
        private const int EditDateDetailViewType = 2;
        private const int EditOptionsViewType = 3;
        private const int EditOptionsDetailViewType = 4;

        /// <summary>
        /// Passed straight to number rows. SaveProfile also calls it after a date or option edit
        /// has been copied into the list.
        /// </summary>
        private readonly Action<ProfileViewModel.ProfileViewModelItem> _saveProfileListener;
        /// <summary>
        /// Called only after a new detail row has been inserted. Closing an open row by tapping it
        /// again does not call it.
        /// </summary>
        private readonly Action _itemExpandedCollapsedListener;
        private readonly Context _context;

        /// <summary>
        /// Holds the caller's list by reference and inserts or removes detail rows in it, so the
        /// caller's list changes too. It is null until LoadData is called.
        /// </summary>
        private List<ProfileViewModel.ProfileViewModelItem> _userProfile;

        public ProfileAdapter(Context context, Action<ProfileViewModel.ProfileViewModelItem> saveProfileListener, Action itemExpandedCollapsedListener)
        {
            _context = context;
            _saveProfileListener = saveProfileListener;
            _itemExpandedCollapsedListener = itemExpandedCollapsedListener;
        }

        public void LoadData(List<ProfileViewModel.ProfileViewModelItem> userProfile)
        {
            _userProfile = userProfile;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Reports 0 rows until LoadData supplies a list.
        /// </summary>
        public override int ItemCount => _userProfile?.Count ?? 0;

        public override int GetItemViewType(int position)
        {
            ProfileViewModel.ProfileViewModelItem item = _userProfile[position];
            switch (item.Type)
            {
                case ProfileViewModel.ProfileViewModelItem.ProfileItemTypes.EditNumber:
                    return EditNumberViewType;
                case ProfileViewModel.ProfileViewModelItem.ProfileItemTypes.EditDate:
                    // Dates and options use a separate view type for their detail copy, so an
                    // options item with IsDetailItem true gives 4.
                    return item.IsDetailItem ? EditDateDetailViewType : EditDateViewType;
                case ProfileViewModel.ProfileViewModelItem.ProfileItemTypes.EditOptions:
                    return item.IsDetailItem ? EditOptionsDetailViewType : EditOptionsViewType;
                default:
                    // -1 has no case in OnCreateViewHolder, which then returns null.
                    return -1;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case EditNumberViewType:
                    View editNumberItem = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_edit_number, parent, false);
                    return new ProfileEditNumberViewHolder(editNumberItem, _saveProfileListener);
                case EditDateViewType:
                case EditOptionsViewType:
                    View viewItem = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_view, parent, false);
                    // Date and option summary rows share one layout and holder, which is given
                    // ExpandItem as its tap callback.
                    return new ProfileItemViewHolder(viewItem, ExpandItem);
                case EditDateDetailViewType:
                    View editDateItem = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_edit_date, parent, false);
                    // Detail editors report edits to SaveProfile rather than to the listener, so
                    // the list is updated first.
                    return new ProfileEditDateViewHolder(editDateItem, SaveProfile);
                case EditOptionsDetailViewType:
                    View editOptionsItem = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_edit_select, parent, false);
                    return new ProfileEditSelectOptionsViewHolder(editOptionsItem, SaveProfile, _context);
            }
            return null;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Dispatches on the holder's runtime class. Each As* result is checked, and the row is
            // left unbound when it is null.
            switch (holder)
            {
                case ProfileEditNumberViewHolder editNumberHolder:
                    {
                        ProfileViewModel.ProfileViewModelItemNumber number = _userProfile[position].AsNumber();
                        if (number != null)
                        {
                            editNumberHolder.Update(number);
                        }
                    }
                    break;
                case ProfileItemViewHolder itemHolder:
                    {
                        ProfileViewModel.ProfileViewModelItem item = _userProfile[position];
                        switch (item.Type)
                        {
                            case ProfileViewModel.ProfileViewModelItem.ProfileItemTypes.EditDate:
                                {
                                    ProfileViewModel.ProfileViewModelItemDate date = item.AsDate();
                                    if (date != null)
                                    {
                                        // The summary shows the date through ToShortDateString, so
                                        // its format follows the current culture.
                                        itemHolder.Update(date.Id, date.Title, date.Value.ToShortDateString());
                                    }
                                    break;
                                }
                            case ProfileViewModel.ProfileViewModelItem.ProfileItemTypes.EditOptions:
                                {
                                    IPlatformService platformService = Resolver.Resolve<IPlatformService>();
                                    ProfileViewModel.ProfileViewModelItemOptions options = item.AsOptions();
                                    if (options != null)
                                    {
                                        // The option's value is lowercased and used as a resource
                                        // key, so a value "Active" is displayed as the text of
                                        // resource "active".
                                        itemHolder.Update(options.Id, options.Title, platformService.GetResourceString(options.Value.ToLower()));
                                    }
                                    break;
                                }
                            // Number items get their own holder, so this case does nothing; any
                            // other type throws.
                            case ProfileViewModel.ProfileViewModelItem.ProfileItemTypes.EditNumber:
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                    break;
                case ProfileEditDateViewHolder editDateHolder:
                    {
                        ProfileViewModel.ProfileViewModelItemDate date = _userProfile[position].AsDate();
                        if (date != null)
                        {
                            editDateHolder.Update(date);
                        }
                    }
                    break;
                case ProfileEditSelectOptionsViewHolder editOptionsHolder:
                    {
                        ProfileViewModel.ProfileViewModelItemOptions options = _userProfile[position].AsOptions();
                        if (options != null)
                        {
                            editOptionsHolder.Update(options);
                        }
                    }
                    break;
            }
        }

        private void SaveProfile(ProfileViewModel.ProfileViewModelItem item)
        {
            if (_userProfile == null)
            {
                return;
            }

            // Every item sharing the Id receives the value, which covers both the summary row and
            // its open detail copy. The As* results are used without null checks, so each item's
            // Type must match its conversion.
            foreach (ProfileViewModel.ProfileViewModelItem userItem in _userProfile.Where(p => p.Id == item.Id))
            {
                switch (userItem.Type)
                {
                    case ProfileViewModel.ProfileViewModelItem.ProfileItemTypes.EditNumber:
                        userItem.AsNumber().Value = item.AsNumber().Value;
                        break;
                    case ProfileViewModel.ProfileViewModelItem.ProfileItemTypes.EditDate:
                        userItem.AsDate().Value = item.AsDate().Value;
                        break;
                    case ProfileViewModel.ProfileViewModelItem.ProfileItemTypes.EditOptions:
                        userItem.AsOptions().Value = item.AsOptions().Value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Picks the summary row, not the detail copy. If none matches, FindIndex gives -1, and
            // the empty catch swallows any exception from the notification so the listener below
            // still runs.
            int itemPosition = _userProfile.FindIndex(p => p.Id == item.Id && !p.IsDetailItem);
            try
            {
                NotifyItemChanged(itemPosition);
            }
            catch
            {
            }

            // The listener sees the item only after the list holds the new value.
            _saveProfileListener?.Invoke(item);
        }

        private void ExpandItem(int id)
        {
            if (_userProfile == null)
            {
                return;
            }

            // A true result means the tapped row's own detail was just closed, and that is the
            // whole action.
            bool wasRemoved = RemoveExpandedItems(id);
            if (wasRemoved)
            {
                return;
            }

            ExpandSelectedItem(id);

            _itemExpandedCollapsedListener?.Invoke();
        }

        private bool RemoveExpandedItems(int id)
        {
            var wasRemoved = false;
            // The detail count is taken once. Each pass then removes the first detail row still
            // present and reports its current position, so positions stay correct as rows shift
            // up.
            var expandedItems = _userProfile.Count(i => i.IsDetailItem);
            for (int i = 0; i < expandedItems; i++)
            {
                var expandedItem = _userProfile.FirstOrDefault(item => item.IsDetailItem);
                if (expandedItem == null)
                {
                    return false;
                }

                if (expandedItem.Id == id)
                {
                    wasRemoved = true;
                }

                var expandedItemPosition = _userProfile.IndexOf(expandedItem);
                _userProfile.RemoveAt(expandedItemPosition);
                NotifyItemRemoved(expandedItemPosition);
            }

            return wasRemoved;
        }

        private void ExpandSelectedItem(int id)
        {
            // Runs after all detail rows are gone, so the first item with this Id is the summary
            // row.
            ProfileViewModel.ProfileViewModelItem item = _userProfile.FirstOrDefault(i => i.Id == id);
            if (item == null)
            {
                return;
            }

            int itemPosition = _userProfile.FindIndex(i => i.Id == id);
            ProfileViewModel.ProfileViewModelItem itemDetail = item.MakeCopy();
            itemDetail.IsDetailItem = true;
            // Inserted just below its summary: a summary at position 2 gets its detail at 3.
            // SaveProfile and RemoveExpandedItems find the copy by Id, so both rely on MakeCopy
            // keeping the Id.
            _userProfile.Insert(itemPosition + 1, itemDetail);
            NotifyItemInserted(itemPosition + 1);
        }
    }
}
