#pragma warning disable 1591

namespace Midlife.Droid {
	
	
	/// <summary>
	///  Application level resource definitions
	/// </summary>
	public partial class Resource {
		
		public partial class Drawable {
			
			public const int a3ds2_ic_arrow_down_24 = 2131230728;
			
			public const int a3ds2_ic_error_outline_24 = 2131230729;
			
			public const int a3ds2_toolbar_background = 2131230730;
			
			public const int abc_ab_share_pack_mtrl_alpha = 2131230731;
			
			public const int abc_action_bar_item_background_material = 2131230732;
			
			public const int abc_btn_borderless_material = 2131230733;
			
			public const int abc_btn_check_material = 2131230734;
			
			public const int abc_btn_check_material_anim = 2131230735;
			
			public const int abc_btn_check_to_on_mtrl_000 = 2131230736;
			
			public const int abc_btn_check_to_on_mtrl_015 = 2131230737;
			
			public const int abc_btn_colored_material = 2131230738;
			
			public const int abc_btn_default_mtrl_shape = 2131230739;
			
			public const int abc_btn_radio_material = 2131230740;
			
			public const int abc_btn_radio_material_anim = 2131230741;
			
			public const int abc_btn_radio_to_on_mtrl_000 = 2131230742;
			
			public const int abc_btn_radio_to_on_mtrl_015 = 2131230743;
			
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131230744;
			
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131230745;
			
			public const int abc_cab_background_internal_bg = 2131230746;
			
			public const int abc_cab_background_top_material = 2131230747;
			
			public const int abc_cab_background_top_mtrl_alpha = 2131230748;
			
			public const int abc_control_background_material = 2131230749;
			
			public const int abc_dialog_material_background = 2131230750;
			
			public const int abc_edit_text_material = 2131230751;
			
			public const int abc_ic_ab_back_material = 2131230752;
			
			public const int abc_ic_arrow_drop_right_black_24dp = 2131230753;
			
			public const int abc_ic_clear_material = 2131230754;
			
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131230755;
			
			public const int abc_ic_go_search_api_material = 2131230756;
			
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131230757;
			
			public const int abc_ic_menu_cut_mtrl_alpha = 2131230758;
			
			public const int abc_ic_menu_overflow_material = 2131230759;
			
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131230760;
			
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131230761;
			
			public const int abc_ic_menu_share_mtrl_alpha = 2131230762;
			
			public const int abc_ic_search_api_material = 2131230763;
			
			public const int abc_ic_voice_search_api_material = 2131230764;
			
			public const int abc_item_background_holo_dark = 2131230765;
			
			public const int abc_item_background_holo_light = 2131230766;
			
			public const int abc_list_divider_material = 2131230767;
			
			public const int abc_list_divider_mtrl_alpha = 2131230768;
			
			public const int abc_list_focused_holo = 2131230769;
			
			public const int abc_list_longpressed_holo = 2131230770;
			
			public const int abc_list_pressed_holo_dark = 2131230771;
			
			public const int abc_list_pressed_holo_light = 2131230772;
			
			public const int abc_list_selector_background_transition_holo_dark = 2131230773;
			
			public const int abc_list_selector_background_transition_holo_light = 2131230774;
			
			public const int abc_list_selector_disabled_holo_dark = 2131230775;
			
			public const int abc_list_selector_disabled_holo_light = 2131230776;
			
			public const int abc_list_selector_holo_dark = 2131230777;
			
			public const int abc_list_selector_holo_light = 2131230778;
			
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131230779;
			
			public const int abc_popup_background_mtrl_mult = 2131230780;
			
			public const int abc_ratingbar_indicator_material = 2131230781;
			
			public const int abc_ratingbar_material = 2131230782;
			
			public const int abc_ratingbar_small_material = 2131230783;
			
			public const int abc_scrubber_control_off_mtrl_alpha = 2131230784;
			
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131230785;
			
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131230786;
			
			public const int abc_scrubber_primary_mtrl_alpha = 2131230787;
			
			public const int abc_scrubber_track_mtrl_alpha = 2131230788;
			
			public const int abc_seekbar_thumb_material = 2131230789;
			
			public const int abc_seekbar_tick_mark_material = 2131230790;
			
			public const int abc_seekbar_track_material = 2131230791;
			
			public const int abc_spinner_mtrl_am_alpha = 2131230792;
			
			public const int abc_spinner_textfield_background_material = 2131230793;
			
			public const int abc_star_black_48dp = 2131230794;
			
