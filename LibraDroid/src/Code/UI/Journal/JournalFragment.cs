/*
 * Shows a journal of nutrition totals for a selectable period of days, driven by an
 * IJournalViewModel. OnViewCreated looks up every widget, resets the bars and builds one tab per
 * entry in ViewModel.PeriodDays. Picking a tab sends that day count to CalculatePeriodDaysCommand.
 * The view model's change notifications then flow into ViewModel_PropertyChanged, which writes
 * each value into its matching bar or label. OnResume pushes the journal title and hides the meter
 * through two optional host callbacks, and OnDestroyView drops all widget references, which only
 * the calorie branches check before writing.
 */
using System;
using System.ComponentModel;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Libra.Core.ViewModel.Journal;
using Libra.Droid.Code.Common.UI;

namespace Libra.Droid.Code.UI.Journal
{
    public class JournalFragment : LibraFragmentBase<IJournalViewModel>
    {
        /// <summary>
        /// Optional host callback that receives the screen title; it stays null when the
        /// parameterless constructor is used, and OnResume then skips it.
        /// </summary>
        private Action<string> _setTitleListener;
        /// <summary>
        /// Optional host callback for the meter's visibility; OnResume only ever passes false to
        /// it.
        /// </summary>
        private Action<bool> _setMeterVisibillity;

        /// <summary>
        /// Its tab positions line up one to one with ViewModel.PeriodDays, and PeriodTabSelected
        /// relies on that.
        /// </summary>
        private TabLayout _periodTabLayout;

        //macros
        private ProgressBar _caloriesProgressBar;
        /// <summary>
        /// Shows the raw average calories, while the bar beside it is limited by its Max.
        /// </summary>
        private TextView _caloriesProgressBarTextView;
        /// <summary>
        /// Stays empty until the daily intake arrives, then shows it through a format resource.
        /// </summary>
        private TextView _caloriesRecommendedTextView;
        private ProgressBar _carbsProgressBar;
        private TextView _carbsProgressBarTextView;
        private ProgressBar _fatProgressBar;
        private TextView _fatProgressBarTextView;
        private ProgressBar _proteinProgressBar;
        private TextView _proteinProgressBarTextView;

        //nutrition elements
        private TextView _totalCarbsTextView;
        private TextView _sugarTextView;
        private TextView _fiberTextView;

        private TextView _totalFatTextView;

        private TextView _totalSodiumTextView;

        private TextView _totalProteinTextView;

        //vitamins
        private TextView _vitaminATextView;
        private TextView _vitaminB2TextView;
        private TextView _vitaminB6TextView;
        private TextView _vitaminB12TextView;
        private TextView _vitaminCTextView;
        private TextView _vitaminDTextView;
        private TextView _vitaminETextView;

        //mineral
        private TextView _ironTextView;
        private TextView _calciumTextView;
        private TextView _copperTextView;
        private TextView _magnesiumTextView;
        private TextView _zincTextView;
        private TextView _potassiumTextView;

        /// <summary>
        /// Android recreates fragments through a parameterless constructor, so this one must exist;
        /// such an instance has no title or meter callbacks.
        /// </summary>
        public JournalFragment()
        {
        }

        /// <summary>
        /// Lets the host receive the title and the meter visibility each time the fragment resumes.
        /// </summary>
        public JournalFragment(Action<string> setTitleListener, Action<bool> setMeterVisibillity)
        {
            _setTitleListener = setTitleListener;
            _setMeterVisibillity = setMeterVisibillity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            return inflater.Inflate(Resource.Layout.Journal, container, false);
        }

