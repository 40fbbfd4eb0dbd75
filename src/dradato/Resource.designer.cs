#pragma warning disable 1591

namespace dradato
{
	public partial class Resource
	{
		public partial class Drawable
		{
			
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
			public const int abc_list_divider_mtrl_alpha = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_focused_holo = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_longpressed_holo = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_pressed_holo_dark = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_light = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_selector_background_transition_holo_dark = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_light = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_disabled_holo_dark = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_light = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_holo_dark = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_light = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_popup_background_mtrl_mult = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_ratingbar_indicator_material = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_material = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_small_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_primary_mtrl_alpha = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_track_mtrl_alpha = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_seekbar_thumb_material = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_tick_mark_material = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_seekbar_track_material = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_mtrl_am_alpha = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_spinner_textfield_background_material = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_switch_thumb_material = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_switch_track_mtrl_alpha = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_tab_indicator_material = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_tab_indicator_mtrl_alpha = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_text_cursor_material = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_text_select_handle_left_mtrl_dark = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_text_select_handle_left_mtrl_light = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_text_select_handle_middle_mtrl_dark = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_text_select_handle_middle_mtrl_light = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_text_select_handle_right_mtrl_dark = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_text_select_handle_right_mtrl_light = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_textfield_activated_mtrl_alpha = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abc_textfield_default_mtrl_alpha = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_default_mtrl_alpha = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_material = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abc_vector_test = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int Add = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int advert_share_button = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int alert_success_feedback = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int AMBackgroundImage = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int AMLogo = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int Articles = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int PelverenLogo = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int avd_hide_password = 2130837594;
			
			// aapt resource value: 0x7f0201fa
			public const int avd_hide_password_1 = 2130838010;
			
			// aapt resource value: 0x7f0201fb
			public const int avd_hide_password_2 = 2130838011;
			
			// aapt resource value: 0x7f0201fc
			public const int avd_hide_password_3 = 2130838012;
			
			// aapt resource value: 0x7f02005b
			public const int avd_show_password = 2130837595;
			
			// aapt resource value: 0x7f0201fd
			public const int avd_show_password_1 = 2130838013;
			
			// aapt resource value: 0x7f0201fe
			public const int avd_show_password_2 = 2130838014;
			
			// aapt resource value: 0x7f0201ff
			public const int avd_show_password_3 = 2130838015;
			