			public const int abc_star_half_black_48dp = 2131230795;
			
			public const int abc_switch_thumb_material = 2131230796;
			
			public const int abc_switch_track_mtrl_alpha = 2131230797;
			
			public const int abc_tab_indicator_material = 2131230798;
			
			public const int abc_tab_indicator_mtrl_alpha = 2131230799;
			
			public const int abc_textfield_activated_mtrl_alpha = 2131230804;
			
			public const int abc_textfield_default_mtrl_alpha = 2131230805;
			
			public const int abc_textfield_search_activated_mtrl_alpha = 2131230806;
			
			public const int abc_textfield_search_default_mtrl_alpha = 2131230807;
			
			public const int abc_textfield_search_material = 2131230808;
			
			public const int abc_text_cursor_material = 2131230800;
			
			public const int abc_text_select_handle_left_mtrl = 2131230801;
			
			public const int abc_text_select_handle_middle_mtrl = 2131230802;
			
			public const int abc_text_select_handle_right_mtrl = 2131230803;
			
			public const int abc_vector_test = 2131230809;
			
			public const int AlertViewDialogBottomLine = 2131230810;
			
			public const int alfaromeo = 2131230811;
			
			public const int amex = 2131230812;
			
			public const int amex_back = 2131230813;
			
			public const int arrow_back = 2131230814;
			
			public const int arrow_down = 2131230815;
			
			public const int arrow_down_red = 2131230816;
			
			public const int arrow_right = 2131230817;
			
			public const int arrow_up = 2131230818;
			
			public const int arrow_up_green = 2131230819;
			
			public const int astonmartin = 2131230820;
			
			public const int audi = 2131230821;
			
			public const int avd_hide_password = 2131230822;
			
			public const int avd_show_password = 2131230823;
			
			public const int background_card_placeholder = 2131230824;
			
			public const int background_card_status_indicator = 2131230825;
			
			public const int background_circle = 2131230826;
			
			public const int background_contextual_status = 2131230827;
			
			public const int background_detail_header_status = 2131230828;
			
			public const int background_editable_value_suffix = 2131230829;
			
			public const int background_input_error = 2131230830;
			
			public const int background_input_image_end_error_view = 2131230831;
			
			public const int background_input_image_end_standard_view = 2131230832;
			
			public const int background_input_image_start_error_view = 2131230833;
			
			public const int background_input_image_start_standard_view = 2131230834;
			
			public const int background_input_standard = 2131230835;
			
			public const int background_menu_item_badge = 2131230836;
			
			public const int background_offer_discount = 2131230837;
			
			public const int background_primary_icon_rounded = 2131230838;
			
			public const int background_product_premium = 2131230839;
			
			public const int background_product_premium_emphasized = 2131230840;
			
			public const int background_radio_button_chip = 2131230841;
			
			public const int background_rounded_top_corners = 2131230842;
			
			public const int background_segmented_control_segment = 2131230843;
			
			public const int background_segmented_control_segment_pressed = 2131230844;
			
			public const int background_segmented_control_segment_selected = 2131230845;
			
			public const int background_selection_card_selected = 2131230846;
			
			public const int background_selection_card_selected_error = 2131230847;
			
			public const int background_selection_card_unselected = 2131230848;
			
			public const int background_skeleton_card_element_title_image = 2131230849;
			
			public const int background_tooltip = 2131230850;
			
			public const int background_transparent = 2131230851;
			
			public const int background_transparent_border_top = 2131230852;
			
			public const int background_value_pill = 2131230853;
			
			public const int background_webview_toolbar = 2131230854;
			
			public const int background_white = 2131230855;
			
			public const int bentley = 2131230856;
			
			public const int bg_loading_popup = 2131230857;
			
			public const int bmw = 2131230858;
			
			public const int BookmarkBorder = 2131230859;
			
			public const int brandmessenger_avatar_shape = 2131230861;
			
			public const int brandmessenger_background_error_banner = 2131230862;
			
			public const int brandmessenger_badge_count = 2131230863;
			
			public const int brandmessenger_bg_darkener = 2131230864;
			
			public const int brandmessenger_bg_list = 2131230865;
			
			public const int brandmessenger_bg_message = 2131230866;
			
			public const int brandmessenger_bg_send_hollow = 2131230867;
			
			public const int brandmessenger_bg_send_hollow_border = 2131230868;
			
			public const int brandmessenger_btn_action = 2131230869;
			
