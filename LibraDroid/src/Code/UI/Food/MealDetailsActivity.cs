/*
 * Shows the nutrient totals of a meal, filled in piece by piece from view model property-change
 * notifications. OnCreate finds every widget and blanks the bars and their labels.
 * ViewModel_PropertyChanged then matches each property name to exactly one widget and writes its
 * value, so a notification for a name not listed changes nothing. Calories are drawn against the
 * daily intake, carbs, fat and protein as percentage bars, and the remaining nutrients as text
 * with a g, mg or % suffix. OnDestroy drops every widget reference before calling the base.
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
	public class MealDetailsActivity : LibraActivityBase<IMealDetailsViewModel>
	{
		private Android.Support.V7.Widget.Toolbar _toolbar;

		// Calories
		private ProgressBar _caloriesProgressBar;
		/// <summary>
		/// The label beside the calorie bar shows a calorie count, and the second line states the
		/// recommended daily calories.
		/// </summary>
		private TextView _caloriesProgressBarTextView;
		private TextView _caloriesRecommendedTextView;

		// Others
		private ProgressBar _carbsProgressBar;
		/// <summary>
		/// Each of the carbs, fat and protein bars is set together with its label from the same
		/// percentage.
		/// </summary>
		private TextView _carbsProgressBarTextView;
		private ProgressBar _fatProgressBar;
		private TextView _fatProgressBarTextView;
		private ProgressBar _proteinProgressBar;
		private TextView _proteinProgressBarTextView;

		// Essentials 
		private TextView _totalCarbsTextView;
		/// <summary>
		/// Nutrient totals are shown in grams, except sodium, which is shown in milligrams.
		/// </summary>
		private TextView _sugarTextView;
		private TextView _fiberTextView;
		private TextView _totalFatTextView;
		private TextView _totalSodiumTextView;
		private TextView _totalProteinTextView;

		// Vitamins
		private TextView _vitaminATextView;
		/// <summary>
		/// Vitamin fields, and the mineral fields below, show a percentage value with a trailing %
		/// sign.
		/// </summary>
		private TextView _vitaminB2TextView;
		private TextView _vitaminB6TextView;
		private TextView _vitaminB12TextView;
		private TextView _vitaminCTextView;
		private TextView _vitaminDTextView;
		private TextView _vitaminETextView;

		// Minerals
		private TextView _ironTextView;
		private TextView _calciumTextView;
		private TextView _copperTextView;
		private TextView _magnesiumTextView;
		private TextView _zincTextView;
		private TextView _potassiumTextView;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.activity_meal_details);
			
			_toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(_toolbar);
			ActivityHelper.SetEnterTransition(Window, this, Resource.Transition.fab_transition);

			// Calories
			_caloriesProgressBar = FindViewById<ProgressBar>(Resource.Id.activityMealDetailsCaloriesProgressBar);
			// Max starts at 0 and is raised only when DailyCaloriesIntake arrives. Android's
			// ProgressBar clamps Progress into 0..Max, so a Calories value set while Max is still
			// 0 is stored as 0. DailyCaloriesIntake needs to be reported before Calories for the
			// bar to fill.
			_caloriesProgressBar.Max = 0;
			_caloriesProgressBar.Progress = 0;
			_caloriesProgressBarTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsCaloriesProgressBarTextView);
			_caloriesProgressBarTextView.Text = string.Empty;
			_caloriesRecommendedTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsCaloriesRecommendedTextView);
			_caloriesRecommendedTextView.Text = string.Empty;

			// Others
			_carbsProgressBar = FindViewById<ProgressBar>(Resource.Id.activityMealDetailsCarbsProgressBar);
			// A Max of 100 lets a percentage be used as Progress directly: CarbsPercent 45 fills
			// 45 of 100 steps. ProgressBar clamps values above 100 to a full bar.
			_carbsProgressBar.Max = 100;
			_carbsProgressBar.Progress = 0;
			_carbsProgressBarTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsCarbsProgressBarTextView);
			_carbsProgressBarTextView.Text = string.Empty;
			_fatProgressBar = FindViewById<ProgressBar>(Resource.Id.activityMealDetailsFatProgressBar);
			_fatProgressBar.Max = 100;
			_fatProgressBar.Progress = 0;
			_fatProgressBarTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsFatProgressBarTextView);
			_fatProgressBarTextView.Text = string.Empty;
			_proteinProgressBar = FindViewById<ProgressBar>(Resource.Id.activityMealDetailsProteinProgressBar);
			_proteinProgressBar.Max = 100;
			_proteinProgressBar.Progress = 0;
			_proteinProgressBarTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsProteinProgressBarTextView);
			_proteinProgressBarTextView.Text = string.Empty;

			// Essentials
			_totalCarbsTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsTotalCarbsTextView);
			_sugarTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsSugarTextView);
			_fiberTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsFiberTextView);
			_totalFatTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsTotalFatTextView);
			_totalSodiumTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsTotalSodiumTextView);
			_totalProteinTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsTotalProteinTextView);

			// Vitamins
			_vitaminATextView = FindViewById<TextView>(Resource.Id.activityMealDetailsVitaminATextView);
			_vitaminB2TextView = FindViewById<TextView>(Resource.Id.activityMealDetailsVitaminBTextView);
			_vitaminB6TextView = FindViewById<TextView>(Resource.Id.activityMealDetailsVitaminB6TextView);
			_vitaminB12TextView = FindViewById<TextView>(Resource.Id.activityMealDetailsVitaminB12TextView);
			_vitaminCTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsVitaminCTextView);
			_vitaminDTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsVitaminDTextView);
			_vitaminETextView = FindViewById<TextView>(Resource.Id.activityMealDetailsVitaminETextView);

			// Minerals
			_ironTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsIronTextView);
			_calciumTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsCalciumTextView);
			_copperTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsCopperTextView);
			_magnesiumTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsMagnesiumTextView);
			_zincTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsZincTextView);
			_potassiumTextView = FindViewById<TextView>(Resource.Id.activityMealDetailsPotassiumTextView);
		}
		
		/// <summary>
		/// The handler below uses these fields without null checks, so it must not run once they
		/// have been cleared here.
		/// </summary>
		protected override void OnDestroy()
		{
			_toolbar = null;

			// Calories
			_caloriesProgressBar = null;
			_caloriesProgressBarTextView = null;
			_caloriesRecommendedTextView = null;

			// Others
			_carbsProgressBar = null;
			_carbsProgressBarTextView = null;
			_fatProgressBar = null;
			_fatProgressBarTextView = null;
			_proteinProgressBar = null;
			_proteinProgressBarTextView = null;

			// Essentials
			_totalCarbsTextView = null;
			_sugarTextView = null;
			_fiberTextView = null;
			_totalFatTextView = null;
			_totalSodiumTextView = null;
			_totalProteinTextView = null;

			// Vitamins
			_vitaminATextView = null;
			_vitaminB2TextView = null;
			_vitaminB6TextView = null;
			_vitaminB12TextView = null;
			_vitaminCTextView = null;
			_vitaminDTextView = null;
			_vitaminETextView = null;

			// Minerals
			_ironTextView = null;
			_calciumTextView = null;
			_copperTextView = null;
			_magnesiumTextView = null;
			_zincTextView = null;
			_potassiumTextView = null;

			base.OnDestroy();
		}

		/// <summary>
		/// Compares raw property-name strings. Renaming a view model property without updating its
		/// string here silently stops that widget from updating.
		/// </summary>
		protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "DailyCaloriesIntake")
			{
				// The label is taken from the bar's current Progress, not from ViewModel.Calories,
				// so it shows whatever the bar holds at this moment. For example, a Calories value
				// of 650 that arrived while Max was 0 was clamped to 0, so the label becomes 0.
				_caloriesProgressBar.Max = ViewModel.DailyCaloriesIntake;
				_caloriesProgressBarTextView.Text = _caloriesProgressBar.Progress.ToString();
				// The resource string is used as a composite format string with the intake as
				// argument {0}. A resource without a placeholder drops the number, and one
				// referring to {1} makes string.Format throw FormatException.
				_caloriesRecommendedTextView.Text = string.Format(PlatformService.GetResourceString("journal_recommended_daily_calories"), ViewModel.DailyCaloriesIntake);
			}
			else if (e.PropertyName == "Calories")
			{
				// Progress is clamped to the current Max while the label gets the unclamped value.
				// So 2500 calories against an intake of 2000 shows a full bar labelled 2500.
				_caloriesProgressBar.Progress = ViewModel.Calories;
				_caloriesProgressBarTextView.Text = ViewModel.Calories.ToString();
			}
			else if (e.PropertyName == "CarbsPercent")
			{
				_carbsProgressBar.Progress = ViewModel.CarbsPercent;
				// Each macro label comes from its own resource format string with the percentage
				// as argument {0}.
				_carbsProgressBarTextView.Text = string.Format(PlatformService.GetResourceString("journal_carb_meter_text"), ViewModel.CarbsPercent);
			}
			else if (e.PropertyName == "FatPercent")
			{
				_fatProgressBar.Progress = ViewModel.FatPercent;
				_fatProgressBarTextView.Text = string.Format(PlatformService.GetResourceString("journal_fat_meter_text"), ViewModel.FatPercent);
			}
			else if (e.PropertyName == "ProteinPercent")
			{
				_proteinProgressBar.Progress = ViewModel.ProteinPercent;
				_proteinProgressBarTextView.Text = string.Format(PlatformService.GetResourceString("journal_protein_meter_text"), ViewModel.ProteinPercent);
			}
			else if (e.PropertyName == "TotalCarbsInGrams")
			{
				// Values are formatted with their type's default ToString under the current
				// culture, followed by a space and the unit.
				_totalCarbsTextView.Text = $"{ViewModel.TotalCarbsInGrams} g";
			}
			else if (e.PropertyName == "SugarInGrams")
			{
				_sugarTextView.Text = $"{ViewModel.SugarInGrams} g";
			}
			else if (e.PropertyName == "FiberInGrams")
			{
				_fiberTextView.Text = $"{ViewModel.FiberInGrams} g";
			}
			else if (e.PropertyName == "TotalFatInGrams")
			{
				_totalFatTextView.Text = $"{ViewModel.TotalFatInGrams} g";
			}
			else if (e.PropertyName == "SodiumInMilliGrams")
			{
				// Sodium is the one essential reported in milligrams.
				_totalSodiumTextView.Text = $"{ViewModel.SodiumInMilliGrams} mg";
			}
			else if (e.PropertyName == "ProteinInGrams")
			{
				_totalProteinTextView.Text = $"{ViewModel.ProteinInGrams} g";
			}
			else if (e.PropertyName == "VitaminAPercent")
			{
				// Vitamin and mineral values get a space before the % sign, so 12 becomes "12 %".
				_vitaminATextView.Text = $"{ViewModel.VitaminAPercent} %";
			}
			else if (e.PropertyName == "VitaminB2Percent")
			{
				_vitaminB2TextView.Text = $"{ViewModel.VitaminB2Percent} %";
			}
			else if (e.PropertyName == "VitaminB6Percent")
			{
				_vitaminB6TextView.Text = $"{ViewModel.VitaminB6Percent} %";
			}
			else if (e.PropertyName == "VitaminB12Percent")
			{
				_vitaminB12TextView.Text = $"{ViewModel.VitaminB12Percent} %";
			}
			else if (e.PropertyName == "VitaminCPercent")
			{
				_vitaminCTextView.Text = $"{ViewModel.VitaminCPercent} %";
			}
			else if (e.PropertyName == "VitaminDPercent")
			{
				_vitaminDTextView.Text = $"{ViewModel.VitaminDPercent} %";
			}
			else if (e.PropertyName == "VitaminEPercent")
			{
				_vitaminETextView.Text = $"{ViewModel.VitaminEPercent} %";
			}
			else if (e.PropertyName == "IronPercent")
			{
				_ironTextView.Text = $"{ViewModel.IronPercent} %";
			}
			else if (e.PropertyName == "CalciumPercent")
			{
				_calciumTextView.Text = $"{ViewModel.CalciumPercent} %";
			}
			else if (e.PropertyName == "CopperPercent")
			{
				_copperTextView.Text = $"{ViewModel.CopperPercent} %";
			}
			else if (e.PropertyName == "MagnesiumPercent")
			{
				_magnesiumTextView.Text = $"{ViewModel.MagnesiumPercent} %";
			}
			else if (e.PropertyName == "ZincPercent")
			{
				_zincTextView.Text = $"{ViewModel.ZincPercent} %";
			}
			else if (e.PropertyName == "PotassiumPercent")
			{
				_potassiumTextView.Text = $"{ViewModel.PotassiumPercent} %";
			}
		}
	}
}