			// aapt resource value: 0x7f02005c
			public const int bb_bottom_bar_top_shadow = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int bigLogin = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int Bike = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int button_blue = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int button_green = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int BuyAndSellTips = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int Car = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int Clear = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int Close = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int common_full_open_on_phone = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int common_google_signin_btn_icon_dark = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int common_google_signin_btn_icon_dark_focused = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int common_google_signin_btn_icon_dark_normal = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int common_google_signin_btn_icon_dark_normal_background = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int common_google_signin_btn_icon_disabled = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int common_google_signin_btn_icon_light = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int common_google_signin_btn_icon_light_focused = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int common_google_signin_btn_icon_light_normal = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int common_google_signin_btn_icon_light_normal_background = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int common_google_signin_btn_text_dark = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int common_google_signin_btn_text_dark_focused = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int common_google_signin_btn_text_dark_normal = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int common_google_signin_btn_text_dark_normal_background = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int common_google_signin_btn_text_disabled = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int common_google_signin_btn_text_light = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int common_google_signin_btn_text_light_focused = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int common_google_signin_btn_text_light_normal = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int common_google_signin_btn_text_light_normal_background = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int design_bottom_navigation_item_background = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int design_fab_background = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int design_ic_visibility = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int design_ic_visibility_off = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int design_password_eye = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int design_snackbar_background = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int Done = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int Edit = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int empty_stock = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int EmptyStateAlert = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int Feedback = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int GetAlertedEmptyState_arrow = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int googleg_disabled_color_18 = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int googleg_standard_color_18 = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int graphic_activate_account = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int graphic_add_photo = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int graphic_empty_leads = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int graphic_offline = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int graphic_placeholdler = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int graphic_post_edit_ad_placeholder = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int graphic_upgrade = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int graphic_upgrade_bg = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int graphic_verified_tick = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int Happy_Feedback = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int high_to_low_np = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int ic_active = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int ic_active_stock = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int ic_active_stock_badges = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int ic_alert_nav = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int ic_alert_white = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int ic_answered_phone = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int ic_arrow_back = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int ic_arrow_drop_down_p = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int ic_blue_close_mail = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int ic_blue_open_mail = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int ic_camera_alt = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int ic_camera_capture = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int ic_camera_done_fab = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int ic_camera_gallery = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int ic_cancel = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int ic_chat_white = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int ic_chosen_main_img = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int ic_close = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int ic_close_cross_p = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int ic_close_gray_mail = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int ic_comment_tri = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int ic_delete = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int ic_delete_bin = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int ic_delete_stock = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int ic_delete_white = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int ic_done_p = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int ic_edit_pencil = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int ic_edit_stock_np = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int ic_email_white = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int ic_gray_open_mail = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int ic_inactive = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int ic_inactive_stock_badges = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int ic_leads_answered_call = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int ic_leads_email = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int ic_leads_missed_call = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int ic_leads_np = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int ic_location = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int ic_mark_as_active = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int ic_mark_as_inactive = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int ic_match_leads = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int ic_menu = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int ic_message = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int ic_missed_calls = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int ic_more = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int ic_notifications_none_bell = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int ic_os_notification_fallback_white_24dp = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int ic_person = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int ic_phone_white = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int ic_plusone_medium_off_client = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int ic_plusone_small_off_client = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int ic_plusone_standard_off_client = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int ic_plusone_tall_off_client = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int ic_post = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int ic_post_ad_np = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int ic_refresh_ready = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int ic_refresh_selected = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int ic_refresh_unavailable = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int ic_reports_np = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int ic_rotate = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int ic_search_nav = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int ic_send = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int ic_Share = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int ic_star_fill_control = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int ic_star_outline_control = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int ic_stop_stock = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int ic_upload_circle_indicator = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int ic_views = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int ic_yellow_close_mail = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int ic_yellow_open_mail = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int image_placeholder = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int launcherIcon = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int LogIn = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int LoginMenu = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int logo_ac = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int logo_ade = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int logo_adly = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int logo_aeon = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int logo_afrit = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int logo_agritech_log = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int logo_alfa_romeo = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int logo_alpha_machinery = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int logo_aluminium = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int logo_amc = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int logo_apollo = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int logo_aprilia = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int logo_arctic_cat = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int logo_asiawing = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int logo_aston_martin = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int logo_atlas_copco = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int logo_atul = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int logo_audi = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int logo_austin = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int logo_bajaj = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int logo_bashan = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int logo_bedford = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int logo_bell = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int logo_bentley = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int logo_berti = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int logo_bg_arctic_cat = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int logo_big_boy = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int logo_blueline = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int logo_bmw = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int logo_bobcat_logo = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int logo_bomag = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int logo_bombardier = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int logo_bonart = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int logo_borgward = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int logo_boss = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int logo_bredal = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int logo_buell = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int logo_bunning = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int logo_cadillac = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int logo_cagiva = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int logo_cam = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int logo_can_am = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int logo_carryboy = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int logo_case = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int logo_casspir = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int logo_cat = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int logo_caterpilar = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int logo_champion = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int logo_chana = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int logo_chery = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int logo_chevrolet = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int logo_chrysler = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int logo_citroen = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int logo_claas = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int logo_cmc = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int logo_coles = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int logo_conti = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int logo_copma = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int logo_cpi = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int logo_cummins = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int logo_daewoo = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int logo_daf = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int logo_daihatsu = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int logo_datsun = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int logo_dazon = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int logo_de_tomaso = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int logo_demag = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int logo_deutz = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int logo_dezzi = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int logo_dfm = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int logo_dodge = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int logo_dong_feng = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int logo_doosan = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int logo_ducati = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int logo_dynapac = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int logo_eimco = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int logo_erf = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int logo_euclid = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int logo_fantuzzi = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int logo_fassi = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int logo_faw = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int logo_ferrari = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int logo_ferrari_logo = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int logo_fg_wilson = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int logo_fiat = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int logo_foden = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int logo_ford = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int logo_foton = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int logo_foton1 = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int logo_freightliner = 2130837811;
			
