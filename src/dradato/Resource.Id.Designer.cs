#pragma warning disable 1591

namespace dradato {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			// aapt resource value: 0x7f0c003d
			public const int ALT = 2131492925;
			
			// aapt resource value: 0x7f0c003e
			public const int CTRL = 2131492926;
			
			// aapt resource value: 0x7f0c0097
			public const int CoordinatorLayout = 2131493015;
			
			// aapt resource value: 0x7f0c003f
			public const int FUNCTION = 2131492927;
			
			// aapt resource value: 0x7f0c00cb
			public const int GetAlertedEmptyState_arrow = 2131493067;
			
			// aapt resource value: 0x7f0c0040
			public const int META = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int SHIFT = 2131492929;
			
			// aapt resource value: 0x7f0c0042
			public const int SYM = 2131492930;
			
			// aapt resource value: 0x7f0c01ec
			public const int accountSelectionDealer = 2131493356;
			
			// aapt resource value: 0x7f0c01ed
			public const int accountSelectionPrivate = 2131493357;
			
			// aapt resource value: 0x7f0c02ae
			public const int action0 = 2131493550;
			
			// aapt resource value: 0x7f0c02eb
			public const int action_active = 2131493611;
			
			// aapt resource value: 0x7f0c0088
			public const int action_bar = 2131493000;
			
			// aapt resource value: 0x7f0c0001
			public const int action_bar_activity_content = 2131492865;
			
			// aapt resource value: 0x7f0c0087
			public const int action_bar_container = 2131492999;
			
			// aapt resource value: 0x7f0c0083
			public const int action_bar_root = 2131492995;
			
			// aapt resource value: 0x7f0c0002
			public const int action_bar_spinner = 2131492866;
			
			// aapt resource value: 0x7f0c0067
			public const int action_bar_subtitle = 2131492967;
			
			// aapt resource value: 0x7f0c0066
			public const int action_bar_title = 2131492966;
			
			// aapt resource value: 0x7f0c02ab
			public const int action_container = 2131493547;
			
			// aapt resource value: 0x7f0c0089
			public const int action_context_bar = 2131493001;
			
			// aapt resource value: 0x7f0c02d6
			public const int action_continue = 2131493590;
			
			// aapt resource value: 0x7f0c02e8
			public const int action_delete = 2131493608;
			
			// aapt resource value: 0x7f0c02b2
			public const int action_divider = 2131493554;
			
			// aapt resource value: 0x7f0c02e6
			public const int action_done = 2131493606;
			
			// aapt resource value: 0x7f0c02ac
			public const int action_image = 2131493548;
			
			// aapt resource value: 0x7f0c02ec
			public const int action_inactive = 2131493612;
			
			// aapt resource value: 0x7f0c0003
			public const int action_menu_divider = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int action_menu_presenter = 2131492868;
			
			// aapt resource value: 0x7f0c0085
			public const int action_mode_bar = 2131492997;
			
			// aapt resource value: 0x7f0c0084
			public const int action_mode_bar_stub = 2131492996;
			
			// aapt resource value: 0x7f0c0068
			public const int action_mode_close_button = 2131492968;
			
			// aapt resource value: 0x7f0c02e9
			public const int action_refresh = 2131493609;
			
			// aapt resource value: 0x7f0c02ed
			public const int action_send = 2131493613;
			
			// aapt resource value: 0x7f0c02e7
			public const int action_share = 2131493607;
			
			// aapt resource value: 0x7f0c02ea
			public const int action_status = 2131493610;
			
			// aapt resource value: 0x7f0c02ad
			public const int action_text = 2131493549;
			
			// aapt resource value: 0x7f0c02bb
			public const int actions = 2131493563;
			
			// aapt resource value: 0x7f0c0069
			public const int activity_chooser_view_content = 2131492969;
			
			// aapt resource value: 0x7f0c00b8
			public const int adAgeRow = 2131493048;
			
			// aapt resource value: 0x7f0c00b9
			public const int adAge_detail = 2131493049;
			
			// aapt resource value: 0x7f0c00b2
			public const int adBodyTypeRow = 2131493042;
			
			// aapt resource value: 0x7f0c00b3
			public const int adBodyType_detail = 2131493043;
			
			// aapt resource value: 0x7f0c00aa
			public const int adColourRow = 2131493034;
			
			// aapt resource value: 0x7f0c00ab
			public const int adColour_detail = 2131493035;
			
			// aapt resource value: 0x7f0c009d
			public const int adContactedIndicator = 2131493021;
			
			// aapt resource value: 0x7f0c009e
			public const int adDealerIndicator = 2131493022;
			
			// aapt resource value: 0x7f0c009f
			public const int adDealerIndicator_Image = 2131493023;
			
			// aapt resource value: 0x7f0c00a0
			public const int adDealerIndicator_Text = 2131493024;
			
			// aapt resource value: 0x7f0c00b4
			public const int adDealerRow = 2131493044;
			
			// aapt resource value: 0x7f0c00b5
			public const int adDealer_detail = 2131493045;
			
			// aapt resource value: 0x7f0c00bd
			public const int adDescritionRow = 2131493053;
			
			// aapt resource value: 0x7f0c00be
			public const int adDescrition_detail = 2131493054;
			
			// aapt resource value: 0x7f0c00b0
			public const int adDrivetrainRow = 2131493040;
			
			// aapt resource value: 0x7f0c00b1
			public const int adDrivetrain_detail = 2131493041;
			
			// aapt resource value: 0x7f0c00ae
			public const int adFuelRow = 2131493038;
			
			// aapt resource value: 0x7f0c00af
			public const int adFuel_detail = 2131493039;
			
			// aapt resource value: 0x7f0c00bb
			public const int adInstallmentRow = 2131493051;
			
			// aapt resource value: 0x7f0c00bc
			public const int adInstallment_detail = 2131493052;
			
			// aapt resource value: 0x7f0c00b6
			public const int adLocationRow = 2131493046;
			
			// aapt resource value: 0x7f0c00b7
			public const int adLocation_detail = 2131493047;
			
			// aapt resource value: 0x7f0c00a1
			public const int adMakeAndPriceRow = 2131493025;
			
			// aapt resource value: 0x7f0c00a2
			public const int adMakeDetail = 2131493026;
			
			// aapt resource value: 0x7f0c00a6
			public const int adMileageRow = 2131493030;
			
			// aapt resource value: 0x7f0c00a7
			public const int adMileage_detail = 2131493031;
			
			// aapt resource value: 0x7f0c00a3
			public const int adModelDetail = 2131493027;
			
			// aapt resource value: 0x7f0c00a5
			public const int adModelDivider = 2131493029;
			
			// aapt resource value: 0x7f0c009a
			public const int adPager = 2131493018;
			
			// aapt resource value: 0x7f0c00a4
			public const int adPriceDetail = 2131493028;
			
			// aapt resource value: 0x7f0c00c0
			public const int adShare_button = 2131493056;
			
			// aapt resource value: 0x7f0c00bf
			public const int adSpam_button = 2131493055;
			
			// aapt resource value: 0x7f0c00c6
			public const int adToolbar = 2131493062;
			
			// aapt resource value: 0x7f0c00ac
			public const int adTransmissionRow = 2131493036;
			
			// aapt resource value: 0x7f0c00ad
			public const int adTransmission_detail = 2131493037;
			
			// aapt resource value: 0x7f0c00a8
			public const int adYearRow = 2131493032;
			
			// aapt resource value: 0x7f0c00a9
			public const int adYear_detail = 2131493033;
			
			// aapt resource value: 0x7f0c0032
			public const int @add = 2131492914;
			
			// aapt resource value: 0x7f0c00ba
			public const int addInstallmentDivider = 2131493050;
			
			// aapt resource value: 0x7f0c0022
			public const int adjust_height = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int adjust_width = 2131492899;
			
			// aapt resource value: 0x7f0c0226
			public const int alertBodyType_detail = 2131493414;
			
			// aapt resource value: 0x7f0c0221
			public const int alertCategory_image = 2131493409;
			
			// aapt resource value: 0x7f0c0227
			public const int alertColour_detail = 2131493415;
			
			// aapt resource value: 0x7f0c022f
			public const int alertDelete = 2131493423;
			
			// aapt resource value: 0x7f0c022d
			public const int alertDivider = 2131493421;
			
			// aapt resource value: 0x7f0c022a
			public const int alertDrivetrain_detail = 2131493418;
			
			// aapt resource value: 0x7f0c022e
			public const int alertEdit = 2131493422;
			
			// aapt resource value: 0x7f0c00c7
			public const int alertEmptyStateLayout = 2131493063;
			
			// aapt resource value: 0x7f0c022c
			public const int alertFrequency_detail = 2131493420;
			
			// aapt resource value: 0x7f0c0228
			public const int alertFuel_detail = 2131493416;
			
			// aapt resource value: 0x7f0c00ca
			public const int alertLoginButton = 2131493066;
			
			// aapt resource value: 0x7f0c00c9
			public const int alertLoginText = 2131493065;
			
			// aapt resource value: 0x7f0c024a
			public const int alertLongPressOptionList = 2131493450;
			
			// aapt resource value: 0x7f0c0222
			public const int alertMakeAndModel_detail = 2131493410;
			
			// aapt resource value: 0x7f0c0224
			public const int alertMileage_detail = 2131493412;
			
			// aapt resource value: 0x7f0c00cd
			public const int alertPopulatedStateLayout = 2131493069;
			
			// aapt resource value: 0x7f0c0225
			public const int alertPrice_detail = 2131493413;
			
