#pragma warning disable 1591

namespace Midlife.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Id
		{
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			// aapt resource value: 0x7f0c0009
			public const int abc_config_activityDefaultDur = 2131427337;
			
			// aapt resource value: 0x7f0c000a
			public const int abc_config_activityShortDur = 2131427338;
			
			// aapt resource value: 0x7f0c000b
			public const int app_bar_elevation_anim_duration = 2131427339;
			
			// aapt resource value: 0x7f0c000c
			public const int bottom_sheet_slide_duration = 2131427340;
			
			// aapt resource value: 0x7f0c0000
			public const int BrandMessenger_settings_hoursBetweenTimestamps = 2131427328;
			
			// aapt resource value: 0x7f0c0001
			public const int BrandMessenger_settings_inputMaxLines = 2131427329;
			
			// aapt resource value: 0x7f0c0002
			public const int BrandMessenger_settings_notificationId = 2131427330;
			
			// aapt resource value: 0x7f0c000d
			public const int cancel_button_image_alpha = 2131427341;
			
			// aapt resource value: 0x7f0c0003
			public const int CardSkeletonViewAnimationLengthInMs = 2131427331;
			
			// aapt resource value: 0x7f0c000e
			public const int config_tooltipAnimTime = 2131427342;
			
			// aapt resource value: 0x7f0c000f
			public const int design_snackbar_text_max_lines = 2131427343;
			
			// aapt resource value: 0x7f0c0010
			public const int design_tab_indicator_anim_duration_ms = 2131427344;
			
			// aapt resource value: 0x7f0c0011
			public const int google_play_services_version = 2131427345;
			
			// aapt resource value: 0x7f0c0012
			public const int hide_password_duration = 2131427346;
			
			// aapt resource value: 0x7f0c0004
			public const int LetterSpacingOverline = 2131427332;
			
			// aapt resource value: 0x7f0c0013
			public const int material_motion_duration_long_1 = 2131427347;
			
			// aapt resource value: 0x7f0c0014
			public const int material_motion_duration_long_2 = 2131427348;
			
			// aapt resource value: 0x7f0c0015
			public const int material_motion_duration_medium_1 = 2131427349;
			
			// aapt resource value: 0x7f0c0016
			public const int material_motion_duration_medium_2 = 2131427350;
			
			// aapt resource value: 0x7f0c0017
			public const int material_motion_duration_short_1 = 2131427351;
			
			// aapt resource value: 0x7f0c0018
			public const int material_motion_duration_short_2 = 2131427352;
			
			// aapt resource value: 0x7f0c0019
			public const int material_motion_path = 2131427353;
			
			// aapt resource value: 0x7f0c001a
			public const int mtrl_badge_max_character_count = 2131427354;
			
			// aapt resource value: 0x7f0c001b
			public const int mtrl_btn_anim_delay_ms = 2131427355;
			
			// aapt resource value: 0x7f0c001c
			public const int mtrl_btn_anim_duration_ms = 2131427356;
			
			// aapt resource value: 0x7f0c001d
			public const int mtrl_calendar_header_orientation = 2131427357;
			
			// aapt resource value: 0x7f0c001e
			public const int mtrl_calendar_selection_text_lines = 2131427358;
			
			// aapt resource value: 0x7f0c001f
			public const int mtrl_calendar_year_selector_span = 2131427359;
			
			// aapt resource value: 0x7f0c0020
			public const int mtrl_card_anim_delay_ms = 2131427360;
			
			// aapt resource value: 0x7f0c0021
			public const int mtrl_card_anim_duration_ms = 2131427361;
			
			// aapt resource value: 0x7f0c0022
			public const int mtrl_chip_anim_duration = 2131427362;
			
			// aapt resource value: 0x7f0c0023
			public const int mtrl_tab_indicator_anim_duration_ms = 2131427363;
			
			// aapt resource value: 0x7f0c0024
			public const int show_password_duration = 2131427364;
			
			// aapt resource value: 0x7f0c0025
			public const int status_bar_notification_info_maxnum = 2131427365;

			// aapt resource value: 0x7f0c0005
			public const int TimingDefault = 2131427333;

			// aapt resource value: 0x7f0c0006
			public const int TimingFast = 2131427334;

			// aapt resource value: 0x7f0c0007
			public const int TimingSlow = 2131427335;

			// aapt resource value: 0x7f0c0008
			public const int TooltipAnimationDuration = 2131427336;

			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Interpolator
		{
			
			// aapt resource value: 0x7f0d0000
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131492864;
			
			// aapt resource value: 0x7f0d0001
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131492865;
			
			// aapt resource value: 0x7f0d0002
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131492866;
			
			// aapt resource value: 0x7f0d0003
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131492867;
			
			// aapt resource value: 0x7f0d0004
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131492868;
			
			// aapt resource value: 0x7f0d0005
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131492869;
			
			// aapt resource value: 0x7f0d0006
			public const int fast_out_slow_in = 2131492870;
			
			// aapt resource value: 0x7f0d0007
			public const int mtrl_fast_out_linear_in = 2131492871;
			
			// aapt resource value: 0x7f0d0008
			public const int mtrl_fast_out_slow_in = 2131492872;
			
			// aapt resource value: 0x7f0d0009
			public const int mtrl_linear = 2131492873;
			
			// aapt resource value: 0x7f0d000a
			public const int mtrl_linear_out_slow_in = 2131492874;
			
			static Interpolator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator()
			{
			}
		}
	}
}