			// aapt resource value: 0x7f020134
			public const int logo_furukawa = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int logo_fuso = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int logo_galion = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int logo_geely = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int logo_gilera = 2130837816;
			
			// aapt resource value: 0x7f020139
			public const int logo_goggomobil = 2130837817;
			
			// aapt resource value: 0x7f02013a
			public const int logo_gonow = 2130837818;
			
			// aapt resource value: 0x7f02013b
			public const int logo_grw = 2130837819;
			
			// aapt resource value: 0x7f02013c
			public const int logo_gwm = 2130837820;
			
			// aapt resource value: 0x7f02013d
			public const int logo_hafei = 2130837821;
			
			// aapt resource value: 0x7f02013e
			public const int logo_hardi = 2130837822;
			
			// aapt resource value: 0x7f02013f
			public const int logo_harley_davidson = 2130837823;
			
			// aapt resource value: 0x7f020140
			public const int logo_hiab = 2130837824;
			
			// aapt resource value: 0x7f020141
			public const int logo_hino = 2130837825;
			
			// aapt resource value: 0x7f020142
			public const int logo_hitachi = 2130837826;
			
			// aapt resource value: 0x7f020143
			public const int logo_honda = 2130837827;
			
			// aapt resource value: 0x7f020144
			public const int logo_hunter = 2130837828;
			
			// aapt resource value: 0x7f020145
			public const int logo_husqvarna = 2130837829;
			
			// aapt resource value: 0x7f020146
			public const int logo_hyosung = 2130837830;
			
			// aapt resource value: 0x7f020147
			public const int logo_hyster = 2130837831;
			
			// aapt resource value: 0x7f020148
			public const int logo_hyundai = 2130837832;
			
			// aapt resource value: 0x7f020149
			public const int logo_infiniti = 2130837833;
			
			// aapt resource value: 0x7f02014a
			public const int logo_ingersol_rand = 2130837834;
			
			// aapt resource value: 0x7f02014b
			public const int logo_international = 2130837835;
			
			// aapt resource value: 0x7f02014c
			public const int logo_isuzu = 2130837836;
			
			// aapt resource value: 0x7f02014d
			public const int logo_iveco = 2130837837;
			
			// aapt resource value: 0x7f02014e
			public const int logo_jacto = 2130837838;
			
			// aapt resource value: 0x7f02014f
			public const int logo_jaguar = 2130837839;
			
			// aapt resource value: 0x7f020150
			public const int logo_jcb = 2130837840;
			
			// aapt resource value: 0x7f020151
			public const int logo_jeep = 2130837841;
			
			// aapt resource value: 0x7f020152
			public const int logo_jensen = 2130837842;
			
			// aapt resource value: 0x7f020153
			public const int logo_jmc = 2130837843;
			
			// aapt resource value: 0x7f020154
			public const int logo_john_deere = 2130837844;
			
			// aapt resource value: 0x7f020155
			public const int logo_jonway = 2130837845;
			
			// aapt resource value: 0x7f020156
			public const int logo_karmann = 2130837846;
			
			// aapt resource value: 0x7f020157
			public const int logo_kawasaki = 2130837847;
			
			// aapt resource value: 0x7f020158
			public const int logo_kazuma = 2130837848;
			
			// aapt resource value: 0x7f020159
			public const int logo_kia = 2130837849;
			
			// aapt resource value: 0x7f02015a
			public const int logo_kipor = 2130837850;
			
