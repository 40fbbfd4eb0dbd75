#pragma warning disable 1591

namespace dradato {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f090001
			public const int abc_config_activityDefaultDur = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int abc_config_activityShortDur = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int cancel_button_image_alpha = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int config_tooltipAnimTime = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int design_snackbar_text_max_lines = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int app_bar_elevation_anim_duration = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int bottom_sheet_slide_duration = 2131296263;
			
			// aapt resource value: 0x7f090000
			public const int google_play_services_version = 2131296256;
			
			// aapt resource value: 0x7f090008
			public const int hide_password_duration = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int show_password_duration = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int status_bar_notification_info_maxnum = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int default_circle_indicator_orientation = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int default_title_indicator_footer_indicator_style = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int default_title_indicator_line_position = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int default_underline_indicator_fade_delay = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int default_underline_indicator_fade_length = 2131296271;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_menu_item_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_menu_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_mode_bar = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_mode_close_item_material = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_activity_chooser_view = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view_list_item = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_alert_dialog_button_bar_material = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_alert_dialog_title_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_dialog_title_material = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_expanded_menu_layout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_checkbox = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_icon = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_radio = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_popup_menu_header_item_layout = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_popup_menu_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_screen_content_include = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_simple = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen_simple_overlay_action_mode = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_screen_toolbar = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_search_dropdown_item_icons_2line = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_search_view = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int abc_select_dialog_material = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int activity_advert_screen = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int activity_alert_screen = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int activity_alert_success_screen = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int activity_articles_screen = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int activity_edit_image_screen = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int activity_feeback_screen = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int activity_forgot_password_screen = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int activity_lead_detail_screen = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int activity_lead_submission_screen = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int activity_leads_screen = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int activity_list_screen = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int activity_login_screen = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int activity_password_reset_screen = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int activity_place_advert_detail_screen = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int activity_place_advert_screen = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int activity_search_screen = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int activity_settings_screen = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int activity_stock_screen = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int activity_subscription_screen = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int activity_update_screen = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int alertscreen_contextual_alerts = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int alertscreen_limit_exceeded = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int alertscreen_login = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int alertscreen_model_variant = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int alertscreen_no_internet = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int alertscreen_private_public_split = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int alertscreen_rating = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int alertscreen_report_advert = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int bb_bottom_bar_item_container = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int bb_bottom_bar_item_container_tablet = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int bb_bottom_bar_item_fixed = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int bb_bottom_bar_item_fixed_tablet = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int bb_bottom_bar_item_shifting = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int card_view_item_search_result = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int card_view_item_spare_result = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int contextual_alert_success_screen = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int custom_spinner_item = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int custom_spinner_search_sorting_selected_item = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int custom_spinner_stock = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int design_bottom_navigation_item = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int design_bottom_sheet_dialog = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int design_layout_snackbar = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int design_layout_snackbar_include = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int design_layout_tab_icon = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int design_layout_tab_text = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int design_menu_item_action_area = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int design_navigation_item = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int design_navigation_item_header = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int design_navigation_item_separator = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int design_navigation_item_subheader = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int design_navigation_menu = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int design_navigation_menu_item = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int design_text_input_password_icon = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int drawer_header = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int feedback = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int grid_view_item_refine_search = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int grid_view_item_search_result = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int list_item = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int list_item_alert_screen = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int list_item_lead_screen = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int list_item_my_ads_screen = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int list_longpress_alert_screen = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int listview_footer_search_screen = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int listview_heading_search_screen = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int listview_heading_stock_screen = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int navigationView = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int notification_action = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int notification_action_tombstone = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int notification_media_action = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int notification_media_cancel_action = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int notification_template_big_media = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int notification_template_big_media_custom = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int notification_template_big_media_narrow = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int notification_template_big_media_narrow_custom = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int notification_template_custom_big = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int notification_template_icon_group = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int notification_template_lines_media = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int notification_template_media = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int notification_template_media_custom = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int notification_template_part_chronometer = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int notification_template_part_time = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int onesignal_bgimage_notif_layout = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int pager_item = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int select_dialog_item_material = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int select_dialog_multichoice_material = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int select_dialog_singlechoice_material = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int spinner_layout_selection = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int spinner_layout_selection_dropdown = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int SplashScreen = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int suggestions = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int support_simple_spinner_dropdown_item = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int testlayout = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int toolbar = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int toolbar_collapsing = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int tooltip = 2130903160;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0f0000
			public const int bottombar_menu_dealer = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int bottombar_menu_logged_out = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int bottombar_menu_private = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int camera_menu = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int nav_menu = 2131689476;
			
			// aapt resource value: 0x7f0f0005
			public const int post_ad_menu = 2131689477;
			
			// aapt resource value: 0x7f0f0006
			public const int share_menu = 2131689478;
			
			// aapt resource value: 0x7f0f0007
			public const int stock_menu = 2131689479;
			
			// aapt resource value: 0x7f0f0008
			public const int stock_status_menu = 2131689480;
			
			// aapt resource value: 0x7f0f0009
			public const int subscription_menu = 2131689481;
			
			// aapt resource value: 0x7f0f000a
			public const int success_menu = 2131689482;
			
