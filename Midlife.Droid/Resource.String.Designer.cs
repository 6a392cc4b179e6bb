#pragma warning disable 1591

namespace Midlife.Droid
{
	public partial class Resource
	{

		public partial class String
		{
			
			// aapt resource value: 0x7f12005d
			public const int a3ds2_content_description_info_text_indicator = 2131886173;
			
			// aapt resource value: 0x7f12005e
			public const int a3ds2_content_description_issuer_logo = 2131886174;
			
			// aapt resource value: 0x7f12005f
			public const int a3ds2_content_description_scheme_logo = 2131886175;
			
			// aapt resource value: 0x7f120060
			public const int a3ds2_content_description_state_indicator_icon = 2131886176;
			
			// aapt resource value: 0x7f120061
			public const int abc_action_bar_home_description = 2131886177;
			
			// aapt resource value: 0x7f120062
			public const int abc_action_bar_up_description = 2131886178;
			
			// aapt resource value: 0x7f120063
			public const int abc_action_menu_overflow_description = 2131886179;
			
			// aapt resource value: 0x7f120064
			public const int abc_action_mode_done = 2131886180;
			
			// aapt resource value: 0x7f120065
			public const int abc_activity_chooser_view_see_all = 2131886181;
			
			// aapt resource value: 0x7f120066
			public const int abc_activitychooserview_choose_application = 2131886182;
			
			// aapt resource value: 0x7f120067
			public const int abc_capital_off = 2131886183;
			
			// aapt resource value: 0x7f120068
			public const int abc_capital_on = 2131886184;
			
			// aapt resource value: 0x7f120069
			public const int abc_menu_alt_shortcut_label = 2131886185;
			
			// aapt resource value: 0x7f12006a
			public const int abc_menu_ctrl_shortcut_label = 2131886186;
			
			// aapt resource value: 0x7f12006b
			public const int abc_menu_delete_shortcut_label = 2131886187;
			
			// aapt resource value: 0x7f12006c
			public const int abc_menu_enter_shortcut_label = 2131886188;
			
			// aapt resource value: 0x7f12006d
			public const int abc_menu_function_shortcut_label = 2131886189;
			
			// aapt resource value: 0x7f12006e
			public const int abc_menu_meta_shortcut_label = 2131886190;
			
			// aapt resource value: 0x7f12006f
			public const int abc_menu_shift_shortcut_label = 2131886191;
			
			// aapt resource value: 0x7f120070
			public const int abc_menu_space_shortcut_label = 2131886192;
			
			// aapt resource value: 0x7f120071
			public const int abc_menu_sym_shortcut_label = 2131886193;
			
			// aapt resource value: 0x7f120072
			public const int abc_prepend_shortcut_label = 2131886194;
			
			// aapt resource value: 0x7f120074
			public const int abc_searchview_description_clear = 2131886196;
			
			// aapt resource value: 0x7f120075
			public const int abc_searchview_description_query = 2131886197;
			
			// aapt resource value: 0x7f120076
			public const int abc_searchview_description_search = 2131886198;
			
			// aapt resource value: 0x7f120077
			public const int abc_searchview_description_submit = 2131886199;
			
			// aapt resource value: 0x7f120078
			public const int abc_searchview_description_voice = 2131886200;
			
			// aapt resource value: 0x7f120073
			public const int abc_search_hint = 2131886195;
			
			// aapt resource value: 0x7f120079
			public const int abc_shareactionprovider_share_with = 2131886201;
			
			// aapt resource value: 0x7f12007a
			public const int abc_shareactionprovider_share_with_application = 2131886202;
			
			// aapt resource value: 0x7f12007b
			public const int abc_toolbar_collapse_description = 2131886203;
			
			// aapt resource value: 0x7f12007c
			public const int androidx_startup = 2131886204;
			
			// aapt resource value: 0x7f12007e
			public const int appbar_scrolling_view_behavior = 2131886206;
			
			// aapt resource value: 0x7f12007d
			public const int app_name = 2131886205;
			
			// aapt resource value: 0x7f12007f
			public const int back_close_rtl = 2131886207;
			
			// aapt resource value: 0x7f120080
			public const int back_icon_rtl = 2131886208;
			
			// aapt resource value: 0x7f120082
			public const int bottomsheet_action_expand_halfway = 2131886210;
			
			// aapt resource value: 0x7f120081
			public const int bottom_sheet_behavior = 2131886209;
			
			// aapt resource value: 0x7f120000
			public const int BrandMessenger_activityConversation = 2131886080;
			
			// aapt resource value: 0x7f120001
			public const int BrandMessenger_badgeCountMoreThanOneDigit = 2131886081;
			
			// aapt resource value: 0x7f120002
			public const int BrandMessenger_btnChangeCard = 2131886082;
			
			// aapt resource value: 0x7f120003
			public const int BrandMessenger_btnMenu = 2131886083;
			
			// aapt resource value: 0x7f120004
			public const int BrandMessenger_btnNewConversation = 2131886084;
			
			// aapt resource value: 0x7f120006
			public const int BrandMessenger_btnPaymentCompleted = 2131886086;
			
			// aapt resource value: 0x7f120005
			public const int BrandMessenger_btnPayNow = 2131886085;
			
			// aapt resource value: 0x7f120007
			public const int BrandMessenger_btnRetry = 2131886087;
			
			// aapt resource value: 0x7f120008
			public const int BrandMessenger_btnSend = 2131886088;
			
			// aapt resource value: 0x7f120009
			public const int BrandMessenger_chooseFile = 2131886089;
			
			// aapt resource value: 0x7f12000a
			public const int BrandMessenger_chooseFromLibrary = 2131886090;
			
			// aapt resource value: 0x7f12000b
			public const int BrandMessenger_chooseOption = 2131886091;
			
			// aapt resource value: 0x7f12000c
			public const int BrandMessenger_conversationLastUpdatedHour = 2131886092;
			
			// aapt resource value: 0x7f12000d
			public const int BrandMessenger_conversationLastUpdatedHours = 2131886093;
			
			// aapt resource value: 0x7f12000e
			public const int BrandMessenger_conversationLastUpdatedMinute = 2131886094;
			
			// aapt resource value: 0x7f12000f
			public const int BrandMessenger_conversationLastUpdatedMinutes = 2131886095;
			
			// aapt resource value: 0x7f120010
			public const int BrandMessenger_conversationLastUpdatedYesterday = 2131886096;
			
			// aapt resource value: 0x7f120011
			public const int BrandMessenger_conversationListEmpty = 2131886097;
			
			// aapt resource value: 0x7f120012
			public const int BrandMessenger_conversationListError = 2131886098;
			
			// aapt resource value: 0x7f120013
			public const int BrandMessenger_conversationListLastMessageDefault = 2131886099;
			
			// aapt resource value: 0x7f120014
			public const int BrandMessenger_conversationListLastMessageFile = 2131886100;
			
			// aapt resource value: 0x7f120015
			public const int BrandMessenger_conversationListLastMessageForm = 2131886101;
			
			// aapt resource value: 0x7f120016
			public const int BrandMessenger_conversationListLastMessageImage = 2131886102;
			
			// aapt resource value: 0x7f120017
			public const int BrandMessenger_conversationListLastNoMessages = 2131886103;
			
			// aapt resource value: 0x7f120018
			public const int BrandMessenger_conversationListLastSentByCurrentUser = 2131886104;
			
			// aapt resource value: 0x7f120019
			public const int BrandMessenger_conversationListNavBar = 2131886105;
			
			// aapt resource value: 0x7f12001a
			public const int BrandMessenger_conversationLoadingText = 2131886106;
			
			// aapt resource value: 0x7f12001b
			public const int BrandMessenger_creditErrorMessage = 2131886107;
			
			// aapt resource value: 0x7f12001c
			public const int BrandMessenger_creditMessage = 2131886108;
			
			// aapt resource value: 0x7f12001d
			public const int BrandMessenger_errorCouldNotConnect = 2131886109;
			
			// aapt resource value: 0x7f12001e
			public const int BrandMessenger_errorDisplayImage = 2131886110;
			
			// aapt resource value: 0x7f12001f
			public const int BrandMessenger_errorFileTooLarge = 2131886111;
			
			// aapt resource value: 0x7f120020
			public const int BrandMessenger_errorFileTypeRejected = 2131886112;
			
			// aapt resource value: 0x7f120021
			public const int BrandMessenger_errorPostback = 2131886113;
			
			// aapt resource value: 0x7f120022
			public const int BrandMessenger_errorSendingMessage = 2131886114;
			
			// aapt resource value: 0x7f120023
			public const int BrandMessenger_errorUserOffline = 2131886115;
			
			// aapt resource value: 0x7f120024
			public const int BrandMessenger_errorVirusDetected = 2131886116;
			
			// aapt resource value: 0x7f120025
			public const int BrandMessenger_imageUploadPreviewNotAvailable = 2131886117;
			
			// aapt resource value: 0x7f120026
			public const int BrandMessenger_imageUploadRetry = 2131886118;
			
			// aapt resource value: 0x7f120027
			public const int BrandMessenger_imageUploadTapToView = 2131886119;
			
			// aapt resource value: 0x7f120028
			public const int BrandMessenger_locationRetrieveFailed = 2131886120;
			
			// aapt resource value: 0x7f120029
			public const int BrandMessenger_locationSendingFailed = 2131886121;
			
			// aapt resource value: 0x7f12002a
			public const int BrandMessenger_locationServicesDenied = 2131886122;
			
			// aapt resource value: 0x7f12002b
			public const int BrandMessenger_locationServicesDeniedTitle = 2131886123;
			
			// aapt resource value: 0x7f12002c
			public const int BrandMessenger_messageHint = 2131886124;
			
			// aapt resource value: 0x7f12002d
			public const int BrandMessenger_messageStatusDelivered = 2131886125;
			
			// aapt resource value: 0x7f12002e
			public const int BrandMessenger_messageStatusSeen = 2131886126;
			
			// aapt resource value: 0x7f12002f
			public const int BrandMessenger_notificationFallbackText = 2131886127;
			
			// aapt resource value: 0x7f120030
			public const int BrandMessenger_openSettings = 2131886128;
			
			// aapt resource value: 0x7f120031
			public const int BrandMessenger_problemGettingPhoto = 2131886129;
			
			// aapt resource value: 0x7f120032
			public const int BrandMessenger_problemLaunchingCamera = 2131886130;
			
			// aapt resource value: 0x7f120033
			public const int BrandMessenger_problemSavingPhoto = 2131886131;
			
			// aapt resource value: 0x7f120034
			public const int BrandMessenger_relativeTimeDay = 2131886132;
			
			// aapt resource value: 0x7f120035
			public const int BrandMessenger_relativeTimeHour = 2131886133;
			
			// aapt resource value: 0x7f120036
			public const int BrandMessenger_relativeTimeJustNow = 2131886134;
			
			// aapt resource value: 0x7f120037
			public const int BrandMessenger_relativeTimeMinute = 2131886135;
			
			// aapt resource value: 0x7f120038
			public const int BrandMessenger_retrievingFile = 2131886136;
			
			// aapt resource value: 0x7f120039
			public const int BrandMessenger_savedCreditMessage = 2131886137;
			
			// aapt resource value: 0x7f12003a
			public const int BrandMessenger_send = 2131886138;
			
			// aapt resource value: 0x7f12003c
			public const int BrandMessenger_sendingMessage = 2131886140;
			
			// aapt resource value: 0x7f12003b
			public const int BrandMessenger_sendPhoto = 2131886139;
			
			// aapt resource value: 0x7f12003d
			public const int BrandMessenger_settings_beforeNotificationIntent = 2131886141;
			
			// aapt resource value: 0x7f12003e
			public const int BrandMessenger_settings_chooseMediaMenuKey = 2131886142;
			
			// aapt resource value: 0x7f12003f
			public const int BrandMessenger_settings_conversationIdKey = 2131886143;
			
			// aapt resource value: 0x7f120040
			public const int BrandMessenger_settings_fileProvider = 2131886144;
			
			// aapt resource value: 0x7f120041
			public const int BrandMessenger_settings_notificationChannelId = 2131886145;
			
			// aapt resource value: 0x7f120042
			public const int BrandMessenger_settings_notificationChannelName = 2131886146;
			
			// aapt resource value: 0x7f120043
			public const int BrandMessenger_settings_notificationIntent = 2131886147;
			
			// aapt resource value: 0x7f120044
			public const int BrandMessenger_settings_notificationTag = 2131886148;
			
			// aapt resource value: 0x7f120045
			public const int BrandMessenger_settings_notificationTrigger = 2131886149;
			
			// aapt resource value: 0x7f120046
			public const int BrandMessenger_settings_notificationTriggerKey = 2131886150;
			
			// aapt resource value: 0x7f120047
			public const int BrandMessenger_settings_shareLocationMenuKey = 2131886151;
			
			// aapt resource value: 0x7f120048
			public const int BrandMessenger_settings_shortTimestampFormat = 2131886152;
			
			// aapt resource value: 0x7f120049
			public const int BrandMessenger_settings_takePhotoMenuKey = 2131886153;
			
