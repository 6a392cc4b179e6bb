#pragma warning disable 1591

namespace Midlife.Droid
{
	/// <summary>
	///  Auto-generated class to reference resources, such as views in code as type-safe variables
	/// </summary>
	public partial class Resource
	{

		public partial class Layout
		{

			public const int a3ds2_view_challenge_container = 2131558400;

			public const int a3ds2_view_challenge_html_container = 2131558401;

			public const int a3ds2_view_challenge_loading = 2131558402;

			public const int a3ds2_view_challenge_native_container = 2131558403;

			public const int a3ds2_view_challenge_out_of_band = 2131558404;

			public const int a3ds2_view_challenge_select = 2131558405;

			public const int a3ds2_view_challenge_text = 2131558406;

			public const int a3ds2_view_multi_select_item = 2131558407;

			public const int a3ds2_view_single_select_item = 2131558408;

			public const int a3ds2_widget_expandable_info_text = 2131558409;

			public const int a3ds2_widget_progress_dialog = 2131558410;

			public const int a3ds2_widget_toolbar = 2131558411;

			public const int abc_action_bar_title_item = 2131558412;

			public const int abc_action_bar_up_container = 2131558413;

			public const int abc_action_menu_item_layout = 2131558414;

			public const int abc_action_menu_layout = 2131558415;

			public const int abc_action_mode_bar = 2131558416;

			public const int abc_action_mode_close_item_material = 2131558417;

			public const int abc_activity_chooser_view = 2131558418;

			public const int abc_activity_chooser_view_list_item = 2131558419;

			public const int abc_alert_dialog_button_bar_material = 2131558420;

			public const int abc_alert_dialog_material = 2131558421;

			public const int abc_alert_dialog_title_material = 2131558422;

			public const int abc_cascading_menu_item_layout = 2131558423;

			public const int abc_dialog_title_material = 2131558424;

			public const int abc_expanded_menu_layout = 2131558425;

			public const int abc_list_menu_item_checkbox = 2131558426;

			public const int abc_list_menu_item_icon = 2131558427;

			public const int abc_list_menu_item_layout = 2131558428;

			public const int abc_list_menu_item_radio = 2131558429;

			public const int abc_popup_menu_header_item_layout = 2131558430;

			public const int abc_popup_menu_item_layout = 2131558431;

			public const int abc_screen_content_include = 2131558432;

			public const int abc_screen_simple = 2131558433;

			public const int abc_screen_simple_overlay_action_mode = 2131558434;

			public const int abc_screen_toolbar = 2131558435;

			public const int abc_search_dropdown_item_icons_2line = 2131558436;

			public const int abc_search_view = 2131558437;

			public const int abc_select_dialog_material = 2131558438;

			public const int abc_tooltip = 2131558439;

			public const int accordion_expandable_view = 2131558440;

			public const int action_layout_badge = 2131558441;

			public const int action_sheet = 2131558442;

			public const int action_sheet_negative_item = 2131558443;

			public const int action_sheet_neutral_item = 2131558444;

			public const int additional_detail_item = 2131558446;

			public const int additional_policy_view = 2131558447;

			public const int add_beneficiary_child_view = 2131558445;

			public const int age_selection_view = 2131558448;

			public const int annotationlayout = 2131558449;

			public const int app_bar = 2131558450;

			public const int beneficiaries_success_child_view = 2131558451;

			public const int biometrics_settings_child_view = 2131558452;

			public const int bookmarkListRow = 2131558453;

			public const int bookmarkToolbar = 2131558454;

			public const int bottomhomelayout = 2131558457;

			public const int bottom_sheet = 2131558455;

			public const int bottom_sheet_option = 2131558456;

			public const int brandmessenger_activity_conversation = 2131558459;

			public const int brandmessenger_activity_conversation_list = 2131558460;

			public const int brandmessenger_activity_image = 2131558461;

			public const int brandmessenger_activity_notification = 2131558462;

			public const int brandmessenger_bg_darkener = 2131558463;

			public const int brandmessenger_conversations_list_item = 2131558466;

			public const int brandmessenger_conversations_list_loading_item = 2131558467;

