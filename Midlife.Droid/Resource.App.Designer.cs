#pragma warning disable 1591

// The app's own resources that its views name (layouts, menus, view ids, dimensions) and that the
// other Resource pieces lack; written from the views' uses, numbered on from the pieces' last value
// of each type (dimensions from 0x7F070000, a type the pieces lack). The XML is in Resources/.

namespace Midlife.Droid
{
	public partial class Resource
	{
		public partial class Dimension
		{

			public const int gutter = 2131165184;

			public const int gutter_half = 2131165185;

			public const int gutter_third = 2131165186;

			public const int spacing_content_padding = 2131165187;

			public const int spacing_neg_two = 2131165188;

			public const int standard_space_content = 2131165189;
		}

		public partial class Id
		{

			public const int action_navigateback = 2131363802;

			public const int btnContinue = 2131363803;

			public const int btnOnward = 2131363804;

			public const int button_cardview_start = 2131363805;

			public const int button_onboarding_onward = 2131363806;

			public const int button_onboarding_skip = 2131363807;

			public const int button_quiz_result_card_retake = 2131363808;

			public const int button_quiz_result_card_view_result = 2131363809;

			public const int buttonHomeError = 2131363810;

			public const int buttonMotIntroDetail = 2131363811;

			public const int buttonQuizIntroContinue = 2131363812;

			public const int carousel_item_additional_info = 2131363813;

			public const int carousel_item_logo = 2131363814;

			public const int carousel_item_subtext = 2131363815;

			public const int carousel_item_text = 2131363816;

			public const int checklistEndBody = 2131363817;

			public const int checklistEndTitle = 2131363818;

			public const int checklistListFragment = 2131363819;

			public const int checklistStepChildFragment = 2131363820;

			public const int circle_indicator = 2131363821;

			public const int close = 2131363822;

			public const int fragment_container_layout = 2131363823;

			public const int groupHomeErrorMessage = 2131363824;

			public const int imageChecklistEnd = 2131363825;

			public const int imageHomeError = 2131363826;

			public const int imageQuizIntro = 2131363827;

			public const int imageview_header = 2131363828;

			public const int imageview_quiz_result_card_header = 2131363829;

			public const int labelQuizIntroDescription = 2131363830;

			public const int labelQuizIntroTitle = 2131363831;

			public const int labelQuizResultsCalculatingMessage = 2131363832;

			public const int launchButton = 2131363833;

			public const int menu_quit = 2131363834;

			public const int menuMore = 2131363835;

			public const int nextButton = 2131363836;

			public const int onward_journey = 2131363837;

			public const int progressBarHome = 2131363838;

			public const int progressCalculating = 2131363839;

			public const int quiz_results_fragment_container = 2131363840;

			public const int quiz_sectionend_image = 2131363841;

			public const int rclElements = 2131363842;

			public const int rclMore = 2131363843;

			public const int rclQuestions = 2131363844;

			public const int recyclerViewHome = 2131363845;

			public const int saveAndExitLink = 2131363846;

			public const int section_end_body = 2131363847;

			public const int section_end_button = 2131363848;

			public const int section_end_title = 2131363849;

			public const int stepCounterChecklistStep = 2131363850;

			public const int stepCounterViewQuizQuestion = 2131363851;

			public const int textLabelHomeError = 2131363852;

			public const int textMotIntroDetailTitle = 2131363853;

			public const int textview_label_card_description = 2131363854;

			public const int textview_label_card_title = 2131363855;

			public const int textview_quiz_result_card_label_title = 2131363856;

			public const int textview_quiz_result_card_label_value = 2131363857;

			public const int textview_quizresultcard_label_body = 2131363858;

			public const int toolbarHome = 2131363859;

			public const int toolbarMotIntroDetail = 2131363860;

			public const int view_pager_carousel = 2131363861;

			public const int webviewTerms = 2131363862;
		}

		public partial class Layout
		{

			public const int activity_age_selection = 2131558956;

			public const int activity_more = 2131558957;

			public const int activity_quiz_intro = 2131558958;

			public const int activity_quiz_question_layout = 2131558959;

			public const int activity_quiz_results_calculating = 2131558960;

			public const int activity_quiz_results_content = 2131558961;

			public const int activity_quiz_results_layout = 2131558962;

			public const int activity_quiz_sectionend_layout = 2131558963;

			public const int activity_terms_webview = 2131558964;

			public const int carousel_item_layout = 2131558965;

			public const int checklist_end = 2131558966;

			public const int checklist_holder_message = 2131558967;

			public const int checklist_holder_proposition = 2131558968;

			public const int checklist_overview = 2131558969;

			public const int checklist_step = 2131558970;

			public const int checklist_step_child_list = 2131558971;

			public const int element_display_data_quiz_card = 2131558972;

			public const int element_display_data_quiz_result_card = 2131558973;

			public const int element_header_data = 2131558974;

			public const int element_large_action_message = 2131558975;

			public const int element_proposition_carousel = 2131558976;

			public const int fragment_quiz_question_layout = 2131558977;

			public const int Onboarding_CarouselView = 2131558978;

			public const int view_home = 2131558979;

			public const int view_mot_intro = 2131558980;
		}

		public partial class Menu
		{

			public const int close_menu = 2131623940;

			public const int menu_home_toolbar = 2131623941;

			public const int menu_keep_progress = 2131623942;

			public const int menu_top_bar_close = 2131623943;

			public const int quiz_quit = 2131623944;
		}

		public partial class Color
		{

			public const int TextTertiary = 2131103780;

			public const int StatusErrorVariant = 2131103765;
		}

		public partial class Style
		{

			public const int BodyText_Regular_Error_Left = 2131959811;

			public const int BodyText_Regular_Standard_Left = 2131959812;

			public const int BodyText_SemiBold_Error_Left = 2131959813;

			public const int BodyText_SemiBold_Standard_Left = 2131959814;
		}
	}
}
#pragma warning restore 1591