			// aapt resource value: 0x7f12004a
			public const int BrandMessenger_settings_timestampFormat = 2131886154;
			
			// aapt resource value: 0x7f12004b
			public const int BrandMessenger_settings_uploadFileMenuKey = 2131886155;
			
			// aapt resource value: 0x7f12004c
			public const int BrandMessenger_shareLocation = 2131886156;
			
			// aapt resource value: 0x7f12004d
			public const int BrandMessenger_startOfConversation = 2131886157;
			
			// aapt resource value: 0x7f12004e
			public const int BrandMessenger_takePhoto = 2131886158;
			
			// aapt resource value: 0x7f12004f
			public const int BrandMessenger_unsupportedActionType = 2131886159;
			
			// aapt resource value: 0x7f120050
			public const int BrandMessenger_unsupportedMessageType = 2131886160;
			
			// aapt resource value: 0x7f120051
			public const int BrandMessenger_webviewLoading = 2131886161;
			
			// aapt resource value: 0x7f120052
			public const int BrandMessenger_welcome = 2131886162;
			
			// aapt resource value: 0x7f120053
			public const int BrandMessenger_widthBreakpoint = 2131886163;
			
			// aapt resource value: 0x7f120083
			public const int card_number_4digit = 2131886211;
			
			// aapt resource value: 0x7f120084
			public const int character_counter_content_description = 2131886212;
			
			// aapt resource value: 0x7f120085
			public const int character_counter_overflowed_content_description = 2131886213;
			
			// aapt resource value: 0x7f120086
			public const int character_counter_pattern = 2131886214;
			
			// aapt resource value: 0x7f120087
			public const int checkout_card_brand_not_supported = 2131886215;
			
			// aapt resource value: 0x7f120088
			public const int checkout_card_expiry_date_hint = 2131886216;
			
			// aapt resource value: 0x7f120089
			public const int checkout_card_expiry_date_optional_hint = 2131886217;
			
			// aapt resource value: 0x7f12008a
			public const int checkout_card_formatted_brand_name_not_supported = 2131886218;
			
			// aapt resource value: 0x7f12008b
			public const int checkout_card_holder_hint = 2131886219;
			
			// aapt resource value: 0x7f12008c
			public const int checkout_card_installments_option_one_time = 2131886220;
			
			// aapt resource value: 0x7f12008d
			public const int checkout_card_installments_option_regular = 2131886221;
			
			// aapt resource value: 0x7f12008e
			public const int checkout_card_installments_option_revolving = 2131886222;
			
			// aapt resource value: 0x7f12008f
			public const int checkout_card_installments_title = 2131886223;
			
			// aapt resource value: 0x7f120090
			public const int checkout_card_number_hint = 2131886224;
			
			// aapt resource value: 0x7f120091
			public const int checkout_card_number_not_valid = 2131886225;
			
			// aapt resource value: 0x7f120092
			public const int checkout_card_postal_code_hint = 2131886226;
			
			// aapt resource value: 0x7f120093
			public const int checkout_card_postal_not_valid = 2131886227;
			
			// aapt resource value: 0x7f120094
			public const int checkout_card_security_code_hint = 2131886228;
			
			// aapt resource value: 0x7f120095
			public const int checkout_card_security_code_optional_hint = 2131886229;
			
			// aapt resource value: 0x7f120096
			public const int checkout_expiry_date_not_valid = 2131886230;
			
			// aapt resource value: 0x7f120097
			public const int checkout_holder_name_not_valid = 2131886231;
			
			// aapt resource value: 0x7f120098
			public const int checkout_kcp_birth_date_or_tax_number_hint = 2131886232;
			
			// aapt resource value: 0x7f120099
			public const int checkout_kcp_birth_date_or_tax_number_invalid = 2131886233;
			
			// aapt resource value: 0x7f12009a
			public const int checkout_kcp_password_hint = 2131886234;
			
			// aapt resource value: 0x7f12009b
			public const int checkout_kcp_password_invalid = 2131886235;
			
			// aapt resource value: 0x7f12009c
			public const int checkout_kcp_tax_number_hint = 2131886236;
			
			// aapt resource value: 0x7f12009d
			public const int checkout_security_code_not_valid = 2131886237;
			
			// aapt resource value: 0x7f12009e
			public const int checkout_social_security_number_hint = 2131886238;
			
			// aapt resource value: 0x7f12009f
			public const int checkout_social_security_number_not_valid = 2131886239;
			
			// aapt resource value: 0x7f1200a0
			public const int chip_text = 2131886240;
			
			// aapt resource value: 0x7f1200a1
			public const int clear_text_end_icon_content_description = 2131886241;
			
			// aapt resource value: 0x7f1200a2
			public const int common_google_play_services_enable_button = 2131886242;
			
			// aapt resource value: 0x7f1200a3
			public const int common_google_play_services_enable_text = 2131886243;
			
			// aapt resource value: 0x7f1200a4
			public const int common_google_play_services_enable_title = 2131886244;
			
			// aapt resource value: 0x7f1200a5
			public const int common_google_play_services_install_button = 2131886245;
			
			// aapt resource value: 0x7f1200a6
			public const int common_google_play_services_install_text = 2131886246;
			
			// aapt resource value: 0x7f1200a7
			public const int common_google_play_services_install_title = 2131886247;
			
			// aapt resource value: 0x7f1200a8
			public const int common_google_play_services_notification_channel_name = 2131886248;
			
			// aapt resource value: 0x7f1200a9
			public const int common_google_play_services_notification_ticker = 2131886249;
			
			// aapt resource value: 0x7f1200aa
			public const int common_google_play_services_unknown_issue = 2131886250;
			
			// aapt resource value: 0x7f1200ab
			public const int common_google_play_services_unsupported_text = 2131886251;
			
			// aapt resource value: 0x7f1200ac
			public const int common_google_play_services_update_button = 2131886252;
			
			// aapt resource value: 0x7f1200ad
			public const int common_google_play_services_update_text = 2131886253;
			
			// aapt resource value: 0x7f1200ae
			public const int common_google_play_services_update_title = 2131886254;
			
			// aapt resource value: 0x7f1200af
			public const int common_google_play_services_updating_text = 2131886255;
			
			// aapt resource value: 0x7f1200b0
			public const int common_google_play_services_wear_update_text = 2131886256;
			
			// aapt resource value: 0x7f1200b1
			public const int common_open_on_phone = 2131886257;
			
			// aapt resource value: 0x7f1200b2
			public const int common_signin_button_text = 2131886258;
			
			// aapt resource value: 0x7f1200b3
			public const int common_signin_button_text_long = 2131886259;
			
			// aapt resource value: 0x7f1200b4
			public const int confirm_device_credential_password = 2131886260;
			
			// aapt resource value: 0x7f1200b5
			public const int copy = 2131886261;
			
			// aapt resource value: 0x7f1200b6
			public const int copy_toast_msg = 2131886262;
			
			// aapt resource value: 0x7f1200b7
			public const int default_error_msg = 2131886263;
			
			// aapt resource value: 0x7f1200b8
			public const int default_web_client_id = 2131886264;
			
			// aapt resource value: 0x7f120054
			public const int DisableFooterTag = 2131886164;
			
			// aapt resource value: 0x7f1200b9
			public const int error_icon_content_description = 2131886265;
			
			// aapt resource value: 0x7f1200ba
			public const int expand_button_title = 2131886266;
			
			// aapt resource value: 0x7f1200bb
			public const int exposed_dropdown_menu_content_description = 2131886267;
			
			// aapt resource value: 0x7f1200bc
			public const int fab_transformation_scrim_behavior = 2131886268;
			
			// aapt resource value: 0x7f1200bd
			public const int fab_transformation_sheet_behavior = 2131886269;
			
			// aapt resource value: 0x7f1200be
			public const int fallback_menu_item_copy_link = 2131886270;
			
			// aapt resource value: 0x7f1200bf
			public const int fallback_menu_item_open_in_browser = 2131886271;
			
			// aapt resource value: 0x7f1200c0
			public const int fallback_menu_item_share_link = 2131886272;
			
			// aapt resource value: 0x7f1200c1
			public const int fcm_fallback_notification_channel_label = 2131886273;
			
			// aapt resource value: 0x7f1200c2
			public const int fingerprint_dialog_touch_sensor = 2131886274;
			
			// aapt resource value: 0x7f1200c3
			public const int fingerprint_error_hw_not_available = 2131886275;
			
			// aapt resource value: 0x7f1200c4
			public const int fingerprint_error_hw_not_present = 2131886276;
			
			// aapt resource value: 0x7f1200c5
			public const int fingerprint_error_lockout = 2131886277;
			
			// aapt resource value: 0x7f1200c6
			public const int fingerprint_error_no_fingerprints = 2131886278;
			
			// aapt resource value: 0x7f1200c7
			public const int fingerprint_error_user_canceled = 2131886279;
			
			// aapt resource value: 0x7f1200c8
			public const int fingerprint_not_recognized = 2131886280;
			
			// aapt resource value: 0x7f1200c9
			public const int firebase_database_url = 2131886281;
			
			// aapt resource value: 0x7f1200ca
			public const int gcm_defaultSenderId = 2131886282;
			
			// aapt resource value: 0x7f1200cb
			public const int generic_error_no_device_credential = 2131886283;
			
			// aapt resource value: 0x7f1200cc
			public const int generic_error_no_keyguard = 2131886284;
			
			// aapt resource value: 0x7f1200cd
			public const int generic_error_user_canceled = 2131886285;
			
			// aapt resource value: 0x7f1200ce
			public const int google_api_key = 2131886286;
			
			// aapt resource value: 0x7f1200cf
			public const int google_app_id = 2131886287;
			
			// aapt resource value: 0x7f1200d0
			public const int google_crash_reporting_api_key = 2131886288;
			
			// aapt resource value: 0x7f1200d1
			public const int google_storage_bucket = 2131886289;
			
			// aapt resource value: 0x7f1200d2
			public const int hide_bottom_view_on_scroll_behavior = 2131886290;
			
			// aapt resource value: 0x7f1200d3
			public const int icon_content_description = 2131886291;
			
			// aapt resource value: 0x7f1200d4
			public const int item_view_role_description = 2131886292;
			
			// aapt resource value: 0x7f1200d5
			public const int library_name = 2131886293;
			
			// aapt resource value: 0x7f120055
			public const int Lithium_formButtonText = 2131886165;
			
			// aapt resource value: 0x7f120056
			public const int Lithium_formErrorText = 2131886166;
			
			// aapt resource value: 0x7f120057
			public const int Lithium_formHeaderText = 2131886167;
			
			// aapt resource value: 0x7f120058
			public const int Lithium_formRequestText = 2131886168;
			
			// aapt resource value: 0x7f120059
			public const int Lithium_formResponseText = 2131886169;
			
			// aapt resource value: 0x7f12005a
			public const int Lithium_formSubmit = 2131886170;
			
			// aapt resource value: 0x7f1200d6
			public const int material_clock_display_divider = 2131886294;
			
			// aapt resource value: 0x7f1200d7
			public const int material_clock_toggle_content_description = 2131886295;
			
			// aapt resource value: 0x7f1200d8
			public const int material_hour_selection = 2131886296;
			
			// aapt resource value: 0x7f1200d9
			public const int material_hour_suffix = 2131886297;
			
			// aapt resource value: 0x7f1200da
			public const int material_minute_selection = 2131886298;
			
			// aapt resource value: 0x7f1200db
			public const int material_minute_suffix = 2131886299;
			
			// aapt resource value: 0x7f1200dc
			public const int material_motion_easing_accelerated = 2131886300;
			
			// aapt resource value: 0x7f1200dd
			public const int material_motion_easing_decelerated = 2131886301;
			
			// aapt resource value: 0x7f1200de
			public const int material_motion_easing_emphasized = 2131886302;
			
			// aapt resource value: 0x7f1200df
			public const int material_motion_easing_linear = 2131886303;
			
			// aapt resource value: 0x7f1200e0
			public const int material_motion_easing_standard = 2131886304;
			
			// aapt resource value: 0x7f1200e1
			public const int material_slider_range_end = 2131886305;
			
			// aapt resource value: 0x7f1200e2
			public const int material_slider_range_start = 2131886306;
			
			// aapt resource value: 0x7f1200e3
			public const int material_timepicker_am = 2131886307;
			
			// aapt resource value: 0x7f1200e4
			public const int material_timepicker_clock_mode_description = 2131886308;
			
			// aapt resource value: 0x7f1200e5
			public const int material_timepicker_hour = 2131886309;
			
			// aapt resource value: 0x7f1200e6
			public const int material_timepicker_minute = 2131886310;
			
			// aapt resource value: 0x7f1200e7
			public const int material_timepicker_pm = 2131886311;
			
			// aapt resource value: 0x7f1200e8
			public const int material_timepicker_select_time = 2131886312;
			
			// aapt resource value: 0x7f1200e9
			public const int material_timepicker_text_input_mode_description = 2131886313;
			
			// aapt resource value: 0x7f1200ea
			public const int mtrl_badge_numberless_content_description = 2131886314;
			
			// aapt resource value: 0x7f1200eb
			public const int mtrl_chip_close_icon_content_description = 2131886315;
			