			public const int brandmessenger_conversation_avatar = 2131558464;

			public const int brandmessenger_conversation_list_view = 2131558465;

			public const int brandmessenger_dialog_confirm_photo = 2131558468;

			public const int brandmessenger_form_field_layout = 2131558469;

			public const int brandmessenger_fragment_conversation = 2131558470;

			public const int brandmessenger_fragment_form = 2131558471;

			public const int brandmessenger_fragment_stripe = 2131558472;

			public const int brandmessenger_fragment_webview = 2131558473;

			public const int brandmessenger_list_message_header = 2131558474;

			public const int brandmessenger_list_message_item = 2131558475;

			public const int brandmessenger_list_message_typing_activity = 2131558476;

			public const int brand_logo = 2131558458;

			public const int browser_actions_context_menu_page = 2131558477;

			public const int browser_actions_context_menu_row = 2131558478;

			public const int bulleted_entry_view = 2131558479;

			public const int button_call = 2131558480;

			public const int button_primary = 2131558481;

			public const int button_primary_dark = 2131558482;

			public const int button_secondary = 2131558483;

			public const int button_tertiary = 2131558484;

			public const int card_view = 2131558485;

			public const int carousel_item_view = 2131558486;

			public const int change_address_child_view = 2131558487;

			public const int chart_layout = 2131558488;

			public const int chart_legend = 2131558489;

			public const int chart_legend_item = 2131558490;

			public const int checklist_end_view = 2131558491;

			public const int checklist_overview_view = 2131558492;

			public const int checklist_step_child_fragment = 2131558493;

			public const int checklist_step_view = 2131558494;

			public const int colorpickerlayout = 2131558495;

			public const int colorwidthselectorlayout = 2131558496;

			public const int conversation_option_view_holder = 2131558497;

			public const int conversation_prompt_view_holder = 2131558498;

			public const int custom_dialog = 2131558499;

			public const int custom_tooltip = 2131558500;

			public const int deceased_customer_child_view = 2131558501;

			public const int delete_account_child_view = 2131558502;

			public const int delete_account_overview_child_view = 2131558503;

			public const int delete_account_success_child_view = 2131558504;

			public const int design_bottom_navigation_item = 2131558505;

			public const int design_bottom_sheet_dialog = 2131558506;

			public const int design_layout_snackbar = 2131558507;

			public const int design_layout_snackbar_include = 2131558508;

			public const int design_layout_tab_icon = 2131558509;

			public const int design_layout_tab_text = 2131558510;

			public const int design_menu_item_action_area = 2131558511;

			public const int design_navigation_item = 2131558512;

			public const int design_navigation_item_header = 2131558513;

			public const int design_navigation_item_separator = 2131558514;

			public const int design_navigation_item_subheader = 2131558515;

			public const int design_navigation_menu = 2131558516;

			public const int design_navigation_menu_item = 2131558517;

			public const int design_text_input_end_icon = 2131558518;

			public const int design_text_input_start_icon = 2131558519;

			public const int details_call_to_action = 2131558520;

			public const int details_call_to_action_item = 2131558521;

			public const int details_collapsing_header_view = 2131558522;

			public const int details_header = 2131558523;

			public const int details_information_call_to_action_footer = 2131558524;

			public const int details_information_clickable_item = 2131558525;

			public const int details_information_clickable_section = 2131558526;

			public const int details_information_contact_us_view = 2131558527;

			public const int details_information_divider = 2131558528;

			public const int details_information_expandable_text_view = 2131558529;

			public const int details_information_home_section_header = 2131558530;

			public const int details_information_item = 2131558531;

			public const int details_information_item_two_titles_two_values = 2131558532;

			public const int details_information_item_with_link = 2131558533;

			public const int details_information_motor_section_header = 2131558534;

			public const int details_information_section_header = 2131558535;

			public const int details_status = 2131558536;

			public const int details_view = 2131558537;

			public const int dialogListViewRow = 2131558538;

			public const int display_data_animated_card_view = 2131558539;

			public const int display_data_buffer_bullet_view = 2131558540;

			public const int display_data_buffer_clickable_section_view = 2131558541;