			// aapt resource value: 0x7f0c022b
			public const int alertRegion_detail = 2131493419;
			
			// aapt resource value: 0x7f0c00d3
			public const int alertSuccessClose = 2131493075;
			
			// aapt resource value: 0x7f0c00d0
			public const int alertSuccessMainLayout = 2131493072;
			
			// aapt resource value: 0x7f0c007c
			public const int alertTitle = 2131492988;
			
			// aapt resource value: 0x7f0c0229
			public const int alertTransmission_detail = 2131493417;
			
			// aapt resource value: 0x7f0c0223
			public const int alertYear_detail = 2131493411;
			
			// aapt resource value: 0x7f0c005c
			public const int all = 2131492956;
			
			// aapt resource value: 0x7f0c0043
			public const int always = 2131492931;
			
			// aapt resource value: 0x7f0c0098
			public const int appbar = 2131493016;
			
			// aapt resource value: 0x7f0c0060
			public const int @async = 2131492960;
			
			// aapt resource value: 0x7f0c0027
			public const int auto = 2131492903;
			
			// aapt resource value: 0x7f0c01f9
			public const int bb_bottom_bar_background_overlay = 2131493369;
			
			// aapt resource value: 0x7f0c01f8
			public const int bb_bottom_bar_background_view = 2131493368;
			
			// aapt resource value: 0x7f0c01fc
			public const int bb_bottom_bar_icon = 2131493372;
			
			// aapt resource value: 0x7f0c01fa
			public const int bb_bottom_bar_item_container = 2131493370;
			
			// aapt resource value: 0x7f0c01f6
			public const int bb_bottom_bar_outer_container = 2131493366;
			
			// aapt resource value: 0x7f0c01f7
			public const int bb_bottom_bar_shadow = 2131493367;
			
			// aapt resource value: 0x7f0c01fd
			public const int bb_bottom_bar_title = 2131493373;
			
			// aapt resource value: 0x7f0c01fb
			public const int bb_tablet_right_border = 2131493371;
			
			// aapt resource value: 0x7f0c01f5
			public const int bb_user_content_container = 2131493365;
			
			// aapt resource value: 0x7f0c003a
			public const int beginning = 2131492922;
			
			// aapt resource value: 0x7f0c0061
			public const int blocking = 2131492961;
			
			// aapt resource value: 0x7f0c0048
			public const int bottom = 2131492936;
			
			// aapt resource value: 0x7f0c02d4
			public const int bottomBarAlerts = 2131493588;
			
			// aapt resource value: 0x7f0c02d0
			public const int bottomBarEditStock = 2131493584;
			
			// aapt resource value: 0x7f0c02d2
			public const int bottomBarLeads = 2131493586;
			
			// aapt resource value: 0x7f0c02d5
			public const int bottomBarMessages = 2131493589;
			
			// aapt resource value: 0x7f0c02d3
			public const int bottomBarPostAd = 2131493587;
			
			// aapt resource value: 0x7f0c02d1
			public const int bottomBarSearch = 2131493585;
			
			// aapt resource value: 0x7f0c006f
			public const int buttonPanel = 2131492975;
			
			// aapt resource value: 0x7f0c02af
			public const int cancel_action = 2131493551;
			
			// aapt resource value: 0x7f0c004f
			public const int center = 2131492943;
			
			// aapt resource value: 0x7f0c0050
			public const int center_horizontal = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public const int center_vertical = 2131492945;
			
			// aapt resource value: 0x7f0c007f
			public const int checkbox = 2131492991;
			
			// aapt resource value: 0x7f0c02b7
			public const int chronometer = 2131493559;
			
			// aapt resource value: 0x7f0c0058
			public const int clip_horizontal = 2131492952;
			
			// aapt resource value: 0x7f0c0059
			public const int clip_vertical = 2131492953;
			
			// aapt resource value: 0x7f0c0044
			public const int collapseActionView = 2131492932;
			
			// aapt resource value: 0x7f0c0099
			public const int collapsing_toolbar = 2131493017;
			
			// aapt resource value: 0x7f0c020d
			public const int container = 2131493389;
			
			// aapt resource value: 0x7f0c02c3
			public const int content = 2131493571;
			
			// aapt resource value: 0x7f0c0072
			public const int contentPanel = 2131492978;
			
			// aapt resource value: 0x7f0c01d5
			public const int contextAlertCancelText = 2131493333;
			
			// aapt resource value: 0x7f0c01d2
			public const int contextAlertEmail = 2131493330;
			
			// aapt resource value: 0x7f0c01d3
			public const int contextAlertFrequencySpinner = 2131493331;
			
			// aapt resource value: 0x7f0c01d4
			public const int contextAlertGetAlertedText = 2131493332;
			
			// aapt resource value: 0x7f0c01d0
			public const int contextAlertHeading = 2131493328;
			
			// aapt resource value: 0x7f0c01d1
			public const int contextAlertTilEmail = 2131493329;
			
			// aapt resource value: 0x7f0c0208
			public const int contextualAlertClose = 2131493384;
			
			// aapt resource value: 0x7f0c018e
			public const int coordinator = 2131493262;
			
			// aapt resource value: 0x7f0c0079
			public const int custom = 2131492985;
			
			// aapt resource value: 0x7f0c0078
			public const int customPanel = 2131492984;
			
			// aapt resource value: 0x7f0c0209
			public const int customSpinnerItemImage = 2131493385;
			
			// aapt resource value: 0x7f0c020a
			public const int customSpinnerItemName = 2131493386;
			
			// aapt resource value: 0x7f0c0028
			public const int dark = 2131492904;
			
			// aapt resource value: 0x7f0c0086
			public const int decor_content_parent = 2131492998;
			
			// aapt resource value: 0x7f0c006c
			public const int default_activity_button = 2131492972;
			
			// aapt resource value: 0x7f0c020f
			public const int design_bottom_sheet = 2131493391;
			
			// aapt resource value: 0x7f0c0216
			public const int design_menu_item_action_area = 2131493398;
			
			// aapt resource value: 0x7f0c0215
			public const int design_menu_item_action_area_stub = 2131493397;
			
			// aapt resource value: 0x7f0c0214
			public const int design_menu_item_text = 2131493396;
			
			// aapt resource value: 0x7f0c0213
			public const int design_navigation_view = 2131493395;
			
			// aapt resource value: 0x7f0c002c
			public const int disableHome = 2131492908;
			
			// aapt resource value: 0x7f0c00c4
			public const int drawer_layout = 2131493060;
			
			// aapt resource value: 0x7f0c013f
			public const int editAdvertAddPhoto = 2131493183;
			
			// aapt resource value: 0x7f0c0179
			public const int editAdvertDelete = 2131493241;
			
			// aapt resource value: 0x7f0c017a
			public const int editAdvertFAB = 2131493242;
			
			// aapt resource value: 0x7f0c014b
			public const int editAdvertStockStatus = 2131493195;
			
			// aapt resource value: 0x7f0c014c
			public const int editAdvertStockStatusImage = 2131493196;
			
			// aapt resource value: 0x7f0c014d
			public const int editAdvertStockStatusText = 2131493197;
			
			// aapt resource value: 0x7f0c00d5
			public const int editImageMainImage = 2131493077;
			
			// aapt resource value: 0x7f0c02cb
			public const int editText1 = 2131493579;
			
			// aapt resource value: 0x7f0c008a
			public const int edit_query = 2131493002;
			
			// aapt resource value: 0x7f0c003b
			public const int end = 2131492923;
			
			// aapt resource value: 0x7f0c02bd
			public const int end_padder = 2131493565;
			
			// aapt resource value: 0x7f0c004a
			public const int enterAlways = 2131492938;
			
			// aapt resource value: 0x7f0c004b
			public const int enterAlwaysCollapsed = 2131492939;
			
			// aapt resource value: 0x7f0c004c
			public const int exitUntilCollapsed = 2131492940;
			
			// aapt resource value: 0x7f0c006a
			public const int expand_activities_button = 2131492970;
			
			// aapt resource value: 0x7f0c007e
			public const int expanded_menu = 2131492990;
			
			// aapt resource value: 0x7f0c00c2
			public const int fab_call = 2131493058;
			
			// aapt resource value: 0x7f0c00c3
			public const int fab_mail = 2131493059;
			
			// aapt resource value: 0x7f0c00c1
			public const int fab_message = 2131493057;
			
			// aapt resource value: 0x7f0c00cc
			public const int fab_newAlertEmptyState = 2131493068;
			
			// aapt resource value: 0x7f0c00cf
			public const int fab_newAlertPopulatedState = 2131493071;
			
			// aapt resource value: 0x7f0c0196
			public const int fab_searchAlert = 2131493270;
			
			// aapt resource value: 0x7f0c01a9
			public const int fab_stockPostAd = 2131493289;
			
			// aapt resource value: 0x7f0c01a8
			public const int fab_stockRefresh = 2131493288;
			
			// aapt resource value: 0x7f0c00d2
			public const int feedbackButton = 2131493074;
			
			// aapt resource value: 0x7f0c021a
			public const int feedbackHappy = 2131493402;
			
			// aapt resource value: 0x7f0c0219
			public const int feedbackHappyCard = 2131493401;
			
			// aapt resource value: 0x7f0c0218
			public const int feedbackUnhappyCard = 2131493400;
			
			// aapt resource value: 0x7f0c005a
			public const int fill = 2131492954;
			
			// aapt resource value: 0x7f0c005b
			public const int fill_horizontal = 2131492955;
			
			// aapt resource value: 0x7f0c0052
			public const int fill_vertical = 2131492946;
			
