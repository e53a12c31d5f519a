#pragma warning disable 1591

namespace Libra.Droid {
	
	
	public partial class Resource {
		
		public partial class String {
			
			// aapt resource value: 0x7f0c0004
			public const int abc_action_bar_home_description = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int abc_action_bar_up_description = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int abc_action_menu_overflow_description = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int abc_action_mode_done = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int abc_activity_chooser_view_see_all = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int abc_activitychooserview_choose_application = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int abc_capital_off = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int abc_capital_on = 2131492875;
			
			// aapt resource value: 0x7f0c0020
			public const int abc_font_family_body_1_material = 2131492896;
			
			// aapt resource value: 0x7f0c0021
			public const int abc_font_family_body_2_material = 2131492897;
			
			// aapt resource value: 0x7f0c0022
			public const int abc_font_family_button_material = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int abc_font_family_caption_material = 2131492899;
			
			// aapt resource value: 0x7f0c0024
			public const int abc_font_family_display_1_material = 2131492900;
			
			// aapt resource value: 0x7f0c0025
			public const int abc_font_family_display_2_material = 2131492901;
			
			// aapt resource value: 0x7f0c0026
			public const int abc_font_family_display_3_material = 2131492902;
			
			// aapt resource value: 0x7f0c0027
			public const int abc_font_family_display_4_material = 2131492903;
			
			// aapt resource value: 0x7f0c0028
			public const int abc_font_family_headline_material = 2131492904;
			
			// aapt resource value: 0x7f0c0029
			public const int abc_font_family_menu_material = 2131492905;
			
			// aapt resource value: 0x7f0c002a
			public const int abc_font_family_subhead_material = 2131492906;
			
			// aapt resource value: 0x7f0c002b
			public const int abc_font_family_title_material = 2131492907;
			
			// aapt resource value: 0x7f0c000c
			public const int abc_menu_alt_shortcut_label = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int abc_menu_ctrl_shortcut_label = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int abc_menu_delete_shortcut_label = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int abc_menu_enter_shortcut_label = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int abc_menu_function_shortcut_label = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int abc_menu_meta_shortcut_label = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int abc_menu_shift_shortcut_label = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int abc_menu_space_shortcut_label = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int abc_menu_sym_shortcut_label = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int abc_prepend_shortcut_label = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int abc_search_hint = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int abc_searchview_description_clear = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int abc_searchview_description_query = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int abc_searchview_description_search = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int abc_searchview_description_submit = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int abc_searchview_description_voice = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int abc_shareactionprovider_share_with = 2131492892;
			
			// aapt resource value: 0x7f0c001d
			public const int abc_shareactionprovider_share_with_application = 2131492893;
			
			// aapt resource value: 0x7f0c001e
			public const int abc_toolbar_collapse_description = 2131492894;
			
			// aapt resource value: 0x7f0c003a
			public const int active = 2131492922;
			
			// aapt resource value: 0x7f0c003b
			public const int activity_level = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int @add = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int add_to_journal = 2131492925;
			
			// aapt resource value: 0x7f0c003e
			public const int app_name = 2131492926;
			
			// aapt resource value: 0x7f0c002c
			public const int appbar_scrolling_view_behavior = 2131492908;
			
			// aapt resource value: 0x7f0c003f
			public const int back = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public const int bluetooth_not_enabled = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int bluetooth_not_supported = 2131492929;
			
			// aapt resource value: 0x7f0c0042
			public const int bluetooth_permission = 2131492930;
			
			// aapt resource value: 0x7f0c0043
			public const int born = 2131492931;
			
			// aapt resource value: 0x7f0c0044
			public const int bottom_navigation_food = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int bottom_navigation_journal = 2131492933;
			
			// aapt resource value: 0x7f0c0046
			public const int bottom_navigation_profile = 2131492934;
			
			// aapt resource value: 0x7f0c002d
			public const int bottom_sheet_behavior = 2131492909;
			
			// aapt resource value: 0x7f0c0047
			public const int calcium = 2131492935;
			
			// aapt resource value: 0x7f0c0048
			public const int calories = 2131492936;
			
			// aapt resource value: 0x7f0c0049
			public const int cancel = 2131492937;
			
			// aapt resource value: 0x7f0c004b
			public const int carb_meter_text = 2131492939;
			
			// aapt resource value: 0x7f0c004a
			public const int carbs = 2131492938;
			
			// aapt resource value: 0x7f0c002e
			public const int character_counter_content_description = 2131492910;
			