			public const int display_data_buffer_cover_option_view = 2131558542;

			public const int display_data_buffer_discount_section_view = 2131558543;

			public const int display_data_buffer_divider_view = 2131558544;

			public const int display_data_buffer_header_view = 2131558545;

			public const int display_data_buffer_paragraph_without_header_view = 2131558548;

			public const int display_data_buffer_paragraph_with_header_view = 2131558546;

			public const int display_data_buffer_paragraph_with_link_view = 2131558547;

			public const int display_data_buffer_positive_tick_view = 2131558549;

			public const int display_data_buffer_section_header_view = 2131558550;

			public const int display_data_buffer_terms_and_conditions_view = 2131558551;

			public const int display_data_buffer_user_action_view = 2131558552;

			public const int display_data_card_view = 2131558553;

			public const int display_data_carousel_recycler_view = 2131558554;

			public const int display_data_carousel_view = 2131558555;

			public const int display_data_divider_view = 2131558556;

			public const int display_data_documents_future_documents_view = 2131558557;

			public const int display_data_documents_item_view = 2131558558;

			public const int display_data_documents_section_spacer_view = 2131558559;

			public const int display_data_documents_view_all_view = 2131558560;

			public const int display_data_financial_card_view = 2131558561;

			public const int display_data_header_view = 2131558562;

			public const int display_data_header_with_title_view = 2131558563;

			public const int display_data_list_section_header_view = 2131558564;

			public const int display_data_message_view = 2131558565;

			public const int display_data_offer_header_view = 2131558566;

			public const int display_data_offer_template_view = 2131558567;

			public const int display_data_platform_account_card_view = 2131558568;

			public const int display_data_proposition_view = 2131558569;

			public const int display_data_quiz_result_card_view = 2131558570;

			public const int display_data_skeleton_card_view = 2131558571;

			public const int display_data_start_quiz_card_view = 2131558572;

			public const int display_data_static_image_card_view = 2131558573;

			public const int display_data_unsupported_products_message_view = 2131558574;

			public const int display_previous_year_data_documents_item_view = 2131558575;

			public const int editannotationlayout = 2131558577;

			public const int edit_beneficiary_child_view = 2131558576;

			public const int element_action_chip_view = 2131558578;

			public const int element_adyen_card_details_view = 2131558579;

			public const int element_animation = 2131558580;

			public const int element_banner_view = 2131558581;

			public const int element_based_alert_popup = 2131558582;

			public const int element_beneficiary_view = 2131558583;

			public const int element_call_action = 2131558584;

			public const int element_card_additional_policies_view = 2131558585;

			public const int element_card_financial_call_to_action_group_view = 2131558586;

			public const int element_card_financial_call_to_action_view = 2131558587;

			public const int element_check_box_view = 2131558588;

			public const int element_colored_edge_container = 2131558589;

			public const int element_confirmable_text = 2131558590;

			public const int element_contextual_info_view = 2131558591;

			public const int element_contextual_notification_view = 2131558592;

			public const int element_contextual_status_label_view = 2131558593;

			public const int element_data_lookup = 2131558594;

			public const int element_date_input = 2131558595;

			public const int element_details_action = 2131558596;

			public const int element_device = 2131558597;

			public const int element_divider = 2131558598;

			public const int element_editable_beneficiary_view = 2131558599;

			public const int element_editable_value_view = 2131558600;

			public const int element_empty_state_card = 2131558601;

			public const int element_expandable = 2131558602;

			public const int element_factsheet_action = 2131558603;

			public const int element_free_text_input_view = 2131558604;

			public const int element_horizontal_action_bar_view = 2131558605;

			public const int element_image_text = 2131558606;

			public const int element_image_view = 2131558607;

			public const int element_input_form_action_view = 2131558608;

			public const int element_interactive_text_input_view = 2131558609;

			public const int element_large_action_selector_view = 2131558610;

			public const int element_large_action_view = 2131558611;

			public const int element_large_action_with_animation_view = 2131558612;

			public const int element_large_action_with_image_view = 2131558613;

			public const int element_links = 2131558615;

			public const int element_links_with_leading_image_view = 2131558616;