			// aapt resource value: 0x7f0c005e
			public const int @fixed = 2131492958;
			
			// aapt resource value: 0x7f0c0062
			public const int forever = 2131492962;
			
			// aapt resource value: 0x7f0c00dd
			public const int forgotPasswordEmail = 2131493085;
			
			// aapt resource value: 0x7f0c00db
			public const int forgotPasswordPrivateLayout = 2131493083;
			
			// aapt resource value: 0x7f0c00de
			public const int forgotPasswordResetButton = 2131493086;
			
			// aapt resource value: 0x7f0c00dc
			public const int forgotPasswordTilEmail = 2131493084;
			
			// aapt resource value: 0x7f0c000a
			public const int ghost_view = 2131492874;
			
			// aapt resource value: 0x7f0c021b
			public const int gridItemRefineSearchImage = 2131493403;
			
			// aapt resource value: 0x7f0c021c
			public const int gridItemRefineSearchMake = 2131493404;
			
			// aapt resource value: 0x7f0c021d
			public const int gridItemRefineSearchMakeCount = 2131493405;
			
			// aapt resource value: 0x7f0c01fe
			public const int gridItemSearchResultImage = 2131493374;
			
			// aapt resource value: 0x7f0c0203
			public const int gridItemSearchResultMake = 2131493379;
			
			// aapt resource value: 0x7f0c0206
			public const int gridItemSearchResultMileage = 2131493382;
			
			// aapt resource value: 0x7f0c0205
			public const int gridItemSearchResultModel = 2131493381;
			
			// aapt resource value: 0x7f0c0207
			public const int gridItemSearchResultPrice = 2131493383;
			
			// aapt resource value: 0x7f0c0204
			public const int gridItemSearchResultYear = 2131493380;
			
			// aapt resource value: 0x7f0c02e3
			public const int group_login = 2131493603;
			
			// aapt resource value: 0x7f0c02d9
			public const int group_menu = 2131493593;
			
			// aapt resource value: 0x7f0c02d7
			public const int group_search = 2131493591;
			
			// aapt resource value: 0x7f0c02cc
			public const int header = 2131493580;
			
			// aapt resource value: 0x7f0c01aa
			public const int hint = 2131493290;
			
			// aapt resource value: 0x7f0c0005
			public const int home = 2131492869;
			
			// aapt resource value: 0x7f0c002d
			public const int homeAsUp = 2131492909;
			
			// aapt resource value: 0x7f0c017e
			public const int horizontalContainer = 2131493246;
			
			// aapt resource value: 0x7f0c001d
			public const int hybrid = 2131492893;
			
			// aapt resource value: 0x7f0c006e
			public const int icon = 2131492974;
			
			// aapt resource value: 0x7f0c02bc
			public const int icon_group = 2131493564;
			
			// aapt resource value: 0x7f0c0024
			public const int icon_only = 2131492900;
			
			// aapt resource value: 0x7f0c0045
			public const int ifRoom = 2131492933;
			
			// aapt resource value: 0x7f0c006b
			public const int image = 2131492971;
			
			// aapt resource value: 0x7f0c02c4
			public const int imageView = 2131493572;
			
			// aapt resource value: 0x7f0c0141
			public const int imageView1 = 2131493185;
			
			// aapt resource value: 0x7f0c014a
			public const int imageView10 = 2131493194;
			
			// aapt resource value: 0x7f0c0180
			public const int imageView1RelativeLayout = 2131493248;
			
			// aapt resource value: 0x7f0c00c8
			public const int imageView2 = 2131493064;
			
			// aapt resource value: 0x7f0c0143
			public const int imageView3 = 2131493187;
			
			// aapt resource value: 0x7f0c0144
			public const int imageView4 = 2131493188;
			
			// aapt resource value: 0x7f0c0145
			public const int imageView5 = 2131493189;
			
			// aapt resource value: 0x7f0c0146
			public const int imageView6 = 2131493190;
			
			// aapt resource value: 0x7f0c0147
			public const int imageView7 = 2131493191;
			
			// aapt resource value: 0x7f0c0148
			public const int imageView8 = 2131493192;
			
			// aapt resource value: 0x7f0c0149
			public const int imageView9 = 2131493193;
			
			// aapt resource value: 0x7f0c017f
			public const int imageViewContainer = 2131493247;
			
			// aapt resource value: 0x7f0c02b8
			public const int info = 2131493560;
			
			// aapt resource value: 0x7f0c0063
			public const int italic = 2131492963;
			
			// aapt resource value: 0x7f0c0000
			public const int item_touch_helper_previous_elevation = 2131492864;
			
			// aapt resource value: 0x7f0c020c
			public const int largeLabel = 2131493388;
			
			// aapt resource value: 0x7f0c0232
			public const int leadAdvertMakeAndModel = 2131493426;
			
			// aapt resource value: 0x7f0c0234
			public const int leadAdvertModelVariantAndYear = 2131493428;
			
			// aapt resource value: 0x7f0c0231
			public const int leadContactName = 2131493425;
			
			// aapt resource value: 0x7f0c0235
			public const int leadCreatedDate = 2131493429;
			
			// aapt resource value: 0x7f0c00e2
			public const int leadDetailContactName = 2131493090;
			
			// aapt resource value: 0x7f0c00df
			public const int leadDetailContactedSwitch = 2131493087;
			
			// aapt resource value: 0x7f0c00e0
			public const int leadDetailContactedSwitchDivider = 2131493088;
			
			// aapt resource value: 0x7f0c00e6
			public const int leadDetailCreatedDate = 2131493094;
			
			// aapt resource value: 0x7f0c0113
			public const int leadDetailDescritionRow = 2131493139;
			
			// aapt resource value: 0x7f0c0114
			public const int leadDetailDescrition_detail = 2131493140;
			
			// aapt resource value: 0x7f0c00e5
			public const int leadDetailEmail = 2131493093;
			
			// aapt resource value: 0x7f0c00e3
			public const int leadDetailLeadType_detail = 2131493091;
			
			// aapt resource value: 0x7f0c00e1
			public const int leadDetailLeadType_image = 2131493089;
			
			// aapt resource value: 0x7f0c010b
			public const int leadDetailMakeDetail = 2131493131;
			
			// aapt resource value: 0x7f0c00e7
			public const int leadDetailMessageContainer = 2131493095;
			
			// aapt resource value: 0x7f0c00e9
			public const int leadDetailMessageText = 2131493097;
			
			// aapt resource value: 0x7f0c00e8
			public const int leadDetailMessageTriangle = 2131493096;
			
			// aapt resource value: 0x7f0c010f
			public const int leadDetailMileageRow = 2131493135;
			
			// aapt resource value: 0x7f0c0110
			public const int leadDetailMileage_detail = 2131493136;
			
			// aapt resource value: 0x7f0c010d
			public const int leadDetailModelDetail = 2131493133;
			
			// aapt resource value: 0x7f0c0115
			public const int leadDetailNumberOfAdditionalLeads = 2131493141;
			
			// aapt resource value: 0x7f0c00f1
			public const int leadDetailOldestModelRow = 2131493105;
			
			// aapt resource value: 0x7f0c00f2
			public const int leadDetailOldestModel_detail = 2131493106;
			
			// aapt resource value: 0x7f0c00e4
			public const int leadDetailPhoneNumber = 2131493092;
			
			// aapt resource value: 0x7f0c010e
			public const int leadDetailPriceDetail = 2131493134;
			
			// aapt resource value: 0x7f0c00ea
			public const int leadDetailRequestCard = 2131493098;
			
			// aapt resource value: 0x7f0c00f5
			public const int leadDetailRequestDescriptionDivider = 2131493109;
			
			// aapt resource value: 0x7f0c00f6
			public const int leadDetailRequestDescriptionRow = 2131493110;
			
			// aapt resource value: 0x7f0c00f7
			public const int leadDetailRequestDescription_detail = 2131493111;
			
			// aapt resource value: 0x7f0c00eb
			public const int leadDetailRequestMake = 2131493099;
			
			// aapt resource value: 0x7f0c00ef
			public const int leadDetailRequestMileageRow = 2131493103;
			
			// aapt resource value: 0x7f0c00f0
			public const int leadDetailRequestMileage_detail = 2131493104;
			
			// aapt resource value: 0x7f0c00ec
			public const int leadDetailRequestModel = 2131493100;
			
			// aapt resource value: 0x7f0c00ed
			public const int leadDetailRequestPriceRangeRow = 2131493101;
			
			// aapt resource value: 0x7f0c00ee
			public const int leadDetailRequestPriceRange_detail = 2131493102;
			
			// aapt resource value: 0x7f0c00f3
			public const int leadDetailRequestProvinceRow = 2131493107;
			
			// aapt resource value: 0x7f0c00f4
			public const int leadDetailRequestProvince_detail = 2131493108;
			
			// aapt resource value: 0x7f0c0108
			public const int leadDetailShowroomCard = 2131493128;
			
			// aapt resource value: 0x7f0c0109
			public const int leadDetailShowroomCardImage = 2131493129;
			
			// aapt resource value: 0x7f0c010c
			public const int leadDetailStatusImage = 2131493132;
			
			// aapt resource value: 0x7f0c0101
			public const int leadDetailTradeAccidentRow = 2131493121;
			
			// aapt resource value: 0x7f0c0102
			public const int leadDetailTradeAccident_detail = 2131493122;
			
			// aapt resource value: 0x7f0c00ff
			public const int leadDetailTradeFinancedRow = 2131493119;
			
			// aapt resource value: 0x7f0c0100
			public const int leadDetailTradeFinanced_detail = 2131493120;
			