			// aapt resource value: 0x7f1200ec
			public const int mtrl_exceed_max_badge_number_content_description = 2131886316;
			
			// aapt resource value: 0x7f1200ed
			public const int mtrl_exceed_max_badge_number_suffix = 2131886317;
			
			// aapt resource value: 0x7f1200ee
			public const int mtrl_picker_a11y_next_month = 2131886318;
			
			// aapt resource value: 0x7f1200ef
			public const int mtrl_picker_a11y_prev_month = 2131886319;
			
			// aapt resource value: 0x7f1200f0
			public const int mtrl_picker_announce_current_selection = 2131886320;
			
			// aapt resource value: 0x7f1200f1
			public const int mtrl_picker_cancel = 2131886321;
			
			// aapt resource value: 0x7f1200f2
			public const int mtrl_picker_confirm = 2131886322;
			
			// aapt resource value: 0x7f1200f3
			public const int mtrl_picker_date_header_selected = 2131886323;
			
			// aapt resource value: 0x7f1200f4
			public const int mtrl_picker_date_header_title = 2131886324;
			
			// aapt resource value: 0x7f1200f5
			public const int mtrl_picker_date_header_unselected = 2131886325;
			
			// aapt resource value: 0x7f1200f6
			public const int mtrl_picker_day_of_week_column_header = 2131886326;
			
			// aapt resource value: 0x7f1200f7
			public const int mtrl_picker_invalid_format = 2131886327;
			
			// aapt resource value: 0x7f1200f8
			public const int mtrl_picker_invalid_format_example = 2131886328;
			
			// aapt resource value: 0x7f1200f9
			public const int mtrl_picker_invalid_format_use = 2131886329;
			
			// aapt resource value: 0x7f1200fa
			public const int mtrl_picker_invalid_range = 2131886330;
			
			// aapt resource value: 0x7f1200fb
			public const int mtrl_picker_navigate_to_year_description = 2131886331;
			
			// aapt resource value: 0x7f1200fc
			public const int mtrl_picker_out_of_range = 2131886332;
			
			// aapt resource value: 0x7f1200fd
			public const int mtrl_picker_range_header_only_end_selected = 2131886333;
			
			// aapt resource value: 0x7f1200fe
			public const int mtrl_picker_range_header_only_start_selected = 2131886334;
			
			// aapt resource value: 0x7f1200ff
			public const int mtrl_picker_range_header_selected = 2131886335;
			
			// aapt resource value: 0x7f120100
			public const int mtrl_picker_range_header_title = 2131886336;
			
			// aapt resource value: 0x7f120101
			public const int mtrl_picker_range_header_unselected = 2131886337;
			
			// aapt resource value: 0x7f120102
			public const int mtrl_picker_save = 2131886338;
			
			// aapt resource value: 0x7f120103
			public const int mtrl_picker_text_input_date_hint = 2131886339;
			
			// aapt resource value: 0x7f120104
			public const int mtrl_picker_text_input_date_range_end_hint = 2131886340;
			
			// aapt resource value: 0x7f120105
			public const int mtrl_picker_text_input_date_range_start_hint = 2131886341;
			
			// aapt resource value: 0x7f120106
			public const int mtrl_picker_text_input_day_abbr = 2131886342;
			
			// aapt resource value: 0x7f120107
			public const int mtrl_picker_text_input_month_abbr = 2131886343;
			
			// aapt resource value: 0x7f120108
			public const int mtrl_picker_text_input_year_abbr = 2131886344;
			
			// aapt resource value: 0x7f120109
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131886345;
			
			// aapt resource value: 0x7f12010a
			public const int mtrl_picker_toggle_to_day_selection = 2131886346;
			
			// aapt resource value: 0x7f12010b
			public const int mtrl_picker_toggle_to_text_input_mode = 2131886347;
			
			// aapt resource value: 0x7f12010c
			public const int mtrl_picker_toggle_to_year_selection = 2131886348;
			
			// aapt resource value: 0x7f12010d
			public const int not_set = 2131886349;
			
			// aapt resource value: 0x7f12010e
			public const int onfido_accessibility_liveness_confirmation_view = 2131886350;
			
			// aapt resource value: 0x7f12010f
			public const int onfido_allow = 2131886351;
			
			// aapt resource value: 0x7f120110
			public const int onfido_app_title_country_select = 2131886352;
			
			// aapt resource value: 0x7f120111
			public const int onfido_app_title_country_select_search = 2131886353;
			
			// aapt resource value: 0x7f120112
			public const int onfido_app_title_doc_capture_id_it = 2131886354;
			
			// aapt resource value: 0x7f120113
			public const int onfido_app_title_doc_capture_id_za = 2131886355;
			
			// aapt resource value: 0x7f120114
			public const int onfido_app_title_doc_capture_license_de = 2131886356;
			
			// aapt resource value: 0x7f120115
			public const int onfido_app_title_doc_capture_license_fr = 2131886357;
			
			// aapt resource value: 0x7f120116
			public const int onfido_app_title_doc_confirmation = 2131886358;
			
			// aapt resource value: 0x7f120117
			public const int onfido_app_title_doc_select = 2131886359;
			
			// aapt resource value: 0x7f120118
			public const int onfido_app_title_doc_video_confirmation = 2131886360;
			
			// aapt resource value: 0x7f120119
			public const int onfido_app_title_permission = 2131886361;
			
			// aapt resource value: 0x7f12011a
			public const int onfido_app_title_selfie_confirmation = 2131886362;
			
			// aapt resource value: 0x7f12011b
			public const int onfido_app_title_selfie_intro = 2131886363;
			
			// aapt resource value: 0x7f12011c
			public const int onfido_app_title_user_consent = 2131886364;
			
			// aapt resource value: 0x7f12011d
			public const int onfido_app_title_video_confirmation = 2131886365;
			
			// aapt resource value: 0x7f12011e
			public const int onfido_app_title_video_intro = 2131886366;
			
			// aapt resource value: 0x7f12011f
			public const int onfido_app_title_welcome = 2131886367;
			
			// aapt resource value: 0x7f120120
			public const int onfido_avc_confirmation_button_primary_upload = 2131886368;
			
			// aapt resource value: 0x7f120121
			public const int onfido_avc_confirmation_left_side_complete_accessibility = 2131886369;
			
			// aapt resource value: 0x7f120122
			public const int onfido_avc_confirmation_right_side_complete_accessibility = 2131886370;
			
			// aapt resource value: 0x7f120123
			public const int onfido_avc_confirmation_subtitle = 2131886371;
			
			// aapt resource value: 0x7f120124
			public const int onfido_avc_confirmation_title = 2131886372;
			
			// aapt resource value: 0x7f120125
			public const int onfido_avc_connection_error_button_primary_reload = 2131886373;
			
			// aapt resource value: 0x7f120126
			public const int onfido_avc_connection_error_button_primary_retry_upload = 2131886374;
			
			// aapt resource value: 0x7f120127
			public const int onfido_avc_connection_error_button_secondary_restart_recording = 2131886375;
			
			// aapt resource value: 0x7f120128
			public const int onfido_avc_connection_error_subtitle = 2131886376;
			
			// aapt resource value: 0x7f120129
			public const int onfido_avc_connection_error_title = 2131886377;
			
			// aapt resource value: 0x7f12012a
			public const int onfido_avc_face_alignment_feedback_face_aligned_accessibility = 2131886378;
			
			// aapt resource value: 0x7f12012b
			public const int onfido_avc_face_alignment_feedback_move_back = 2131886379;
			
			// aapt resource value: 0x7f12012c
			public const int onfido_avc_face_alignment_feedback_move_back_accessibility = 2131886380;
			
			// aapt resource value: 0x7f12012d
			public const int onfido_avc_face_alignment_feedback_move_closer = 2131886381;
			
			// aapt resource value: 0x7f12012e
			public const int onfido_avc_face_alignment_feedback_move_closer_accessibility = 2131886382;
			
			// aapt resource value: 0x7f120131
			public const int onfido_avc_face_alignment_feedback_not_centered = 2131886385;
			
			// aapt resource value: 0x7f12012f
			public const int onfido_avc_face_alignment_feedback_no_face_detected = 2131886383;
			
			// aapt resource value: 0x7f120130
			public const int onfido_avc_face_alignment_feedback_no_face_detected_accessibility = 2131886384;
			
			// aapt resource value: 0x7f120132
			public const int onfido_avc_face_alignment_title = 2131886386;
			
			// aapt resource value: 0x7f120133
			public const int onfido_avc_face_alignment_title_accessibility = 2131886387;
			
			// aapt resource value: 0x7f120134
			public const int onfido_avc_face_capture_alert_timeout_body = 2131886388;
			
			// aapt resource value: 0x7f120135
			public const int onfido_avc_face_capture_alert_timeout_button_primary = 2131886389;
			
			// aapt resource value: 0x7f120136
			public const int onfido_avc_face_capture_alert_timeout_title = 2131886390;
			
			// aapt resource value: 0x7f120137
			public const int onfido_avc_face_capture_alert_too_fast_body = 2131886391;
			
			// aapt resource value: 0x7f120138
			public const int onfido_avc_face_capture_alert_too_fast_button_primary = 2131886392;
			
			// aapt resource value: 0x7f120139
			public const int onfido_avc_face_capture_alert_too_fast_title = 2131886393;
			
			// aapt resource value: 0x7f12013a
			public const int onfido_avc_face_capture_frame_accessibility = 2131886394;
			
			// aapt resource value: 0x7f12013b
			public const int onfido_avc_face_capture_recording_started_accessibility = 2131886395;
			
			// aapt resource value: 0x7f12013c
			public const int onfido_avc_face_capture_title = 2131886396;
			
			// aapt resource value: 0x7f12013d
			public const int onfido_avc_face_capture_title_accessibility = 2131886397;
			
			// aapt resource value: 0x7f12013e
			public const int onfido_avc_face_capture_title_completed = 2131886398;
			
			// aapt resource value: 0x7f12013f
			public const int onfido_avc_intro_button_primary_ready = 2131886399;
			
			// aapt resource value: 0x7f120140
			public const int onfido_avc_intro_disclaimer = 2131886400;
			
			// aapt resource value: 0x7f120141
			public const int onfido_avc_intro_list_item_one = 2131886401;
			
			// aapt resource value: 0x7f120142
			public const int onfido_avc_intro_list_item_two = 2131886402;
			
			// aapt resource value: 0x7f120143
			public const int onfido_avc_intro_subtitle = 2131886403;
			
			// aapt resource value: 0x7f120144
			public const int onfido_avc_intro_title = 2131886404;
			
			// aapt resource value: 0x7f120145
			public const int onfido_avc_intro_title_accessibility = 2131886405;
			
			// aapt resource value: 0x7f120146
			public const int onfido_avc_intro_video_accessibility = 2131886406;
			
			// aapt resource value: 0x7f120147
			public const int onfido_avc_no_face_detected_button_primary_restart = 2131886407;
			
			// aapt resource value: 0x7f120148
			public const int onfido_avc_no_face_detected_list_item_eyes = 2131886408;
			
			// aapt resource value: 0x7f120149
			public const int onfido_avc_no_face_detected_list_item_face = 2131886409;
			
			// aapt resource value: 0x7f12014a
			public const int onfido_avc_no_face_detected_list_item_lighting = 2131886410;
			
			// aapt resource value: 0x7f12014b
			public const int onfido_avc_no_face_detected_list_item_mask = 2131886411;
			
			// aapt resource value: 0x7f12014c
			public const int onfido_avc_no_face_detected_title = 2131886412;
			
			// aapt resource value: 0x7f12014d
			public const int onfido_continue = 2131886413;
			
			// aapt resource value: 0x7f12014e
			public const int onfido_country_select_bottom_sheet_details = 2131886414;
			
			// aapt resource value: 0x7f12014f
			public const int onfido_country_select_bottom_sheet_link_close = 2131886415;
			
			// aapt resource value: 0x7f120150
			public const int onfido_country_select_bottom_sheet_link_doc_select = 2131886416;
			
			// aapt resource value: 0x7f120151
			public const int onfido_country_select_bottom_sheet_title = 2131886417;
			
			// aapt resource value: 0x7f120152
			public const int onfido_country_select_error_no_country_body = 2131886418;
			
			// aapt resource value: 0x7f120153
			public const int onfido_country_select_error_no_country_body_poa = 2131886419;
			
			// aapt resource value: 0x7f120154
			public const int onfido_country_select_error_no_country_title = 2131886420;
			
			// aapt resource value: 0x7f120155
			public const int onfido_country_select_list_header_all = 2131886421;
			
			// aapt resource value: 0x7f120156
			public const int onfido_country_select_list_header_suggested = 2131886422;
			
			// aapt resource value: 0x7f120206
			public const int onfido_document_select_bottom_sheet_details = 2131886598;
			
			// aapt resource value: 0x7f120207
			public const int onfido_document_video_recording_timeout = 2131886599;
			
			// aapt resource value: 0x7f120157
			public const int onfido_doc_capture_alert_glare_detail = 2131886423;
			
			// aapt resource value: 0x7f120158
			public const int onfido_doc_capture_alert_glare_title = 2131886424;
			