			// aapt resource value: 0x7f02015b
			public const int logo_komatsu = 2130837851;
			
			// aapt resource value: 0x7f02015c
			public const int logo_kongskilde = 2130837852;
			
			// aapt resource value: 0x7f02015d
			public const int logo_krone = 2130837853;
			
			// aapt resource value: 0x7f02015e
			public const int logo_ktm = 2130837854;
			
			// aapt resource value: 0x7f02015f
			public const int logo_kuhn = 2130837855;
			
			// aapt resource value: 0x7f020160
			public const int logo_kverneland = 2130837856;
			
			// aapt resource value: 0x7f020161
			public const int logo_kymco = 2130837857;
			
			// aapt resource value: 0x7f020162
			public const int logo_lada = 2130837858;
			
			// aapt resource value: 0x7f020163
			public const int logo_lamborghini = 2130837859;
			
			// aapt resource value: 0x7f020164
			public const int logo_lancia = 2130837860;
			
			// aapt resource value: 0x7f020165
			public const int logo_land_rover = 2130837861;
			
			// aapt resource value: 0x7f020166
			public const int logo_landini = 2130837862;
			
			// aapt resource value: 0x7f020167
			public const int logo_lexus = 2130837863;
			
			// aapt resource value: 0x7f020168
			public const int logo_leyland = 2130837864;
			
			// aapt resource value: 0x7f020169
			public const int logo_leyland_daf = 2130837865;
			
			// aapt resource value: 0x7f02016a
			public const int logo_liebher = 2130837866;
			
			// aapt resource value: 0x7f02016b
			public const int logo_lifan = 2130837867;
			
			// aapt resource value: 0x7f02016c
			public const int logo_linde = 2130837868;
			
			// aapt resource value: 0x7f02016d
			public const int logo_linhai = 2130837869;
			
			// aapt resource value: 0x7f02016e
			public const int logo_lister = 2130837870;
			
			// aapt resource value: 0x7f02016f
			public const int logo_liugong = 2130837871;
			
			// aapt resource value: 0x7f020170
			public const int logo_logo_asiawing = 2130837872;
			
			// aapt resource value: 0x7f020171
			public const int logo_lotus = 2130837873;
			
			// aapt resource value: 0x7f020172
			public const int logo_mahindra = 2130837874;
			
			// aapt resource value: 0x7f020173
			public const int logo_man = 2130837875;
			
			// aapt resource value: 0x7f020174
			public const int logo_martin = 2130837876;
			
			// aapt resource value: 0x7f020175
			public const int logo_maserati = 2130837877;
			
			// aapt resource value: 0x7f020176
			public const int logo_massey_ferguson = 2130837878;
			
			// aapt resource value: 0x7f020177
			public const int logo_maxus = 2130837879;
			
			// aapt resource value: 0x7f020178
			public const int logo_maybach = 2130837880;
			
			// aapt resource value: 0x7f020179
			public const int logo_mazda = 2130837881;
			
			// aapt resource value: 0x7f02017a
			public const int logo_mccormack = 2130837882;
			
			// aapt resource value: 0x7f02017b
			public const int logo_mclaren = 2130837883;
			
			// aapt resource value: 0x7f02017c
			public const int logo_mclaren2 = 2130837884;
			
			// aapt resource value: 0x7f02017d
			public const int logo_mercedes_benz = 2130837885;
			
			// aapt resource value: 0x7f02017e
			public const int logo_metso = 2130837886;
			
			// aapt resource value: 0x7f02017f
			public const int logo_mg = 2130837887;
			
			// aapt resource value: 0x7f020180
			public const int logo_mini = 2130837888;
			
			// aapt resource value: 0x7f020181
			public const int logo_mitsubishi = 2130837889;
			
			// aapt resource value: 0x7f020182
			public const int logo_monosem = 2130837890;
			
			// aapt resource value: 0x7f020183
			public const int logo_morgan = 2130837891;
			