			// aapt resource value: 0x7f0c0107
			public const int leadDetailTradeImage = 2131493127;
			
			// aapt resource value: 0x7f0c00f8
			public const int leadDetailTradeInCard = 2131493112;
			
			// aapt resource value: 0x7f0c00f9
			public const int leadDetailTradeMake = 2131493113;
			
			// aapt resource value: 0x7f0c00fd
			public const int leadDetailTradeMileageRow = 2131493117;
			
			// aapt resource value: 0x7f0c00fe
			public const int leadDetailTradeMileage_detail = 2131493118;
			
			// aapt resource value: 0x7f0c00fa
			public const int leadDetailTradeModel = 2131493114;
			
			// aapt resource value: 0x7f0c0103
			public const int leadDetailTradeServiceRow = 2131493123;
			
			// aapt resource value: 0x7f0c0104
			public const int leadDetailTradeService_detail = 2131493124;
			
			// aapt resource value: 0x7f0c0105
			public const int leadDetailTradeViewingTimeRow = 2131493125;
			
			// aapt resource value: 0x7f0c0106
			public const int leadDetailTradeViewingTime_detail = 2131493126;
			
			// aapt resource value: 0x7f0c00fb
			public const int leadDetailTradeYearRow = 2131493115;
			
			// aapt resource value: 0x7f0c00fc
			public const int leadDetailTradeYear_detail = 2131493116;
			
			// aapt resource value: 0x7f0c0111
			public const int leadDetailYearRow = 2131493137;
			
			// aapt resource value: 0x7f0c0112
			public const int leadDetailYear_detail = 2131493138;
			
			// aapt resource value: 0x7f0c0230
			public const int leadLeadType_image = 2131493424;
			
			// aapt resource value: 0x7f0c010a
			public const int leadMakeAndStatusView = 2131493130;
			
			// aapt resource value: 0x7f0c0233
			public const int leadStatus_image = 2131493427;
			
			// aapt resource value: 0x7f0c0116
			public const int leadSubmissionDealerIndicator = 2131493142;
			
			// aapt resource value: 0x7f0c0117
			public const int leadSubmissionDealerIndicator_Image = 2131493143;
			
			// aapt resource value: 0x7f0c0118
			public const int leadSubmissionDealerIndicator_Text = 2131493144;
			
			// aapt resource value: 0x7f0c0119
			public const int leadSubmissionDealerName = 2131493145;
			
			// aapt resource value: 0x7f0c011d
			public const int leadSubmissionEmail = 2131493149;
			
			// aapt resource value: 0x7f0c0121
			public const int leadSubmissionMessage = 2131493153;
			
			// aapt resource value: 0x7f0c011b
			public const int leadSubmissionName = 2131493147;
			
			// aapt resource value: 0x7f0c011f
			public const int leadSubmissionNumber = 2131493151;
			
			// aapt resource value: 0x7f0c011c
			public const int leadSubmissionTilEmail = 2131493148;
			
			// aapt resource value: 0x7f0c0120
			public const int leadSubmissionTilMessage = 2131493152;
			
			// aapt resource value: 0x7f0c011a
			public const int leadSubmissionTilName = 2131493146;
			
			// aapt resource value: 0x7f0c011e
			public const int leadSubmissionTilNumber = 2131493150;
			
			// aapt resource value: 0x7f0c0123
			public const int leadsAllLeads = 2131493155;
			
			// aapt resource value: 0x7f0c0124
			public const int leadsAllLeadsTabIndicator = 2131493156;
			
			// aapt resource value: 0x7f0c012b
			public const int leadsEmptyState = 2131493163;
			
			// aapt resource value: 0x7f0c012d
			public const int leadsEmptyStateHeading = 2131493165;
			
			// aapt resource value: 0x7f0c012c
			public const int leadsEmptyStateImage = 2131493164;
			
			// aapt resource value: 0x7f0c012e
			public const int leadsEmptyStateInformation = 2131493166;
			
			// aapt resource value: 0x7f0c012f
			public const int leadsList = 2131493167;
			
			// aapt resource value: 0x7f0c0130
			public const int leadsProgressBar = 2131493168;
			
			// aapt resource value: 0x7f0c0125
			public const int leadsShowroomLeads = 2131493157;
			
			// aapt resource value: 0x7f0c0126
			public const int leadsShowroomLeadsTabIndicator = 2131493158;
			
			// aapt resource value: 0x7f0c0127
			public const int leadsShowroomMatchedLeads = 2131493159;
			
			// aapt resource value: 0x7f0c0128
			public const int leadsShowroomMatchedLeadsTabIndicator = 2131493160;
			
			// aapt resource value: 0x7f0c0122
			public const int leadsTabSelectionView = 2131493154;
			
			// aapt resource value: 0x7f0c0129
			public const int leadsWildcardLeads = 2131493161;
			
			// aapt resource value: 0x7f0c012a
			public const int leadsWildcardLeadsTabIndicator = 2131493162;
			
			// aapt resource value: 0x7f0c0053
			public const int left = 2131492947;
			
			// aapt resource value: 0x7f0c0029
			public const int light = 2131492905;
			
			// aapt resource value: 0x7f0c0017
			public const int line1 = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int line3 = 2131492888;
			
			// aapt resource value: 0x7f0c0131
			public const int listHeading = 2131493169;
			
			// aapt resource value: 0x7f0c0220
			public const int listItemCount = 2131493408;
			
			// aapt resource value: 0x7f0c021f
			public const int listItemName = 2131493407;
			
			// aapt resource value: 0x7f0c002a
			public const int listMode = 2131492906;
			
			// aapt resource value: 0x7f0c006d
			public const int list_item = 2131492973;
			
			// aapt resource value: 0x7f0c013a
			public const int loginButton = 2131493178;
			
			// aapt resource value: 0x7f0c013b
			public const int loginForgotPassword = 2131493179;
			
			// aapt resource value: 0x7f0c0138
			public const int loginPassword = 2131493176;
			
			// aapt resource value: 0x7f0c0139
			public const int loginShowPasswordCheckBox = 2131493177;
			
			// aapt resource value: 0x7f0c0134
			public const int loginTextview = 2131493172;
			
			// aapt resource value: 0x7f0c0136
			public const int loginUsername = 2131493174;
			
			// aapt resource value: 0x7f0c0142
			public const int mainImageIndicator = 2131493186;
			
			// aapt resource value: 0x7f0c00c5
			public const int mainLayout = 2131493061;
			
			// aapt resource value: 0x7f0c02cf
			public const int masked = 2131493583;
			
			// aapt resource value: 0x7f0c02b1
			public const int media_actions = 2131493553;
			
			// aapt resource value: 0x7f0c02cd
			public const int message = 2131493581;
			
			// aapt resource value: 0x7f0c003c
			public const int middle = 2131492924;
			
			// aapt resource value: 0x7f0c005d
			public const int mini = 2131492957;
			
			// aapt resource value: 0x7f0c01dd
			public const int modelVariantAutomaticButton = 2131493341;
			
			// aapt resource value: 0x7f0c01e2
			public const int modelVariantBodyTypeButton1 = 2131493346;
			
			// aapt resource value: 0x7f0c01e3
			public const int modelVariantBodyTypeButton2 = 2131493347;
			
			// aapt resource value: 0x7f0c01e4
			public const int modelVariantBodyTypeButton3 = 2131493348;
			
			// aapt resource value: 0x7f0c01e5
			public const int modelVariantBodyTypeButton4 = 2131493349;
			
			// aapt resource value: 0x7f0c01e6
			public const int modelVariantBodyTypeButton5 = 2131493350;
			
			// aapt resource value: 0x7f0c01e1
			public const int modelVariantBodyTypeView = 2131493345;
			
			// aapt resource value: 0x7f0c01e9
			public const int modelVariantCancelButton = 2131493353;
			
			// aapt resource value: 0x7f0c01e0
			public const int modelVariantDieselButton = 2131493344;
			
			// aapt resource value: 0x7f0c01de
			public const int modelVariantFuelTypeView = 2131493342;
			
			// aapt resource value: 0x7f0c01e7
			public const int modelVariantListView = 2131493351;
			
			// aapt resource value: 0x7f0c01dc
			public const int modelVariantManualButton = 2131493340;
			
			// aapt resource value: 0x7f0c01e8
			public const int modelVariantNextButton = 2131493352;
			
			// aapt resource value: 0x7f0c01df
			public const int modelVariantPetrolButton = 2131493343;
			
			// aapt resource value: 0x7f0c01da
			public const int modelVariantScrollView = 2131493338;
			
			// aapt resource value: 0x7f0c01db
			public const int modelVariantTransmissionView = 2131493339;
			
			// aapt resource value: 0x7f0c0033
			public const int multiply = 2131492915;
			
			// aapt resource value: 0x7f0c02da
			public const int nav_action_Leads = 2131493594;
			
			// aapt resource value: 0x7f0c02db
			public const int nav_action_Stock = 2131493595;
			
			// aapt resource value: 0x7f0c02e1
			public const int nav_action_feedback = 2131493601;
			
			// aapt resource value: 0x7f0c02e4
			public const int nav_action_login = 2131493604;
			
			// aapt resource value: 0x7f0c02e5
			public const int nav_action_logout = 2131493605;
			
			// aapt resource value: 0x7f0c02dd
			public const int nav_action_myAds = 2131493597;
			
			// aapt resource value: 0x7f0c02e0
			public const int nav_action_myAlert = 2131493600;
			
			// aapt resource value: 0x7f0c02dc
			public const int nav_action_myLeads = 2131493596;
			