			// aapt resource value: 0x7f0c002f
			public const int character_counter_pattern = 2131492911;
			
			// aapt resource value: 0x7f0c004c
			public const int close = 2131492940;
			
			// aapt resource value: 0x7f0c004d
			public const int connecting_to_scale = 2131492941;
			
			// aapt resource value: 0x7f0c004e
			public const int copper = 2131492942;
			
			// aapt resource value: 0x7f0c004f
			public const int daily_average = 2131492943;
			
			// aapt resource value: 0x7f0c0050
			public const int delete = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public const int details = 2131492945;
			
			// aapt resource value: 0x7f0c0052
			public const int enter_weight = 2131492946;
			
			// aapt resource value: 0x7f0c0000
			public const int expand_button_title = 2131492864;
			
			// aapt resource value: 0x7f0c0030
			public const int fab_transformation_scrim_behavior = 2131492912;
			
			// aapt resource value: 0x7f0c0031
			public const int fab_transformation_sheet_behavior = 2131492913;
			
			// aapt resource value: 0x7f0c0053
			public const int fat = 2131492947;
			
			// aapt resource value: 0x7f0c0054
			public const int fat_meter_text = 2131492948;
			
			// aapt resource value: 0x7f0c0055
			public const int female = 2131492949;
			
			// aapt resource value: 0x7f0c0056
			public const int fiber = 2131492950;
			
			// aapt resource value: 0x7f0c0057
			public const int height = 2131492951;
			
			// aapt resource value: 0x7f0c0058
			public const int height_unit = 2131492952;
			
			// aapt resource value: 0x7f0c0032
			public const int hide_bottom_view_on_scroll_behavior = 2131492914;
			
			// aapt resource value: 0x7f0c0059
			public const int ingredients = 2131492953;
			
			// aapt resource value: 0x7f0c005a
			public const int iron = 2131492954;
			
			// aapt resource value: 0x7f0c005b
			public const int journal_carb_meter_text = 2131492955;
			
			// aapt resource value: 0x7f0c005c
			public const int journal_fat_meter_text = 2131492956;
			
			// aapt resource value: 0x7f0c005d
			public const int journal_protein_meter_text = 2131492957;
			
			// aapt resource value: 0x7f0c005e
			public const int journal_recommended_daily_calories = 2131492958;
			
			// aapt resource value: 0x7f0c005f
			public const int journal_saved = 2131492959;
			
			// aapt resource value: 0x7f0c0060
			public const int journal_tab_text = 2131492960;
			
			// aapt resource value: 0x7f0c0061
			public const int macros = 2131492961;
			
			// aapt resource value: 0x7f0c0062
			public const int magnesium = 2131492962;
			
			// aapt resource value: 0x7f0c0063
			public const int male = 2131492963;
			
			// aapt resource value: 0x7f0c0064
			public const int managed_by_apple_health = 2131492964;
			
			// aapt resource value: 0x7f0c0065
			public const int minerals = 2131492965;
			
			// aapt resource value: 0x7f0c0066
			public const int moderate = 2131492966;
			
			// aapt resource value: 0x7f0c0033
			public const int mtrl_chip_close_icon_content_description = 2131492915;
			
			// aapt resource value: 0x7f0c0067
			public const int next = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public const int notactiveatall = 2131492968;
			
			// aapt resource value: 0x7f0c0069
			public const int nutrition = 2131492969;
			
			// aapt resource value: 0x7f0c006a
			public const int onboarding_born_heading = 2131492970;
			
			// aapt resource value: 0x7f0c006b
			public const int onboarding_done_get_started = 2131492971;
			
			// aapt resource value: 0x7f0c006c
			public const int onboarding_done_heading = 2131492972;
			
			// aapt resource value: 0x7f0c006d
			public const int onboarding_done_progress_text = 2131492973;
			
			// aapt resource value: 0x7f0c006e
			public const int onboarding_height_heading = 2131492974;
			
			// aapt resource value: 0x7f0c006f
			public const int onboarding_height_input_error = 2131492975;
			
			// aapt resource value: 0x7f0c0070
			public const int onboarding_how_active_heading = 2131492976;
			
			// aapt resource value: 0x7f0c0071
			public const int onboarding_how_active_info_text = 2131492977;
			
			// aapt resource value: 0x7f0c0072
			public const int onboarding_sex_heading = 2131492978;
			
			// aapt resource value: 0x7f0c0073
			public const int onboarding_sex_input_error = 2131492979;
			
