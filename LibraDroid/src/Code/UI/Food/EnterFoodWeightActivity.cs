/*
 * Lets the user type a whole-number weight for a food chosen elsewhere. Each text edit is parsed
 * into the view model's Weight, and the Done and Cancel buttons run the view model's commands. The
 * food's name is filled in when the view model reports SelectedFood. The keyboard is raised on
 * every resume and hidden after back has been handled.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Libra.Core.ViewModel.Food;
using Libra.Droid.Code.Common.Helper;
using Libra.Droid.Code.Common.UI;
using System.ComponentModel;

namespace Libra.Droid.Code.UI.Food
{
	[Activity(
		Label = "@string/app_name",
		MainLauncher = false,
		Icon = "@mipmap/icon",
		ScreenOrientation = ScreenOrientation.Portrait)]
	public class EnterFoodWeightActivity : LibraActivityBase<IEnterFoodWeightViewModel>
	{
		private Android.Support.V7.Widget.Toolbar _toolbar;
		private TextView _foodTextView;
		private EditText _weightEditText;
		private Button _doneButton;
		private Button _cancelButton;
		
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.activity_enter_food_weight);
			
			_toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(_toolbar);

			_foodTextView = FindViewById<TextView>(Resource.Id.activityEnterFoodWeightFoodTextView);
			_weightEditText = FindViewById<EditText>(Resource.Id.activityEnterFoodWeightEditText);
			// Only text that parses as an int updates Weight. An emptied field, "12a", or a number
			// beyond int range leaves the last parsed weight in place.
			_weightEditText.TextChanged += (sender, e) =>
			{
				int weight;
				if (int.TryParse(_weightEditText.Text, out weight))
				{
					ViewModel.Weight = weight;
				}
			};
			_doneButton = FindViewById<Button>(Resource.Id.activityEnterFoodWeightDoneButton);
			// The null-conditional calls make a click do nothing while ViewModel or its command is
			// null.
			_doneButton.Click += (sender, e) =>
			{
				ViewModel?.DoneCommand?.Execute();
			};
			_cancelButton = FindViewById<Button>(Resource.Id.activityEnterFoodWeightCancelButton);
			_cancelButton.Click += (sender, e) =>
			{
				ViewModel?.CancelCommand?.Execute();
			};

			ActivityHelper.RemoveEnterTransition(Window);
		}

		protected override void OnResume()
		{
			base.OnResume();

			_weightEditText.SetFocusAndShowKeyboard(this);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			_toolbar = null;
			_foodTextView = null;
			_weightEditText = null;
			_doneButton = null;
			_cancelButton = null;
		}

		protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Other property names are ignored. SelectedFood must be non-null when this name is
			// raised, or reading Name throws.
			if (e.PropertyName == "SelectedFood")
			{
				_foodTextView.Text = ViewModel.SelectedFood.Name;
			}
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();

			this.HideKeyboard();
		}
	}
}