			public const int brandmessenger_btn_action_disabled = 2131230870;
			
			public const int brandmessenger_btn_action_ripple = 2131230871;
			
			public const int brandmessenger_btn_menu = 2131230872;
			
			public const int brandmessenger_btn_new_conversation = 2131230873;
			
			public const int brandmessenger_btn_paperclip = 2131230874;
			
			public const int brandmessenger_btn_send = 2131230875;
			
			public const int brandmessenger_btn_send_normal = 2131230876;
			
			public const int brandmessenger_drawable_circle = 2131230877;
			
			public const int brandmessenger_form_input_bg = 2131230878;
			
			public const int brandmessenger_form_input_bg_error = 2131230879;
			
			public const int brandmessenger_ic_notification = 2131230880;
			
			public const int brandmessenger_ic_refresh = 2131230881;
			
			public const int brandmessenger_img_avatar = 2131230882;
			
			public const int brandmessenger_message_separator_remote = 2131230883;
			
			public const int brandmessenger_message_separator_user = 2131230884;
			
			public const int brandmessenger_multiple_user_image = 2131230885;
			
			public const int brandmessenger_primary_color = 2131230886;
			
			public const int brandmessenger_single_user_image = 2131230887;
			
			public const int brand_logo = 2131230860;
			
			public const int btnRoundedCorners = 2131230896;
			
			public const int btn_checkbox_checked_mtrl = 2131230888;
			
			public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131230889;
			
			public const int btn_checkbox_unchecked_mtrl = 2131230890;
			
			public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131230891;
			
			public const int btn_radio_off_mtrl = 2131230892;
			
			public const int btn_radio_off_to_on_mtrl_animation = 2131230893;
			
			public const int btn_radio_on_mtrl = 2131230894;
			
			public const int btn_radio_on_to_off_mtrl_animation = 2131230895;
			
			public const int builtinSearchEntry = 2131230897;
			
			public const int bullet_point = 2131230898;
			
			public const int button_background_call = 2131230899;
			
			public const int button_background_disabled = 2131230900;
			
			public const int button_background_primary_selected = 2131230901;
			
			public const int button_background_primary_unselected = 2131230902;
			
			public const int button_background_search = 2131230903;
			
			public const int button_background_search_selected = 2131230904;
			
			public const int button_background_search_unselected = 2131230905;
			
			public const int button_close = 2131230906;
			
			public const int button_horizontal_selector = 2131230907;
			
			public const int call_action = 2131230908;
			
			public const int call_icon = 2131230909;
			
			public const int card_action_chevron = 2131230910;
			
			public const int card_element_divider = 2131230911;
			
			public const int cc_back = 2131230912;
			
			public const int CheckableMaterialColor = 2131230913;
			
			public const int checkbox_off = 2131230914;
			
			public const int checkbox_on = 2131230915;
			
			public const int checkbox_terms = 2131230916;
			
			public const int chevrolet = 2131230917;
			
			public const int chevron_down = 2131230918;
			
			public const int chevron_right = 2131230919;
			
			public const int chrysler = 2131230920;
			
			public const int citroen = 2131230921;
			
			public const int colorButton = 2131230922;
			
			public const int common_full_open_on_phone = 2131230923;
			
			public const int common_google_signin_btn_icon_dark = 2131230924;
			
			public const int common_google_signin_btn_icon_dark_focused = 2131230925;
			
			public const int common_google_signin_btn_icon_dark_normal = 2131230926;
			
			public const int common_google_signin_btn_icon_dark_normal_background = 2131230927;
			
			public const int common_google_signin_btn_icon_disabled = 2131230928;
			
			public const int common_google_signin_btn_icon_light = 2131230929;
			
			public const int common_google_signin_btn_icon_light_focused = 2131230930;
			
			public const int common_google_signin_btn_icon_light_normal = 2131230931;
			
			public const int common_google_signin_btn_icon_light_normal_background = 2131230932;
			
			public const int common_google_signin_btn_text_dark = 2131230933;
			
			public const int common_google_signin_btn_text_dark_focused = 2131230934;
			
			public const int common_google_signin_btn_text_dark_normal = 2131230935;
			
			public const int common_google_signin_btn_text_dark_normal_background = 2131230936;
			
			public const int common_google_signin_btn_text_disabled = 2131230937;
			
			public const int common_google_signin_btn_text_light = 2131230938;
			
			public const int common_google_signin_btn_text_light_focused = 2131230939;
			
			public const int common_google_signin_btn_text_light_normal = 2131230940;
			