        public override void OnViewCreated(View view, Android.OS.Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _periodTabLayout = view.FindViewById<TabLayout>(Resource.Id.journal_period_tablayout);
            // The handler is attached before the tabs are built below, so the automatic selection
            // of the first added tab also reaches it.
            _periodTabLayout.TabSelected += PeriodTabSelected;

            _caloriesProgressBar = view.FindViewById<ProgressBar>(Resource.Id.journal_macro_calories_progressbar);
            // Max 0 keeps the calorie bar empty until DailyCaloriesIntake supplies the real limit.
            _caloriesProgressBar.Max = 0;
            _caloriesProgressBar.Progress = 0;

            _caloriesProgressBarTextView = view.FindViewById<TextView>(Resource.Id.journal_macro_calories_textview);
            _caloriesRecommendedTextView = view.FindViewById<TextView>(Resource.Id.journal_macro_calories_recommended_textview);
            _caloriesRecommendedTextView.Text = string.Empty;

            _carbsProgressBar = view.FindViewById<ProgressBar>(Resource.Id.journal_macro_carbs_progressbar);
            // The macro bars take percentages, so their scale is fixed at 0 to 100.
            _carbsProgressBar.Max = 100;
            _carbsProgressBar.Progress = 0;

            _carbsProgressBarTextView = view.FindViewById<TextView>(Resource.Id.journal_meter_carbs_textview);

            _fatProgressBar = view.FindViewById<ProgressBar>(Resource.Id.journal_macro_fat_progressbar);
            _fatProgressBar.Max = 100;
            _fatProgressBar.Progress = 0;

            _fatProgressBarTextView = view.FindViewById<TextView>(Resource.Id.journal_macro_fat_textview);

            _proteinProgressBar = view.FindViewById<ProgressBar>(Resource.Id.journal_macro_protein_progressbar);
            _proteinProgressBar.Max = 100;
            _proteinProgressBar.Progress = 0;

            _proteinProgressBarTextView = view.FindViewById<TextView>(Resource.Id.journal_macro_protein_textview);

            _totalCarbsTextView = view.FindViewById<TextView>(Resource.Id.journal_totalCarbs_textview);
            _sugarTextView = view.FindViewById<TextView>(Resource.Id.journal_sugars_textview);
            _fiberTextView = view.FindViewById<TextView>(Resource.Id.journal_fiber_textview);

            _totalFatTextView = view.FindViewById<TextView>(Resource.Id.journal_totalFat_textview);

            _totalSodiumTextView = view.FindViewById<TextView>(Resource.Id.journal_sodium_textview);

            _totalProteinTextView = view.FindViewById<TextView>(Resource.Id.journal_protein_textview);

            _vitaminATextView = view.FindViewById<TextView>(Resource.Id.journal_vit_a_textview);
            _vitaminB2TextView = view.FindViewById<TextView>(Resource.Id.journal_vit_b2_textview);
            _vitaminB6TextView = view.FindViewById<TextView>(Resource.Id.journal_vit_b6_textview);
            _vitaminB12TextView = view.FindViewById<TextView>(Resource.Id.journal_vit_b12_textview);
            _vitaminCTextView = view.FindViewById<TextView>(Resource.Id.journal_vit_c_textview);
            _vitaminDTextView = view.FindViewById<TextView>(Resource.Id.journal_vit_d_textview);
            _vitaminETextView = view.FindViewById<TextView>(Resource.Id.journal_vit_e_textview);

            _ironTextView = view.FindViewById<TextView>(Resource.Id.journal_iron_textview);
            _calciumTextView = view.FindViewById<TextView>(Resource.Id.journal_calcium_textview);
            _copperTextView = view.FindViewById<TextView>(Resource.Id.journal_copper_textview);
            _magnesiumTextView = view.FindViewById<TextView>(Resource.Id.journal_magnesium_textview);
            _zincTextView = view.FindViewById<TextView>(Resource.Id.journal_zinc_textview);
            _potassiumTextView = view.FindViewById<TextView>(Resource.Id.journal_potassium_textview);

            // Clears any tabs the layout brings, so tab position N matches PeriodDays[N]; for
            // example, with PeriodDays of 7 and 30, the tabs get positions 0 and 1.
            _periodTabLayout.RemoveAllTabs();

            // TabLayout selects the first tab added to an empty layout, so adding the first tab
            // triggers PeriodTabSelected and the first period is calculated without user input.
            foreach (int periodDay in ViewModel.PeriodDays)
            {
                TabLayout.Tab tab = _periodTabLayout.NewTab();
                // The resource string is a format with one placeholder that receives the day
                // count.
                tab.SetText(string.Format(PlatformService.GetResourceString("journal_tab_text"), periodDay));
                _periodTabLayout.AddTab(tab);
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, so the host's title and meter follow whichever screen came to
            // the front last.
            _setTitleListener?.Invoke(Resources.GetString(Resource.String.navbar_title_journal));
            _setMeterVisibillity?.Invoke(false);
        }

        /// <summary>
        /// The view tree is discarded here while the fragment itself may live on, so every widget
        /// reference is cleared to let the old views be collected.
        /// </summary>
        public override void OnDestroyView()
        {
            _periodTabLayout = null;

            _caloriesProgressBar = null;
            _caloriesProgressBarTextView = null;
            _caloriesRecommendedTextView = null;
            _carbsProgressBar = null;
            _carbsProgressBarTextView = null;
            _fatProgressBar = null;
            _fatProgressBarTextView = null;
            _proteinProgressBar = null;
            _proteinProgressBarTextView = null;

            _totalCarbsTextView = null;
            _sugarTextView = null;
            _fiberTextView = null;

            _totalFatTextView = null;

            _totalSodiumTextView = null;

            _totalProteinTextView = null;

            _vitaminATextView = null;
            _vitaminB2TextView = null;
            _vitaminB6TextView = null;
            _vitaminB12TextView = null;
            _vitaminCTextView = null;
            _vitaminDTextView = null;
            _vitaminETextView = null;

            _ironTextView = null;
            _calciumTextView = null;
            _copperTextView = null;
            _magnesiumTextView = null;
            _zincTextView = null;
            _potassiumTextView = null;

            base.OnDestroyView();
        }

        /// <summary>
        /// Dispatches on the name of the changed property and copies that single value into its
        /// widget; any name not listed is ignored.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every branch below reads the view model, so a null one ends the handler here.
            if (ViewModel == null)
            {
                return;
            }

            // The intake changes the bar's scale, so this branch also rewrites the progress and
            // both labels.
            if (e.PropertyName == nameof(ViewModel.DailyCaloriesIntake))
            {
                // Notifications can arrive after OnDestroyView has cleared these fields, so the
                // branch stops when they are null.
                if (_caloriesProgressBar == null || _caloriesProgressBarTextView == null || _caloriesRecommendedTextView == null)
                {
                    return;
                }

                _caloriesProgressBar.Max = ViewModel.DailyCaloriesIntake;
                // The average is set again because the bar clamped it to the old Max, e.g. to 0
                // when the average arrived first. The label shows the average itself, as the bar
                // clamps Progress to the range 0 to Max.
                _caloriesProgressBar.Progress = ViewModel.CaloriesAverage;
                _caloriesProgressBarTextView.Text = ViewModel.CaloriesAverage.ToString();
                // The format resource receives the intake, for example 2000, and the label keeps
                // that text until the next intake change.
                _caloriesRecommendedTextView.Text = string.Format(PlatformService.GetResourceString("journal_recommended_daily_calories"), ViewModel.DailyCaloriesIntake);
            }
            else if (e.PropertyName == nameof(ViewModel.CaloriesAverage))
            {
                if (_caloriesProgressBar == null || _caloriesProgressBarTextView == null)
                {
                    return;
                }

                // The bar clamps an average above Max to Max; the label shows the average itself.
                _caloriesProgressBar.Progress = ViewModel.CaloriesAverage;
                _caloriesProgressBarTextView.Text = ViewModel.CaloriesAverage.ToString();
            }
            else if (e.PropertyName == nameof(ViewModel.CarbsPercent))
            {
                // The bar clamps values outside 0 to 100; the label shows the percentage itself,
                // for example 120.
                _carbsProgressBar.Progress = ViewModel.CarbsPercent;
                _carbsProgressBarTextView.Text = string.Format(PlatformService.GetResourceString("journal_carb_meter_text"), ViewModel.CarbsPercent);
            }
            else if (e.PropertyName == nameof(ViewModel.FatPercent))
            {
                _fatProgressBar.Progress = ViewModel.FatPercent;
                _fatProgressBarTextView.Text = string.Format(PlatformService.GetResourceString("journal_fat_meter_text"), ViewModel.FatPercent);
            }
            else if (e.PropertyName == nameof(ViewModel.ProteinPercent))
            {
                _proteinProgressBar.Progress = ViewModel.ProteinPercent;
                _proteinProgressBarTextView.Text = string.Format(PlatformService.GetResourceString("journal_protein_meter_text"), ViewModel.ProteinPercent);
            }
            else if (e.PropertyName == nameof(ViewModel.TotalCarbsInGrams))
            {
                // Amounts are shown as the plain value with a unit suffix, so 25 gives "25 g";
                // sodium alone uses milligrams.
                _totalCarbsTextView.Text = $"{ViewModel.TotalCarbsInGrams} g";
            }
            else if (e.PropertyName == nameof(ViewModel.SugarInGrams))
            {
                _sugarTextView.Text = $"{ViewModel.SugarInGrams} g";
            }
            else if (e.PropertyName == nameof(ViewModel.FiberInGrams))
            {
                _fiberTextView.Text = $"{ViewModel.FiberInGrams} g";
            }
            else if (e.PropertyName == nameof(ViewModel.TotalFatInGrams))
            {
                _totalFatTextView.Text = $"{ViewModel.TotalFatInGrams} g";
            }
            else if (e.PropertyName == nameof(ViewModel.SodiumInMilliGrams))
            {
                _totalSodiumTextView.Text = $"{ViewModel.SodiumInMilliGrams} mg";
            }
            else if (e.PropertyName == nameof(ViewModel.ProteinInGrams))
            {
                _totalProteinTextView.Text = $"{ViewModel.ProteinInGrams} g";
            }
            else if (e.PropertyName == nameof(ViewModel.VitaminAPercent))
            {
                // Vitamins and minerals are shown as percentages with a space before the sign, so
                // 40 gives "40 %".
                _vitaminATextView.Text = $"{ViewModel.VitaminAPercent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.VitaminB2Percent))
            {
                _vitaminB2TextView.Text = $"{ViewModel.VitaminB2Percent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.VitaminB6Percent))
            {
                _vitaminB6TextView.Text = $"{ViewModel.VitaminB6Percent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.VitaminB12Percent))
            {
                _vitaminB12TextView.Text = $"{ViewModel.VitaminB12Percent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.VitaminCPercent))
            {
                _vitaminCTextView.Text = $"{ViewModel.VitaminCPercent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.VitaminDPercent))
            {
                _vitaminDTextView.Text = $"{ViewModel.VitaminDPercent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.VitaminEPercent))
            {
                _vitaminETextView.Text = $"{ViewModel.VitaminEPercent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.IronPercent))
            {
                _ironTextView.Text = $"{ViewModel.IronPercent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.CalciumPercent))
            {
                _calciumTextView.Text = $"{ViewModel.CalciumPercent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.CopperPercent))
            {
                _copperTextView.Text = $"{ViewModel.CopperPercent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.MagnesiumPercent))
            {
                _magnesiumTextView.Text = $"{ViewModel.MagnesiumPercent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.ZincPercent))
            {
                _zincTextView.Text = $"{ViewModel.ZincPercent} %";
            }
            else if (e.PropertyName == nameof(ViewModel.PotassiumPercent))
            {
                _potassiumTextView.Text = $"{ViewModel.PotassiumPercent} %";
            }
        }

        /// <summary>
        /// Maps the selected tab back to its day count through the same index used when the tabs
        /// were built, then asks the view model to recompute; the new values come back through
        /// ViewModel_PropertyChanged.
        /// </summary>
        private void PeriodTabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            // The tab position indexes PeriodDays directly, which holds because OnViewCreated
            // cleared the layout's own tabs and then added one tab per entry, in order.
            int periodDay = ViewModel.PeriodDays[e.Tab.Position];
            ViewModel?.CalculatePeriodDaysCommand?.Execute(periodDay);
        }
    }
}