			// aapt resource value: 0x7f120159
			public const int onfido_doc_capture_alert_manual_capture_detail = 2131886425;
			
			// aapt resource value: 0x7f12015a
			public const int onfido_doc_capture_alert_manual_capture_title = 2131886426;
			
			// aapt resource value: 0x7f12015b
			public const int onfido_doc_capture_alert_no_barcode_detail = 2131886427;
			
			// aapt resource value: 0x7f12015c
			public const int onfido_doc_capture_alert_no_barcode_title = 2131886428;
			
			// aapt resource value: 0x7f12015d
			public const int onfido_doc_capture_alert_no_face_detail = 2131886429;
			
			// aapt resource value: 0x7f12015e
			public const int onfido_doc_capture_alert_no_face_title = 2131886430;
			
			// aapt resource value: 0x7f12015f
			public const int onfido_doc_capture_alert_no_mrz3_title = 2131886431;
			
			// aapt resource value: 0x7f120160
			public const int onfido_doc_capture_alert_no_mrz_detail = 2131886432;
			
			// aapt resource value: 0x7f120161
			public const int onfido_doc_capture_alert_no_mrz_title = 2131886433;
			
			// aapt resource value: 0x7f120162
			public const int onfido_doc_capture_button_accessibility = 2131886434;
			
			// aapt resource value: 0x7f120163
			public const int onfido_doc_capture_detail_folded_doc_back = 2131886435;
			
			// aapt resource value: 0x7f120164
			public const int onfido_doc_capture_detail_folded_doc_front = 2131886436;
			
			// aapt resource value: 0x7f120165
			public const int onfido_doc_capture_detail_generic_back = 2131886437;
			
			// aapt resource value: 0x7f120166
			public const int onfido_doc_capture_detail_generic_front = 2131886438;
			
			// aapt resource value: 0x7f120167
			public const int onfido_doc_capture_detail_id_back = 2131886439;
			
			// aapt resource value: 0x7f120168
			public const int onfido_doc_capture_detail_id_front = 2131886440;
			
			// aapt resource value: 0x7f120169
			public const int onfido_doc_capture_detail_license_back = 2131886441;
			
			// aapt resource value: 0x7f12016a
			public const int onfido_doc_capture_detail_license_front = 2131886442;
			
			// aapt resource value: 0x7f12016b
			public const int onfido_doc_capture_detail_passport = 2131886443;
			
			// aapt resource value: 0x7f12016c
			public const int onfido_doc_capture_detail_permit_back = 2131886444;
			
			// aapt resource value: 0x7f12016d
			public const int onfido_doc_capture_detail_permit_front = 2131886445;
			
			// aapt resource value: 0x7f12016e
			public const int onfido_doc_capture_detail_permit_work_back = 2131886446;
			
			// aapt resource value: 0x7f12016f
			public const int onfido_doc_capture_detail_permit_work_front = 2131886447;
			
			// aapt resource value: 0x7f120170
			public const int onfido_doc_capture_detail_visa_back = 2131886448;
			
			// aapt resource value: 0x7f120171
			public const int onfido_doc_capture_detail_visa_front = 2131886449;
			
			// aapt resource value: 0x7f120172
			public const int onfido_doc_capture_frame_accessibility = 2131886450;
			
			// aapt resource value: 0x7f120173
			public const int onfido_doc_capture_frame_accessibility_dl_back_auto = 2131886451;
			
			// aapt resource value: 0x7f120174
			public const int onfido_doc_capture_frame_accessibility_dl_back_manual = 2131886452;
			
			// aapt resource value: 0x7f120175
			public const int onfido_doc_capture_frame_accessibility_dl_de_back_manual = 2131886453;
			
			// aapt resource value: 0x7f120176
			public const int onfido_doc_capture_frame_accessibility_dl_de_front_manual = 2131886454;
			
			// aapt resource value: 0x7f120179
			public const int onfido_doc_capture_frame_accessibility_dl_front_auto = 2131886457;
			
			// aapt resource value: 0x7f12017a
			public const int onfido_doc_capture_frame_accessibility_dl_front_manual = 2131886458;
			
			// aapt resource value: 0x7f120177
			public const int onfido_doc_capture_frame_accessibility_dl_fr_back_manual = 2131886455;
			
			// aapt resource value: 0x7f120178
			public const int onfido_doc_capture_frame_accessibility_dl_fr_front_manual = 2131886456;
			
			// aapt resource value: 0x7f12017b
			public const int onfido_doc_capture_frame_accessibility_ic_back_manual = 2131886459;
			
			// aapt resource value: 0x7f12017c
			public const int onfido_doc_capture_frame_accessibility_ic_front_manual = 2131886460;
			
			// aapt resource value: 0x7f12017d
			public const int onfido_doc_capture_frame_accessibility_ic_it_back_manual = 2131886461;
			
			// aapt resource value: 0x7f12017e
			public const int onfido_doc_capture_frame_accessibility_ic_it_front_manual = 2131886462;
			
			// aapt resource value: 0x7f12017f
			public const int onfido_doc_capture_frame_accessibility_ic_za_back_manual = 2131886463;
			
			// aapt resource value: 0x7f120180
			public const int onfido_doc_capture_frame_accessibility_ic_za_front_manual = 2131886464;
			
			// aapt resource value: 0x7f120181
			public const int onfido_doc_capture_frame_accessibility_pp_auto = 2131886465;
			
			// aapt resource value: 0x7f120182
			public const int onfido_doc_capture_frame_accessibility_pp_cover_manual = 2131886466;
			
			// aapt resource value: 0x7f120183
			public const int onfido_doc_capture_frame_accessibility_pp_manual = 2131886467;
			
			// aapt resource value: 0x7f120184
			public const int onfido_doc_capture_frame_accessibility_rp_back_manual = 2131886468;
			
			// aapt resource value: 0x7f120185
			public const int onfido_doc_capture_frame_accessibility_rp_front_manual = 2131886469;
			
			// aapt resource value: 0x7f120186
			public const int onfido_doc_capture_frame_success_accessibility = 2131886470;
			
			// aapt resource value: 0x7f120187
			public const int onfido_doc_capture_header_capturing = 2131886471;
			
			// aapt resource value: 0x7f120188
			public const int onfido_doc_capture_header_folded_doc_back = 2131886472;
			
			// aapt resource value: 0x7f120189
			public const int onfido_doc_capture_header_folded_doc_front = 2131886473;
			
			// aapt resource value: 0x7f12018a
			public const int onfido_doc_capture_header_generic_back = 2131886474;
			
			// aapt resource value: 0x7f12018b
			public const int onfido_doc_capture_header_generic_front = 2131886475;
			
			// aapt resource value: 0x7f12018c
			public const int onfido_doc_capture_header_id_back = 2131886476;
			
			// aapt resource value: 0x7f12018d
			public const int onfido_doc_capture_header_id_front = 2131886477;
			
			// aapt resource value: 0x7f12018e
			public const int onfido_doc_capture_header_license_back = 2131886478;
			
			// aapt resource value: 0x7f12018f
			public const int onfido_doc_capture_header_license_back_auto = 2131886479;
			
			// aapt resource value: 0x7f120190
			public const int onfido_doc_capture_header_license_front = 2131886480;
			
			// aapt resource value: 0x7f120191
			public const int onfido_doc_capture_header_license_front_auto = 2131886481;
			
			// aapt resource value: 0x7f120192
			public const int onfido_doc_capture_header_live_guidance_distance_close = 2131886482;
			
			// aapt resource value: 0x7f120193
			public const int onfido_doc_capture_header_live_guidance_distance_close_accessibility = 2131886483;
			
			// aapt resource value: 0x7f120194
			public const int onfido_doc_capture_header_live_guidance_distance_far = 2131886484;
			
			// aapt resource value: 0x7f120195
			public const int onfido_doc_capture_header_live_guidance_distance_far_accessibility = 2131886485;
			
			// aapt resource value: 0x7f120196
			public const int onfido_doc_capture_header_live_guidance_distance_ok = 2131886486;
			
			// aapt resource value: 0x7f120197
			public const int onfido_doc_capture_header_live_guidance_distance_ok_accessibility = 2131886487;
			
			// aapt resource value: 0x7f120198
			public const int onfido_doc_capture_header_live_guidance_doc_position_ok = 2131886488;
			
			// aapt resource value: 0x7f120199
			public const int onfido_doc_capture_header_live_guidance_doc_position_ok_accessibility = 2131886489;
			
			// aapt resource value: 0x7f12019a
			public const int onfido_doc_capture_header_live_guidance_doc_slightly_high = 2131886490;
			
			// aapt resource value: 0x7f12019b
			public const int onfido_doc_capture_header_live_guidance_doc_slightly_high_accessibility = 2131886491;
			
			// aapt resource value: 0x7f12019c
			public const int onfido_doc_capture_header_live_guidance_doc_slightly_low = 2131886492;
			
			// aapt resource value: 0x7f12019d
			public const int onfido_doc_capture_header_live_guidance_doc_slightly_low_accessibility = 2131886493;
			
			// aapt resource value: 0x7f12019e
			public const int onfido_doc_capture_header_live_guidance_doc_too_high = 2131886494;
			
			// aapt resource value: 0x7f12019f
			public const int onfido_doc_capture_header_live_guidance_doc_too_high_accessibility = 2131886495;
			
			// aapt resource value: 0x7f1201a0
			public const int onfido_doc_capture_header_live_guidance_doc_too_left = 2131886496;
			
			// aapt resource value: 0x7f1201a1
			public const int onfido_doc_capture_header_live_guidance_doc_too_left_accessibility = 2131886497;
			
			// aapt resource value: 0x7f1201a2
			public const int onfido_doc_capture_header_live_guidance_doc_too_low = 2131886498;
			
			// aapt resource value: 0x7f1201a3
			public const int onfido_doc_capture_header_live_guidance_doc_too_low_accessibility = 2131886499;
			
			// aapt resource value: 0x7f1201a4
			public const int onfido_doc_capture_header_live_guidance_doc_too_right = 2131886500;
			
			// aapt resource value: 0x7f1201a5
			public const int onfido_doc_capture_header_live_guidance_doc_too_right_accessibility = 2131886501;
			
			// aapt resource value: 0x7f1201a6
			public const int onfido_doc_capture_header_live_guidance_intro_doc_back = 2131886502;
			
			// aapt resource value: 0x7f1201a7
			public const int onfido_doc_capture_header_live_guidance_intro_doc_back_accessibility = 2131886503;
			
			// aapt resource value: 0x7f1201a8
			public const int onfido_doc_capture_header_live_guidance_intro_doc_front = 2131886504;
			
			// aapt resource value: 0x7f1201a9
			public const int onfido_doc_capture_header_live_guidance_intro_doc_front_accessibility = 2131886505;
			
			// aapt resource value: 0x7f1201aa
			public const int onfido_doc_capture_header_live_guidance_intro_pp_photo = 2131886506;
			
			// aapt resource value: 0x7f1201ab
			public const int onfido_doc_capture_header_live_guidance_intro_pp_photo_accessibility = 2131886507;
			
			// aapt resource value: 0x7f1201ac
			public const int onfido_doc_capture_header_live_guidance_no_doc = 2131886508;
			
			// aapt resource value: 0x7f1201ad
			public const int onfido_doc_capture_header_live_guidance_no_doc_accessibility = 2131886509;
			
			// aapt resource value: 0x7f1201ae
			public const int onfido_doc_capture_header_passport = 2131886510;
			
			// aapt resource value: 0x7f1201af
			public const int onfido_doc_capture_header_passport_auto = 2131886511;
			
			// aapt resource value: 0x7f1201b0
			public const int onfido_doc_capture_header_permit_back = 2131886512;
			
			// aapt resource value: 0x7f1201b1
			public const int onfido_doc_capture_header_permit_front = 2131886513;
			
			// aapt resource value: 0x7f1201b2
			public const int onfido_doc_capture_header_permit_work_back = 2131886514;
			
			// aapt resource value: 0x7f1201b3
			public const int onfido_doc_capture_header_permit_work_front = 2131886515;
			
			// aapt resource value: 0x7f1201b5
			public const int onfido_doc_capture_header_visa_back = 2131886517;
			
			// aapt resource value: 0x7f1201b6
			public const int onfido_doc_capture_header_visa_front = 2131886518;
			
			// aapt resource value: 0x7f1201b7
			public const int onfido_doc_capture_prompt_button_card = 2131886519;
			
			// aapt resource value: 0x7f1201b8
			public const int onfido_doc_capture_prompt_button_paper = 2131886520;
			
			// aapt resource value: 0x7f1201b9
			public const int onfido_doc_capture_prompt_title_id = 2131886521;
			
			// aapt resource value: 0x7f1201ba
			public const int onfido_doc_capture_prompt_title_license = 2131886522;
			
			// aapt resource value: 0x7f1201bb
			public const int onfido_doc_confirmation_alert_blur_detail = 2131886523;
			
			// aapt resource value: 0x7f1201bc
			public const int onfido_doc_confirmation_alert_blur_title = 2131886524;
			
