#pragma warning disable 1591

namespace Libra.Droid {
	
	
	/// <summary>Resource type declarations found in the application sources</summary>
	public partial class Resource {
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_action_bar_item_background_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_borderless_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_material = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_colored_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_cab_background_internal_bg = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_top_material = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_top_mtrl_alpha = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_control_background_material = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_dialog_material_background = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_edit_text_material = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_material = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_ic_arrow_drop_right_black_24dp = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_clear_material = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_go_search_api_material = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_overflow_material = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_share_mtrl_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_search_api_material = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_star_black_16dp = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_star_black_36dp = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_star_black_48dp = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_star_half_black_16dp = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_star_half_black_36dp = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_star_half_black_48dp = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_voice_search_api_material = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_item_background_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_item_background_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_divider_material = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_divider_mtrl_alpha = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_focused_holo = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_longpressed_holo = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_dark = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_pressed_holo_light = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_dark = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_background_transition_holo_light = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_disabled_holo_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_dark = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_list_selector_holo_light = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_popup_background_mtrl_mult = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_indicator_material = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_ratingbar_small_material = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_primary_mtrl_alpha = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_scrubber_track_mtrl_alpha = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_thumb_material = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_seekbar_tick_mark_material = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_seekbar_track_material = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_spinner_mtrl_am_alpha = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_spinner_textfield_background_material = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_switch_thumb_material = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_switch_track_mtrl_alpha = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_tab_indicator_material = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_tab_indicator_mtrl_alpha = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_text_cursor_material = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_text_select_handle_left_mtrl_dark = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_text_select_handle_left_mtrl_light = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_text_select_handle_middle_mtrl_dark = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_text_select_handle_middle_mtrl_light = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_text_select_handle_right_mtrl_dark = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_text_select_handle_right_mtrl_light = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abc_textfield_activated_mtrl_alpha = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abc_textfield_default_mtrl_alpha = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_default_mtrl_alpha = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abc_textfield_search_material = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int abc_vector_test = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int avd_hide_password = 2130837588;
			
			// aapt resource value: 0x7f02007a
			public const int avd_hide_password_1 = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int avd_hide_password_2 = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int avd_hide_password_3 = 2130837628;
			
			// aapt resource value: 0x7f020055
			public const int avd_show_password = 2130837589;
			
			// aapt resource value: 0x7f02007d
			public const int avd_show_password_1 = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int avd_show_password_2 = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int avd_show_password_3 = 2130837631;
			
			// aapt resource value: 0x7f020056
			public const int circular_progressbar_large = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int circular_progressbar_small = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int circular_progressbar_toolbar = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int design_bottom_navigation_item_background = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int design_fab_background = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int design_ic_visibility = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int design_ic_visibility_off = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int design_password_eye = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int design_snackbar_background = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int dotted_line = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int ic_arrow_down_24dp = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int ic_mtrl_chip_checked_black = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int ic_mtrl_chip_checked_circle = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int ic_mtrl_chip_close_circle = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int mtrl_snackbar_background = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int mtrl_tabs_default_indicator = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int navigation_empty_icon = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int notification_action_background = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int notification_bg = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int notification_bg_low = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int notification_bg_low_normal = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int notification_bg_low_pressed = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int notification_bg_normal = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int notification_bg_normal_pressed = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int notification_icon_background = 2130837614;
			
			// aapt resource value: 0x7f020078
			public const int notification_template_icon_bg = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int notification_template_icon_low_bg = 2130837625;
			