			public const int common_google_signin_btn_text_light_normal_background = 2131230941;
			
			public const int confirmable_text_bullet_icon = 2131230942;
			
			public const int confirmable_text_confirmed_icon = 2131230943;
			
			public const int confirmable_text_default_icon = 2131230944;
			
			public const int confirmable_text_denied_icon = 2131230945;
			
			public const int ContactUsItemBackgroundDefault = 2131230726;
			
			public const int ContactUsItemBackgroundSelected = 2131230727;
			
			public const int credit_background = 2131230946;
			
			public const int current_device_trusted_background = 2131230947;
			
			public const int curserstyle = 2131230948;
			
			public const int cursor_shape = 2131230949;
			
			public const int dacia = 2131230950;
			
			public const int daewoo = 2131230951;
			
			public const int daihatsu = 2131230952;
			
			public const int datsun = 2131230953;
			
			public const int default_notification_icon = 2131230954;
			
			public const int design_fab_background = 2131230955;
			
			public const int design_ic_visibility = 2131230956;
			
			public const int design_ic_visibility_off = 2131230957;
			
			public const int design_password_eye = 2131230958;
			
			public const int design_snackbar_background = 2131230959;
			
			public const int details_header_status_normal = 2131230960;
			
			public const int details_header_status_severe = 2131230961;
			
			public const int details_header_status_warning = 2131230962;
			
			public const int details_information_chevron = 2131230963;
			
			public const int details_information_registration_plate_background = 2131230964;
			
			public const int details_status_progress_bar_background = 2131230965;
			
			public const int details_status_progress_bar_indicator = 2131230966;
			
			public const int diners_club = 2131230967;
			
			public const int discover = 2131230968;
			
			public const int divider_light = 2131230969;
			
			public const int divider_light_with_inset = 2131230970;
			
			public const int edittextPageCount = 2131230971;
			
			public const int factsheet_action = 2131230972;
			
			public const int fiat = 2131230973;
			
			public const int filter_tab_background = 2131230974;
			
			public const int filter_tab_background_default = 2131230975;
			
			public const int filter_tab_background_end = 2131230976;
			
			public const int filter_tab_background_end_default = 2131230977;
			
			public const int filter_tab_background_end_selected = 2131230978;
			
			public const int filter_tab_background_selected = 2131230979;
			
			public const int filter_tab_background_start = 2131230980;
			
			public const int filter_tab_background_start_default = 2131230981;
			
			public const int filter_tab_background_start_selected = 2131230982;
			
			public const int fingerprint_authentication_device = 2131230983;
			
			public const int fingerprint_dialog_error = 2131230984;
			
			public const int fingerprint_dialog_fp_icon = 2131230985;
			
			public const int fingerprint_setup = 2131230986;
			
			public const int ford = 2131230987;
			
			public const int FormFieldCheckbox = 2131230989;
			
			public const int FormFieldCheckbox_Checked = 2131230990;
			
			public const int FormFieldCheckbox_UnChecked = 2131230991;
			
			public const int formfieldradiobuttonstyle = 2131230992;
			
			public const int formfieldtextboxcursorcolor = 2131230993;
			
			public const int form_submitted = 2131230988;
			
			public const int googleg_disabled_color_18 = 2131230994;
			
			public const int googleg_standard_color_18 = 2131230995;
			
			public const int honda = 2131230996;
			
			public const int hyundai = 2131230997;
			
			public const int icon_app_midlife = 2131231010;
			
			public const int icon_biometrics = 2131231011;
			
			public const int icon_calendar = 2131231012;
			
			public const int icon_card_breakdown = 2131231013;
			
			public const int icon_card_family = 2131231014;
			
			public const int icon_card_financial = 2131231015;
			
			public const int icon_card_health = 2131231016;
			
			public const int icon_card_home = 2131231017;
			
			public const int icon_card_life = 2131231018;
			
			public const int icon_card_minimum = 2131231019;
			
			public const int icon_card_missing_product = 2131231020;
			
			public const int icon_card_motor = 2131231021;
			
			public const int icon_card_motorcycle = 2131231022;
			
			public const int icon_card_person = 2131231023;
			
			public const int icon_card_pet = 2131231024;
			
			public const int icon_card_travel = 2131231025;
			
			public const int icon_card_van = 2131231026;
			
			public const int icon_close = 2131231027;
			
			public const int icon_close_white = 2131231028;
			
			public const int icon_communication_center = 2131231029;
			