			public const int element_link_with_icon_view = 2131558614;

			public const int element_list_selectable_view = 2131558617;

			public const int element_notification_panel_view = 2131558618;

			public const int element_open_hours = 2131558619;

			public const int element_pdf_action = 2131558620;

			public const int element_percentage_input_view = 2131558621;

			public const int element_picker_drop_down_item_view = 2131558622;

			public const int element_picker_item_view = 2131558623;

			public const int element_picker_view = 2131558624;

			public const int element_picker_with_text_and_icon_view = 2131558625;

			public const int element_preference_action_view = 2131558626;

			public const int element_prioritized_title_value_view = 2131558627;

			public const int element_product_header_view = 2131558628;

			public const int element_product_premium_view = 2131558629;

			public const int element_progress_indicator_view = 2131558630;

			public const int element_progress_view = 2131558631;

			public const int element_projection_table_view = 2131558632;

			public const int element_radio_button_selection_card_group_view = 2131558633;

			public const int element_radio_button_selection_card_view = 2131558634;

			public const int element_roundel_view = 2131558636;

			public const int element_round_action_view = 2131558635;

			public const int element_search_input_input = 2131558637;

			public const int element_segmented_control_view = 2131558638;

			public const int element_selectable_large_icon_view = 2131558639;

			public const int element_selectable_list_item_view = 2131558640;

			public const int element_statable_list_view = 2131558641;

			public const int element_step_counter = 2131558642;

			public const int element_step_overview = 2131558643;

			public const int element_switch_input = 2131558644;

			public const int element_tabs = 2131558645;

			public const int element_telephone_input_view = 2131558646;

			public const int element_text = 2131558647;

			public const int element_text_action_view = 2131558648;

			public const int element_text_input = 2131558649;

			public const int element_text_with_leading_image_view = 2131558650;

			public const int element_timeline = 2131558651;

			public const int element_title_pill_view = 2131558652;

			public const int element_title_value = 2131558653;

			public const int element_title_value_card = 2131558654;

			public const int element_title_value_pair_view = 2131558655;

			public const int element_title_value_with_action_view = 2131558656;

			public const int element_undo_view = 2131558657;

			public const int element_validated_text_input = 2131558658;

			public const int element_wellbeing_library_card_view = 2131558659;

			public const int embedded_html_view = 2131558660;

			public const int estimated_values_view = 2131558661;

			public const int expandable_text_child_view = 2131558663;

			public const int expandable_text_group_title_view = 2131558664;

			public const int expandable_text_section_title_view = 2131558665;

			public const int expand_button = 2131558662;

			public const int fingerprint_dialog_layout = 2131558666;

			public const int formfieldButtonLayout = 2131558667;

			public const int fund_information = 2131558668;

			public const int fund_information_dialog_fragment = 2131558669;

			public const int help_policy_child_view = 2131558670;

			public const int home_claim_child_view = 2131558671;

			public const int home_view = 2131558672;

			public const int image_frame = 2131558673;

			public const int installment_view = 2131558674;

			public const int listViewRow = 2131558675;

			public const int manage_beneficiaries_child_view = 2131558676;

			public const int manage_beneficiaries_footer_view = 2131558677;

			public const int material_chip_input_combo = 2131558678;

			public const int material_clockface_textview = 2131558683;

			public const int material_clockface_view = 2131558684;

			public const int material_clock_display = 2131558679;

			public const int material_clock_display_divider = 2131558680;

			public const int material_clock_period_toggle = 2131558681;

			public const int material_clock_period_toggle_land = 2131558682;

			public const int material_radial_view_group = 2131558685;

			public const int material_textinput_timepicker = 2131558686;

			public const int material_timepicker = 2131558689;

			public const int material_timepicker_dialog = 2131558690;

			public const int material_timepicker_textinput_display = 2131558691;

			public const int material_time_chip = 2131558687;

			public const int material_time_input = 2131558688;

			public const int menu_item_with_badge = 2131558692;

			public const int mfa_activation_prompt_dpaunlock_child_view = 2131558693;

			public const int mfa_settings_change_number_child_view = 2131558694;

			public const int mfa_settings_child_view = 2131558695;