			// aapt resource value: 0x7f020184
			public const int logo_morris = 2130837892;
			
			// aapt resource value: 0x7f020185
			public const int logo_new_holland = 2130837893;
			
			// aapt resource value: 0x7f020186
			public const int logo_nissan = 2130837894;
			
			// aapt resource value: 0x7f020187
			public const int logo_noble = 2130837895;
			
			// aapt resource value: 0x7f020188
			public const int logo_nyk = 2130837896;
			
			// aapt resource value: 0x7f020189
			public const int logo_oliver = 2130837897;
			
			// aapt resource value: 0x7f02018a
			public const int logo_opel = 2130837898;
			
			// aapt resource value: 0x7f02018b
			public const int logo_osborn = 2130837899;
			
			// aapt resource value: 0x7f02018c
			public const int logo_p_h = 2130837900;
			
			// aapt resource value: 0x7f02018d
			public const int logo_perkins = 2130837901;
			
			// aapt resource value: 0x7f02018e
			public const int logo_peterbilt = 2130837902;
			
			// aapt resource value: 0x7f02018f
			public const int logo_petter = 2130837903;
			
			// aapt resource value: 0x7f020190
			public const int logo_peugeot = 2130837904;
			
			// aapt resource value: 0x7f020191
			public const int logo_pgo = 2130837905;
			
			// aapt resource value: 0x7f020192
			public const int logo_piaggio = 2130837906;
			
			// aapt resource value: 0x7f020193
			public const int logo_polaris = 2130837907;
			
			// aapt resource value: 0x7f020194
			public const int logo_pontiac = 2130837908;
			
			// aapt resource value: 0x7f020195
			public const int logo_porsche = 2130837909;
			
			// aapt resource value: 0x7f020196
			public const int logo_powerstar_logo = 2130837910;
			
			// aapt resource value: 0x7f020197
			public const int logo_proton = 2130837911;
			
			// aapt resource value: 0x7f020198
			public const int logo_puzey = 2130837912;
			
			// aapt resource value: 0x7f020199
			public const int logo_reliant = 2130837913;
			
			// aapt resource value: 0x7f02019a
			public const int logo_renault = 2130837914;
			
			// aapt resource value: 0x7f02019b
			public const int logo_rewaco = 2130837915;
			
			// aapt resource value: 0x7f02019c
			public const int logo_rolls_royce = 2130837916;
			
			// aapt resource value: 0x7f02019d
			public const int logo_rover = 2130837917;
			
			// aapt resource value: 0x7f02019e
			public const int logo_rovic = 2130837918;
			
			// aapt resource value: 0x7f02019f
			public const int logo_sa_truck_bodies = 2130837919;
			
			// aapt resource value: 0x7f0201a0
			public const int logo_saab = 2130837920;
			
			// aapt resource value: 0x7f0201a1
			public const int logo_sachs = 2130837921;
			
			// aapt resource value: 0x7f0201a2
			public const int logo_sakai = 2130837922;
			
			// aapt resource value: 0x7f0201a3
			public const int logo_samag = 2130837923;
			
			// aapt resource value: 0x7f0201a4
			public const int logo_samil = 2130837924;
			
			// aapt resource value: 0x7f0201a5
			public const int logo_samsung = 2130837925;
			
			// aapt resource value: 0x7f0201a6
			public const int logo_sandmaster = 2130837926;
			
			// aapt resource value: 0x7f0201a7
			public const int logo_scania = 2130837927;
			
			// aapt resource value: 0x7f0201a8
			public const int logo_sea_doo = 2130837928;
			
			// aapt resource value: 0x7f0201a9
			public const int logo_seat = 2130837929;
			
			// aapt resource value: 0x7f0201aa
			public const int logo_serco = 2130837930;
			
			// aapt resource value: 0x7f0201ab
			public const int logo_shantui = 2130837931;
			
			// aapt resource value: 0x7f0201ac
			public const int logo_sheid = 2130837932;
			