			// aapt resource value: 0x7f0c02df
			public const int nav_action_postAd = 2131493599;
			
			// aapt resource value: 0x7f0c02de
			public const int nav_action_postFreeAd = 2131493598;
			
			// aapt resource value: 0x7f0c02d8
			public const int nav_action_search = 2131493592;
			
			// aapt resource value: 0x7f0c02e2
			public const int nav_action_settings = 2131493602;
			
			// aapt resource value: 0x7f0c00da
			public const int nav_view = 2131493082;
			
			// aapt resource value: 0x7f0c0212
			public const int navigation_header_container = 2131493394;
			
			// aapt resource value: 0x7f0c0046
			public const int never = 2131492934;
			
			// aapt resource value: 0x7f0c01eb
			public const int noInternetSettingsButton = 2131493355;
			
			// aapt resource value: 0x7f0c01ea
			public const int noInternetTryAgainButton = 2131493354;
			
			// aapt resource value: 0x7f0c001e
			public const int none = 2131492894;
			
			// aapt resource value: 0x7f0c001f
			public const int normal = 2131492895;
			
			// aapt resource value: 0x7f0c02ba
			public const int notification_background = 2131493562;
			
			// aapt resource value: 0x7f0c02b4
			public const int notification_main_column = 2131493556;
			
			// aapt resource value: 0x7f0c02b3
			public const int notification_main_column_container = 2131493555;
			
			// aapt resource value: 0x7f0c02bf
			public const int os_bgimage_notif_bgimage = 2131493567;
			
			// aapt resource value: 0x7f0c02be
			public const int os_bgimage_notif_bgimage_align_layout = 2131493566;
			
			// aapt resource value: 0x7f0c02c0
			public const int os_bgimage_notif_bgimage_right_aligned = 2131493568;
			
			// aapt resource value: 0x7f0c02c2
			public const int os_bgimage_notif_body = 2131493570;
			
			// aapt resource value: 0x7f0c02c1
			public const int os_bgimage_notif_title = 2131493569;
			
			// aapt resource value: 0x7f0c0056
			public const int parallax = 2131492950;
			
			// aapt resource value: 0x7f0c0071
			public const int parentPanel = 2131492977;
			
			// aapt resource value: 0x7f0c000b
			public const int parent_matrix = 2131492875;
			
			// aapt resource value: 0x7f0c0057
			public const int pin = 2131492951;
			
			// aapt resource value: 0x7f0c024c
			public const int placeSnackBar = 2131493452;
			
			// aapt resource value: 0x7f0c017b
			public const int poastAdCoordinator = 2131493243;
			
			// aapt resource value: 0x7f0c0181
			public const int postAdCameraControls = 2131493249;
			
			// aapt resource value: 0x7f0c017c
			public const int postAdCameraView = 2131493244;
			
			// aapt resource value: 0x7f0c00d9
			public const int postAdCancel = 2131493081;
			
			// aapt resource value: 0x7f0c0183
			public const int postAdCapture = 2131493251;
			
			// aapt resource value: 0x7f0c00d8
			public const int postAdDeletePhoto = 2131493080;
			
			// aapt resource value: 0x7f0c0184
			public const int postAdDoneFab = 2131493252;
			
			// aapt resource value: 0x7f0c0182
			public const int postAdGallery = 2131493250;
			
			// aapt resource value: 0x7f0c0140
			public const int postAdImageList = 2131493184;
			
			// aapt resource value: 0x7f0c0187
			public const int postAdLimitExceededAdditionalInfo = 2131493255;
			
			// aapt resource value: 0x7f0c018a
			public const int postAdLimitExceededCallMessage = 2131493258;
			
			// aapt resource value: 0x7f0c01d6
			public const int postAdLimitExceededClose = 2131493334;
			
			// aapt resource value: 0x7f0c0186
			public const int postAdLimitExceededHeading = 2131493254;
			
			// aapt resource value: 0x7f0c0189
			public const int postAdLimitExceededUpgradeMessage = 2131493257;
			
			// aapt resource value: 0x7f0c0185
			public const int postAdLimitExceededView = 2131493253;
			
			// aapt resource value: 0x7f0c00d6
			public const int postAdMainPhoto = 2131493078;
			
			// aapt resource value: 0x7f0c018d
			public const int postAdProgressBar = 2131493261;
			
			// aapt resource value: 0x7f0c00d7
			public const int postAdRotatePhoto = 2131493079;
			
			// aapt resource value: 0x7f0c0151
			public const int postDetailBikeTab = 2131493201;
			
			// aapt resource value: 0x7f0c0152
			public const int postDetailBikeTabIndicator = 2131493202;
			
			// aapt resource value: 0x7f0c014f
			public const int postDetailCarTab = 2131493199;
			
			// aapt resource value: 0x7f0c0150
			public const int postDetailCarTabIndicator = 2131493200;
			
			// aapt resource value: 0x7f0c0164
			public const int postDetailCityRow = 2131493220;
			
			// aapt resource value: 0x7f0c0165
			public const int postDetailCity_detail = 2131493221;
			
			// aapt resource value: 0x7f0c0160
			public const int postDetailColourRow = 2131493216;
			
			// aapt resource value: 0x7f0c0161
			public const int postDetailColour_detail = 2131493217;
			
			// aapt resource value: 0x7f0c0172
			public const int postDetailDealerInfo = 2131493234;
			
			// aapt resource value: 0x7f0c0171
			public const int postDetailDescription = 2131493233;
			
			// aapt resource value: 0x7f0c0176
			public const int postDetailEmail = 2131493238;
			
			// aapt resource value: 0x7f0c0154
			public const int postDetailMMCode = 2131493204;
			
			// aapt resource value: 0x7f0c0157
			public const int postDetailMakeRow = 2131493207;
			
			// aapt resource value: 0x7f0c0158
			public const int postDetailMake_detail = 2131493208;
			
			// aapt resource value: 0x7f0c016f
			public const int postDetailMilage = 2131493231;
			
			// aapt resource value: 0x7f0c0159
			public const int postDetailModelRow = 2131493209;
			
			// aapt resource value: 0x7f0c015a
			public const int postDetailModel_detail = 2131493210;
			
			// aapt resource value: 0x7f0c0174
			public const int postDetailName = 2131493236;
			
			// aapt resource value: 0x7f0c0178
			public const int postDetailPhone = 2131493240;
			
			// aapt resource value: 0x7f0c016d
			public const int postDetailPrice = 2131493229;
			
			// aapt resource value: 0x7f0c0162
			public const int postDetailRegionRow = 2131493218;
			
			// aapt resource value: 0x7f0c0163
			public const int postDetailRegion_detail = 2131493219;
			
			// aapt resource value: 0x7f0c0166
			public const int postDetailSuburbRow = 2131493222;
			
			// aapt resource value: 0x7f0c0167
			public const int postDetailSuburb_detail = 2131493223;
			
			// aapt resource value: 0x7f0c014e
			public const int postDetailTabView = 2131493198;
			
			// aapt resource value: 0x7f0c0170
			public const int postDetailTilDescription = 2131493232;
			
			// aapt resource value: 0x7f0c0175
			public const int postDetailTilEmail = 2131493237;
			
			// aapt resource value: 0x7f0c0153
			public const int postDetailTilMMCode = 2131493203;
			
			// aapt resource value: 0x7f0c016e
			public const int postDetailTilMileage = 2131493230;
			
			// aapt resource value: 0x7f0c0173
			public const int postDetailTilName = 2131493235;
			
			// aapt resource value: 0x7f0c0177
			public const int postDetailTilPhone = 2131493239;
			
			// aapt resource value: 0x7f0c016c
			public const int postDetailTilPrice = 2131493228;
			
			// aapt resource value: 0x7f0c015e
			public const int postDetailTilVariant = 2131493214;
			
			// aapt resource value: 0x7f0c015d
			public const int postDetailVariantRow = 2131493213;
			
			// aapt resource value: 0x7f0c015b
			public const int postDetailVariantSelectionRow = 2131493211;
			
			// aapt resource value: 0x7f0c015c
			public const int postDetailVariantSelection_detail = 2131493212;
			
			// aapt resource value: 0x7f0c015f
			public const int postDetailVariant_detail = 2131493215;
			
			// aapt resource value: 0x7f0c0155
			public const int postDetailYearRow = 2131493205;
			
			// aapt resource value: 0x7f0c0156
			public const int postDetailYear_detail = 2131493206;
			
			// aapt resource value: 0x7f0c0006
			public const int progress_circular = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int progress_horizontal = 2131492871;
			
			// aapt resource value: 0x7f0c0081
			public const int radio = 2131492993;
			
			// aapt resource value: 0x7f0c016a
			public const int radioButtonBestOffer = 2131493226;
			
			// aapt resource value: 0x7f0c01ad
			public const int radioButtonBike = 2131493293;
			
			// aapt resource value: 0x7f0c01ac
			public const int radioButtonCar = 2131493292;
			
			// aapt resource value: 0x7f0c016b
			public const int radioButtonContact = 2131493227;
			
			// aapt resource value: 0x7f0c0169
			public const int radioButtonOwnPrice = 2131493225;
			
			// aapt resource value: 0x7f0c01ab
			public const int radioGroupCategory = 2131493291;
			
			// aapt resource value: 0x7f0c0168
			public const int radioGroupPriceOption = 2131493224;
			
			// aapt resource value: 0x7f0c01f0
			public const int ratingCancel = 2131493360;
			
			// aapt resource value: 0x7f0c01ee
			public const int ratingHeading = 2131493358;
			
			// aapt resource value: 0x7f0c01ef
			public const int ratingPlayStore = 2131493359;
			