			// aapt resource value: 0x7f1201bd
			public const int onfido_doc_confirmation_alert_crop_detail = 2131886525;
			
			// aapt resource value: 0x7f1201be
			public const int onfido_doc_confirmation_alert_crop_title = 2131886526;
			
			// aapt resource value: 0x7f1201bf
			public const int onfido_doc_confirmation_alert_multi_face_detail = 2131886527;
			
			// aapt resource value: 0x7f1201c0
			public const int onfido_doc_confirmation_alert_multi_face_title = 2131886528;
			
			// aapt resource value: 0x7f1201c1
			public const int onfido_doc_confirmation_alert_no_doc_detail = 2131886529;
			
			// aapt resource value: 0x7f1201c2
			public const int onfido_doc_confirmation_alert_no_doc_title = 2131886530;
			
			// aapt resource value: 0x7f1201c3
			public const int onfido_doc_confirmation_body = 2131886531;
			
			// aapt resource value: 0x7f1201c4
			public const int onfido_doc_confirmation_body_folded_doc = 2131886532;
			
			// aapt resource value: 0x7f1201c5
			public const int onfido_doc_confirmation_body_generic = 2131886533;
			
			// aapt resource value: 0x7f1201c6
			public const int onfido_doc_confirmation_body_visa = 2131886534;
			
			// aapt resource value: 0x7f1201c7
			public const int onfido_doc_confirmation_button_primary_barcode = 2131886535;
			
			// aapt resource value: 0x7f1201c8
			public const int onfido_doc_confirmation_button_primary_folded_doc = 2131886536;
			
			// aapt resource value: 0x7f1201c9
			public const int onfido_doc_confirmation_button_primary_generic = 2131886537;
			
			// aapt resource value: 0x7f1201ca
			public const int onfido_doc_confirmation_button_primary_id = 2131886538;
			
			// aapt resource value: 0x7f1201cb
			public const int onfido_doc_confirmation_button_primary_license = 2131886539;
			
			// aapt resource value: 0x7f1201cc
			public const int onfido_doc_confirmation_button_primary_passport = 2131886540;
			
			// aapt resource value: 0x7f1201cd
			public const int onfido_doc_confirmation_button_primary_permit = 2131886541;
			
			// aapt resource value: 0x7f1201ce
			public const int onfido_doc_confirmation_button_primary_permit_work = 2131886542;
			
			// aapt resource value: 0x7f1201cf
			public const int onfido_doc_confirmation_button_primary_visa = 2131886543;
			
			// aapt resource value: 0x7f1201d0
			public const int onfido_doc_confirmation_button_secondary_folded_doc = 2131886544;
			
			// aapt resource value: 0x7f1201d1
			public const int onfido_doc_confirmation_button_secondary_generic = 2131886545;
			
			// aapt resource value: 0x7f1201d2
			public const int onfido_doc_confirmation_button_secondary_id = 2131886546;
			
			// aapt resource value: 0x7f1201d3
			public const int onfido_doc_confirmation_button_secondary_license = 2131886547;
			
			// aapt resource value: 0x7f1201d4
			public const int onfido_doc_confirmation_button_secondary_passport = 2131886548;
			
			// aapt resource value: 0x7f1201d5
			public const int onfido_doc_confirmation_button_secondary_permit = 2131886549;
			
			// aapt resource value: 0x7f1201d6
			public const int onfido_doc_confirmation_button_secondary_permit_work = 2131886550;
			
			// aapt resource value: 0x7f1201d7
			public const int onfido_doc_confirmation_button_secondary_visa = 2131886551;
			
			// aapt resource value: 0x7f1201d8
			public const int onfido_doc_confirmation_image_accessibility = 2131886552;
			
			// aapt resource value: 0x7f1201d9
			public const int onfido_doc_id_details = 2131886553;
			
			// aapt resource value: 0x7f1201da
			public const int onfido_doc_licence_details = 2131886554;
			
			// aapt resource value: 0x7f1201db
			public const int onfido_doc_passport_details = 2131886555;
			
			// aapt resource value: 0x7f1201dc
			public const int onfido_doc_permit_details = 2131886556;
			
			// aapt resource value: 0x7f1201dd
			public const int onfido_doc_select_button_bank_statement = 2131886557;
			
			// aapt resource value: 0x7f1201de
			public const int onfido_doc_select_button_bank_statement_non_uk = 2131886558;
			
			// aapt resource value: 0x7f1201df
			public const int onfido_doc_select_button_benefits_letter = 2131886559;
			
			// aapt resource value: 0x7f1201e0
			public const int onfido_doc_select_button_benefits_letter_detail = 2131886560;
			
			// aapt resource value: 0x7f1201e1
			public const int onfido_doc_select_button_bill = 2131886561;
			
			// aapt resource value: 0x7f1201e2
			public const int onfido_doc_select_button_bill_detail = 2131886562;
			
			// aapt resource value: 0x7f1201e3
			public const int onfido_doc_select_button_bill_detail_all = 2131886563;
			
			// aapt resource value: 0x7f1201e4
			public const int onfido_doc_select_button_id = 2131886564;
			
			// aapt resource value: 0x7f1201e5
			public const int onfido_doc_select_button_license = 2131886565;
			
			// aapt resource value: 0x7f1201e6
			public const int onfido_doc_select_button_passport = 2131886566;
			
			// aapt resource value: 0x7f1201e7
			public const int onfido_doc_select_button_permit = 2131886567;
			
			// aapt resource value: 0x7f1201e8
			public const int onfido_doc_select_button_tax_letter = 2131886568;
			
			// aapt resource value: 0x7f1201e9
			public const int onfido_doc_select_button_visa = 2131886569;
			
			// aapt resource value: 0x7f1201ea
			public const int onfido_doc_select_button_work_permit = 2131886570;
			
			// aapt resource value: 0x7f1201eb
			public const int onfido_doc_select_extra_estatements_ok = 2131886571;
			
			// aapt resource value: 0x7f1201ec
			public const int onfido_doc_select_extra_no_mobile = 2131886572;
			
			// aapt resource value: 0x7f1201ed
			public const int onfido_doc_select_section_header_country = 2131886573;
			
			// aapt resource value: 0x7f1201ee
			public const int onfido_doc_select_section_header_doc_type = 2131886574;
			
			// aapt resource value: 0x7f1201ef
			public const int onfido_doc_select_section_input_placeholder_country = 2131886575;
			
			// aapt resource value: 0x7f1201f0
			public const int onfido_doc_select_section_input_placeholder_country_copy = 2131886576;
			
			// aapt resource value: 0x7f1201f1
			public const int onfido_doc_select_subtitle = 2131886577;
			
			// aapt resource value: 0x7f1201f2
			public const int onfido_doc_select_subtitle_country = 2131886578;
			
			// aapt resource value: 0x7f1201f3
			public const int onfido_doc_select_subtitle_entire_page = 2131886579;
			
			// aapt resource value: 0x7f1201f4
			public const int onfido_doc_select_subtitle_front_back = 2131886580;
			
			// aapt resource value: 0x7f1201f5
			public const int onfido_doc_select_subtitle_photo_page = 2131886581;
			
			// aapt resource value: 0x7f1201f6
			public const int onfido_doc_select_subtitle_poa = 2131886582;
			
			// aapt resource value: 0x7f1201f7
			public const int onfido_doc_select_title = 2131886583;
			
			// aapt resource value: 0x7f1201f8
			public const int onfido_doc_upload_progress_label = 2131886584;
			
			// aapt resource value: 0x7f1201f9
			public const int onfido_doc_video_capture_button_primary_fallback = 2131886585;
			
			// aapt resource value: 0x7f1201fa
			public const int onfido_doc_video_capture_button_primary_fallback_end = 2131886586;
			
			// aapt resource value: 0x7f1201fb
			public const int onfido_doc_video_capture_detail_step2 = 2131886587;
			
			// aapt resource value: 0x7f1201fc
			public const int onfido_doc_video_capture_header = 2131886588;
			
			// aapt resource value: 0x7f1201fd
			public const int onfido_doc_video_capture_header_paper_doc_step2 = 2131886589;
			
			// aapt resource value: 0x7f1201fe
			public const int onfido_doc_video_capture_header_passport = 2131886590;
			
			// aapt resource value: 0x7f1201ff
			public const int onfido_doc_video_capture_header_passport_progress = 2131886591;
			
			// aapt resource value: 0x7f120200
			public const int onfido_doc_video_capture_header_step1 = 2131886592;
			
			// aapt resource value: 0x7f120201
			public const int onfido_doc_video_capture_header_step2 = 2131886593;
			
			// aapt resource value: 0x7f120202
			public const int onfido_doc_video_capture_prompt_detail_timeout = 2131886594;
			
			// aapt resource value: 0x7f120203
			public const int onfido_doc_video_capture_stepper = 2131886595;
			
			// aapt resource value: 0x7f120204
			public const int onfido_doc_video_capture_success_accessibility = 2131886596;
			
			// aapt resource value: 0x7f120205
			public const int onfido_doc_video_confirmation_button_secondary = 2131886597;
			
			// aapt resource value: 0x7f120208
			public const int onfido_empty_string = 2131886600;
			
			// aapt resource value: 0x7f120209
			public const int onfido_face_tracking_timeout_button_retry = 2131886601;
			
			// aapt resource value: 0x7f12020a
			public const int onfido_font_button = 2131886602;
			
			// aapt resource value: 0x7f12020b
			public const int onfido_font_family_medium = 2131886603;
			
			// aapt resource value: 0x7f12020c
			public const int onfido_font_toolbar_title = 2131886604;
			
			// aapt resource value: 0x7f12020d
			public const int onfido_generic_back = 2131886605;
			
			// aapt resource value: 0x7f120217
			public const int onfido_generic_errors_geoblocked_error_instruction = 2131886615;
			
			// aapt resource value: 0x7f120218
			public const int onfido_generic_errors_geoblocked_error_message = 2131886616;
			
			// aapt resource value: 0x7f12020e
			public const int onfido_generic_error_camera_unavailable = 2131886606;
			
			// aapt resource value: 0x7f12020f
			public const int onfido_generic_error_camera_used_by_other_app = 2131886607;
			
			// aapt resource value: 0x7f120210
			public const int onfido_generic_error_detail = 2131886608;
			
			// aapt resource value: 0x7f120211
			public const int onfido_generic_error_doc_capture = 2131886609;
			
			// aapt resource value: 0x7f120212
			public const int onfido_generic_error_face_capture = 2131886610;
			
			// aapt resource value: 0x7f120213
			public const int onfido_generic_error_network_detail = 2131886611;
			
			// aapt resource value: 0x7f120214
			public const int onfido_generic_error_network_title = 2131886612;
			
			// aapt resource value: 0x7f120215
			public const int onfido_generic_error_title = 2131886613;
			
			// aapt resource value: 0x7f120216
			public const int onfido_generic_error_video_capture = 2131886614;
			
			// aapt resource value: 0x7f120219
			public const int onfido_generic_loading = 2131886617;
			
			// aapt resource value: 0x7f12021a
			public const int onfido_generic_uploading = 2131886618;
			
			// aapt resource value: 0x7f12021b
			public const int onfido_label_doc_type_driving_license_short = 2131886619;
			
			// aapt resource value: 0x7f12021c
			public const int onfido_label_doc_type_residence_permit_short = 2131886620;
			
			// aapt resource value: 0x7f12021d
			public const int onfido_liveness_fetch_challenge_error_description = 2131886621;
			
			// aapt resource value: 0x7f12021e
			public const int onfido_liveness_intro_loading_video = 2131886622;
			
			// aapt resource value: 0x7f12021f
			public const int onfido_locale = 2131886623;
			
			// aapt resource value: 0x7f120220
			public const int onfido_nfc_fail_button_primary_card = 2131886624;
			
			// aapt resource value: 0x7f120221
			public const int onfido_nfc_fail_button_primary_passport = 2131886625;
			
			// aapt resource value: 0x7f120222
			public const int onfido_nfc_fail_button_secondary_card = 2131886626;
			
			// aapt resource value: 0x7f120223
			public const int onfido_nfc_fail_button_secondary_passport = 2131886627;
			
			// aapt resource value: 0x7f120224
			public const int onfido_nfc_fail_list_item_keep_contact_card = 2131886628;
			
			// aapt resource value: 0x7f120225
			public const int onfido_nfc_fail_list_item_keep_contact_passport = 2131886629;
			
			// aapt resource value: 0x7f120226
			public const int onfido_nfc_fail_list_item_remove_cover_card = 2131886630;
			
			// aapt resource value: 0x7f120227
			public const int onfido_nfc_fail_list_item_remove_cover_passport = 2131886631;
			
			// aapt resource value: 0x7f120228
			public const int onfido_nfc_fail_title_card = 2131886632;
			
			// aapt resource value: 0x7f120229
			public const int onfido_nfc_fail_title_passport = 2131886633;
			
			// aapt resource value: 0x7f12022a
			public const int onfido_nfc_intro_button_primary_card = 2131886634;
			
			// aapt resource value: 0x7f12022b
			public const int onfido_nfc_intro_button_primary_passport = 2131886635;
			