			public const int moreoptionslayout = 2131558697;

			public const int more_view = 2131558696;

			public const int mot_intro_detail_view = 2131558698;

			public const int mtrl_alert_dialog = 2131558699;

			public const int mtrl_alert_dialog_actions = 2131558700;

			public const int mtrl_alert_dialog_title = 2131558701;

			public const int mtrl_alert_select_dialog_item = 2131558702;

			public const int mtrl_alert_select_dialog_multichoice = 2131558703;

			public const int mtrl_alert_select_dialog_singlechoice = 2131558704;

			public const int mtrl_calendar_day = 2131558705;

			public const int mtrl_calendar_days_of_week = 2131558707;

			public const int mtrl_calendar_day_of_week = 2131558706;

			public const int mtrl_calendar_horizontal = 2131558708;

			public const int mtrl_calendar_month = 2131558709;

			public const int mtrl_calendar_months = 2131558712;

			public const int mtrl_calendar_month_labeled = 2131558710;

			public const int mtrl_calendar_month_navigation = 2131558711;

			public const int mtrl_calendar_vertical = 2131558713;

			public const int mtrl_calendar_year = 2131558714;

			public const int mtrl_layout_snackbar = 2131558715;

			public const int mtrl_layout_snackbar_include = 2131558716;

			public const int mtrl_navigation_rail_item = 2131558717;

			public const int mtrl_picker_actions = 2131558718;

			public const int mtrl_picker_dialog = 2131558719;

			public const int mtrl_picker_fullscreen = 2131558720;

			public const int mtrl_picker_header_dialog = 2131558721;

			public const int mtrl_picker_header_fullscreen = 2131558722;

			public const int mtrl_picker_header_selection_text = 2131558723;

			public const int mtrl_picker_header_title_text = 2131558724;

			public const int mtrl_picker_header_toggle = 2131558725;

			public const int mtrl_picker_text_input_date = 2131558726;

			public const int mtrl_picker_text_input_date_range = 2131558727;

			public const int navigationhubview = 2131558728;

			public const int new_business_offer_tab_view = 2131558729;

			public const int new_business_offer_view_pager = 2131558730;

			public const int notification_action = 2131558731;

			public const int notification_action_tombstone = 2131558732;

			public const int notification_media_action = 2131558733;

			public const int notification_media_cancel_action = 2131558734;

			public const int notification_template_big_media = 2131558735;

			public const int notification_template_big_media_custom = 2131558736;

			public const int notification_template_big_media_narrow = 2131558737;

			public const int notification_template_big_media_narrow_custom = 2131558738;

			public const int notification_template_custom_big = 2131558739;

			public const int notification_template_icon_group = 2131558740;

			public const int notification_template_lines_media = 2131558741;

			public const int notification_template_media = 2131558742;

			public const int notification_template_media_custom = 2131558743;

			public const int notification_template_part_chronometer = 2131558744;

			public const int notification_template_part_time = 2131558745;

			public const int onboarding_carousel_view = 2131558746;

			public const int onfido_activity_capture = 2131558747;

			public const int onfido_activity_capture_refactored = 2131558748;

			public const int onfido_activity_onfido = 2131558749;

			public const int onfido_auto_player_video_view = 2131558750;

			public const int onfido_avc_fragment_confirmation = 2131558751;

			public const int onfido_avc_fragment_host = 2131558752;

			public const int onfido_avc_fragment_intro = 2131558753;

			public const int onfido_avc_fragment_no_face_detected = 2131558754;

			public const int onfido_avc_fragment_upload = 2131558755;

			public const int onfido_avc_fragment_upload_error = 2131558756;

			public const int onfido_avc_view_face_alignment = 2131558757;

			public const int onfido_avc_view_feedback_label = 2131558758;

			public const int onfido_avc_view_head_turn_anim = 2131558759;

			public const int onfido_avc_view_head_turn_completed = 2131558760;

			public const int onfido_avc_view_head_turn_guidance = 2131558761;

			public const int onfido_avc_view_head_turn_tick_icon = 2131558762;

			public const int onfido_bullet_step_view = 2131558763;