			// aapt resource value: 0x7f0c0293
			public const int refineSearchBikeTabIndicator = 2131493523;
			
			// aapt resource value: 0x7f0c0292
			public const int refineSearchBikesTab = 2131493522;
			
			// aapt resource value: 0x7f0c0278
			public const int refineSearchBodyTypeClose = 2131493496;
			
			// aapt resource value: 0x7f0c0277
			public const int refineSearchBodyTypeDetail = 2131493495;
			
			// aapt resource value: 0x7f0c0275
			public const int refineSearchBodyTypeDivider = 2131493493;
			
			// aapt resource value: 0x7f0c0276
			public const int refineSearchBodyTypeRow = 2131493494;
			
			// aapt resource value: 0x7f0c0291
			public const int refineSearchCarTabIndicator = 2131493521;
			
			// aapt resource value: 0x7f0c0290
			public const int refineSearchCarsTab = 2131493520;
			
			// aapt resource value: 0x7f0c0274
			public const int refineSearchCityClose = 2131493492;
			
			// aapt resource value: 0x7f0c0273
			public const int refineSearchCityDetail = 2131493491;
			
			// aapt resource value: 0x7f0c0271
			public const int refineSearchCityDivider = 2131493489;
			
			// aapt resource value: 0x7f0c0272
			public const int refineSearchCityRow = 2131493490;
			
			// aapt resource value: 0x7f0c027c
			public const int refineSearchColourClose = 2131493500;
			
			// aapt resource value: 0x7f0c027b
			public const int refineSearchColourDetail = 2131493499;
			
			// aapt resource value: 0x7f0c0279
			public const int refineSearchColourDivider = 2131493497;
			
			// aapt resource value: 0x7f0c027a
			public const int refineSearchColourRow = 2131493498;
			
			// aapt resource value: 0x7f0c0288
			public const int refineSearchDrivetrainClose = 2131493512;
			
			// aapt resource value: 0x7f0c0287
			public const int refineSearchDrivetrainDetail = 2131493511;
			
			// aapt resource value: 0x7f0c0285
			public const int refineSearchDrivetrainDivider = 2131493509;
			
			// aapt resource value: 0x7f0c0286
			public const int refineSearchDrivetrainRow = 2131493510;
			
			// aapt resource value: 0x7f0c0280
			public const int refineSearchFuelTypeClose = 2131493504;
			
			// aapt resource value: 0x7f0c027f
			public const int refineSearchFuelTypeDetail = 2131493503;
			
			// aapt resource value: 0x7f0c027d
			public const int refineSearchFuelTypeDivider = 2131493501;
			
			// aapt resource value: 0x7f0c027e
			public const int refineSearchFuelTypeRow = 2131493502;
			
			// aapt resource value: 0x7f0c0254
			public const int refineSearchMakeClose = 2131493460;
			
			// aapt resource value: 0x7f0c0253
			public const int refineSearchMakeDetail = 2131493459;
			
			// aapt resource value: 0x7f0c0296
			public const int refineSearchMakeGridView = 2131493526;
			
			// aapt resource value: 0x7f0c0252
			public const int refineSearchMakeLogo = 2131493458;
			
			// aapt resource value: 0x7f0c0299
			public const int refineSearchMakeMoreArrow = 2131493529;
			
			// aapt resource value: 0x7f0c0298
			public const int refineSearchMakeMoreView = 2131493528;
			
			// aapt resource value: 0x7f0c0251
			public const int refineSearchMakeRow = 2131493457;
			
			// aapt resource value: 0x7f0c028f
			public const int refineSearchMakeSelectionCard = 2131493519;
			
			// aapt resource value: 0x7f0c026c
			public const int refineSearchMileageClose = 2131493484;
			
			// aapt resource value: 0x7f0c026b
			public const int refineSearchMileageDetail = 2131493483;
			
			// aapt resource value: 0x7f0c0269
			public const int refineSearchMileageDivider = 2131493481;
			
			// aapt resource value: 0x7f0c026a
			public const int refineSearchMileageRow = 2131493482;
			
			// aapt resource value: 0x7f0c0258
			public const int refineSearchModelClose = 2131493464;
			
			// aapt resource value: 0x7f0c0257
			public const int refineSearchModelDetail = 2131493463;
			
			// aapt resource value: 0x7f0c0255
			public const int refineSearchModelDivider = 2131493461;
			
			// aapt resource value: 0x7f0c025c
			public const int refineSearchModelGroupClose = 2131493468;
			
			// aapt resource value: 0x7f0c025b
			public const int refineSearchModelGroupDetail = 2131493467;
			
			// aapt resource value: 0x7f0c0259
			public const int refineSearchModelGroupDivider = 2131493465;
			
			// aapt resource value: 0x7f0c025a
			public const int refineSearchModelGroupRow = 2131493466;
			
			// aapt resource value: 0x7f0c029b
			public const int refineSearchModelListView = 2131493531;
			
			// aapt resource value: 0x7f0c0256
			public const int refineSearchModelRow = 2131493462;
			
			// aapt resource value: 0x7f0c029a
			public const int refineSearchModelSelectionCard = 2131493530;
			
			// aapt resource value: 0x7f0c0260
			public const int refineSearchPriceClose = 2131493472;
			
			// aapt resource value: 0x7f0c025f
			public const int refineSearchPriceDetail = 2131493471;
			
			// aapt resource value: 0x7f0c025d
			public const int refineSearchPriceDivider = 2131493469;
			
			// aapt resource value: 0x7f0c029d
			public const int refineSearchPriceListView = 2131493533;
			
			// aapt resource value: 0x7f0c025e
			public const int refineSearchPriceRow = 2131493470;
			
			// aapt resource value: 0x7f0c029c
			public const int refineSearchPriceSelectionCard = 2131493532;
			
			// aapt resource value: 0x7f0c0191
			public const int refineSearchQuickNavigationMake = 2131493265;
			
			// aapt resource value: 0x7f0c0193
			public const int refineSearchQuickNavigationModel = 2131493267;
			
			// aapt resource value: 0x7f0c0192
			public const int refineSearchQuickNavigationModelDivider = 2131493266;
			
			// aapt resource value: 0x7f0c0195
			public const int refineSearchQuickNavigationPrice = 2131493269;
			
			// aapt resource value: 0x7f0c0194
			public const int refineSearchQuickNavigationPriceDivider = 2131493268;
			
			// aapt resource value: 0x7f0c0190
			public const int refineSearchQuickNavigationView = 2131493264;
			
			// aapt resource value: 0x7f0c028a
			public const int refineSearchRefineCard = 2131493514;
			
			// aapt resource value: 0x7f0c0289
			public const int refineSearchRefineLayout = 2131493513;
			
			// aapt resource value: 0x7f0c028c
			public const int refineSearchRefineTextView = 2131493516;
			
			// aapt resource value: 0x7f0c0270
			public const int refineSearchRegionClose = 2131493488;
			
			// aapt resource value: 0x7f0c026f
			public const int refineSearchRegionDetail = 2131493487;
			
			// aapt resource value: 0x7f0c026d
			public const int refineSearchRegionDivider = 2131493485;
			
			// aapt resource value: 0x7f0c026e
			public const int refineSearchRegionRow = 2131493486;
			
			// aapt resource value: 0x7f0c018f
			public const int refineSearchResultsListView = 2131493263;
			
			// aapt resource value: 0x7f0c024f
			public const int refineSearchSelectedValuesCard = 2131493455;
			
			// aapt resource value: 0x7f0c0250
			public const int refineSearchSelectedValuesTableLayout = 2131493456;
			
			// aapt resource value: 0x7f0c0295
			public const int refineSearchSpareTabIndicator = 2131493525;
			
			// aapt resource value: 0x7f0c0297
			public const int refineSearchSparesList = 2131493527;
			
			// aapt resource value: 0x7f0c0294
			public const int refineSearchSparesTab = 2131493524;
			
			// aapt resource value: 0x7f0c0284
			public const int refineSearchTransmissionClose = 2131493508;
			
			// aapt resource value: 0x7f0c0283
			public const int refineSearchTransmissionDetail = 2131493507;
			
			// aapt resource value: 0x7f0c0281
			public const int refineSearchTransmissionDivider = 2131493505;
			
			// aapt resource value: 0x7f0c0282
			public const int refineSearchTransmissionRow = 2131493506;
			
			// aapt resource value: 0x7f0c0264
			public const int refineSearchYearClose = 2131493476;
			
			// aapt resource value: 0x7f0c0263
			public const int refineSearchYearDetail = 2131493475;
			
			// aapt resource value: 0x7f0c0261
			public const int refineSearchYearDivider = 2131493473;
			
			// aapt resource value: 0x7f0c0262
			public const int refineSearchYearRow = 2131493474;
			
			// aapt resource value: 0x7f0c0268
			public const int refineSearchYearToClose = 2131493480;
			
			// aapt resource value: 0x7f0c0267
			public const int refineSearchYearToDetail = 2131493479;
			
			// aapt resource value: 0x7f0c0265
			public const int refineSearchYearToDivider = 2131493477;
			
			// aapt resource value: 0x7f0c0266
			public const int refineSearchYearToRow = 2131493478;
			
			// aapt resource value: 0x7f0c01f4
			public const int reportAdvertCancelText = 2131493364;
			
			// aapt resource value: 0x7f0c01f1
			public const int reportAdvertHeading = 2131493361;
			
			// aapt resource value: 0x7f0c01f2
			public const int reportAdvertMessage = 2131493362;
			
			// aapt resource value: 0x7f0c01f3
			public const int reportAdvertReportText = 2131493363;
			