			// aapt resource value: 0x7f02006f
			public const int notification_tile_bg = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int notify_panel_notification_icon_bg = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int preference_list_divider_material = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int rounded_button_gray = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int rounded_button_green = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int stepper_circle_selected = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int stepper_circle_unselected = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int tooltip_frame_dark = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int tooltip_frame_light = 2130837623;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Font {
			
			// aapt resource value: 0x7f040000
			public const int aegsans_regular = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int aegsans_semibold = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int sytaviosans_regular = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int sytaviosans_semibold = 2130968579;
			
			static Font() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Font() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0b0039
			public const int ALT = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int CTRL = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int FUNCTION = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int META = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int SHIFT = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int SYM = 2131427390;
			
			// aapt resource value: 0x7f0b00c5
			public const int action0 = 2131427525;
			
			// aapt resource value: 0x7f0b008d
			public const int action_bar = 2131427469;
			
			// aapt resource value: 0x7f0b0001
			public const int action_bar_activity_content = 2131427329;
			
			// aapt resource value: 0x7f0b008c
			public const int action_bar_container = 2131427468;
			
			// aapt resource value: 0x7f0b0088
			public const int action_bar_root = 2131427464;
			
			// aapt resource value: 0x7f0b0002
			public const int action_bar_spinner = 2131427330;
			
			// aapt resource value: 0x7f0b006a
			public const int action_bar_subtitle = 2131427434;
			
			// aapt resource value: 0x7f0b0069
			public const int action_bar_title = 2131427433;
			
			// aapt resource value: 0x7f0b00c2
			public const int action_container = 2131427522;
			
			// aapt resource value: 0x7f0b008e
			public const int action_context_bar = 2131427470;
			
			// aapt resource value: 0x7f0b00c9
			public const int action_divider = 2131427529;
			
			// aapt resource value: 0x7f0b0121
			public const int action_food = 2131427617;
			
			// aapt resource value: 0x7f0b00c3
			public const int action_image = 2131427523;
			
			// aapt resource value: 0x7f0b0122
			public const int action_journal = 2131427618;
			
			// aapt resource value: 0x7f0b0003
			public const int action_menu_divider = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int action_menu_presenter = 2131427332;
			
			// aapt resource value: 0x7f0b008a
			public const int action_mode_bar = 2131427466;
			
			// aapt resource value: 0x7f0b0089
			public const int action_mode_bar_stub = 2131427465;
			
			// aapt resource value: 0x7f0b006b
			public const int action_mode_close_button = 2131427435;
			
			// aapt resource value: 0x7f0b0123
			public const int action_profile = 2131427619;
			
			// aapt resource value: 0x7f0b00c4
			public const int action_text = 2131427524;
			
			// aapt resource value: 0x7f0b00d2
			public const int actions = 2131427538;
			
			// aapt resource value: 0x7f0b006c
			public const int activity_chooser_view_content = 2131427436;
			
			// aapt resource value: 0x7f0b002e
			public const int @add = 2131427374;
			
			// aapt resource value: 0x7f0b00bd
			public const int addToJournalButton = 2131427517;
			
			// aapt resource value: 0x7f0b007f
			public const int alertTitle = 2131427455;
			
			// aapt resource value: 0x7f0b0064
			public const int all = 2131427428;
			
			// aapt resource value: 0x7f0b003f
			public const int always = 2131427391;
			
			// aapt resource value: 0x7f0b0065
			public const int @async = 2131427429;
			
			// aapt resource value: 0x7f0b004d
			public const int auto = 2131427405;
			
			// aapt resource value: 0x7f0b0036
			public const int beginning = 2131427382;
			
			// aapt resource value: 0x7f0b0066
			public const int blocking = 2131427430;
			
			// aapt resource value: 0x7f0b00fa
			public const int bornDatePicker = 2131427578;
			
			// aapt resource value: 0x7f0b0044
			public const int bottom = 2131427396;
			
			// aapt resource value: 0x7f0b00c0
			public const int bottom_navigation = 2131427520;
			
			// aapt resource value: 0x7f0b0072
			public const int buttonPanel = 2131427442;
			
			// aapt resource value: 0x7f0b00f4
			public const int calciumTextView = 2131427572;
			
			// aapt resource value: 0x7f0b00d6
			public const int caloriesHeadingTextView = 2131427542;
			
			// aapt resource value: 0x7f0b00d8
			public const int caloriesProgressBar = 2131427544;
			
			// aapt resource value: 0x7f0b00d7
			public const int caloriesProgressBarContainer = 2131427543;
			
			// aapt resource value: 0x7f0b00d9
			public const int caloriesProgressBarTextView = 2131427545;
			
			// aapt resource value: 0x7f0b00da
			public const int caloriesRecommendedTextView = 2131427546;
			
			// aapt resource value: 0x7f0b00d5
			public const int caloriesSectionLayout = 2131427541;
			
			// aapt resource value: 0x7f0b00af
			public const int cancelButton = 2131427503;
			
			// aapt resource value: 0x7f0b00c6
			public const int cancel_action = 2131427526;
			
			// aapt resource value: 0x7f0b00de
			public const int carbsProgressBar = 2131427550;
			
			// aapt resource value: 0x7f0b00df
			public const int carbsProgressBarTextView = 2131427551;
			
			// aapt resource value: 0x7f0b004c
			public const int center = 2131427404;
			
			// aapt resource value: 0x7f0b0051
			public const int center_horizontal = 2131427409;
			
			// aapt resource value: 0x7f0b0052
			public const int center_vertical = 2131427410;
			
			// aapt resource value: 0x7f0b0086
			public const int checkbox = 2131427462;
			
			// aapt resource value: 0x7f0b00ce
			public const int chronometer = 2131427534;
			
			// aapt resource value: 0x7f0b0061
			public const int clip_horizontal = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int clip_vertical = 2131427426;
			
			// aapt resource value: 0x7f0b0105
			public const int closeButton = 2131427589;
			
			// aapt resource value: 0x7f0b0040
			public const int collapseActionView = 2131427392;
			
			// aapt resource value: 0x7f0b00b4
			public const int connectingScaleLayout = 2131427508;
			
			// aapt resource value: 0x7f0b00a1
			public const int container = 2131427489;
			
			// aapt resource value: 0x7f0b00ba
			public const int containerLayout = 2131427514;
			
			// aapt resource value: 0x7f0b0082
			public const int content = 2131427458;
			
			// aapt resource value: 0x7f0b0075
			public const int contentPanel = 2131427445;
			
			// aapt resource value: 0x7f0b00a2
			public const int coordinator = 2131427490;
			
			// aapt resource value: 0x7f0b00f5
			public const int copperTextView = 2131427573;
			
			// aapt resource value: 0x7f0b007c
			public const int custom = 2131427452;
			
			// aapt resource value: 0x7f0b007b
			public const int customPanel = 2131427451;
			
			// aapt resource value: 0x7f0b010f
			public const int datePicker = 2131427599;
			
			// aapt resource value: 0x7f0b008b
			public const int decor_content_parent = 2131427467;
			
			// aapt resource value: 0x7f0b006f
			public const int default_activity_button = 2131427439;
			
			// aapt resource value: 0x7f0b00b9
			public const int deleteButton = 2131427513;
			
			// aapt resource value: 0x7f0b00a4
			public const int design_bottom_sheet = 2131427492;
			
			// aapt resource value: 0x7f0b00a9
			public const int design_menu_item_action_area = 2131427497;
			
			// aapt resource value: 0x7f0b00a8
			public const int design_menu_item_action_area_stub = 2131427496;
			
			// aapt resource value: 0x7f0b00a7
			public const int design_menu_item_text = 2131427495;
			
			// aapt resource value: 0x7f0b00a6
			public const int design_navigation_view = 2131427494;
			
			// aapt resource value: 0x7f0b0027
			public const int disableHome = 2131427367;
			
			// aapt resource value: 0x7f0b00ae
			public const int doneButton = 2131427502;
			
			// aapt resource value: 0x7f0b008f
			public const int edit_query = 2131427471;
			
			// aapt resource value: 0x7f0b0037
			public const int end = 2131427383;
			
			// aapt resource value: 0x7f0b00d4
			public const int end_padder = 2131427540;
			
			// aapt resource value: 0x7f0b0046
			public const int enterAlways = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int enterAlwaysCollapsed = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int exitUntilCollapsed = 2131427400;
			
			// aapt resource value: 0x7f0b006d
			public const int expand_activities_button = 2131427437;
			
			// aapt resource value: 0x7f0b0085
			public const int expanded_menu = 2131427461;
			
			// aapt resource value: 0x7f0b0103
			public const int extraHighButton = 2131427587;
			
			// aapt resource value: 0x7f0b00dd
			public const int fatLayout = 2131427549;
			
			// aapt resource value: 0x7f0b00e0
			public const int fatProgressBar = 2131427552;
			
			// aapt resource value: 0x7f0b00e1
			public const int fatProgressBarTextView = 2131427553;
			
			// aapt resource value: 0x7f0b0108
			public const int femaleRadioButton = 2131427592;
			
			// aapt resource value: 0x7f0b00e6
			public const int fiberTextView = 2131427558;
			
			// aapt resource value: 0x7f0b005e
			public const int fill = 2131427422;
			
			// aapt resource value: 0x7f0b0063
			public const int fill_horizontal = 2131427427;
			
			// aapt resource value: 0x7f0b0053
			public const int fill_vertical = 2131427411;
			
			// aapt resource value: 0x7f0b005f
			public const int filled = 2131427423;
			
			// aapt resource value: 0x7f0b005c
			public const int @fixed = 2131427420;
			
			// aapt resource value: 0x7f0b00ac
			public const int foodTextView = 2131427500;
			
			// aapt resource value: 0x7f0b0067
			public const int forever = 2131427431;
			
			// aapt resource value: 0x7f0b00bf
			public const int fragmentContainer = 2131427519;
			
			// aapt resource value: 0x7f0b0106
			public const int genderRadioGroup = 2131427590;
			
			// aapt resource value: 0x7f0b00fc
			public const int getStartedButton = 2131427580;
			
			// aapt resource value: 0x7f0b000a
			public const int ghost_view = 2131427338;
			
			// aapt resource value: 0x7f0b0081
			public const int group_divider = 2131427457;
			
			// aapt resource value: 0x7f0b00fb
			public const int headingTextView = 2131427579;
			
			// aapt resource value: 0x7f0b00fd
			public const int heightEditText = 2131427581;
			
			// aapt resource value: 0x7f0b0102
			public const int highButton = 2131427586;
			
			// aapt resource value: 0x7f0b0005
			public const int home = 2131427333;
			
			// aapt resource value: 0x7f0b0028
			public const int homeAsUp = 2131427368;
			
			// aapt resource value: 0x7f0b0071
			public const int icon = 2131427441;
			
			// aapt resource value: 0x7f0b00b0
			public const int icon_frame = 2131427504;
			
			// aapt resource value: 0x7f0b00d3
			public const int icon_group = 2131427539;
			
			// aapt resource value: 0x7f0b0041
			public const int ifRoom = 2131427393;
			
			// aapt resource value: 0x7f0b006e
			public const int image = 2131427438;
			
			// aapt resource value: 0x7f0b00cf
			public const int info = 2131427535;
			
			// aapt resource value: 0x7f0b00fe
			public const int infoImageView = 2131427582;
			
			// aapt resource value: 0x7f0b0104
			public const int infoTextView = 2131427588;
			
			// aapt resource value: 0x7f0b00f3
			public const int ironTextView = 2131427571;
			
			// aapt resource value: 0x7f0b0068
			public const int italic = 2131427432;
			
			// aapt resource value: 0x7f0b0000
			public const int item_touch_helper_previous_elevation = 2131427328;
			
			// aapt resource value: 0x7f0b004e
			public const int labeled = 2131427406;
			
			// aapt resource value: 0x7f0b00a0
			public const int largeLabel = 2131427488;
			
			// aapt resource value: 0x7f0b0054
			public const int left = 2131427412;
			
			// aapt resource value: 0x7f0b0100
			public const int lightButton = 2131427584;
			
			// aapt resource value: 0x7f0b001c
			public const int line1 = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int line3 = 2131427357;
			
			// aapt resource value: 0x7f0b00bc
			public const int listHeaderTextView = 2131427516;
			
			// aapt resource value: 0x7f0b0024
			public const int listMode = 2131427364;
			
			// aapt resource value: 0x7f0b0070
			public const int list_item = 2131427440;
			
			// aapt resource value: 0x7f0b00dc
			public const int macrosContainer = 2131427548;
			
			// aapt resource value: 0x7f0b00db
			public const int macrosSectionLayout = 2131427547;
			
			// aapt resource value: 0x7f0b00f6
			public const int magnesiumTextView = 2131427574;
			
			// aapt resource value: 0x7f0b00b7
			public const int mainContainer = 2131427511;
			
			// aapt resource value: 0x7f0b00b8
			public const int mainLayout = 2131427512;
			
			// aapt resource value: 0x7f0b0107
			public const int maleRadioButton = 2131427591;
			
			// aapt resource value: 0x7f0b0120
			public const int masked = 2131427616;
			
			// aapt resource value: 0x7f0b00c8
			public const int media_actions = 2131427528;
			
			// aapt resource value: 0x7f0b0124
			public const int menuRefresh = 2131427620;
			
			// aapt resource value: 0x7f0b009c
			public const int message = 2131427484;
			
			// aapt resource value: 0x7f0b0038
			public const int middle = 2131427384;
			
			// aapt resource value: 0x7f0b00f2
			public const int mineralsHeadingTextView = 2131427570;
			
			// aapt resource value: 0x7f0b0059
			public const int mini = 2131427417;
			
			// aapt resource value: 0x7f0b0101
			public const int moderateButton = 2131427585;
			
			// aapt resource value: 0x7f0b0014
			public const int mtrl_child_content_container = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int mtrl_internal_children_alpha_tag = 2131427349;
			
			// aapt resource value: 0x7f0b002f
			public const int multiply = 2131427375;
			
			// aapt resource value: 0x7f0b00a5
			public const int navigation_header_container = 2131427493;
			
			// aapt resource value: 0x7f0b0042
			public const int never = 2131427394;
			
			// aapt resource value: 0x7f0b0029
			public const int none = 2131427369;
			
			// aapt resource value: 0x7f0b0025
			public const int normal = 2131427365;
			
			// aapt resource value: 0x7f0b00d1
			public const int notification_background = 2131427537;
			
			// aapt resource value: 0x7f0b00cb
			public const int notification_main_column = 2131427531;
			
			// aapt resource value: 0x7f0b00ca
			public const int notification_main_column_container = 2131427530;
			
			// aapt resource value: 0x7f0b0112
			public const int optionsRadioGroup = 2131427602;
			
			// aapt resource value: 0x7f0b0060
			public const int outline = 2131427424;
			
			// aapt resource value: 0x7f0b0057
			public const int parallax = 2131427415;
			
			// aapt resource value: 0x7f0b0074
			public const int parentPanel = 2131427444;
			
			// aapt resource value: 0x7f0b000b
			public const int parent_matrix = 2131427339;
			
			// aapt resource value: 0x7f0b00c1
			public const int periodTabLayout = 2131427521;
			
			// aapt resource value: 0x7f0b0058
			public const int pin = 2131427416;
			
			// aapt resource value: 0x7f0b00f8
			public const int potassiumTextView = 2131427576;
			
			// aapt resource value: 0x7f0b009d
			public const int progressBar = 2131427485;
			
			// aapt resource value: 0x7f0b009e
			public const int progressBarTextView = 2131427486;
			
			// aapt resource value: 0x7f0b0006
			public const int progress_circular = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int progress_horizontal = 2131427335;
			
			// aapt resource value: 0x7f0b00e2
			public const int proteinProgressBar = 2131427554;
			
			// aapt resource value: 0x7f0b00e3
			public const int proteinProgressBarTextView = 2131427555;
			
			// aapt resource value: 0x7f0b0087
			public const int radio = 2131427463;
			
			// aapt resource value: 0x7f0b00b6
			public const int recyclerView = 2131427510;
			
			// aapt resource value: 0x7f0b010b
			public const int recycler_view = 2131427595;
			
			// aapt resource value: 0x7f0b0055
			public const int right = 2131427413;
			
			// aapt resource value: 0x7f0b00d0
			public const int right_icon = 2131427536;
			
			// aapt resource value: 0x7f0b00cc
			public const int right_side = 2131427532;
			
			// aapt resource value: 0x7f0b000c
			public const int save_image_matrix = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int save_non_transition_alpha = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int save_scale_type = 2131427342;
			
			// aapt resource value: 0x7f0b0030
			public const int screen = 2131427376;
			
			// aapt resource value: 0x7f0b0049
			public const int scroll = 2131427401;
			
			// aapt resource value: 0x7f0b007a
			public const int scrollIndicatorDown = 2131427450;
			
			// aapt resource value: 0x7f0b0076
			public const int scrollIndicatorUp = 2131427446;
			
			// aapt resource value: 0x7f0b0077
			public const int scrollView = 2131427447;
			
			// aapt resource value: 0x7f0b005d
			public const int scrollable = 2131427421;
			
			// aapt resource value: 0x7f0b00b5
			public const int searchFoodButton = 2131427509;
			
			// aapt resource value: 0x7f0b00b3
			public const int searchScaleLayout = 2131427507;
			
			// aapt resource value: 0x7f0b0114
			public const int searchView = 2131427604;
			
			// aapt resource value: 0x7f0b0091
			public const int search_badge = 2131427473;
			
			// aapt resource value: 0x7f0b0090
			public const int search_bar = 2131427472;
			
			// aapt resource value: 0x7f0b0092
			public const int search_button = 2131427474;
			
			// aapt resource value: 0x7f0b0097
			public const int search_close_btn = 2131427479;
			
			// aapt resource value: 0x7f0b0093
			public const int search_edit_frame = 2131427475;
			
			// aapt resource value: 0x7f0b0099
			public const int search_go_btn = 2131427481;
			
			// aapt resource value: 0x7f0b0094
			public const int search_mag_icon = 2131427476;
			
			// aapt resource value: 0x7f0b0095
			public const int search_plate = 2131427477;
			
			// aapt resource value: 0x7f0b0096
			public const int search_src_text = 2131427478;
			
			// aapt resource value: 0x7f0b009a
			public const int search_voice_btn = 2131427482;
			
			// aapt resource value: 0x7f0b00ff
			public const int sedentaryButton = 2131427583;
			
			// aapt resource value: 0x7f0b010c
			public const int seekbar = 2131427596;
			
			// aapt resource value: 0x7f0b010d
			public const int seekbar_value = 2131427597;
			
			// aapt resource value: 0x7f0b009b
			public const int select_dialog_listview = 2131427483;
			
			// aapt resource value: 0x7f0b004f
			public const int selected = 2131427407;
			
			// aapt resource value: 0x7f0b0083
			public const int shortcut = 2131427459;
			
			// aapt resource value: 0x7f0b002a
			public const int showCustom = 2131427370;
			
			// aapt resource value: 0x7f0b00be
			public const int showDetailsButton = 2131427518;
			
			// aapt resource value: 0x7f0b002b
			public const int showHome = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public const int showTitle = 2131427372;
			
			// aapt resource value: 0x7f0b009f
			public const int smallLabel = 2131427487;
			
			// aapt resource value: 0x7f0b0016
			public const int snackbar_action = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int snackbar_text = 2131427351;
			
			// aapt resource value: 0x7f0b004a
			public const int snap = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int snapMargins = 2131427403;
			
			// aapt resource value: 0x7f0b0073
			public const int spacer = 2131427443;
			
			// aapt resource value: 0x7f0b010a
			public const int spinner = 2131427594;
			
			// aapt resource value: 0x7f0b0008
			public const int split_action_bar = 2131427336;
			
			// aapt resource value: 0x7f0b0031
			public const int src_atop = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int src_in = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int src_over = 2131427379;
			
			// aapt resource value: 0x7f0b0056
			public const int start = 2131427414;
			
			// aapt resource value: 0x7f0b0109
			public const int startButton = 2131427593;
			
			// aapt resource value: 0x7f0b00c7
			public const int status_bar_latest_event_content = 2131427527;
			
			// aapt resource value: 0x7f0b0115
			public const int stepper = 2131427605;
			
			// aapt resource value: 0x7f0b0116
			public const int stepper_backButton = 2131427606;
			
			// aapt resource value: 0x7f0b011c
			public const int stepper_nextButton = 2131427612;
			
			// aapt resource value: 0x7f0b0117
			public const int stepper_step1 = 2131427607;
			
			// aapt resource value: 0x7f0b0118
			public const int stepper_step2 = 2131427608;
			
			// aapt resource value: 0x7f0b0119
			public const int stepper_step3 = 2131427609;
			
			// aapt resource value: 0x7f0b011a
			public const int stepper_step4 = 2131427610;
			
			// aapt resource value: 0x7f0b011b
			public const int stepper_step5 = 2131427611;
			
			// aapt resource value: 0x7f0b005b
			public const int stretch = 2131427419;
			
			// aapt resource value: 0x7f0b0084
			public const int submenuarrow = 2131427460;
			
			// aapt resource value: 0x7f0b0098
			public const int submit_area = 2131427480;
			
			// aapt resource value: 0x7f0b00e5
			public const int sugarTextView = 2131427557;
			
			// aapt resource value: 0x7f0b010e
			public const int switchWidget = 2131427598;
			
			// aapt resource value: 0x7f0b0026
			public const int tabMode = 2131427366;
			
			// aapt resource value: 0x7f0b001e
			public const int tag_transition_group = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int tag_unhandled_key_event_manager = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int tag_unhandled_key_listeners = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int text = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public const int text2 = 2131427362;
			
			// aapt resource value: 0x7f0b0079
			public const int textSpacerNoButtons = 2131427449;
			
			// aapt resource value: 0x7f0b0078
			public const int textSpacerNoTitle = 2131427448;
			
			// aapt resource value: 0x7f0b005a
			public const int textStart = 2131427418;
			
			// aapt resource value: 0x7f0b00aa
			public const int text_input_password_toggle = 2131427498;
			
			// aapt resource value: 0x7f0b0018
			public const int textinput_counter = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int textinput_error = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int textinput_helper_text = 2131427354;
			
			// aapt resource value: 0x7f0b00cd
			public const int time = 2131427533;
			
			// aapt resource value: 0x7f0b0023
			public const int title = 2131427363;
			
			// aapt resource value: 0x7f0b0080
			public const int titleDividerNoCustom = 2131427456;
			
			// aapt resource value: 0x7f0b00bb
			public const int titleTextView = 2131427515;
			
			// aapt resource value: 0x7f0b007e
			public const int title_template = 2131427454;
			
			// aapt resource value: 0x7f0b00ab
			public const int toolbar = 2131427499;
			
			// aapt resource value: 0x7f0b00f9
			public const int toolbarContent = 2131427577;
			
			// aapt resource value: 0x7f0b011e
			public const int toolbarMetersContainer = 2131427614;
			
			// aapt resource value: 0x7f0b011d
			public const int toolbarTitleTextView = 2131427613;
			
			// aapt resource value: 0x7f0b0045
			public const int top = 2131427397;
			
			// aapt resource value: 0x7f0b007d
			public const int topPanel = 2131427453;
			
			// aapt resource value: 0x7f0b00e4
			public const int totalCarbsTextView = 2131427556;
			
			// aapt resource value: 0x7f0b00e7
			public const int totalFatTextView = 2131427559;
			
			// aapt resource value: 0x7f0b00e9
			public const int totalProteinTextView = 2131427561;
			
			// aapt resource value: 0x7f0b00e8
			public const int totalSodiumTextView = 2131427560;
			
			// aapt resource value: 0x7f0b00a3
			public const int touch_outside = 2131427491;
			
			// aapt resource value: 0x7f0b000f
			public const int transition_current_scene = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int transition_layout_save = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int transition_position = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int transition_scene_layoutid_cache = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int transition_transform = 2131427347;
			
			// aapt resource value: 0x7f0b0034
			public const int uniform = 2131427380;
			
			// aapt resource value: 0x7f0b0111
			public const int unitTextView = 2131427601;
			
			// aapt resource value: 0x7f0b0050
			public const int unlabeled = 2131427408;
			
			// aapt resource value: 0x7f0b0009
			public const int up = 2131427337;
			
			// aapt resource value: 0x7f0b002d
			public const int useLogo = 2131427373;
			
			// aapt resource value: 0x7f0b0110
			public const int valueEditText = 2131427600;
			
			// aapt resource value: 0x7f0b0113
			public const int valueTextView = 2131427603;
			
			// aapt resource value: 0x7f0b001b
			public const int view_offset_helper = 2131427355;
			
			// aapt resource value: 0x7f0b011f
			public const int visible = 2131427615;
			
			// aapt resource value: 0x7f0b00eb
			public const int vitaminATextView = 2131427563;
			
			// aapt resource value: 0x7f0b00ee
			public const int vitaminB12TextView = 2131427566;
			
			// aapt resource value: 0x7f0b00ec
			public const int vitaminB2TextView = 2131427564;
			
			// aapt resource value: 0x7f0b00ed
			public const int vitaminB6TextView = 2131427565;
			
			// aapt resource value: 0x7f0b00ef
			public const int vitaminCTextView = 2131427567;
			
			// aapt resource value: 0x7f0b00f0
			public const int vitaminDTextView = 2131427568;
			
			// aapt resource value: 0x7f0b00f1
			public const int vitaminETextView = 2131427569;
			
			// aapt resource value: 0x7f0b00ea
			public const int vitaminsHeadingTextView = 2131427562;
			
			// aapt resource value: 0x7f0b00ad
			public const int weightEditText = 2131427501;
			
			// aapt resource value: 0x7f0b00b1
			public const int weightLayout = 2131427505;
			
			// aapt resource value: 0x7f0b00b2
			public const int weightTextView = 2131427506;
			
			// aapt resource value: 0x7f0b0043
			public const int withText = 2131427395;
			
			// aapt resource value: 0x7f0b0035
			public const int wrap_content = 2131427381;
			
			// aapt resource value: 0x7f0b00f7
			public const int zincTextView = 2131427575;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f100000
			public const int abc_config_activityDefaultDur = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int abc_config_activityShortDur = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int cancel_button_image_alpha = 2131755010;
			
			// aapt resource value: 0x7f100003
			public const int config_tooltipAnimTime = 2131755011;
			
			// aapt resource value: 0x7f100004
			public const int design_snackbar_text_max_lines = 2131755012;
			
			// aapt resource value: 0x7f100005
			public const int app_bar_elevation_anim_duration = 2131755013;
			
			// aapt resource value: 0x7f100006
			public const int bottom_sheet_slide_duration = 2131755014;
			
			// aapt resource value: 0x7f100007
			public const int design_tab_indicator_anim_duration_ms = 2131755015;
			
			// aapt resource value: 0x7f100008
			public const int hide_password_duration = 2131755016;
			
			// aapt resource value: 0x7f100009
			public const int mtrl_btn_anim_delay_ms = 2131755017;
			
			// aapt resource value: 0x7f10000a
			public const int mtrl_btn_anim_duration_ms = 2131755018;
			
			// aapt resource value: 0x7f10000b
			public const int mtrl_chip_anim_duration = 2131755019;
			
			// aapt resource value: 0x7f10000c
			public const int mtrl_tab_indicator_anim_duration_ms = 2131755020;
			
			// aapt resource value: 0x7f10000d
			public const int show_password_duration = 2131755021;
			
			// aapt resource value: 0x7f10000e
			public const int status_bar_notification_info_maxnum = 2131755022;
			
			// aapt resource value: 0x7f10000f
			public const int transitionDuration = 2131755023;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Interpolator {
			
			// aapt resource value: 0x7f090000
			public const int mtrl_fast_out_linear_in = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int mtrl_fast_out_slow_in = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int mtrl_linear = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int mtrl_linear_out_slow_in = 2131296259;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f050000
			public const int _ControlExampleActivityLayout = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int abc_action_bar_title_item = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int abc_action_bar_up_container = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int abc_action_menu_item_layout = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int abc_action_menu_layout = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int abc_action_mode_bar = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int abc_action_mode_close_item_material = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int abc_activity_chooser_view = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int abc_activity_chooser_view_list_item = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int abc_alert_dialog_button_bar_material = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int abc_alert_dialog_material = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int abc_alert_dialog_title_material = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int abc_cascading_menu_item_layout = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int abc_dialog_title_material = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int abc_expanded_menu_layout = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int abc_list_menu_item_checkbox = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int abc_list_menu_item_icon = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int abc_list_menu_item_layout = 2131034129;
			
			// aapt resource value: 0x7f050012
			public const int abc_list_menu_item_radio = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int abc_popup_menu_header_item_layout = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int abc_popup_menu_item_layout = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int abc_screen_content_include = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int abc_screen_simple = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int abc_screen_simple_overlay_action_mode = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int abc_screen_toolbar = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int abc_search_dropdown_item_icons_2line = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int abc_search_view = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int abc_select_dialog_material = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public const int abc_tooltip = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int CircularProgressLayout = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int design_bottom_navigation_item = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int design_bottom_sheet_dialog = 2131034143;
			
			// aapt resource value: 0x7f050020
			public const int design_layout_snackbar = 2131034144;
			
			// aapt resource value: 0x7f050021
			public const int design_layout_snackbar_include = 2131034145;
			
			// aapt resource value: 0x7f050022
			public const int design_layout_tab_icon = 2131034146;
			
			// aapt resource value: 0x7f050023
			public const int design_layout_tab_text = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int design_menu_item_action_area = 2131034148;
			
			// aapt resource value: 0x7f050025
			public const int design_navigation_item = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int design_navigation_item_header = 2131034150;
			
			// aapt resource value: 0x7f050027
			public const int design_navigation_item_separator = 2131034151;
			
			// aapt resource value: 0x7f050028
			public const int design_navigation_item_subheader = 2131034152;
			
			// aapt resource value: 0x7f050029
			public const int design_navigation_menu = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int design_navigation_menu_item = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int design_text_input_password_icon = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public const int EnterFoodWeightActivityLayout = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public const int expand_button = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public const int FoodFragmentLayout = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public const int FoodItemLayout = 2131034159;
			
			// aapt resource value: 0x7f050030
			public const int FoodItemsHeaderLayout = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int FoodListButtonsLayout = 2131034161;
			
			// aapt resource value: 0x7f050032
			public const int FragmentContainerActivityLayout = 2131034162;
			
			// aapt resource value: 0x7f050033
			public const int HomeActivityLayout = 2131034163;
			
			// aapt resource value: 0x7f050034
			public const int JournalFragmentLayout = 2131034164;
			
			// aapt resource value: 0x7f050035
			public const int MealDetailsLayout = 2131034165;
			
			// aapt resource value: 0x7f050036
			public const int mtrl_layout_snackbar = 2131034166;
			
			// aapt resource value: 0x7f050037
			public const int mtrl_layout_snackbar_include = 2131034167;
			
			// aapt resource value: 0x7f050038
			public const int notification_action = 2131034168;
			
			// aapt resource value: 0x7f050039
			public const int notification_action_tombstone = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public const int notification_media_action = 2131034170;
			
			// aapt resource value: 0x7f05003b
			public const int notification_media_cancel_action = 2131034171;
			
			// aapt resource value: 0x7f05003c
			public const int notification_template_big_media = 2131034172;
			
			// aapt resource value: 0x7f05003d
			public const int notification_template_big_media_custom = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public const int notification_template_big_media_narrow = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public const int notification_template_big_media_narrow_custom = 2131034175;
			
			// aapt resource value: 0x7f050040
			public const int notification_template_custom_big = 2131034176;
			
			// aapt resource value: 0x7f050041
			public const int notification_template_icon_group = 2131034177;
			
			// aapt resource value: 0x7f050042
			public const int notification_template_lines_media = 2131034178;
			
			// aapt resource value: 0x7f050043
			public const int notification_template_media = 2131034179;
			
			// aapt resource value: 0x7f050044
			public const int notification_template_media_custom = 2131034180;
			
			// aapt resource value: 0x7f050045
			public const int notification_template_part_chronometer = 2131034181;
			
			// aapt resource value: 0x7f050046
			public const int notification_template_part_time = 2131034182;
			
			// aapt resource value: 0x7f050047
			public const int Nutrition = 2131034183;
			
			// aapt resource value: 0x7f050048
			public const int NutritionHeaderLayout = 2131034184;
			
			// aapt resource value: 0x7f050049
			public const int OnboardingBornActivityLayout = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public const int OnboardingDoneActivityLayout = 2131034186;
			
			// aapt resource value: 0x7f05004b
			public const int OnboardingHeightActivityLayout = 2131034187;
			
			// aapt resource value: 0x7f05004c
			public const int OnboardingHowActiveActivityLayout = 2131034188;
			
			// aapt resource value: 0x7f05004d
			public const int OnboardingHowActiveInfoActivityLayout = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public const int OnboardingSexActivityLayout = 2131034190;
			
			// aapt resource value: 0x7f05004f
			public const int OnboardingStartActivityLayout = 2131034191;
			
			// aapt resource value: 0x7f050050
			public const int OnboardingWeightActivityLayout = 2131034192;
			
			// aapt resource value: 0x7f050051
			public const int preference = 2131034193;
			
			// aapt resource value: 0x7f050052
			public const int preference_category = 2131034194;
			
			// aapt resource value: 0x7f050053
			public const int preference_category_material = 2131034195;
			
			// aapt resource value: 0x7f050054
			public const int preference_dialog_edittext = 2131034196;
			
			// aapt resource value: 0x7f050055
			public const int preference_dropdown = 2131034197;
			
			// aapt resource value: 0x7f050056
			public const int preference_dropdown_material = 2131034198;
			
			// aapt resource value: 0x7f050057
			public const int preference_information = 2131034199;
			
			// aapt resource value: 0x7f050058
			public const int preference_information_material = 2131034200;
			
			// aapt resource value: 0x7f050059
			public const int preference_list_fragment = 2131034201;
			
			// aapt resource value: 0x7f05005a
			public const int preference_material = 2131034202;
			
			// aapt resource value: 0x7f05005b
			public const int preference_recyclerview = 2131034203;
			
			// aapt resource value: 0x7f05005c
			public const int preference_widget_checkbox = 2131034204;
			
			// aapt resource value: 0x7f05005d
			public const int preference_widget_seekbar = 2131034205;
			
			// aapt resource value: 0x7f05005e
			public const int preference_widget_seekbar_material = 2131034206;
			
			// aapt resource value: 0x7f05005f
			public const int preference_widget_switch = 2131034207;
			
			// aapt resource value: 0x7f050060
			public const int preference_widget_switch_compat = 2131034208;
			
			// aapt resource value: 0x7f050061
			public const int ProfileEditDateLayout = 2131034209;
			
			// aapt resource value: 0x7f050062
			public const int ProfileEditNumberLayout = 2131034210;
			
			// aapt resource value: 0x7f050063
			public const int ProfileEditSelectOptionsLayout = 2131034211;
			
			// aapt resource value: 0x7f050064
			public const int ProfileFragmentLayout = 2131034212;
			
			// aapt resource value: 0x7f050065
			public const int ProfileItemLayout = 2131034213;
			
			// aapt resource value: 0x7f050066
			public const int SearchFoodActivityLayout = 2131034214;
			
			// aapt resource value: 0x7f050067
			public const int SearchFoodItemLayout = 2131034215;
			
			// aapt resource value: 0x7f050068
			public const int select_dialog_item_material = 2131034216;
			
			// aapt resource value: 0x7f050069
			public const int select_dialog_multichoice_material = 2131034217;
			
			// aapt resource value: 0x7f05006a
			public const int select_dialog_singlechoice_material = 2131034218;
			
			// aapt resource value: 0x7f05006b
			public const int SplashActivityLayout = 2131034219;
			
			// aapt resource value: 0x7f05006c
			public const int StepperBottomBar = 2131034220;
			
			// aapt resource value: 0x7f05006d
			public const int support_simple_spinner_dropdown_item = 2131034221;
			
			// aapt resource value: 0x7f05006e
			public const int Toolbar = 2131034222;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f110000
			public const int bottom_navigation_main = 2131820544;
			
			// aapt resource value: 0x7f110001
			public const int food_menu = 2131820545;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Mipmap {
			
			// aapt resource value: 0x7f030000
			public const int home_icon = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int ic_keyboard_arrow_left_black_24dp = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int ic_keyboard_arrow_right_black_24dp = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int ic_launcher = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int ic_refresh_black_24dp = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int ic_search_black_24dp = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int info = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int journal_icon = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int profile_icon = 2130903048;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
	}
}
#pragma warning restore 1591