			public const int onfido_bullet_view = 2131558764;

			public const int onfido_button = 2131558765;

			public const int onfido_capture_button_picture = 2131558766;

			public const int onfido_capture_button_video = 2131558767;

			public const int onfido_capture_validation_bubble = 2131558768;

			public const int onfido_challenge_digits = 2131558769;

			public const int onfido_challenge_movement = 2131558770;

			public const int onfido_challenge_review_digits = 2131558771;

			public const int onfido_challenge_review_movement = 2131558772;

			public const int onfido_circular_imageview = 2131558773;

			public const int onfido_confirmation_step_buttons = 2131558774;

			public const int onfido_confirmation_step_buttons_horizontal = 2131558775;

			public const int onfido_confirmation_step_buttons_vertical = 2131558776;

			public const int onfido_country_search_empty_state = 2131558777;

			public const int onfido_document_capture_view_layout = 2131558778;

			public const int onfido_document_selection_button = 2131558779;

			public const int onfido_dummy_accessibility_view = 2131558780;

			public const int onfido_elem_country_selection = 2131558781;

			public const int onfido_elem_country_selection_header = 2131558782;

			public const int onfido_fragment_active_video_capture = 2131558783;

			public const int onfido_fragment_bulleted_message = 2131558784;

			public const int onfido_fragment_country_selection = 2131558785;

			public const int onfido_fragment_document_selection = 2131558786;

			public const int onfido_fragment_empty = 2131558787;

			public const int onfido_fragment_final = 2131558788;

			public const int onfido_fragment_flow_capture = 2131558789;

			public const int onfido_fragment_flow_capture_check = 2131558790;

			public const int onfido_fragment_flow_capture_info = 2131558791;

			public const int onfido_fragment_flow_capture_result = 2131558792;

			public const int onfido_fragment_flow_info = 2131558793;

			public const int onfido_fragment_flow_progress = 2131558794;

			public const int onfido_fragment_liveness_confirmation = 2131558795;

			public const int onfido_fragment_liveness_intro = 2131558796;

			public const int onfido_fragment_message = 2131558797;

			public const int onfido_fragment_nfc_permission = 2131558798;

			public const int onfido_fragment_nfc_scan = 2131558799;

			public const int onfido_fragment_nfc_scan_fail = 2131558800;

			public const int onfido_fragment_nfc_select = 2131558801;

			public const int onfido_fragment_permissions_recovery = 2131558802;

			public const int onfido_fragment_permissions_request = 2131558803;

			public const int onfido_fragment_poa_document_details = 2131558804;

			public const int onfido_fragment_poa_document_selection = 2131558805;

			public const int onfido_fragment_poa_document_submission = 2131558806;

			public const int onfido_fragment_restricted_document_host = 2131558807;

			public const int onfido_fragment_restricted_document_selection = 2131558808;

			public const int onfido_fragment_user_consent_screen = 2131558809;

			public const int onfido_item_restricted_document_selection_document_type = 2131558810;

			public const int onfido_liveness_challenges_loading = 2131558811;

			public const int onfido_liveness_challenges_loading_error = 2131558812;

			public const int onfido_liveness_overlay_view = 2131558813;

			public const int onfido_loading_error = 2131558814;

			public const int onfido_loading_view = 2131558815;

			public const int onfido_loading_view_circle_container = 2131558816;

			public const int onfido_nfc_fragment_host = 2131558817;

			public const int onfido_nfc_pager_item_layout = 2131558818;

			public const int onfido_orchestration_fragment = 2131558819;

			public const int onfido_overlay_text_view = 2131558820;

			public const int onfido_overlay_view = 2131558821;

			public const int onfido_poa_fragment_host = 2131558822;

			public const int onfido_progress_dialog_layout = 2131558823;

			public const int onfido_progress_layout = 2131558824;

			public const int onfido_recycler_view = 2131558825;

			public const int onfido_restricted_document_selection_country_picker_view = 2131558826;

			public const int onfido_scalable_video_view = 2131558827;

			public const int onfido_separator = 2131558828;

			public const int onfido_unsupported_document_bottom_sheet = 2131558829;

			public const int onfido_video_view = 2131558830;