			// aapt resource value: 0x7f0c013d
			public const int resetPasswordCallButton = 2131493181;
			
			// aapt resource value: 0x7f0c013c
			public const int resetPasswordDealerLayout = 2131493180;
			
			// aapt resource value: 0x7f0c013e
			public const int resetPasswordPrivateLayout = 2131493182;
			
			// aapt resource value: 0x7f0c0054
			public const int right = 2131492948;
			
			// aapt resource value: 0x7f0c02b9
			public const int right_icon = 2131493561;
			
			// aapt resource value: 0x7f0c02b5
			public const int right_side = 2131493557;
			
			// aapt resource value: 0x7f0c0020
			public const int satellite = 2131492896;
			
			// aapt resource value: 0x7f0c000c
			public const int save_image_matrix = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int save_non_transition_alpha = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int save_scale_type = 2131492878;
			
			// aapt resource value: 0x7f0c0034
			public const int screen = 2131492916;
			
			// aapt resource value: 0x7f0c004d
			public const int scroll = 2131492941;
			
			// aapt resource value: 0x7f0c0077
			public const int scrollIndicatorDown = 2131492983;
			
			// aapt resource value: 0x7f0c0073
			public const int scrollIndicatorUp = 2131492979;
			
			// aapt resource value: 0x7f0c0074
			public const int scrollView = 2131492980;
			
			// aapt resource value: 0x7f0c005f
			public const int scrollable = 2131492959;
			
			// aapt resource value: 0x7f0c024b
			public const int searchLoadMoreProgressBar = 2131493451;
			
			// aapt resource value: 0x7f0c0200
			public const int searchResultDealerView = 2131493376;
			
			// aapt resource value: 0x7f0c01ff
			public const int searchResultImageCount = 2131493375;
			
			// aapt resource value: 0x7f0c0201
			public const int searchResultImageDealerName = 2131493377;
			
			// aapt resource value: 0x7f0c0202
			public const int searchResultImageLocation = 2131493378;
			
			// aapt resource value: 0x7f0c024e
			public const int searchResultSortSpinner = 2131493454;
			
			// aapt resource value: 0x7f0c021e
			public const int searchResultVerifiedDealer = 2131493406;
			
			// aapt resource value: 0x7f0c024d
			public const int searchSortingBar = 2131493453;
			
			// aapt resource value: 0x7f0c008c
			public const int search_badge = 2131493004;
			
			// aapt resource value: 0x7f0c008b
			public const int search_bar = 2131493003;
			
			// aapt resource value: 0x7f0c008d
			public const int search_button = 2131493005;
			
			// aapt resource value: 0x7f0c028b
			public const int search_clear = 2131493515;
			
			// aapt resource value: 0x7f0c028e
			public const int search_clearImage = 2131493518;
			
			// aapt resource value: 0x7f0c0092
			public const int search_close_btn = 2131493010;
			
			// aapt resource value: 0x7f0c008e
			public const int search_edit_frame = 2131493006;
			
			// aapt resource value: 0x7f0c0094
			public const int search_go_btn = 2131493012;
			
			// aapt resource value: 0x7f0c008f
			public const int search_mag_icon = 2131493007;
			
			// aapt resource value: 0x7f0c0090
			public const int search_plate = 2131493008;
			
			// aapt resource value: 0x7f0c028d
			public const int search_refine = 2131493517;
			
			// aapt resource value: 0x7f0c0091
			public const int search_src_text = 2131493009;
			
			// aapt resource value: 0x7f0c0095
			public const int search_voice_btn = 2131493013;
			
			// aapt resource value: 0x7f0c0096
			public const int select_dialog_listview = 2131493014;
			
			// aapt resource value: 0x7f0c0132
			public const int selectionList = 2131493170;
			
			// aapt resource value: 0x7f0c019d
			public const int settingAppVersionText = 2131493277;
			
			// aapt resource value: 0x7f0c019a
			public const int settingLeadSwitch = 2131493274;
			
			// aapt resource value: 0x7f0c019b
			public const int settingSoundSwitch = 2131493275;
			
			// aapt resource value: 0x7f0c0199
			public const int settingsAlertSwitch = 2131493273;
			
			// aapt resource value: 0x7f0c0197
			public const int settingsPhoneBlocksNotificationsText = 2131493271;
			
			// aapt resource value: 0x7f0c019c
			public const int settingsPhoneSettingsButton = 2131493276;
			
			// aapt resource value: 0x7f0c0198
			public const int settingsSwitchesView = 2131493272;
			
			// aapt resource value: 0x7f0c0080
			public const int shortcut = 2131492992;
			
			// aapt resource value: 0x7f0c002e
			public const int showCustom = 2131492910;
			
			// aapt resource value: 0x7f0c002f
			public const int showHome = 2131492911;
			
			// aapt resource value: 0x7f0c0030
			public const int showTitle = 2131492912;
			
			// aapt resource value: 0x7f0c0133
			public const int sign_in_button = 2131493171;
			
			// aapt resource value: 0x7f0c020b
			public const int smallLabel = 2131493387;
			
			// aapt resource value: 0x7f0c0211
			public const int snackbar_action = 2131493393;
			
			// aapt resource value: 0x7f0c0210
			public const int snackbar_text = 2131493392;
			
			// aapt resource value: 0x7f0c004e
			public const int snap = 2131492942;
			
			// aapt resource value: 0x7f0c0070
			public const int spacer = 2131492976;
			
			// aapt resource value: 0x7f0c0008
			public const int split_action_bar = 2131492872;
			
			// aapt resource value: 0x7f0c0035
			public const int src_atop = 2131492917;
			
			// aapt resource value: 0x7f0c0036
			public const int src_in = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int src_over = 2131492919;
			
			// aapt resource value: 0x7f0c0025
			public const int standard = 2131492901;
			
			// aapt resource value: 0x7f0c0055
			public const int start = 2131492949;
			
			// aapt resource value: 0x7f0c02b0
			public const int status_bar_latest_event_content = 2131493552;
			
			// aapt resource value: 0x7f0c02a5
			public const int stockActivateAdvertButton = 2131493541;
			
			// aapt resource value: 0x7f0c02a3
			public const int stockActivateAdvertFirstParagraph = 2131493539;
			
			// aapt resource value: 0x7f0c02a2
			public const int stockActivateAdvertImage = 2131493538;
			
			// aapt resource value: 0x7f0c02a4
			public const int stockActivateAdvertSecondParagraph = 2131493540;
			
			// aapt resource value: 0x7f0c02a1
			public const int stockActivateAdvertView = 2131493537;
			
			// aapt resource value: 0x7f0c029e
			public const int stockAdLimitReachedView = 2131493534;
			
			// aapt resource value: 0x7f0c019f
			public const int stockAdSpaceCard = 2131493279;
			
			// aapt resource value: 0x7f0c01a1
			public const int stockAdSpaceProgressBar = 2131493281;
			
			// aapt resource value: 0x7f0c01a0
			public const int stockAdSpaceText = 2131493280;
			
			// aapt resource value: 0x7f0c02aa
			public const int stockBikeTabIndicator = 2131493546;
			
			// aapt resource value: 0x7f0c02a9
			public const int stockBikesTab = 2131493545;
			
			// aapt resource value: 0x7f0c02a8
			public const int stockCarTabIndicator = 2131493544;
			
			// aapt resource value: 0x7f0c02a7
			public const int stockCarsTab = 2131493543;
			
			// aapt resource value: 0x7f0c0236
			public const int stockCategory_View = 2131493430;
			
			// aapt resource value: 0x7f0c0237
			public const int stockCategory_indicator = 2131493431;
			
			// aapt resource value: 0x7f0c023d
			public const int stockContactAndViewDetails = 2131493437;
			
			// aapt resource value: 0x7f0c01a2
			public const int stockEmptyStateHeading = 2131493282;
			
			// aapt resource value: 0x7f0c019e
			public const int stockEmptyStateLayout = 2131493278;
			
			// aapt resource value: 0x7f0c01a3
			public const int stockEmptyStateParagraph1 = 2131493283;
			
			// aapt resource value: 0x7f0c01a4
			public const int stockEmptyStateParagraph2 = 2131493284;
			
			// aapt resource value: 0x7f0c01a5
			public const int stockEmptyStatePlaceAdvertButton = 2131493285;
			
			// aapt resource value: 0x7f0c0244
			public const int stockEnquiriesDetail = 2131493444;
			
			// aapt resource value: 0x7f0c0240
			public const int stockEnquiries_image = 2131493440;
			
			// aapt resource value: 0x7f0c01a7
			public const int stockListView = 2131493287;
			
			// aapt resource value: 0x7f0c0238
			public const int stockMake_detail = 2131493432;
			
			// aapt resource value: 0x7f0c018c
			public const int stockManageAds = 2131493260;
			
			// aapt resource value: 0x7f0c0243
			public const int stockMissedCallsDetail = 2131493443;
			
			// aapt resource value: 0x7f0c023f
			public const int stockMissedCalls_image = 2131493439;
			
			// aapt resource value: 0x7f0c023a
			public const int stockModel_detail = 2131493434;
			
			// aapt resource value: 0x7f0c02a0
			public const int stockMultiSelectTip = 2131493536;
			
			// aapt resource value: 0x7f0c01a6
			public const int stockPopulatedStateLayout = 2131493286;
			
			// aapt resource value: 0x7f0c023c
			public const int stockPrice_detail = 2131493436;
			
			// aapt resource value: 0x7f0c0246
			public const int stockPrivateNotActivated = 2131493446;
			