			public const int icon_confirm_identity = 2131231030;
			
			public const int icon_contextual_help_dark = 2131231031;
			
			public const int icon_copy = 2131231032;
			
			public const int icon_detail_claim = 2131231033;
			
			public const int icon_detail_document = 2131231034;
			
			public const int icon_detail_pencil = 2131231035;
			
			public const int icon_detail_phone = 2131231036;
			
			public const int icon_device_phone = 2131231037;
			
			public const int icon_edit_tertiary = 2131231038;
			
			public const int icon_edit_white = 2131231039;
			
			public const int icon_empty_chair = 2131231040;
			
			public const int icon_error = 2131231041;
			
			public const int icon_external_link = 2131231042;
			
			public const int icon_home_error = 2131231043;
			
			public const int icon_information = 2131231044;
			
			public const int icon_information_blue = 2131231045;
			
			public const int icon_launcher_foreground = 2131231046;
			
			public const int icon_make_payment = 2131231047;
			
			public const int icon_more = 2131231048;
			
			public const int icon_overview_calendar = 2131231049;
			
			public const int icon_overview_chart = 2131231050;
			
			public const int icon_overview_coins = 2131231051;
			
			public const int icon_overview_phone = 2131231052;
			
			public const int icon_pdf = 2131231053;
			
			public const int icon_review_payment = 2131231054;
			
			public const int icon_rounded_tick = 2131231055;
			
			public const int icon_search = 2131231056;
			
			public const int icon_send_email = 2131231057;
			
			public const int icon_status_error = 2131231058;
			
			public const int icon_status_information = 2131231059;
			
			public const int icon_status_success = 2131231060;
			
			public const int icon_status_warning = 2131231061;
			
			public const int icon_success = 2131231062;
			
			public const int icon_tell_us_details = 2131231063;
			
			public const int icon_trash_white = 2131231064;
			
			public const int icon_validation_error = 2131231065;
			
			public const int icon_validation_unknown = 2131231066;
			
			public const int icon_validation_valid = 2131231067;
			
			public const int ic_arrow_down_24dp = 2131230998;
			
			public const int ic_card = 2131230999;
			
			public const int ic_clear_black_24dp = 2131231000;
			
			public const int ic_clock_black_24dp = 2131231001;
			
			public const int ic_close_black_24dp = 2131231002;
			
			public const int ic_keyboard_black_24dp = 2131231003;
			
			public const int ic_mtrl_checked_circle = 2131231004;
			
			public const int ic_mtrl_chip_checked_black = 2131231005;
			
			public const int ic_mtrl_chip_checked_circle = 2131231006;
			
			public const int ic_mtrl_chip_close_circle = 2131231007;
			
			public const int ic_new_conversation = 2131231008;
			
			public const int ic_placeholder_image = 2131231009;
			
			public const int illustration_onboarding_1 = 2131231068;
			
			public const int illustration_onboarding_2 = 2131231069;
			
			public const int illustration_onboarding_3 = 2131231070;
			
			public const int info_icon = 2131231071;
			
			public const int info_icon_pressed = 2131231072;
			
			public const int info_icon_stateless = 2131231073;
			
			public const int input_border = 2131231074;
			
			public const int jaguar = 2131231075;
			
			public const int jeep = 2131231076;
			
			public const int kia = 2131231077;
			
			public const int lancia = 2131231078;
			
			public const int landrover = 2131231079;
			
			public const int lexus = 2131231080;
			
			public const int location = 2131231081;
			
			public const int login_edit_username_icon = 2131231082;
			
			public const int logo_bellalin_primary = 2131231083;
			
			public const int lotus = 2131231084;
			
			public const int master_card = 2131231085;
			
			public const int material_cursor_drawable = 2131231086;
			
			public const int material_ic_calendar_black_24dp = 2131231087;
			
			public const int material_ic_clear_black_24dp = 2131231088;
			
			public const int material_ic_edit_black_24dp = 2131231089;
			
			public const int material_ic_keyboard_arrow_left_black_24dp = 2131231090;
			
			public const int material_ic_keyboard_arrow_next_black_24dp = 2131231091;
			
			public const int material_ic_keyboard_arrow_previous_black_24dp = 2131231092;
			
			public const int material_ic_keyboard_arrow_right_black_24dp = 2131231093;
			
			public const int material_ic_menu_arrow_down_black_24dp = 2131231094;
			
			public const int material_ic_menu_arrow_up_black_24dp = 2131231095;
			
