/*
 * Central list of resource keys, grouped by screen, that are passed as strings to lookups such as
 * IPlatformService.GetResourceString and ShowToast. Each constant's value is the lookup key
 * itself, so it must match the resource entry exactly, including case. Renaming a constant is
 * harmless, but changing its value breaks the lookup unless the resource entries change with it.
 */
namespace Libra.Core.Model
{
    public static class StringKeys
    {
        #region Navigation bar

        /// <summary>
        /// Labels for the three bottom navigation tabs: food, journal and profile.
        /// </summary>
        public const string BottomNavigationFood = "bottom_navigation_food";
        public const string BottomNavigationJournal = "bottom_navigation_journal";
        public const string BottomNavigationProfile = "bottom_navigation_profile";

        #endregion

        #region Generic

        /// <summary>
        /// Keys shared across screens; the first eleven are in alphabetical order, and the last
        /// three are not.
        /// </summary>
        public const string Add = "add";
        public const string AddToJournal = "add_to_journal";
        public const string AppName = "app_name";
        public const string Back = "back";
        public const string Cancel = "cancel";
        public const string Close = "close";
        public const string Delete = "delete";
        public const string Details = "details";
        public const string JournalSaved = "journal_saved";
        public const string Next = "next";
        public const string Total = "total";
        public const string EnterWeight = "enter_weight";
        public const string SearchFood = "search_food";
        public const string WeightUnit = "weight_unit";

        #endregion

        #region Food module

        public const string Ingredients = "ingredients";
        public const string Macros = "macros";

        #endregion

        #region Meal Details

        /// <summary>
        /// Meal detail labels: energy and macronutrients with their meter texts, then vitamins and
        /// minerals.
        /// </summary>
        public const string Calories = "calories";
        public const string Carbs = "carbs";
        public const string CarbMeterText = "carb_meter_text";
        public const string Fat = "fat";
        public const string FatMeterText = "fat_meter_text";
        public const string Fiber = "fiber";
        public const string Minerals = "minerals";
        public const string Nutrition = "nutrition";
        public const string Protein = "protein";
        public const string ProteinMeterText = "protein_meter_text";
        public const string Sodium = "sodium";
        public const string Sugar = "sugar";
        public const string Vitamins = "vitamins";
        public const string VitaminA = "vitamin_a";
        public const string VitaminB2 = "vitamin_b2";
        public const string VitaminB5 = "vitamin_b5";
        public const string VitaminB6 = "vitamin_b6";
        public const string VitaminB12 = "vitamin_b12";
        public const string VitaminC = "vitamin_c";
        public const string VitaminD = "vitamin_d";
        public const string VitaminE = "vitamin_e";
        public const string VitaminK = "vitamin_k";
        public const string Calcium = "calcium";
        public const string Copper = "copper";
        public const string Iron = "iron";
        public const string Magnesium = "magnesium";
        public const string Potassium = "potassium";
        public const string Zinc = "zinc";
        /// <summary>
        /// These three values are camelCase, unlike the snake_case used everywhere else, so their
        /// resource entries must be spelled exactly this way.
        /// </summary>
        public const string TotalCarbs = "totalCarbs";
        public const string TotalFat = "totalFat";
        public const string TotalProtein = "totalProtein";
        #endregion

        #region Journal module

        /// <summary>
        /// The three journal meter keys are separate from CarbMeterText, FatMeterText and
        /// ProteinMeterText, so each has its own resource entry.
        /// </summary>
        public const string DailyAverage = "daily_average";
        public const string JournalTabText = "journal_tab_text";
        public const string JournalCarbMeterText = "journal_carb_meter_text";
        public const string JournalFatMeterText = "journal_fat_meter_text";
        public const string JournalProteinMeterText = "journal_protein_meter_text";
        public const string JournalRecommendedDailyCalories = "journal_recommended_daily_calories";

        #endregion

        #region Onboarding

        /// <summary>
        /// Onboarding headings and button texts, followed by the input error messages for height,
        /// sex and weight.
        /// </summary>
        public const string OnboardingBornHeading = "onboarding_born_heading";
        public const string OnboardingDoneGetStarted = "onboarding_done_get_started";
        public const string OnboardingDoneHeading = "onboarding_done_heading";
        public const string OnboardingDoneProgressText = "onboarding_done_progress_text";
        public const string OnboardingHeightHeading = "onboarding_height_heading";
        public const string OnboardingHowActiveHeading = "onboarding_how_active_heading";
        public const string OnboardingHowActiveInfoText = "onboarding_how_active_info_text";
        public const string OnboardingSexHeading = "onboarding_sex_heading";
        public const string OnboardingStartHeading = "onboarding_start_heading";
        public const string OnboardingStartMaybeLater = "onboarding_start_maybe_later";
        public const string OnboardingStartSure = "onboarding_start_sure";
        public const string OnboardingWeightHeading = "onboarding_weight_heading";
        public const string OnboardingHeightInputError = "onboarding_height_input_error";
        public const string OnboardingSexInputError = "onboarding_sex_input_error";
        public const string OnboardingWeightInputError = "onboarding_weight_input_error";

        #endregion

        #region Profile

        /// <summary>
        /// The activity-level values equal the PhysicalActivityTypes member names in lower case;
        /// for example, SlightlyActive becomes "slightlyactive". Likewise, Male and Female equal
        /// the GenderTypes names in lower case, and renaming either side breaks that match.
        /// </summary>
        public const string YouAreMale = "you_are_male";
        public const string YouAreFemale = "you_are_female";
        public const string Born = "born";
        public const string ActivityLevel = "activity_level";
        public const string Notactiveatall = "notactiveatall";
        public const string Slightlyactive = "slightlyactive";
        public const string Moderate = "moderate";
        public const string Active = "active";
        public const string Veryactive = "veryactive";
        public const string Height = "height";
        public const string HeightUnit = "height_unit";
        public const string Weight = "weight";
        public const string Sex = "sex";
        public const string Male = "male";
        public const string Female = "female";
        public const string ManagedByAppleHealth = "managed_by_apple_health";

        #endregion

        #region Scale

        /// <summary>
        /// Status keys for finding a scale and connecting to it.
        /// </summary>
        public const string SearchingForScale = "searching_for_scale";
        public const string ConnectingToScale = "connecting_to_scale";

        #endregion

        #region Bluetooth

        /// <summary>
        /// Bluetooth permission and availability messages.
        /// </summary>
        public const string BluetoothPermission = "bluetooth_permission";
        public const string BluetoothNotEnabled = "bluetooth_not_enabled";
        public const string BluetoothNotSupported = "bluetooth_not_supported";

        #endregion
    }
}