			// aapt resource value: 0x7f0c0074
			public const int onboarding_start_heading = 2131492980;
			
			// aapt resource value: 0x7f0c0075
			public const int onboarding_start_maybe_later = 2131492981;
			
			// aapt resource value: 0x7f0c0076
			public const int onboarding_start_sure = 2131492982;
			
			// aapt resource value: 0x7f0c0077
			public const int onboarding_weight_heading = 2131492983;
			
			// aapt resource value: 0x7f0c0078
			public const int onboarding_weight_input_error = 2131492984;
			
			// aapt resource value: 0x7f0c0096
			public const int panelIngredientsOutlineLANNEREL = 2131493014;
			
			// aapt resource value: 0x7f0c0097
			public const int panelIngredientsOutlineSytavio = 2131493015;
			
			// aapt resource value: 0x7f0c0034
			public const int password_toggle_content_description = 2131492916;
			
			// aapt resource value: 0x7f0c0035
			public const int path_password_eye = 2131492917;
			
			// aapt resource value: 0x7f0c0036
			public const int path_password_eye_mask_strike_through = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int path_password_eye_mask_visible = 2131492919;
			
			// aapt resource value: 0x7f0c0038
			public const int path_password_strike_through = 2131492920;
			
			// aapt resource value: 0x7f0c0079
			public const int potassium = 2131492985;
			
			// aapt resource value: 0x7f0c007a
			public const int protein = 2131492986;
			
			// aapt resource value: 0x7f0c007b
			public const int protein_meter_text = 2131492987;
			
			// aapt resource value: 0x7f0c007d
			public const int search_food = 2131492989;
			
			// aapt resource value: 0x7f0c001f
			public const int search_menu_title = 2131492895;
			
			// aapt resource value: 0x7f0c007c
			public const int searching_for_scale = 2131492988;
			
			// aapt resource value: 0x7f0c007e
			public const int sex = 2131492990;
			
			// aapt resource value: 0x7f0c007f
			public const int slightlyactive = 2131492991;
			
			// aapt resource value: 0x7f0c0080
			public const int sodium = 2131492992;
			
			// aapt resource value: 0x7f0c0039
			public const int status_bar_notification_info_overflow = 2131492921;
			
			// aapt resource value: 0x7f0c0081
			public const int sugar = 2131492993;
			
			// aapt resource value: 0x7f0c0001
			public const int summary_collapsed_preference_list = 2131492865;
			
			// aapt resource value: 0x7f0c0082
			public const int total = 2131492994;
			
			// aapt resource value: 0x7f0c0083
			public const int totalCarbs = 2131492995;
			
			// aapt resource value: 0x7f0c0084
			public const int totalFat = 2131492996;
			
			// aapt resource value: 0x7f0c0085
			public const int totalProtein = 2131492997;
			
			// aapt resource value: 0x7f0c0002
			public const int v7_preference_off = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int v7_preference_on = 2131492867;
			
			// aapt resource value: 0x7f0c0086
			public const int veryactive = 2131492998;
			
			// aapt resource value: 0x7f0c0088
			public const int vitamin_a = 2131493000;
			
			// aapt resource value: 0x7f0c0089
			public const int vitamin_b12 = 2131493001;
			
			// aapt resource value: 0x7f0c008a
			public const int vitamin_b2 = 2131493002;
			
			// aapt resource value: 0x7f0c008b
			public const int vitamin_b5 = 2131493003;
			
			// aapt resource value: 0x7f0c008c
			public const int vitamin_b6 = 2131493004;
			
			// aapt resource value: 0x7f0c008d
			public const int vitamin_c = 2131493005;
			
			// aapt resource value: 0x7f0c008e
			public const int vitamin_d = 2131493006;
			
			// aapt resource value: 0x7f0c008f
			public const int vitamin_e = 2131493007;
			
			// aapt resource value: 0x7f0c0090
			public const int vitamin_k = 2131493008;
			
			// aapt resource value: 0x7f0c0087
			public const int vitamins = 2131492999;
			
			// aapt resource value: 0x7f0c0091
			public const int weight = 2131493009;
			
			// aapt resource value: 0x7f0c0092
			public const int weight_unit = 2131493010;
			
			// aapt resource value: 0x7f0c0093
			public const int you_are_female = 2131493011;
			
			// aapt resource value: 0x7f0c0094
			public const int you_are_male = 2131493012;
			
			// aapt resource value: 0x7f0c0095
			public const int zinc = 2131493013;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