			public const int mazda = 2131231096;
			
			public const int mercedesbenz = 2131231097;
			
			public const int mfa_idv_success = 2131231098;
			
			public const int mg = 2131231099;
			
			public const int mini = 2131231100;
			
			public const int mitsubishi = 2131231101;
			
			public const int mtrl_dialog_background = 2131231102;
			
			public const int mtrl_dropdown_arrow = 2131231103;
			
			public const int mtrl_ic_arrow_drop_down = 2131231104;
			
			public const int mtrl_ic_arrow_drop_up = 2131231105;
			
			public const int mtrl_ic_cancel = 2131231106;
			
			public const int mtrl_ic_error = 2131231107;
			
			public const int mtrl_navigation_bar_item_background = 2131231108;
			
			public const int mtrl_popupmenu_background = 2131231109;
			
			public const int mtrl_popupmenu_background_dark = 2131231110;
			
			public const int mtrl_tabs_default_indicator = 2131231111;
			
			public const int navigation_empty_icon = 2131231112;
			
			public const int nissan = 2131231113;
			
			public const int notification_action_background = 2131231114;
			
			public const int notification_bg = 2131231115;
			
			public const int notification_bg_low = 2131231116;
			
			public const int notification_bg_low_normal = 2131231117;
			
			public const int notification_bg_low_pressed = 2131231118;
			
			public const int notification_bg_normal = 2131231119;
			
			public const int notification_bg_normal_pressed = 2131231120;
			
			public const int notification_icon_background = 2131231121;
			
			public const int notification_template_icon_bg = 2131231122;
			
			public const int notification_template_icon_low_bg = 2131231123;
			
			public const int notification_tile_bg = 2131231124;
			
			public const int notify_panel_notification_icon_bg = 2131231125;
			
			public const int onfido_arrow_forward_white = 2131231126;
			
			public const int onfido_arrow_right_grey = 2131231127;
			
			public const int onfido_audio_pill_background = 2131231128;
			
			public const int onfido_audio_pill_circle = 2131231129;
			
			public const int onfido_audio_pill_circle_pressed = 2131231130;
			
			public const int onfido_autoplay_video_view_background = 2131231131;
			
			public const int onfido_autoplay_video_view_foreground = 2131231132;
			
			public const int onfido_autoplay_video_view_foreground_curve = 2131231133;
			
			public const int onfido_autoplay_video_view_foreground_rect = 2131231134;
			
			public const int onfido_avc_frame_bottom_left_corner = 2131231135;
			
			public const int onfido_avc_frame_bottom_rigth_corner = 2131231136;
			
			public const int onfido_avc_frame_top_left_corner = 2131231137;
			
			public const int onfido_avc_frame_top_rigth_corner = 2131231138;
			
			public const int onfido_avc_ic_exclamation = 2131231139;
			
			public const int onfido_avc_ic_eye = 2131231140;
			
			public const int onfido_avc_ic_face = 2131231141;
			
			public const int onfido_avc_ic_head_turn_anim_background = 2131231142;
			
			public const int onfido_avc_ic_mask = 2131231143;
			
			public const int onfido_avc_ic_sun = 2131231144;
			
			public const int onfido_avc_ic_tick_green = 2131231145;
			
			public const int onfido_avc_shape_feedback_label = 2131231146;
			
			public const int onfido_bg_steps_indicator = 2131231147;
			
			public const int onfido_button_take_picture = 2131231148;
			
			public const int onfido_capture_validation_bubble_background = 2131231149;
			
			public const int onfido_check_white = 2131231150;
			
			public const int onfido_circle = 2131231151;
			
			public const int onfido_circle_blue = 2131231152;
			
			public const int onfido_circle_small = 2131231153;
			
			public const int onfido_cobrand_logo = 2131231154;
			
			public const int onfido_driving_licence = 2131231155;
			
			public const int onfido_error_circle = 2131231156;
			
			public const int onfido_error_circle_small = 2131231157;
			
			public const int onfido_error_red = 2131231158;
			
			public const int onfido_face_icon = 2131231159;
			
			public const int onfido_flat_button = 2131231160;
			
			public const int onfido_flat_button_drawable = 2131231161;
			
			public const int onfido_flat_button_pressed = 2131231162;
			
			public const int onfido_folded_document = 2131231163;
			
			public const int onfido_french_driving_licence_overlay = 2131231164;
			
			public const int onfido_german_driving_licence_overlay = 2131231165;
			
			public const int onfido_glasses_icon = 2131231166;
			