			// aapt resource value: 0x7f0f000b
			public const int suggestion_menu = 2131689483;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Raw {
			
			// aapt resource value: 0x7f070000
			public const int alert_created = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int app_open = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int clicking_through_to_an_ad = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int consumer_onesignal_keep = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int lead_submitted = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int search_refinement_selection = 2131165189;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f080042
			public const int ApplicationName = 2131230786;
			
			// aapt resource value: 0x7f080041
			public const int Hello = 2131230785;
			
			// aapt resource value: 0x7f080043
			public const int LayoutNameGrid = 2131230787;
			
			// aapt resource value: 0x7f080044
			public const int LayoutNameCard = 2131230788;
			
			// aapt resource value: 0x7f080019
			public const int abc_action_bar_home_description = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int abc_action_bar_up_description = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int abc_action_menu_overflow_description = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int abc_action_mode_done = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int abc_activity_chooser_view_see_all = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int abc_activitychooserview_choose_application = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int abc_capital_off = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int abc_capital_on = 2131230752;
			
			// aapt resource value: 0x7f08002b
			public const int abc_font_family_body_1_material = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public const int abc_font_family_body_2_material = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public const int abc_font_family_button_material = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int abc_font_family_caption_material = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int abc_font_family_display_1_material = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int abc_font_family_display_2_material = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int abc_font_family_display_3_material = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int abc_font_family_display_4_material = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int abc_font_family_headline_material = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int abc_font_family_menu_material = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int abc_font_family_subhead_material = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int abc_font_family_title_material = 2131230774;
			
			// aapt resource value: 0x7f080021
			public const int abc_search_hint = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int abc_searchview_description_clear = 2131230754;
			
			// aapt resource value: 0x7f080023
			public const int abc_searchview_description_query = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int abc_searchview_description_search = 2131230756;
			
			// aapt resource value: 0x7f080025
			public const int abc_searchview_description_submit = 2131230757;
			
			// aapt resource value: 0x7f080026
			public const int abc_searchview_description_voice = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int abc_shareactionprovider_share_with = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int abc_shareactionprovider_share_with_application = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int abc_toolbar_collapse_description = 2131230761;
			
			// aapt resource value: 0x7f080040
			public const int app_name = 2131230784;
			
			// aapt resource value: 0x7f080037
			public const int appbar_scrolling_view_behavior = 2131230775;
			
			// aapt resource value: 0x7f080038
			public const int bottom_sheet_behavior = 2131230776;
			
			// aapt resource value: 0x7f080046
			public const int camera_alert = 2131230790;
			
			// aapt resource value: 0x7f080039
			public const int character_counter_pattern = 2131230777;
			
			// aapt resource value: 0x7f080048
			public const int com_crashlytics_android_build_id = 2131230792;
			
			// aapt resource value: 0x7f080009
			public const int common_google_play_services_enable_button = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int common_google_play_services_enable_text = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int common_google_play_services_enable_title = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int common_google_play_services_install_button = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int common_google_play_services_install_text = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int common_google_play_services_install_title = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int common_google_play_services_notification_ticker = 2131230735;
			
			// aapt resource value: 0x7f080008
			public const int common_google_play_services_unknown_issue = 2131230728;
			
			// aapt resource value: 0x7f080010
			public const int common_google_play_services_unsupported_text = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int common_google_play_services_update_button = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int common_google_play_services_update_text = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int common_google_play_services_update_title = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int common_google_play_services_updating_text = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int common_google_play_services_wear_update_text = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int common_open_on_phone = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int common_signin_button_text = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int common_signin_button_text_long = 2131230744;
			
			// aapt resource value: 0x7f080002
			public const int default_web_client_id = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int firebase_database_url = 2131230723;
			
			// aapt resource value: 0x7f080000
			public const int gcm_defaultSenderId = 2131230720;
			
			// aapt resource value: 0x7f080007
			public const int gcm_fallback_notification_channel_label = 2131230727;
			
			// aapt resource value: 0x7f080004
			public const int google_api_key = 2131230724;
			
			// aapt resource value: 0x7f080001
			public const int google_app_id = 2131230721;
			
			// aapt resource value: 0x7f080005
			public const int google_crash_reporting_api_key = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int google_storage_bucket = 2131230726;
			
			// aapt resource value: 0x7f08003a
			public const int password_toggle_content_description = 2131230778;
			
			// aapt resource value: 0x7f08003b
			public const int path_password_eye = 2131230779;
			
			// aapt resource value: 0x7f08003c
			public const int path_password_eye_mask_strike_through = 2131230780;
			
			// aapt resource value: 0x7f08003d
			public const int path_password_eye_mask_visible = 2131230781;
			
			// aapt resource value: 0x7f08003e
			public const int path_password_strike_through = 2131230782;
			
			// aapt resource value: 0x7f08002a
			public const int search_menu_title = 2131230762;
			
			// aapt resource value: 0x7f080045
			public const int server_client_id = 2131230789;
			
			// aapt resource value: 0x7f08003f
			public const int status_bar_notification_info_overflow = 2131230783;
			
			// aapt resource value: 0x7f080047
			public const int switch_cam = 2131230791;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