			public const int onfido_view_document_format_selection = 2131558831;

			public const int onfido_view_flow_step_indicator = 2131558832;

			public const int onfido_view_nfc_scanning = 2131558833;

			public const int onfido_view_overlay_document = 2131558834;

			public const int onfido_view_overlay_face = 2131558835;

			public const int onfido_view_overlay_french_dl = 2131558836;

			public const int onfido_view_overlay_german_dl = 2131558837;

			public const int onfido_view_overlay_italian_id = 2131558838;

			public const int onfido_view_overlay_passport = 2131558839;

			public const int onfido_view_overlay_poa_a4page = 2131558840;

			public const int onfido_view_overlay_video = 2131558841;

			public const int onfido_view_video_recording_indicator = 2131558842;

			public const int onfido_volume_aware_view = 2131558843;

			public const int onfido_watermark_layout = 2131558844;

			public const int onfido_watermark_view = 2131558845;

			public const int onfido_workflow_retry_fragment = 2131558846;

			public const int opacitylayout = 2131558847;

			public const int PasswordAlertDialog = 2131558848;

			public const int pdf_viewer_primary_view = 2131558849;

			public const int pdf_viewer_secondary_view = 2131558850;

			public const int pension_emv_child_view = 2131558851;

			public const int place_autocomplete_fragment = 2131558852;

			public const int place_autocomplete_item_powered_by_google = 2131558853;

			public const int place_autocomplete_item_prediction = 2131558854;

			public const int place_autocomplete_progress = 2131558855;

			public const int popup_information = 2131558856;

			public const int popup_loading = 2131558857;

			public const int popup_progress = 2131558858;

			public const int preference = 2131558859;

			public const int preference_category = 2131558860;

			public const int preference_category_material = 2131558861;

			public const int preference_dialog_edittext = 2131558862;

			public const int preference_dropdown = 2131558863;

			public const int preference_dropdown_material = 2131558864;

			public const int preference_information = 2131558865;

			public const int preference_information_material = 2131558866;

			public const int preference_list_fragment = 2131558867;

			public const int preference_material = 2131558868;

			public const int preference_recyclerview = 2131558869;

			public const int preference_widget_checkbox = 2131558870;

			public const int preference_widget_seekbar = 2131558871;

			public const int preference_widget_seekbar_material = 2131558872;

			public const int preference_widget_switch = 2131558873;

			public const int preference_widget_switch_compat = 2131558874;

			public const int quiz_intro_view = 2131558875;

			public const int quiz_question_child_fragment = 2131558876;

			public const int quiz_question_view = 2131558877;

			public const int quiz_results_calculating_fragment = 2131558878;

			public const int quiz_results_content_fragment = 2131558879;

			public const int quiz_results_view = 2131558880;

			public const int quiz_section_end = 2131558881;

			public const int range_navigator_layout = 2131558882;

			public const int recycler_list_with_image = 2131558883;

			public const int review_beneficiaries_childview = 2131558884;

			public const int rounded_icon_view = 2131558885;

			public const int searchtoolbar = 2131558886;

			public const int segmented_control_segment = 2131558887;

			public const int selectable_list_item = 2131558892;

			public const int select_address_child_view = 2131558888;

			public const int select_dialog_item_material = 2131558889;

			public const int select_dialog_multichoice_material = 2131558890;

			public const int select_dialog_singlechoice_material = 2131558891;

			public const int settings_footer_item = 2131558893;

			public const int shapeannotationlayout = 2131558894;

			public const int signaturepadlayout = 2131558895;

			public const int single_payment_bacs_pay_calsaro_child_view = 2131558896;

			public const int single_payment_card_pay_calsaro_child_view = 2131558897;

			public const int single_payment_complete_calsaro_child_view = 2131558898;

			public const int single_payment_details_mymoney_child_view = 2131558899;

			public const int single_payment_edit_fund_allocation_calsaro_child_view = 2131558900;

			public const int single_payment_fund_allocation_my_money_choose_your_own_child_view = 2131558901;

			public const int single_payment_fund_allocation_my_money_managed_child_view = 2131558902;