			// aapt resource value: 0x7f12022c
			public const int onfido_nfc_intro_carousel_body_dont_move = 2131886636;
			
			// aapt resource value: 0x7f12022d
			public const int onfido_nfc_intro_carousel_body_last_page = 2131886637;
			
			// aapt resource value: 0x7f12022e
			public const int onfido_nfc_intro_carousel_body_lay_flat = 2131886638;
			
			// aapt resource value: 0x7f12022f
			public const int onfido_nfc_intro_carousel_body_phone_top = 2131886639;
			
			// aapt resource value: 0x7f120230
			public const int onfido_nfc_intro_carousel_body_remove_cover = 2131886640;
			
			// aapt resource value: 0x7f120231
			public const int onfido_nfc_intro_sheet_fail_instructions_card = 2131886641;
			
			// aapt resource value: 0x7f120232
			public const int onfido_nfc_intro_sheet_fail_instructions_passport = 2131886642;
			
			// aapt resource value: 0x7f120233
			public const int onfido_nfc_intro_sheet_fail_subtitle_card = 2131886643;
			
			// aapt resource value: 0x7f120234
			public const int onfido_nfc_intro_sheet_fail_subtitle_passport = 2131886644;
			
			// aapt resource value: 0x7f120235
			public const int onfido_nfc_intro_sheet_header_fail_card = 2131886645;
			
			// aapt resource value: 0x7f120236
			public const int onfido_nfc_intro_sheet_header_fail_passport = 2131886646;
			
			// aapt resource value: 0x7f120237
			public const int onfido_nfc_intro_sheet_header_ready_card = 2131886647;
			
			// aapt resource value: 0x7f120238
			public const int onfido_nfc_intro_sheet_header_ready_passport = 2131886648;
			
			// aapt resource value: 0x7f12023a
			public const int onfido_nfc_intro_sheet_header_scanning = 2131886650;
			
			// aapt resource value: 0x7f120239
			public const int onfido_nfc_intro_sheet_header_scan_retry = 2131886649;
			
			// aapt resource value: 0x7f12023b
			public const int onfido_nfc_intro_sheet_ready_subtitle_card = 2131886651;
			
			// aapt resource value: 0x7f12023c
			public const int onfido_nfc_intro_sheet_ready_subtitle_passport = 2131886652;
			
			// aapt resource value: 0x7f12023d
			public const int onfido_nfc_intro_sheet_scanning_subtitle = 2131886653;
			
			// aapt resource value: 0x7f12023e
			public const int onfido_nfc_intro_subtitle_card = 2131886654;
			
			// aapt resource value: 0x7f12023f
			public const int onfido_nfc_intro_subtitle_passport = 2131886655;
			
			// aapt resource value: 0x7f120240
			public const int onfido_nfc_intro_title_card = 2131886656;
			
			// aapt resource value: 0x7f120241
			public const int onfido_nfc_intro_title_passport = 2131886657;
			
			// aapt resource value: 0x7f120242
			public const int onfido_nfc_permission_button_primary = 2131886658;
			
			// aapt resource value: 0x7f120243
			public const int onfido_nfc_permission_list_item_nfc = 2131886659;
			
			// aapt resource value: 0x7f120244
			public const int onfido_nfc_permission_subtitle = 2131886660;
			
			// aapt resource value: 0x7f120245
			public const int onfido_nfc_permission_title = 2131886661;
			
			// aapt resource value: 0x7f120246
			public const int onfido_nfc_select_body_card = 2131886662;
			
			// aapt resource value: 0x7f120247
			public const int onfido_nfc_select_body_passport = 2131886663;
			
			// aapt resource value: 0x7f120248
			public const int onfido_nfc_select_button_primary_card = 2131886664;
			
			// aapt resource value: 0x7f120249
			public const int onfido_nfc_select_button_primary_passport = 2131886665;
			
			// aapt resource value: 0x7f12024a
			public const int onfido_nfc_select_button_secondary_card = 2131886666;
			
			// aapt resource value: 0x7f12024b
			public const int onfido_nfc_select_button_secondary_passport = 2131886667;
			
			// aapt resource value: 0x7f12024c
			public const int onfido_nfc_select_subtitle_card = 2131886668;
			
			// aapt resource value: 0x7f12024d
			public const int onfido_nfc_select_subtitle_passport = 2131886669;
			
			// aapt resource value: 0x7f12024e
			public const int onfido_nfc_select_title_card = 2131886670;
			
			// aapt resource value: 0x7f12024f
			public const int onfido_nfc_select_title_passport = 2131886671;
			
			// aapt resource value: 0x7f120250
			public const int onfido_nfc_sheet_ready_button_secondary = 2131886672;
			
			// aapt resource value: 0x7f120251
			public const int onfido_nfc_sheet_ready_subtitle = 2131886673;
			
			// aapt resource value: 0x7f120252
			public const int onfido_nfc_sheet_scanning_button_secondary = 2131886674;
			
			// aapt resource value: 0x7f120253
			public const int onfido_nfc_sheet_scanning_instruction = 2131886675;
			
			// aapt resource value: 0x7f120254
			public const int onfido_nfc_sheet_scanning_instruction_retry = 2131886676;
			
			// aapt resource value: 0x7f120255
			public const int onfido_nfc_sheet_success_instruction = 2131886677;
			
			// aapt resource value: 0x7f120256
			public const int onfido_nfc_sheet_success_instruction_card = 2131886678;
			
			// aapt resource value: 0x7f120257
			public const int onfido_nfc_sheet_success_subtitle = 2131886679;
			
			// aapt resource value: 0x7f120258
			public const int onfido_ok = 2131886680;
			
			// aapt resource value: 0x7f120259
			public const int onfido_outro_body = 2131886681;
			
			// aapt resource value: 0x7f12025a
			public const int onfido_outro_button_primary = 2131886682;
			
			// aapt resource value: 0x7f12025b
			public const int onfido_outro_title = 2131886683;
			
			// aapt resource value: 0x7f12025c
			public const int onfido_permission_body_both = 2131886684;
			
			// aapt resource value: 0x7f12025d
			public const int onfido_permission_body_cam = 2131886685;
			
			// aapt resource value: 0x7f12025e
			public const int onfido_permission_body_mic = 2131886686;
			
			// aapt resource value: 0x7f12025f
			public const int onfido_permission_body_video = 2131886687;
			
			// aapt resource value: 0x7f120260
			public const int onfido_permission_button_primary_both = 2131886688;
			
			// aapt resource value: 0x7f120261
			public const int onfido_permission_button_primary_cam = 2131886689;
			
			// aapt resource value: 0x7f120262
			public const int onfido_permission_button_primary_mic = 2131886690;
			
			// aapt resource value: 0x7f120263
			public const int onfido_permission_recovery_body_both = 2131886691;
			
			// aapt resource value: 0x7f120264
			public const int onfido_permission_recovery_body_cam = 2131886692;
			
			// aapt resource value: 0x7f120265
			public const int onfido_permission_recovery_body_mic = 2131886693;
			
			// aapt resource value: 0x7f120266
			public const int onfido_permission_recovery_button_primary = 2131886694;
			
			// aapt resource value: 0x7f120267
			public const int onfido_permission_recovery_button_secondary_both = 2131886695;
			
			// aapt resource value: 0x7f120268
			public const int onfido_permission_recovery_button_secondary_cam = 2131886696;
			
			// aapt resource value: 0x7f120269
			public const int onfido_permission_recovery_button_secondary_mic = 2131886697;
			
			// aapt resource value: 0x7f12026a
			public const int onfido_permission_recovery_extra_instructions_both = 2131886698;
			
			// aapt resource value: 0x7f12026b
			public const int onfido_permission_recovery_extra_instructions_cam = 2131886699;
			
			// aapt resource value: 0x7f12026c
			public const int onfido_permission_recovery_extra_instructions_mic = 2131886700;
			
			// aapt resource value: 0x7f12026d
			public const int onfido_permission_recovery_list_item_action_both = 2131886701;
			
			// aapt resource value: 0x7f12026e
			public const int onfido_permission_recovery_list_item_action_cam = 2131886702;
			
			// aapt resource value: 0x7f12026f
			public const int onfido_permission_recovery_list_item_action_mic = 2131886703;
			
			// aapt resource value: 0x7f120270
			public const int onfido_permission_recovery_list_item_how_to_both = 2131886704;
			
			// aapt resource value: 0x7f120271
			public const int onfido_permission_recovery_list_item_how_to_cam = 2131886705;
			
			// aapt resource value: 0x7f120272
			public const int onfido_permission_recovery_list_item_how_to_mic = 2131886706;
			
			// aapt resource value: 0x7f120273
			public const int onfido_permission_recovery_subtitle_both = 2131886707;
			
			// aapt resource value: 0x7f120274
			public const int onfido_permission_recovery_subtitle_cam = 2131886708;
			
			// aapt resource value: 0x7f120275
			public const int onfido_permission_recovery_subtitle_mic = 2131886709;
			
			// aapt resource value: 0x7f120276
			public const int onfido_permission_recovery_subtitle_video = 2131886710;
			
			// aapt resource value: 0x7f120277
			public const int onfido_permission_recovery_title_both = 2131886711;
			
			// aapt resource value: 0x7f120278
			public const int onfido_permission_recovery_title_cam = 2131886712;
			
			// aapt resource value: 0x7f120279
			public const int onfido_permission_recovery_title_mic = 2131886713;
			
			// aapt resource value: 0x7f12027a
			public const int onfido_permission_subtitle_both = 2131886714;
			
			// aapt resource value: 0x7f12027b
			public const int onfido_permission_subtitle_cam = 2131886715;
			
			// aapt resource value: 0x7f12027c
			public const int onfido_permission_subtitle_mic = 2131886716;
			
			// aapt resource value: 0x7f12027d
			public const int onfido_permission_subtitle_video = 2131886717;
			
			// aapt resource value: 0x7f12027e
			public const int onfido_permission_title_both = 2131886718;
			
			// aapt resource value: 0x7f12027f
			public const int onfido_permission_title_cam = 2131886719;
			
			// aapt resource value: 0x7f120280
			public const int onfido_permission_title_mic = 2131886720;
			
			// aapt resource value: 0x7f120281
			public const int onfido_poa_capture_choose_another = 2131886721;
			
			// aapt resource value: 0x7f120282
			public const int onfido_poa_capture_confirm = 2131886722;
			
			// aapt resource value: 0x7f120283
			public const int onfido_poa_capture_enlarge = 2131886723;
			
			// aapt resource value: 0x7f120284
			public const int onfido_poa_capture_enlarge_close = 2131886724;
			
			// aapt resource value: 0x7f120285
			public const int onfido_poa_capture_enlarge_move = 2131886725;
			
			// aapt resource value: 0x7f120286
			public const int onfido_poa_capture_instructions = 2131886726;
			
			// aapt resource value: 0x7f120287
			public const int onfido_poa_capture_redo = 2131886727;
			
			// aapt resource value: 0x7f120288
			public const int onfido_poa_country_not_found = 2131886728;
			
			// aapt resource value: 0x7f12028a
			public const int onfido_poa_document_submission_empty = 2131886730;
			
			// aapt resource value: 0x7f120289
			public const int onfido_poa_doc_capture_empty = 2131886729;
			
			// aapt resource value: 0x7f12028b
			public const int onfido_poa_err_invalid_file_message = 2131886731;
			
			// aapt resource value: 0x7f12028c
			public const int onfido_poa_err_invalid_file_ok = 2131886732;
			
			// aapt resource value: 0x7f12028d
			public const int onfido_poa_err_invalid_file_title = 2131886733;
			
			// aapt resource value: 0x7f12028e
			public const int onfido_poa_guidance_instructions_address = 2131886734;
			
			// aapt resource value: 0x7f12028f
			public const int onfido_poa_guidance_instructions_full_name = 2131886735;
			
			// aapt resource value: 0x7f120290
			public const int onfido_poa_guidance_instructions_issue_date = 2131886736;
			
			// aapt resource value: 0x7f120291
			public const int onfido_poa_guidance_instructions_label = 2131886737;
			
			// aapt resource value: 0x7f120292
			public const int onfido_poa_guidance_instructions_logo = 2131886738;
			
			// aapt resource value: 0x7f120293
			public const int onfido_poa_guidance_subtitle_bank_statement = 2131886739;
			
			// aapt resource value: 0x7f120294
			public const int onfido_poa_guidance_subtitle_benefits_letter = 2131886740;
			
			// aapt resource value: 0x7f120295
			public const int onfido_poa_guidance_subtitle_bill = 2131886741;
			
			// aapt resource value: 0x7f120296
			public const int onfido_poa_guidance_subtitle_tax_letter = 2131886742;
			
			// aapt resource value: 0x7f120297
			public const int onfido_poa_intro_button_primary = 2131886743;
			
			// aapt resource value: 0x7f120298
			public const int onfido_poa_intro_list_matches_signup = 2131886744;
			
			// aapt resource value: 0x7f120299
			public const int onfido_poa_intro_list_most_recent = 2131886745;
			
			// aapt resource value: 0x7f12029a
			public const int onfido_poa_intro_list_shows_address = 2131886746;
			