			// aapt resource value: 0x7f0201ad
			public const int logo_shineray = 2130837933;
			
			// aapt resource value: 0x7f0201ae
			public const int logo_skygo = 2130837934;
			
			// aapt resource value: 0x7f0201af
			public const int logo_smart = 2130837935;
			
			// aapt resource value: 0x7f0201b0
			public const int logo_soil_master = 2130837936;
			
			// aapt resource value: 0x7f0201b1
			public const int logo_sonalika = 2130837937;
			
			// aapt resource value: 0x7f0201b2
			public const int logo_ssangyong = 2130837938;
			
			// aapt resource value: 0x7f0201b3
			public const int logo_steiger = 2130837939;
			
			// aapt resource value: 0x7f0201b4
			public const int logo_storti = 2130837940;
			
			// aapt resource value: 0x7f0201b5
			public const int logo_studebaker = 2130837941;
			
			// aapt resource value: 0x7f0201b6
			public const int logo_subaru = 2130837942;
			
			// aapt resource value: 0x7f0201b7
			public const int logo_sumitomo = 2130837943;
			
			// aapt resource value: 0x7f0201b8
			public const int logo_sunbeam = 2130837944;
			
			// aapt resource value: 0x7f0201b9
			public const int logo_suzuki = 2130837945;
			
			// aapt resource value: 0x7f0201ba
			public const int logo_tadano = 2130837946;
			
			// aapt resource value: 0x7f0201bb
			public const int logo_tata = 2130837947;
			
			// aapt resource value: 0x7f0201bc
			public const int logo_tcm = 2130837948;
			
			// aapt resource value: 0x7f0201bd
			public const int logo_telsmith = 2130837949;
			
			// aapt resource value: 0x7f0201be
			public const int logo_terex = 2130837950;
			
			// aapt resource value: 0x7f0201bf
			public const int logo_toyota = 2130837951;
			
			// aapt resource value: 0x7f0201c0
			public const int logo_triumph = 2130837952;
			
			// aapt resource value: 0x7f0201c1
			public const int logo_tvs = 2130837953;
			
			// aapt resource value: 0x7f0201c2
			public const int logo_ural = 2130837954;
			
			// aapt resource value: 0x7f0201c3
			public const int logo_vauxhall = 2130837955;
			
			// aapt resource value: 0x7f0201c4
			public const int logo_vespa = 2130837956;
			
			// aapt resource value: 0x7f0201c5
			public const int logo_vicon = 2130837957;
			
			// aapt resource value: 0x7f0201c6
			public const int logo_victory = 2130837958;
			
			// aapt resource value: 0x7f0201c7
			public const int logo_volare = 2130837959;
			
			// aapt resource value: 0x7f0201c8
			public const int logo_volvo = 2130837960;
			
			// aapt resource value: 0x7f0201c9
			public const int logo_vuka = 2130837961;
			
			// aapt resource value: 0x7f0201ca
			public const int logo_vw = 2130837962;
			
			// aapt resource value: 0x7f0201cb
			public const int logo_welger = 2130837963;
			
			// aapt resource value: 0x7f0201cc
			public const int logo_western_star = 2130837964;
			
			// aapt resource value: 0x7f0201cd
			public const int logo_yale = 2130837965;
			
			// aapt resource value: 0x7f0201ce
			public const int logo_yamaha = 2130837966;
			
			// aapt resource value: 0x7f0201cf
			public const int logo_zongshen = 2130837967;
			
			// aapt resource value: 0x7f0201d0
			public const int logo_zotye = 2130837968;
			
			// aapt resource value: 0x7f0201d1
			public const int LogOut = 2130837969;
			
			// aapt resource value: 0x7f0201d2
			public const int low_to_high_np = 2130837970;
			
			// aapt resource value: 0x7f0201d3
			public const int MyAds = 2130837971;
			
			// aapt resource value: 0x7f0201d4
			public const int MyAlert = 2130837972;
			