			public const int single_payment_fund_allocation_calsaro_choose_your_own_child_view = 2131558903;

			public const int single_payment_fund_allocation_calsaro_managed_child_view = 2131558904;

			public const int single_payment_in_app_detail_calsaro_child_view = 2131558905;

			public const int single_payment_request_submitted_my_money_child_view = 2131558906;

			public const int single_payment_submit_my_money_child_view = 2131558907;

			public const int single_payment_submit_calsaro_child_view = 2131558908;

			public const int single_product_offer_card_view = 2131558909;

			public const int single_product_offer_loading_card_view = 2131558910;

			public const int snapshot_advice_child_view = 2131558911;

			public const int snapshot_child_view = 2131558912;

			public const int snapshot_contributions_child_view = 2131558913;

			public const int snapshot_explore_more_child_view = 2131558914;

			public const int snapshot_funds_child_view = 2131558915;

			public const int snapshot_introduction_child_view = 2131558916;

			public const int snapshot_investments_child_view = 2131558917;

			public const int snapshot_overview_child_view = 2131558918;

			public const int snapshot_retirement_age_child_view = 2131558919;

			public const int snapshot_retirement_fund_potential_child_view = 2131558920;

			public const int snapshot_retirement_income_potential_child_view = 2131558921;

			public const int spinner_list_with_image = 2131558922;

			public const int status_pill_view = 2131558923;

			public const int support_simple_spinner_dropdown_item = 2131558924;

			public const int switch_list_item = 2131558925;

			public const int test_action_chip = 2131558926;

			public const int test_chip_zero_corner_radius = 2131558927;

			public const int test_design_checkbox = 2131558928;

			public const int test_design_radiobutton = 2131558929;

			public const int test_navigation_bar_item_layout = 2131558930;

			public const int test_reflow_chipgroup = 2131558931;

			public const int test_toolbar = 2131558932;

			public const int test_toolbar_custom_background = 2131558933;

			public const int test_toolbar_elevation = 2131558934;

			public const int test_toolbar_surface = 2131558935;

			public const int textmarkuplayout = 2131558942;

			public const int text_view_without_line_height = 2131558940;

			public const int text_view_with_line_height_from_appearance = 2131558936;

			public const int text_view_with_line_height_from_layout = 2131558937;

			public const int text_view_with_line_height_from_style = 2131558938;

			public const int text_view_with_theme_line_height = 2131558939;

			public const int text_with_action_item = 2131558941;

			public const int thicklines = 2131558943;

			public const int toolbar = 2131558944;

			public const int tooltip_view = 2131558945;

			public const int toptoolbar = 2131558946;

			public const int trusted_device_item = 2131558947;

			public const int undoredosave = 2131558948;

			public const int update_overlay_view = 2131558949;

			public const int validated_password_field = 2131558950;

			public const int validated_text_field = 2131558951;

			public const int validation_rule_view = 2131558952;

			public const int viewmodeoptionslayout = 2131558953;

			public const int your_retirement_age_make_a_change_child_view = 2131558954;

			public const int your_retirement_age_make_a_change_success_child_view = 2131558955;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout()
			{
			}
		}

		public partial class Menu
		{

			public const int close = 2131623936;

			public const int close_white = 2131623937;

			public const int home = 2131623938;

			public const int onfido_country_selection = 2131623939;

			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Menu()
			{
			}
		}

		public class Mipmap
		{

			public const int icon_launcher = 2131689472;

			public const int icon_launcher_round = 2131689473;

			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Mipmap()
			{
			}
		}

		public class Raw
		{

			public const int onfido_avc_persistent_recorder_surface_unsupported_devices = 2131820544;

			public const int onfido_country_codes_alpha2_3_mapping = 2131820546;

			public const int onfido_country_code_native_name_map = 2131820545;

			public const int onfido_licenses = 2131820547;

			public const int onfido_licenses_apache2_0 = 2131820548;

			public const int onfido_licenses_bsd = 2131820549;

			public const int onfido_licenses_mit = 2131820550;

			public const int onfido_supported_documents = 2131820551;

			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Raw()
			{
			}
		}
	}
}
#pragma warning restore 1591