			// aapt resource value: 0x7f12029b
			public const int onfido_poa_intro_subtitle = 2131886747;
			
			// aapt resource value: 0x7f12029c
			public const int onfido_poa_intro_title = 2131886748;
			
			// aapt resource value: 0x7f12029d
			public const int onfido_poa_select_document_details_upload_text = 2131886749;
			
			// aapt resource value: 0x7f12029e
			public const int onfido_poa_type_selection_title = 2131886750;
			
			// aapt resource value: 0x7f12029f
			public const int onfido_poa_type_selection_title_uk = 2131886751;
			
			// aapt resource value: 0x7f1202a0
			public const int onfido_poa_upload_instructions_take_photo_button = 2131886752;
			
			// aapt resource value: 0x7f1202a1
			public const int onfido_poa_upload_instructions_upload_button = 2131886753;
			
			// aapt resource value: 0x7f1202a2
			public const int onfido_poa_welcome_text = 2131886754;
			
			// aapt resource value: 0x7f1202a3
			public const int onfido_powered_by = 2131886755;
			
			// aapt resource value: 0x7f1202a7
			public const int onfido_selfie_capture_body = 2131886759;
			
			// aapt resource value: 0x7f1202a8
			public const int onfido_selfie_capture_button_accessibility = 2131886760;
			
			// aapt resource value: 0x7f1202a9
			public const int onfido_selfie_capture_frame_accessibility = 2131886761;
			
			// aapt resource value: 0x7f1202aa
			public const int onfido_selfie_confirmation_alert_no_face_detail = 2131886762;
			
			// aapt resource value: 0x7f1202ab
			public const int onfido_selfie_confirmation_alert_no_face_title = 2131886763;
			
			// aapt resource value: 0x7f1202ac
			public const int onfido_selfie_confirmation_body = 2131886764;
			
			// aapt resource value: 0x7f1202ad
			public const int onfido_selfie_confirmation_button_primary = 2131886765;
			
			// aapt resource value: 0x7f1202ae
			public const int onfido_selfie_confirmation_button_secondary = 2131886766;
			
			// aapt resource value: 0x7f1202af
			public const int onfido_selfie_confirmation_image_accessibility = 2131886767;
			
			// aapt resource value: 0x7f1202b0
			public const int onfido_selfie_intro_button_primary = 2131886768;
			
			// aapt resource value: 0x7f1202b1
			public const int onfido_selfie_intro_list_item_face_forward = 2131886769;
			
			// aapt resource value: 0x7f1202b2
			public const int onfido_selfie_intro_list_item_no_glasses = 2131886770;
			
			// aapt resource value: 0x7f1202b3
			public const int onfido_selfie_intro_subtitle = 2131886771;
			
			// aapt resource value: 0x7f1202b4
			public const int onfido_selfie_intro_title = 2131886772;
			
			// aapt resource value: 0x7f1202b5
			public const int onfido_tag_main_content_title = 2131886773;
			
			// aapt resource value: 0x7f1202b6
			public const int onfido_user_consent_button_primary = 2131886774;
			
			// aapt resource value: 0x7f1202b7
			public const int onfido_user_consent_button_secondary = 2131886775;
			
			// aapt resource value: 0x7f1202b8
			public const int onfido_user_consent_prompt_button_primary = 2131886776;
			
			// aapt resource value: 0x7f1202b9
			public const int onfido_user_consent_prompt_button_secondary = 2131886777;
			
			// aapt resource value: 0x7f1202ba
			public const int onfido_user_consent_prompt_no_consent_detail = 2131886778;
			
			// aapt resource value: 0x7f1202bb
			public const int onfido_user_consent_prompt_no_consent_title = 2131886779;
			
			// aapt resource value: 0x7f1202bc
			public const int onfido_video_capture_alert_wrong_side = 2131886780;
			
			// aapt resource value: 0x7f1202bd
			public const int onfido_video_capture_body = 2131886781;
			
			// aapt resource value: 0x7f1202be
			public const int onfido_video_capture_button_primary_fallback = 2131886782;
			
			// aapt resource value: 0x7f1202bf
			public const int onfido_video_capture_button_primary_finish = 2131886783;
			
			// aapt resource value: 0x7f1202c0
			public const int onfido_video_capture_button_primary_start = 2131886784;
			
			// aapt resource value: 0x7f1202c1
			public const int onfido_video_capture_error_storage_detail = 2131886785;
			
			// aapt resource value: 0x7f1202c2
			public const int onfido_video_capture_error_storage_title = 2131886786;
			
			// aapt resource value: 0x7f1202c3
			public const int onfido_video_capture_frame_accessibility = 2131886787;
			
			// aapt resource value: 0x7f1202c4
			public const int onfido_video_capture_frame_success_accessibility = 2131886788;
			
			// aapt resource value: 0x7f1202c5
			public const int onfido_video_capture_header_challenge_digit_instructions = 2131886789;
			
			// aapt resource value: 0x7f1202c6
			public const int onfido_video_capture_header_challenge_digit_instructions_accessibility = 2131886790;
			
			// aapt resource value: 0x7f1202c7
			public const int onfido_video_capture_header_challenge_turn_forward = 2131886791;
			
			// aapt resource value: 0x7f1202c8
			public const int onfido_video_capture_header_challenge_turn_instructions_accessibility = 2131886792;
			
			// aapt resource value: 0x7f1202c9
			public const int onfido_video_capture_header_challenge_turn_left = 2131886793;
			
			// aapt resource value: 0x7f1202ca
			public const int onfido_video_capture_header_challenge_turn_left_accessibility = 2131886794;
			
			// aapt resource value: 0x7f1202cb
			public const int onfido_video_capture_header_challenge_turn_right = 2131886795;
			
			// aapt resource value: 0x7f1202cc
			public const int onfido_video_capture_header_challenge_turn_right_accessibility = 2131886796;
			
			// aapt resource value: 0x7f1202cd
			public const int onfido_video_capture_header_extra_instructions_accessibility = 2131886797;
			
			// aapt resource value: 0x7f1202ce
			public const int onfido_video_capture_prompt_button_primary_network_timeout = 2131886798;
			
			// aapt resource value: 0x7f1202cf
			public const int onfido_video_capture_prompt_button_restart = 2131886799;
			
			// aapt resource value: 0x7f1202d0
			public const int onfido_video_capture_prompt_button_timeout = 2131886800;
			
			// aapt resource value: 0x7f1202d1
			public const int onfido_video_capture_prompt_detail_restart = 2131886801;
			
			// aapt resource value: 0x7f1202d2
			public const int onfido_video_capture_prompt_detail_timeout = 2131886802;
			
			// aapt resource value: 0x7f1202d3
			public const int onfido_video_capture_prompt_header_restart = 2131886803;
			
			// aapt resource value: 0x7f1202d4
			public const int onfido_video_capture_prompt_network_timeout_title = 2131886804;
			
			// aapt resource value: 0x7f1202d5
			public const int onfido_video_capture_prompt_title_timeout = 2131886805;
			
			// aapt resource value: 0x7f1202d6
			public const int onfido_video_capture_turn_success_accessibility = 2131886806;
			
			// aapt resource value: 0x7f1202d7
			public const int onfido_video_confirmation_body = 2131886807;
			
			// aapt resource value: 0x7f1202d8
			public const int onfido_video_confirmation_button_audio_unmute = 2131886808;
			
			// aapt resource value: 0x7f1202d9
			public const int onfido_video_confirmation_button_play_and_pause_accessibility = 2131886809;
			
			// aapt resource value: 0x7f1202da
			public const int onfido_video_confirmation_button_primary = 2131886810;
			
			// aapt resource value: 0x7f1202db
			public const int onfido_video_confirmation_button_secondary = 2131886811;
			
			// aapt resource value: 0x7f1202dc
			public const int onfido_video_confirmation_error_media_player = 2131886812;
			
			// aapt resource value: 0x7f1202dd
			public const int onfido_video_confirmation_error_no_video = 2131886813;
			
			// aapt resource value: 0x7f1202de
			public const int onfido_video_confirmation_video_accessibility = 2131886814;
			
			// aapt resource value: 0x7f1202df
			public const int onfido_video_intro_button_pause_accessibility = 2131886815;
			
			// aapt resource value: 0x7f1202e0
			public const int onfido_video_intro_button_play_accessibility = 2131886816;
			
			// aapt resource value: 0x7f1202e1
			public const int onfido_video_intro_button_primary = 2131886817;
			
			// aapt resource value: 0x7f1202e2
			public const int onfido_video_intro_error_load_offline = 2131886818;
			
			// aapt resource value: 0x7f1202e3
			public const int onfido_video_intro_error_network = 2131886819;
			
			// aapt resource value: 0x7f1202e4
			public const int onfido_video_intro_list_item_move_speak = 2131886820;
			
			// aapt resource value: 0x7f1202e5
			public const int onfido_video_intro_list_item_time_limit_copy = 2131886821;
			
			// aapt resource value: 0x7f1202e6
			public const int onfido_video_intro_prompt_button_primary_reload_player = 2131886822;
			
			// aapt resource value: 0x7f1202e7
			public const int onfido_video_intro_subtitle = 2131886823;
			
			// aapt resource value: 0x7f1202e8
			public const int onfido_video_intro_title = 2131886824;
			
			// aapt resource value: 0x7f1202e9
			public const int onfido_video_intro_video_accessibility = 2131886825;
			
			// aapt resource value: 0x7f1202ea
			public const int onfido_welcome_button_primary = 2131886826;
			
			// aapt resource value: 0x7f1202eb
			public const int onfido_welcome_button_primary_doc = 2131886827;
			
			// aapt resource value: 0x7f1202ec
			public const int onfido_welcome_list_header = 2131886828;
			
			// aapt resource value: 0x7f1202ed
			public const int onfido_welcome_list_header_doc_video = 2131886829;
			
			// aapt resource value: 0x7f1202ee
			public const int onfido_welcome_list_header_photo = 2131886830;
			
			// aapt resource value: 0x7f1202ef
			public const int onfido_welcome_list_header_record = 2131886831;
			
			// aapt resource value: 0x7f1202f0
			public const int onfido_welcome_list_item_doc = 2131886832;
			
			// aapt resource value: 0x7f1202f1
			public const int onfido_welcome_list_item_doc_generic = 2131886833;
			
			// aapt resource value: 0x7f1202f2
			public const int onfido_welcome_list_item_doc_photo = 2131886834;
			
			// aapt resource value: 0x7f1202f3
			public const int onfido_welcome_list_item_doc_video = 2131886835;
			
			// aapt resource value: 0x7f1202f4
			public const int onfido_welcome_list_item_doc_video_flash = 2131886836;
			
			// aapt resource value: 0x7f1202f5
			public const int onfido_welcome_list_item_doc_video_timeout = 2131886837;
			
			// aapt resource value: 0x7f1202f6
			public const int onfido_welcome_list_item_face_generic = 2131886838;
			
			// aapt resource value: 0x7f1202f7
			public const int onfido_welcome_list_item_face_photo = 2131886839;
			
			// aapt resource value: 0x7f1202f8
			public const int onfido_welcome_list_item_face_video = 2131886840;
			
			// aapt resource value: 0x7f1202f9
			public const int onfido_welcome_list_item_selfie = 2131886841;
			
			// aapt resource value: 0x7f1202fa
			public const int onfido_welcome_list_item_video = 2131886842;
			
			// aapt resource value: 0x7f1202fb
			public const int onfido_welcome_subtitle = 2131886843;
			
			// aapt resource value: 0x7f1202fc
			public const int onfido_welcome_title = 2131886844;
			
			// aapt resource value: 0x7f1202fd
			public const int password_toggle_content_description = 2131886845;
			
			// aapt resource value: 0x7f1202fe
			public const int path_password_eye = 2131886846;
			
			// aapt resource value: 0x7f1202ff
			public const int path_password_eye_mask_strike_through = 2131886847;
			
			// aapt resource value: 0x7f120300
			public const int path_password_eye_mask_visible = 2131886848;
			
			// aapt resource value: 0x7f120301
			public const int path_password_strike_through = 2131886849;
			
			// aapt resource value: 0x7f120302
			public const int place_autocomplete_clear_button = 2131886850;
			
			// aapt resource value: 0x7f120303
			public const int place_autocomplete_search_hint = 2131886851;
			
			// aapt resource value: 0x7f120304
			public const int preference_copied = 2131886852;
			
			// aapt resource value: 0x7f120305
			public const int project_id = 2131886853;
			
			// aapt resource value: 0x7f120306
			public const int q = 2131886854;
			
			// aapt resource value: 0x7f120307
			public const int qualtrics_channel_description = 2131886855;
			
			// aapt resource value: 0x7f120308
			public const int qualtrics_channel_name = 2131886856;
			
			// aapt resource value: 0x7f120309
			public const int qualtrics_dialog_text = 2131886857;
			
			// aapt resource value: 0x7f12030a
			public const int quarter = 2131886858;
			
			// aapt resource value: 0x7f12030b
			public const int search_menu_title = 2131886859;
			
			// aapt resource value: 0x7f12030f
			public const int sfchart_close_label = 2131886863;
			