			public const int onfido_grey_border_white_background = 2131231167;
			
			public const int onfido_horizontal_progress_bar = 2131231168;
			
			public const int onfido_ic_bolt = 2131231169;
			
			public const int onfido_ic_check_blue = 2131231170;
			
			public const int onfido_ic_chevron_left = 2131231171;
			
			public const int onfido_ic_chevron_right = 2131231172;
			
			public const int onfido_ic_enlarge = 2131231173;
			
			public const int onfido_ic_flip_arrow = 2131231174;
			
			public const int onfido_ic_nfc_card = 2131231175;
			
			public const int onfido_ic_nfc_dont_move = 2131231176;
			
			public const int onfido_ic_nfc_last_page = 2131231177;
			
			public const int onfido_ic_nfc_lay_flat = 2131231178;
			
			public const int onfido_ic_nfc_passport = 2131231179;
			
			public const int onfido_ic_nfc_phone_top = 2131231180;
			
			public const int onfido_ic_nfc_remove_cover = 2131231181;
			
			public const int onfido_ic_nfc_scan_card = 2131231182;
			
			public const int onfido_ic_nfc_scan_fail_card = 2131231183;
			
			public const int onfido_ic_nfc_scan_fail_passport = 2131231184;
			
			public const int onfido_ic_residence_card = 2131231185;
			
			public const int onfido_ic_search = 2131231186;
			
			public const int onfido_ic_setting_blue = 2131231187;
			
			public const int onfido_ic_shutter = 2131231188;
			
			public const int onfido_ic_shutter_pressed = 2131231189;
			
			public const int onfido_ic_shutter_ready = 2131231190;
			
			public const int onfido_ic_subtract = 2131231191;
			
			public const int onfido_ic_thick_white = 2131231192;
			
			public const int onfido_ic_timer = 2131231193;
			
			public const int onfido_ic_video = 2131231194;
			
			public const int onfido_ic_video_white = 2131231195;
			
			public const int onfido_ic_watermark = 2131231196;
			
			public const int onfido_italian_identity_overlay = 2131231197;
			
			public const int onfido_liveness_arrow_left = 2131231198;
			
			public const int onfido_liveness_arrow_right = 2131231199;
			
			public const int onfido_liveness_challenges_review_background = 2131231200;
			
			public const int onfido_loading_error_border = 2131231201;
			
			public const int onfido_loading_error_state_button = 2131231202;
			
			public const int onfido_loading_error_state_button_bg = 2131231203;
			
			public const int onfido_loading_error_state_button_bg_pressed = 2131231204;
			
			public const int onfido_message_button_white = 2131231205;
			
			public const int onfido_message_button_white_pressed = 2131231206;
			
			public const int onfido_national_id = 2131231207;
			
			public const int onfido_nfc_instructions_page_indicator = 2131231208;
			
			public const int onfido_ocr_font = 2131231209;
			
			public const int onfido_overlay_document_generic = 2131231210;
			
			public const int onfido_passport = 2131231211;
			
			public const int onfido_passport_overlay = 2131231212;
			
			public const int onfido_permissions_recovery_icon_camera = 2131231216;
			
			public const int onfido_permissions_recovery_icon_cog = 2131231217;
			
			public const int onfido_permissions_recovery_icon_mic = 2131231218;
			
			public const int onfido_permission_camera = 2131231213;
			
			public const int onfido_permission_camera_and_mic = 2131231214;
			
			public const int onfido_permission_mic = 2131231215;
			
			public const int onfido_plastic_card = 2131231219;
			
			public const int onfido_poa_bank = 2131231220;
			
			public const int onfido_poa_collapse = 2131231221;
			
			public const int onfido_poa_general_letter = 2131231222;
			
			public const int onfido_poa_ic_enlarge_rectangle = 2131231223;
			
			public const int onfido_poa_info_circle_solid = 2131231224;
			
			public const int onfido_poa_utility_bill = 2131231225;
			
			public const int onfido_progress_bar_track = 2131231226;
			
			public const int onfido_reload = 2131231227;
			
			public const int onfido_restricted_doc_ic_driving_licence = 2131231228;
			
			public const int onfido_restricted_doc_ic_national_identity_card = 2131231229;
			
			public const int onfido_restricted_doc_ic_passport = 2131231230;
			
			public const int onfido_restricted_doc_ic_residence_permit = 2131231231;
			
			public const int onfido_secondary_button_border = 2131231232;
			