			// aapt resource value: 0x7f0201d5
			public const int MyLeads = 2130837973;
			
			// aapt resource value: 0x7f0201d6
			public const int navigation_empty_icon = 2130837974;
			
			// aapt resource value: 0x7f0201d7
			public const int notification_action_background = 2130837975;
			
			// aapt resource value: 0x7f0201d8
			public const int notification_bg = 2130837976;
			
			// aapt resource value: 0x7f0201d9
			public const int notification_bg_low = 2130837977;
			
			// aapt resource value: 0x7f0201da
			public const int notification_bg_low_normal = 2130837978;
			
			// aapt resource value: 0x7f0201db
			public const int notification_bg_low_pressed = 2130837979;
			
			// aapt resource value: 0x7f0201dc
			public const int notification_bg_normal = 2130837980;
			
			// aapt resource value: 0x7f0201dd
			public const int notification_bg_normal_pressed = 2130837981;
			
			// aapt resource value: 0x7f0201de
			public const int notification_icon_background = 2130837982;
			
			// aapt resource value: 0x7f0201f8
			public const int notification_template_icon_bg = 2130838008;
			
			// aapt resource value: 0x7f0201f9
			public const int notification_template_icon_low_bg = 2130838009;
			
			// aapt resource value: 0x7f0201df
			public const int notification_tile_bg = 2130837983;
			
			// aapt resource value: 0x7f0201e0
			public const int notify_panel_notification_icon_bg = 2130837984;
			
			// aapt resource value: 0x7f0201e1
			public const int PostFreeAd = 2130837985;
			
			// aapt resource value: 0x7f0201e2
			public const int Refine = 2130837986;
			
			// aapt resource value: 0x7f0201e3
			public const int rounded_corner_active_stock = 2130837987;
			
			// aapt resource value: 0x7f0201e4
			public const int rounded_corner_contacted = 2130837988;
			
			// aapt resource value: 0x7f0201e5
			public const int rounded_corner_image_count = 2130837989;
			
			// aapt resource value: 0x7f0201e6
			public const int rounded_corner_inactive_stock = 2130837990;
			
			// aapt resource value: 0x7f0201e7
			public const int rounded_corner_private_seller = 2130837991;
			
			// aapt resource value: 0x7f0201e8
			public const int rounded_corner_verified_dealer = 2130837992;
			
			// aapt resource value: 0x7f0201e9
			public const int Sad_Feedback = 2130837993;
			
			// aapt resource value: 0x7f0201ea
			public const int Search = 2130837994;
			
			// aapt resource value: 0x7f0201eb
			public const int search_p = 2130837995;
			
			// aapt resource value: 0x7f0201ec
			public const int Send = 2130837996;
			
			// aapt resource value: 0x7f0201ed
			public const int Settings = 2130837997;
			
			// aapt resource value: 0x7f0201ee
			public const int Success_Tick = 2130837998;
			
			// aapt resource value: 0x7f0201ef
			public const int tooltip_frame_dark = 2130837999;
			
			// aapt resource value: 0x7f0201f0
			public const int tooltip_frame_light = 2130838000;
			
			// aapt resource value: 0x7f0201f1
			public const int vpi__tab_indicator = 2130838001;
			
			// aapt resource value: 0x7f0201f2
			public const int vpi__tab_selected_focused_holo = 2130838002;
			
			// aapt resource value: 0x7f0201f3
			public const int vpi__tab_selected_holo = 2130838003;
			
			// aapt resource value: 0x7f0201f4
			public const int vpi__tab_selected_pressed_holo = 2130838004;
			
			// aapt resource value: 0x7f0201f5
			public const int vpi__tab_unselected_focused_holo = 2130838005;
			
			// aapt resource value: 0x7f0201f6
			public const int vpi__tab_unselected_holo = 2130838006;
			
			// aapt resource value: 0x7f0201f7
			public const int vpi__tab_unselected_pressed_holo = 2130838007;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
	}
}
#pragma warning restore 1591
