using System;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Libra.Core.Service;
using Libra.Core.ViewModel.Profile;
using MvvmMobile.Core.Mvvm.Api;

namespace Libra.Droid.Code.UI.Profile
{
    /// <summary>
    /// A number edited in place; each whole number typed is saved at once.
    /// </summary>
    public class ProfileEditNumberViewHolder : RecyclerView.ViewHolder
    {
        private readonly TextView _titleTextView;
        private readonly EditText _valueEditText;
        private readonly TextView _unitTextView;

        private ProfileViewModel.ProfileViewModelItemNumber _item;

        public ProfileEditNumberViewHolder(View itemView, Action<ProfileViewModel.ProfileViewModelItem> saveListener) : base(itemView)
        {
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            _valueEditText = itemView.FindViewById<EditText>(Resource.Id.valueEditText);
            _unitTextView = itemView.FindViewById<TextView>(Resource.Id.unitTextView);
            _valueEditText.TextChanged += (sender, e) =>
            {
                // Binding sets the shown value, which is no change and so saves nothing.
                if (_item == null || !int.TryParse(_valueEditText.Text, out var value) || value == _item.Value)
                    return;

                // The adapter hands this row's saves straight on, so the row's item is kept in
                // step here for the next binding.
                _item.Value = value;
                saveListener?.Invoke(_item.MakeCopy());
            };
        }

        public void Update(ProfileViewModel.ProfileViewModelItemNumber item)
        {
            _item = item;

            _titleTextView.Text = item.Title;
            _valueEditText.Text = item.Value.ToString();
            _unitTextView.Text = item.Unit;
        }
    }

    /// <summary>
    /// A value shown as text; a tap opens (or closes) its editor below it.
    /// </summary>
    public class ProfileItemViewHolder : RecyclerView.ViewHolder
    {
        private readonly TextView _titleTextView;
        private readonly TextView _valueTextView;

        private int _id;

        public ProfileItemViewHolder(View itemView, Action<int> expandListener) : base(itemView)
        {
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            _valueTextView = itemView.FindViewById<TextView>(Resource.Id.valueTextView);
            itemView.Click += (sender, e) => expandListener?.Invoke(_id);
        }

        public void Update(int id, string title, string value)
        {
            _id = id;

            _titleTextView.Text = title;
            _valueTextView.Text = value;
        }
    }

    /// <summary>
    /// The date editor; each date picked is saved at once.
    /// </summary>
    public class ProfileEditDateViewHolder : RecyclerView.ViewHolder
    {
        private readonly DatePicker _datePicker;

        private ProfileViewModel.ProfileViewModelItemDate _item;

        public ProfileEditDateViewHolder(View itemView, Action<ProfileViewModel.ProfileViewModelItem> saveListener) : base(itemView)
        {
            _datePicker = itemView.FindViewById<DatePicker>(Resource.Id.datePicker);
            _datePicker.DateChanged += (sender, e) =>
            {
                // Binding sets the shown date, which is no change and so saves nothing.
                if (_item == null || _datePicker.DateTime.Date == _item.Value.Date)
                    return;

                var changed = (ProfileViewModel.ProfileViewModelItemDate)_item.MakeCopy();
                changed.Value = _datePicker.DateTime.Date;
                saveListener?.Invoke(changed);
            };
        }

        public void Update(ProfileViewModel.ProfileViewModelItemDate item)
        {
            _item = item;

            _datePicker.DateTime = item.Value;
        }
    }

    /// <summary>
    /// One radio button per option, labelled from the option's string key; a choice is saved at
    /// once.
    /// </summary>
    public class ProfileEditSelectOptionsViewHolder : RecyclerView.ViewHolder
    {
        private readonly RadioGroup _optionsRadioGroup;
        private readonly Action<ProfileViewModel.ProfileViewModelItem> _saveListener;
        private readonly Context _context;

        private ProfileViewModel.ProfileViewModelItemOptions _item;

        public ProfileEditSelectOptionsViewHolder(View itemView, Action<ProfileViewModel.ProfileViewModelItem> saveListener, Context context) : base(itemView)
        {
            _optionsRadioGroup = itemView.FindViewById<RadioGroup>(Resource.Id.optionsRadioGroup);
            _saveListener = saveListener;
            _context = context;
        }

        /// <summary>
        /// The buttons are built anew on each binding, since a recycled row may hold another
        /// option list.
        /// </summary>
        public void Update(ProfileViewModel.ProfileViewModelItemOptions item)
        {
            _item = item;

            _optionsRadioGroup.RemoveAllViews();
            var platformService = Resolver.Resolve<IPlatformService>();
            foreach (var option in item.Options)
            {
                var radioButton = new RadioButton(_context) { Text = platformService?.GetResourceString(option.ToLower()) };
                radioButton.Click += (sender, e) => OptionSelected(option);
                _optionsRadioGroup.AddView(radioButton);
                radioButton.Checked = option == item.Value;
            }
        }

        private void OptionSelected(string option)
        {
            if (_item == null || option == _item.Value)
                return;

            var changed = (ProfileViewModel.ProfileViewModelItemOptions)_item.MakeCopy();
            changed.Value = option;
            _saveListener?.Invoke(changed);
        }
    }
}