			public const int onfido_small_circle_page_indicator_default = 2131231233;
			
			public const int onfido_small_circle_page_indicator_selected = 2131231234;
			
			public const int onfido_start_button_white = 2131231235;
			
			public const int onfido_video_pause = 2131231236;
			
			public const int onfido_video_play = 2131231237;
			
			public const int onfido_video_view_frame = 2131231238;
			
			public const int onfido_video_view_play = 2131231239;
			
			public const int onfido_video_view_play_background = 2131231240;
			
			public const int onfido_video_view_play_pressed = 2131231241;
			
			public const int onfido_view_green_oval = 2131231242;
			
			public const int onfido_volume_full = 2131231243;
			
			public const int onfido_warning_blue = 2131231244;
			
			public const int opacityButton = 2131231245;
			
			public const int opel = 2131231246;
			
			public const int orange_circle = 2131231247;
			
			public const int ovalbtn = 2131231248;
			
			public const int page_indicator = 2131231249;
			
			public const int PasswordAlertDialogCursorStyle = 2131231252;
			
			public const int password_hidden = 2131231250;
			
			public const int password_visible = 2131231251;
			
			public const int peugeot = 2131231253;
			
			public const int photo_verification_camera_icon = 2131231254;
			
			public const int photo_verification_driver_license_icon = 2131231255;
			
			public const int photo_verification_success_icon = 2131231256;
			
			public const int places_ic_clear = 2131231257;
			
			public const int places_ic_search = 2131231258;
			
			public const int porsche = 2131231259;
			
			public const int powered_by_google_dark = 2131231260;
			
			public const int powered_by_google_light = 2131231261;
			
			public const int preference_list_divider_material = 2131231262;
			
			public const int progress_drawable_card = 2131231263;
			
			public const int progress_drawable_card_dark = 2131231264;
			
			public const int progress_drawable_card_light_variant = 2131231265;
			
			public const int progress_drawable_element_roundel = 2131231266;
			
			public const int proposition_avivacommunityfund = 2131231267;
			
			public const int proposition_dayinsure = 2131231268;
			
			public const int radio_button_error = 2131231269;
			
			public const int radio_button_off = 2131231270;
			
			public const int radio_button_on = 2131231271;
			
			public const int Rect = 2131231272;
			
			public const int Rectanglehigh = 2131231273;
			
			public const int rectangleouter = 2131231274;
			
			public const int red_triangle = 2131231275;
			
			public const int renault = 2131231276;
			
			public const int rover = 2131231277;
			
			public const int saab = 2131231278;
			
			public const int seat = 2131231279;
			
			public const int selector_background_segmented_control_segment = 2131231280;
			
			public const int selector_password_visibility = 2131231281;
			
			public const int sfprogressbar_determinate_linear = 2131231282;
			
			public const int sfprogressbar_indeterminate_circular = 2131231283;
			
			public const int sfprogressbar_indeterminate_linear = 2131231284;
			
			public const int SignaturePadBottomCorner = 2131231285;
			
			public const int SignaturepadRoundedCorners = 2131231286;
			
			public const int SignaturePadTopCorner = 2131231287;
			
			public const int single_product_offer_loading = 2131231288;
			
			public const int six_digit_verification_code_entry = 2131231289;
			
			public const int six_digit_verification_code_entry_error = 2131231290;
			
			public const int skoda = 2131231291;
			
			public const int smart = 2131231292;
			
			public const int splash_screen = 2131231293;
			
			public const int ssangyong = 2131231294;
			
			public const int subaru = 2131231295;
			
			public const int suzuki = 2131231296;
			
			public const int tab_selector = 2131231297;
			
			public const int test_custom_background = 2131231298;
			
			public const int text_with_border_background = 2131231299;
			
			public const int thicknessouter = 2131231300;
			
			public const int tooltip_frame_dark = 2131231301;
			
			public const int tooltip_frame_light = 2131231302;
			
			public const int toyota = 2131231303;
			
			public const int trusted_devices_error = 2131231305;
			
			public const int trust_this_device = 2131231304;
			
			public const int unknown_cc = 2131231306;
			
			public const int unlock_failed = 2131231307;
			
			public const int unlock_with_camera = 2131231308;
			
			public const int unlock_with_policy_documents = 2131231309;
			
			public const int vauxhall = 2131231310;
			
			public const int visa = 2131231311;
			
			public const int volvo = 2131231312;
			
			public const int vw = 2131231313;
		}
	}
}
#pragma warning restore 1591