			// aapt resource value: 0x7f0c0242
			public const int stockReceivedCallsDetail = 2131493442;
			
			// aapt resource value: 0x7f0c023e
			public const int stockReceivedCalls_image = 2131493438;
			
			// aapt resource value: 0x7f0c0248
			public const int stockRefrshStatusDetail = 2131493448;
			
			// aapt resource value: 0x7f0c0249
			public const int stockRefrshStatusImage = 2131493449;
			
			// aapt resource value: 0x7f0c0247
			public const int stockRefrshStatusLayout = 2131493447;
			
			// aapt resource value: 0x7f0c02a6
			public const int stockSelectionTab = 2131493542;
			
			// aapt resource value: 0x7f0c029f
			public const int stockSortSpinner = 2131493535;
			
			// aapt resource value: 0x7f0c0239
			public const int stockStatusImage = 2131493433;
			
			// aapt resource value: 0x7f0c018b
			public const int stockUpgradeButton = 2131493259;
			
			// aapt resource value: 0x7f0c0188
			public const int stockUpgrageImage = 2131493256;
			
			// aapt resource value: 0x7f0c0245
			public const int stockViewsDetail = 2131493445;
			
			// aapt resource value: 0x7f0c0241
			public const int stockViews_image = 2131493441;
			
			// aapt resource value: 0x7f0c023b
			public const int stockYearAndColour_detail = 2131493435;
			
			// aapt resource value: 0x7f0c0082
			public const int submenuarrow = 2131492994;
			
			// aapt resource value: 0x7f0c0093
			public const int submit_area = 2131493011;
			
			// aapt resource value: 0x7f0c01be
			public const int subscriptionBodyTypeRow = 2131493310;
			
			// aapt resource value: 0x7f0c01bd
			public const int subscriptionBodyTypeRowDivider = 2131493309;
			
			// aapt resource value: 0x7f0c01bf
			public const int subscriptionBodyType_detail = 2131493311;
			
			// aapt resource value: 0x7f0c01c0
			public const int subscriptionColourRow = 2131493312;
			
			// aapt resource value: 0x7f0c01c1
			public const int subscriptionColour_detail = 2131493313;
			
			// aapt resource value: 0x7f0c01c6
			public const int subscriptionDrivetrainRow = 2131493318;
			
			// aapt resource value: 0x7f0c01c7
			public const int subscriptionDrivetrain_detail = 2131493319;
			
			// aapt resource value: 0x7f0c01ca
			public const int subscriptionEmailRow = 2131493322;
			
			// aapt resource value: 0x7f0c01cb
			public const int subscriptionEmail_detail = 2131493323;
			
			// aapt resource value: 0x7f0c01cc
			public const int subscriptionFrequencyRow = 2131493324;
			
			// aapt resource value: 0x7f0c01cd
			public const int subscriptionFrequency_detail = 2131493325;
			
			// aapt resource value: 0x7f0c01c2
			public const int subscriptionFuelRow = 2131493314;
			
			// aapt resource value: 0x7f0c01c3
			public const int subscriptionFuel_detail = 2131493315;
			
			// aapt resource value: 0x7f0c00ce
			public const int subscriptionList = 2131493070;
			
			// aapt resource value: 0x7f0c01ae
			public const int subscriptionMakeRow = 2131493294;
			
			// aapt resource value: 0x7f0c01af
			public const int subscriptionMake_detail = 2131493295;
			
			// aapt resource value: 0x7f0c01b8
			public const int subscriptionMileageFrom_detail = 2131493304;
			
			// aapt resource value: 0x7f0c01b7
			public const int subscriptionMileageRow = 2131493303;
			
			// aapt resource value: 0x7f0c01b9
			public const int subscriptionMileageTo_detail = 2131493305;
			
			// aapt resource value: 0x7f0c01b0
			public const int subscriptionModelRow = 2131493296;
			
			// aapt resource value: 0x7f0c01b1
			public const int subscriptionModel_detail = 2131493297;
			
			// aapt resource value: 0x7f0c01bb
			public const int subscriptionPriceFrom_detail = 2131493307;
			
			// aapt resource value: 0x7f0c01ba
			public const int subscriptionPriceRow = 2131493306;
			
			// aapt resource value: 0x7f0c01bc
			public const int subscriptionPriceTo_detail = 2131493308;
			
			// aapt resource value: 0x7f0c01c8
			public const int subscriptionRegionRow = 2131493320;
			
			// aapt resource value: 0x7f0c01c9
			public const int subscriptionRegion_detail = 2131493321;
			
			// aapt resource value: 0x7f0c01c4
			public const int subscriptionTransmissionRow = 2131493316;
			
			// aapt resource value: 0x7f0c01c5
			public const int subscriptionTransmission_detail = 2131493317;
			
			// aapt resource value: 0x7f0c01b2
			public const int subscriptionVariantRow = 2131493298;
			
			// aapt resource value: 0x7f0c01b3
			public const int subscriptionVariant_detail = 2131493299;
			
			// aapt resource value: 0x7f0c01b5
			public const int subscriptionYearFrom_detail = 2131493301;
			
			// aapt resource value: 0x7f0c01b4
			public const int subscriptionYearRow = 2131493300;
			
			// aapt resource value: 0x7f0c01b6
			public const int subscriptionYearTo_detail = 2131493302;
			
			// aapt resource value: 0x7f0c00d1
			public const int successMessage = 2131493073;
			
			// aapt resource value: 0x7f0c02c8
			public const int suggestionsEmail = 2131493576;
			
			// aapt resource value: 0x7f0c02ca
			public const int suggestionsMessage = 2131493578;
			
			// aapt resource value: 0x7f0c02c6
			public const int suggestionsName = 2131493574;
			
			// aapt resource value: 0x7f0c02c7
			public const int suggestionsTilEmail = 2131493575;
			
			// aapt resource value: 0x7f0c02c9
			public const int suggestionsTilMessage = 2131493577;
			
			// aapt resource value: 0x7f0c02c5
			public const int suggestionsTilName = 2131493573;
			
			// aapt resource value: 0x7f0c017d
			public const int surfaceView = 2131493245;
			
			// aapt resource value: 0x7f0c002b
			public const int tabMode = 2131492907;
			
			// aapt resource value: 0x7f0c0019
			public const int tag_transition_group = 2131492889;
			
			// aapt resource value: 0x7f0c0021
			public const int terrain = 2131492897;
			
			// aapt resource value: 0x7f0c01d7
			public const int test = 2131493335;
			
			// aapt resource value: 0x7f0c01d9
			public const int test2 = 2131493337;
			
			// aapt resource value: 0x7f0c01d8
			public const int test3 = 2131493336;
			
			// aapt resource value: 0x7f0c001a
			public const int text = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int text2 = 2131492891;
			
			// aapt resource value: 0x7f0c0076
			public const int textSpacerNoButtons = 2131492982;
			
			// aapt resource value: 0x7f0c0075
			public const int textSpacerNoTitle = 2131492981;
			
			// aapt resource value: 0x7f0c00d4
			public const int textView1 = 2131493076;
			
			// aapt resource value: 0x7f0c0217
			public const int text_input_password_toggle = 2131493399;
			
			// aapt resource value: 0x7f0c0014
			public const int textinput_counter = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int textinput_error = 2131492885;
			
			// aapt resource value: 0x7f0c0137
			public const int tilPassword = 2131493175;
			
			// aapt resource value: 0x7f0c0135
			public const int tilUsername = 2131493173;
			
			// aapt resource value: 0x7f0c02b6
			public const int time = 2131493558;
			
			// aapt resource value: 0x7f0c001c
			public const int title = 2131492892;
			
			// aapt resource value: 0x7f0c007d
			public const int titleDividerNoCustom = 2131492989;
			
			// aapt resource value: 0x7f0c007b
			public const int title_template = 2131492987;
			
			// aapt resource value: 0x7f0c009b
			public const int titles = 2131493019;
			
			// aapt resource value: 0x7f0c009c
			public const int toolbar = 2131493020;
			
			// aapt resource value: 0x7f0c0049
			public const int top = 2131492937;
			
			// aapt resource value: 0x7f0c007a
			public const int topPanel = 2131492986;
			
			// aapt resource value: 0x7f0c020e
			public const int touch_outside = 2131493390;
			
			// aapt resource value: 0x7f0c000f
			public const int transition_current_scene = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int transition_layout_save = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int transition_position = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int transition_scene_layoutid_cache = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int transition_transform = 2131492883;
			
			// aapt resource value: 0x7f0c0064
			public const int triangle = 2131492964;
			
			// aapt resource value: 0x7f0c0065
			public const int underline = 2131492965;
			
			// aapt resource value: 0x7f0c0038
			public const int uniform = 2131492920;
			
			// aapt resource value: 0x7f0c0009
			public const int up = 2131492873;
			
			// aapt resource value: 0x7f0c01cf
			public const int updateButton = 2131493327;
			
			// aapt resource value: 0x7f0c01ce
			public const int updateCancel = 2131493326;
			
			// aapt resource value: 0x7f0c0031
			public const int useLogo = 2131492913;
			
			// aapt resource value: 0x7f0c0016
			public const int view_offset_helper = 2131492886;
			
			// aapt resource value: 0x7f0c02ce
			public const int visible = 2131493582;
			
			// aapt resource value: 0x7f0c0026
			public const int wide = 2131492902;
			
			// aapt resource value: 0x7f0c0047
			public const int withText = 2131492935;
			
			// aapt resource value: 0x7f0c0039
			public const int wrap_content = 2131492921;
		}
	}
}
#pragma warning restore 1591