			// aapt resource value: 0x7f120310
			public const int sfchart_decrease_label = 2131886864;
			
			// aapt resource value: 0x7f120311
			public const int sfchart_high_label = 2131886865;
			
			// aapt resource value: 0x7f120312
			public const int sfchart_increase_label = 2131886866;
			
			// aapt resource value: 0x7f120313
			public const int sfchart_low_label = 2131886867;
			
			// aapt resource value: 0x7f120314
			public const int sfchart_maximum_label = 2131886868;
			
			// aapt resource value: 0x7f12030c
			public const int sfchart_Median_label = 2131886860;
			
			// aapt resource value: 0x7f120315
			public const int sfchart_minimum_label = 2131886869;
			
			// aapt resource value: 0x7f120316
			public const int sfchart_open_label = 2131886870;
			
			// aapt resource value: 0x7f120317
			public const int sfchart_others_label = 2131886871;
			
			// aapt resource value: 0x7f12030d
			public const int sfchart_Q1_label = 2131886861;
			
			// aapt resource value: 0x7f12030e
			public const int sfchart_Q3_label = 2131886862;
			
			// aapt resource value: 0x7f120318
			public const int sfchart_total_label = 2131886872;
			
			// aapt resource value: 0x7f12031a
			public const int sfpdfviewer_annotationsbackbutton = 2131886874;
			
			// aapt resource value: 0x7f12031b
			public const int sfpdfviewer_annotationsbutton = 2131886875;
			
			// aapt resource value: 0x7f12031c
			public const int sfpdfviewer_arrowbackbutton = 2131886876;
			
			// aapt resource value: 0x7f12031d
			public const int sfpdfviewer_arrowbutton = 2131886877;
			
			// aapt resource value: 0x7f12031e
			public const int sfpdfviewer_bookmarkbackbutton = 2131886878;
			
			// aapt resource value: 0x7f12031f
			public const int sfpdfviewer_bookmarkbutton = 2131886879;
			
			// aapt resource value: 0x7f120320
			public const int sfpdfviewer_bookmarkclosebutton = 2131886880;
			
			// aapt resource value: 0x7f120321
			public const int sfpdfviewer_button_color_cyan = 2131886881;
			
			// aapt resource value: 0x7f120322
			public const int sfpdfviewer_button_color_green = 2131886882;
			
			// aapt resource value: 0x7f120323
			public const int sfpdfviewer_button_color_red = 2131886883;
			
			// aapt resource value: 0x7f120324
			public const int sfpdfviewer_button_color_yellow = 2131886884;
			
			// aapt resource value: 0x7f120325
			public const int sfpdfviewer_button_thicknessfive = 2131886885;
			
			// aapt resource value: 0x7f120326
			public const int sfpdfviewer_button_thicknessnine = 2131886886;
			
			// aapt resource value: 0x7f120327
			public const int sfpdfviewer_button_thicknessone = 2131886887;
			
			// aapt resource value: 0x7f120328
			public const int sfpdfviewer_button_thicknessseven = 2131886888;
			
			// aapt resource value: 0x7f120329
			public const int sfpdfviewer_button_thicknessthree = 2131886889;
			
			// aapt resource value: 0x7f12032a
			public const int sfpdfviewer_cancel = 2131886890;
			
			// aapt resource value: 0x7f12032b
			public const int sfpdfviewer_cancelsearchbutton = 2131886891;
			
			// aapt resource value: 0x7f12032c
			public const int sfpdfviewer_clearsearchbutton = 2131886892;
			
			// aapt resource value: 0x7f12032d
			public const int sfpdfviewer_colorbutton = 2131886893;
			
			// aapt resource value: 0x7f12032e
			public const int sfpdfviewer_continousModeIcon = 2131886894;
			
			// aapt resource value: 0x7f12032f
			public const int sfpdfviewer_copy = 2131886895;
			
			// aapt resource value: 0x7f120330
			public const int sfpdfviewer_deletebutton = 2131886896;
			
			// aapt resource value: 0x7f120331
			public const int sfpdfviewer_editbutton = 2131886897;
			
			// aapt resource value: 0x7f120332
			public const int sfpdfviewer_ellipsebackbutton = 2131886898;
			
			// aapt resource value: 0x7f120333
			public const int sfpdfviewer_ellipsebutton = 2131886899;
			
			// aapt resource value: 0x7f120334
			public const int sfpdfviewer_error = 2131886900;
			
			// aapt resource value: 0x7f120335
			public const int sfpdfviewer_fontsizebutton = 2131886901;
			
			// aapt resource value: 0x7f120337
			public const int sfpdfviewer_freeeditplaceholdertext = 2131886903;
			
			// aapt resource value: 0x7f12033a
			public const int sfpdfviewer_freetextbackbutton = 2131886906;
			
			// aapt resource value: 0x7f120336
			public const int sfpdfviewer_freeTextbutton = 2131886902;
			
			// aapt resource value: 0x7f120338
			public const int sfpdfviewer_freetext_cancelbutton = 2131886904;
			
			// aapt resource value: 0x7f120339
			public const int sfpdfviewer_freetext_donebutton = 2131886905;
			
			// aapt resource value: 0x7f12033b
			public const int sfpdfviewer_highlight = 2131886907;
			
			// aapt resource value: 0x7f12033c
			public const int sfpdfviewer_highlighttextbackbutton = 2131886908;
			
			// aapt resource value: 0x7f12033d
			public const int sfpdfviewer_highlighttextbutton = 2131886909;
			
			// aapt resource value: 0x7f12033e
			public const int sfpdfviewer_hyperlink_cancel = 2131886910;
			
			// aapt resource value: 0x7f12033f
			public const int sfpdfviewer_hyperlink_message = 2131886911;
			
			// aapt resource value: 0x7f120340
			public const int sfpdfviewer_hyperlink_open = 2131886912;
			
			// aapt resource value: 0x7f120341
			public const int sfpdfviewer_hyperlink_title = 2131886913;
			
			// aapt resource value: 0x7f120345
			public const int sfpdfviewer_inkbackbutton = 2131886917;
			
			// aapt resource value: 0x7f120346
			public const int sfpdfviewer_inkbutton = 2131886918;
			
			// aapt resource value: 0x7f120342
			public const int sfpdfviewer_ink_redobutton = 2131886914;
			
			// aapt resource value: 0x7f120343
			public const int sfpdfviewer_ink_savebutton = 2131886915;
			
			// aapt resource value: 0x7f120344
			public const int sfpdfviewer_ink_undobutton = 2131886916;
			
			// aapt resource value: 0x7f120347
			public const int sfpdfviewer_invalid_page_message = 2131886919;
			
			// aapt resource value: 0x7f120348
			public const int sfpdfviewer_linebackbutton = 2131886920;
			
			// aapt resource value: 0x7f120349
			public const int sfpdfviewer_linebutton = 2131886921;
			
			// aapt resource value: 0x7f12034e
			public const int sfpdfviewer_moreoptionsbutton = 2131886926;
			
			// aapt resource value: 0x7f12034a
			public const int sfpdfviewer_moreoptions_printbutton = 2131886922;
			
			// aapt resource value: 0x7f12034b
			public const int sfpdfviewer_moreoptions_redobutton = 2131886923;
			
			// aapt resource value: 0x7f12034c
			public const int sfpdfviewer_moreoptions_savebutton = 2131886924;
			
			// aapt resource value: 0x7f12034d
			public const int sfpdfviewer_moreoptions_undobutton = 2131886925;
			
			// aapt resource value: 0x7f12034f
			public const int sfpdfviewer_nextlevelbookmarkbutton = 2131886927;
			
			// aapt resource value: 0x7f120350
			public const int sfpdfviewer_of = 2131886928;
			
			// aapt resource value: 0x7f120351
			public const int sfpdfviewer_ok = 2131886929;
			
			// aapt resource value: 0x7f120352
			public const int sfpdfviewer_opacitybutton = 2131886930;
			
			// aapt resource value: 0x7f120353
			public const int sfpdfviewer_pagenavigation_title = 2131886931;
			
			// aapt resource value: 0x7f120354
			public const int sfpdfviewer_passworddialogpassworddialogedittexthint = 2131886932;
			
			// aapt resource value: 0x7f120355
			public const int sfpdfviewer_passworddialogviewcancelbutton = 2131886933;
			
			// aapt resource value: 0x7f120356
			public const int sfpdfviewer_passworddialogviewcontent = 2131886934;
			
			// aapt resource value: 0x7f120357
			public const int sfpdfviewer_passworddialogviewerrorcontent = 2131886935;
			
			// aapt resource value: 0x7f120358
			public const int sfpdfviewer_passworddialogviewokbutton = 2131886936;
			
			// aapt resource value: 0x7f120359
			public const int sfpdfviewer_passworddialogviewtitle = 2131886937;
			
			// aapt resource value: 0x7f12035a
			public const int sfpdfviewer_previouslevebookmarkbutton = 2131886938;
			
			// aapt resource value: 0x7f12035b
			public const int sfpdfviewer_printAlertDialogMessage = 2131886939;
			
			// aapt resource value: 0x7f12035c
			public const int sfpdfviewer_printAlertDialogOkButton = 2131886940;
			
			// aapt resource value: 0x7f12035d
			public const int sfpdfviewer_printAlertDialogTitle = 2131886941;
			
			// aapt resource value: 0x7f12035e
			public const int sfpdfviewer_rectanglebackbutton = 2131886942;
			
			// aapt resource value: 0x7f12035f
			public const int sfpdfviewer_rectanglebutton = 2131886943;
			
			// aapt resource value: 0x7f120360
			public const int sfpdfviewer_searchbarplaceholdertext = 2131886944;
			
			// aapt resource value: 0x7f120361
			public const int sfpdfviewer_searchbutton = 2131886945;
			
			// aapt resource value: 0x7f120362
			public const int sfpdfviewer_searchnextbutton = 2131886946;
			
			// aapt resource value: 0x7f120363
			public const int sfpdfviewer_searchpreviousbutton = 2131886947;
			
			// aapt resource value: 0x7f120364
			public const int sfpdfviewer_shapesbackbutton = 2131886948;
			
			// aapt resource value: 0x7f120365
			public const int sfpdfviewer_shapesbutton = 2131886949;
			
			// aapt resource value: 0x7f120366
			public const int sfpdfviewer_signaturebutton = 2131886950;
			
			// aapt resource value: 0x7f120367
			public const int sfpdfviewer_signaturepad_clear = 2131886951;
			
			// aapt resource value: 0x7f120368
			public const int sfpdfviewer_signaturepad_done = 2131886952;
			
			// aapt resource value: 0x7f120369
			public const int sfpdfviewer_signaturepad_title = 2131886953;
			
			// aapt resource value: 0x7f12036a
			public const int sfpdfviewer_singlePageModeIcon = 2131886954;
			
			// aapt resource value: 0x7f12036b
			public const int sfpdfviewer_strikethrough = 2131886955;
			
			// aapt resource value: 0x7f12036c
			public const int sfpdfviewer_strikethroughtextbackbutton = 2131886956;
			
			// aapt resource value: 0x7f12036d
			public const int sfpdfviewer_strikethroughtextbutton = 2131886957;
			
			// aapt resource value: 0x7f12036e
			public const int sfpdfviewer_submit = 2131886958;
			
			// aapt resource value: 0x7f12036f
			public const int sfpdfviewer_textbackbutton = 2131886959;
			
			// aapt resource value: 0x7f120370
			public const int sfpdfviewer_textmarkupsbackbutton = 2131886960;
			
			// aapt resource value: 0x7f120319
			public const int sfpdfviewer_Textmarkupsbutton = 2131886873;
			
			// aapt resource value: 0x7f120371
			public const int sfpdfviewer_thicknessbutton = 2131886961;
			
			// aapt resource value: 0x7f120372
			public const int sfpdfviewer_underline = 2131886962;
			
			// aapt resource value: 0x7f120373
			public const int sfpdfviewer_underlinetextbackbutton = 2131886963;
			
			// aapt resource value: 0x7f120374
			public const int sfpdfviewer_underlinetextbutton = 2131886964;
			
			// aapt resource value: 0x7f120375
			public const int sfpdfviewer_viewmodebutton = 2131886965;
			
			// aapt resource value: 0x7f120376
			public const int status_bar_notification_info_overflow = 2131886966;
			
			// aapt resource value: 0x7f120377
			public const int store_payment_method = 2131886967;
			
			// aapt resource value: 0x7f120378
			public const int summary_collapsed_preference_list = 2131886968;
			
			// aapt resource value: 0x7f12005b
			public const int TitleClose = 2131886171;
			
			// aapt resource value: 0x7f12005c
			public const int TitleMore = 2131886172;
			
			// aapt resource value: 0x7f120379
			public const int title_close = 2131886969;
			
			// aapt resource value: 0x7f12037a
			public const int v7_preference_off = 2131886970;
			
			// aapt resource value: 0x7f12037b
			public const int v7_preference_on = 2131886971;
			
			// aapt resource value: 0x7f12037c
			public const int w = 2131886972;
			
			// aapt resource value: 0x7f12037d
			public const int week = 2131886973;
		}
	}
}
#pragma warning restore 1591
