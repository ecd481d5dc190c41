#pragma warning disable 1591

namespace NorriDor.Android {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010010
			public const int ambientEnabled = 2130771984;
			
			// aapt resource value: 0x7f010011
			public const int buttonSize = 2130771985;
			
			// aapt resource value: 0x7f010001
			public const int cameraBearing = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int cameraTargetLat = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int cameraTargetLng = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int cameraTilt = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int cameraZoom = 2130771973;
			
			// aapt resource value: 0x7f010016
			public const int circleCrop = 2130771990;
			
			// aapt resource value: 0x7f010012
			public const int colorScheme = 2130771986;
			
			// aapt resource value: 0x7f010015
			public const int imageAspectRatio = 2130771989;
			
			// aapt resource value: 0x7f010014
			public const int imageAspectRatioAdjust = 2130771988;
			
			// aapt resource value: 0x7f010006
			public const int liteMode = 2130771974;
			
			// aapt resource value: 0x7f010000
			public const int mapType = 2130771968;
			
			// aapt resource value: 0x7f010013
			public const int scopeUris = 2130771987;
			
			// aapt resource value: 0x7f010007
			public const int uiCompass = 2130771975;
			
			// aapt resource value: 0x7f01000f
			public const int uiMapToolbar = 2130771983;
			
			// aapt resource value: 0x7f010008
			public const int uiRotateGestures = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int uiScrollGestures = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int uiTiltGestures = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int uiZoomControls = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int uiZoomGestures = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int useViewLifecycle = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int zOrderOnTop = 2130771982;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f050017
			public const int balance = 2131034135;
			
			// aapt resource value: 0x7f050029
			public const int beige = 2131034153;
			
			// aapt resource value: 0x7f050012
			public const int black = 2131034130;
			
			// aapt resource value: 0x7f05002a
			public const int blue = 2131034154;
			
			// aapt resource value: 0x7f050021
			public const int btnBlue = 2131034145;
			
			// aapt resource value: 0x7f050018
			public const int buttontextcolor = 2131034136;
			
			// aapt resource value: 0x7f050008
			public const int common_action_bar_splitter = 2131034120;
			
			// aapt resource value: 0x7f050025
			public const int common_google_signin_btn_text_dark = 2131034149;
			
			// aapt resource value: 0x7f050009
			public const int common_google_signin_btn_text_dark_default = 2131034121;
			
			// aapt resource value: 0x7f05000b
			public const int common_google_signin_btn_text_dark_disabled = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int common_google_signin_btn_text_dark_focused = 2131034124;
			
			// aapt resource value: 0x7f05000a
			public const int common_google_signin_btn_text_dark_pressed = 2131034122;
			
			// aapt resource value: 0x7f050026
			public const int common_google_signin_btn_text_light = 2131034150;
			
			// aapt resource value: 0x7f05000d
			public const int common_google_signin_btn_text_light_default = 2131034125;
			
			// aapt resource value: 0x7f05000f
			public const int common_google_signin_btn_text_light_disabled = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int common_google_signin_btn_text_light_focused = 2131034128;
			
			// aapt resource value: 0x7f05000e
			public const int common_google_signin_btn_text_light_pressed = 2131034126;
			
			// aapt resource value: 0x7f050027
			public const int common_plus_signin_btn_text_dark = 2131034151;
			
			// aapt resource value: 0x7f050000
			public const int common_plus_signin_btn_text_dark_default = 2131034112;
			
			// aapt resource value: 0x7f050002
			public const int common_plus_signin_btn_text_dark_disabled = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int common_plus_signin_btn_text_dark_focused = 2131034115;
			
			// aapt resource value: 0x7f050001
			public const int common_plus_signin_btn_text_dark_pressed = 2131034113;
			
			// aapt resource value: 0x7f050028
			public const int common_plus_signin_btn_text_light = 2131034152;
			
			// aapt resource value: 0x7f050004
			public const int common_plus_signin_btn_text_light_default = 2131034116;
			
			// aapt resource value: 0x7f050006
			public const int common_plus_signin_btn_text_light_disabled = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int common_plus_signin_btn_text_light_focused = 2131034119;
			
			// aapt resource value: 0x7f050005
			public const int common_plus_signin_btn_text_light_pressed = 2131034117;
			
			// aapt resource value: 0x7f050014
			public const int grey = 2131034132;
			
			// aapt resource value: 0x7f050022
			public const int lightGrey = 2131034146;
			
			// aapt resource value: 0x7f050016
			public const int login = 2131034134;
			
			// aapt resource value: 0x7f050020
			public const int logoBlue = 2131034144;
			
			// aapt resource value: 0x7f05002b
			public const int nearbyFontColorNotSelected = 2131034155;
			
			// aapt resource value: 0x7f05001b
			public const int newBlue = 2131034139;
			
			// aapt resource value: 0x7f05001d
			public const int newGreyBackground = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int newGreyText = 2131034142;
			
			// aapt resource value: 0x7f05001c
			public const int newPink = 2131034140;
			
			// aapt resource value: 0x7f050023
			public const int purpleGrey = 2131034147;
			
			// aapt resource value: 0x7f05002c
			public const int regular_text = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public const int secondary_blue = 2131034157;
			
			// aapt resource value: 0x7f050024
			public const int secondaryBlue = 2131034148;
			
			// aapt resource value: 0x7f050019
			public const int tabbg = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int tabselected = 2131034138;
			
			// aapt resource value: 0x7f050015
			public const int title = 2131034133;
			
			// aapt resource value: 0x7f050011
			public const int transparent = 2131034129;
			
			// aapt resource value: 0x7f050013
			public const int white = 2131034131;
			
			// aapt resource value: 0x7f05002e
			public const int whitish = 2131034158;
			
			// aapt resource value: 0x7f05001f
			public const int yellow = 2131034143;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int arrow = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int arrowright = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int background = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int banner = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int bg = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int blue_button = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int blue_header = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int border_bottom = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int border_top = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int Button1 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int Button1Pressed = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int button_info = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int button_logout = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int button_new_style = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int carwash = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int cell = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int cell_background = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int cell_background_selected = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int common_full_open_on_phone = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int common_google_signin_btn_icon_dark = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int common_google_signin_btn_icon_dark_disabled = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int common_google_signin_btn_icon_dark_focused = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int common_google_signin_btn_icon_dark_normal = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int common_google_signin_btn_icon_dark_pressed = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int common_google_signin_btn_icon_light = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int common_google_signin_btn_icon_light_disabled = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int common_google_signin_btn_icon_light_focused = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int common_google_signin_btn_icon_light_normal = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int common_google_signin_btn_icon_light_pressed = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int common_google_signin_btn_text_dark = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int common_google_signin_btn_text_dark_disabled = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int common_google_signin_btn_text_dark_focused = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int common_google_signin_btn_text_dark_normal = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int common_google_signin_btn_text_dark_pressed = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int common_google_signin_btn_text_light = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int common_google_signin_btn_text_light_disabled = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int common_google_signin_btn_text_light_focused = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int common_google_signin_btn_text_light_normal = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int common_google_signin_btn_text_light_pressed = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int common_ic_googleplayservices = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int common_plus_signin_btn_icon_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int common_plus_signin_btn_icon_dark_disabled = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int common_plus_signin_btn_icon_dark_focused = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int common_plus_signin_btn_icon_dark_normal = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int common_plus_signin_btn_icon_dark_pressed = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int common_plus_signin_btn_icon_light = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int common_plus_signin_btn_icon_light_disabled = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int common_plus_signin_btn_icon_light_focused = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int common_plus_signin_btn_icon_light_normal = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int common_plus_signin_btn_icon_light_pressed = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int common_plus_signin_btn_text_dark = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int common_plus_signin_btn_text_dark_disabled = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int common_plus_signin_btn_text_dark_focused = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int common_plus_signin_btn_text_dark_normal = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int common_plus_signin_btn_text_dark_pressed = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int common_plus_signin_btn_text_light = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int common_plus_signin_btn_text_light_disabled = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int common_plus_signin_btn_text_light_focused = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int common_plus_signin_btn_text_light_normal = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int common_plus_signin_btn_text_light_pressed = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int coners = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int coners_bottom = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int corner_view = 2130837566;
			
			// aapt resource value: 0x7f020077
			public const int DieselSmall = 2130837623;
			
			// aapt resource value: 0x7f02003f
			public const int electric_reload = 2130837567;
			
			// aapt resource value: 0x7f020078
			public const int ExtraPlusSmall = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int ExtraSmall = 2130837625;
			
			// aapt resource value: 0x7f020040
			public const int fuela = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int fuelb = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int fuelc = 2130837570;
			
			// aapt resource value: 0x7f02007a
			public const int gasstationicon = 2130837626;
			
			// aapt resource value: 0x7f020043
			public const int grey_header = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int grey_header_no_coners = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int HeaderBg = 2130837573;
			
			// aapt resource value: 0x7f02007b
			public const int ic_action_account = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int ic_action_book = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int ic_action_creditcard = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int ic_action_gear = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int ic_action_group = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int ic_action_road = 2130837632;
			
			// aapt resource value: 0x7f020046
			public const int ic_arrow = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int Icon = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int icon_clear = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int icon_compass = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int icon_location = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int icon_pin = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int icon_routeplanner = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int icon_servicedesk = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int icon_taxi = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int icon_tegoed = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int icon_zoeken = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int info_button_selected = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int infobutton = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int infobuttonselected = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int input_button = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int input_button_without_corners = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int input_field = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int item_selector = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int list_entry_middle = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int list_entry_middle_click = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int logo = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int logout_button = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int logout_button_clicked = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int logout_button_selected = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int meeting_icon = 2130837598;
			
			// aapt resource value: 0x7f020081
			public const int meetingicon = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int nearby_icon = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int NearbyMapTab = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int nightshopicon = 2130837636;
			
			// aapt resource value: 0x7f02005f
			public const int NSicon = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int NSsplashBar = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int parking_icon = 2130837601;
			
			// aapt resource value: 0x7f020085
			public const int parkingicon = 2130837637;
			
			// aapt resource value: 0x7f020062
			public const int refresh = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int refreshOLD = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int rounded_corner = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int rounded_corner_bottom = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int rounded_corner_bottom_click = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int rounded_corner_click = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int rounded_corner_top = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int rounded_corner_top_click = 2130837609;
			
			// aapt resource value: 0x7f020086
			public const int RouteIndicator = 2130837638;
			
			// aapt resource value: 0x7f02006a
			public const int selector_middle = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int selector_partner = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int selector_rounded_corner = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int selector_rounded_corner_bottom = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int selector_rounded_corner_top = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int splash = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int splashBar = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int SubmitButton = 2130837617;
			
			// aapt resource value: 0x7f020087
			public const int tab_box = 2130837639;
			
			// aapt resource value: 0x7f020072
			public const int tab_meeting = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int tab_parking = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int tab_tank = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int tank_icon = 2130837621;
			
			// aapt resource value: 0x7f020088
			public const int tankstationicon = 2130837640;
			
			// aapt resource value: 0x7f020076
			public const int transparent = 2130837622;
			
			// aapt resource value: 0x7f020089
			public const int truckershopicon = 2130837641;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f090043
			public const int AirportListView = 2131296323;
			
			// aapt resource value: 0x7f09004a
			public const int AmountTextView = 2131296330;
			
			// aapt resource value: 0x7f090039
			public const int ArrowRight = 2131296313;
			
			// aapt resource value: 0x7f090047
			public const int BottomItemTextView = 2131296327;
			
			// aapt resource value: 0x7f090040
			public const int CalculateRoute = 2131296320;
			
			// aapt resource value: 0x7f09003d
			public const int CarButton = 2131296317;
			
			// aapt resource value: 0x7f090012
			public const int CheckAvailablePerMobilityId = 2131296274;
			
			// aapt resource value: 0x7f09002a
			public const int CheckBox = 2131296298;
			
			// aapt resource value: 0x7f090011
			public const int Content = 2131296273;
			
			// aapt resource value: 0x7f090014
			public const int CurrentBalanceValue = 2131296276;
			
			// aapt resource value: 0x7f09003b
			public const int CurrentLocationButton = 2131296315;
			
			// aapt resource value: 0x7f09001c
			public const int DateTextView = 2131296284;
			
			// aapt resource value: 0x7f090026
			public const int DescriptionTextView = 2131296294;
			
			// aapt resource value: 0x7f09001d
			public const int DestTextView = 2131296285;
			
			// aapt resource value: 0x7f090038
			public const int DistanceTextView = 2131296312;
			
			// aapt resource value: 0x7f09002f
			public const int Error = 2131296303;
			
			// aapt resource value: 0x7f09002d
			public const int ErrorTextView = 2131296301;
			
			// aapt resource value: 0x7f090042
			public const int FlightButton = 2131296322;
			
			// aapt resource value: 0x7f09001e
			public const int FlightListView = 2131296286;
			
			// aapt resource value: 0x7f09003a
			public const int FromField = 2131296314;
			
			// aapt resource value: 0x7f090054
			public const int Fromvalue = 2131296340;
			
			// aapt resource value: 0x7f090036
			public const int GetRoute = 2131296310;
			
			// aapt resource value: 0x7f090013
			public const int HeaderTextView = 2131296275;
			
			// aapt resource value: 0x7f090044
			public const int IconLocationImage = 2131296324;
			
			// aapt resource value: 0x7f090020
			public const int InfoButton = 2131296288;
			
			// aapt resource value: 0x7f090045
			public const int ItemTextView = 2131296325;
			
			// aapt resource value: 0x7f09004d
			public const int Kilometrstand = 2131296333;
			
			// aapt resource value: 0x7f09004c
			public const int Layoutone = 2131296332;
			
			// aapt resource value: 0x7f090021
			public const int ListView = 2131296289;
			
			// aapt resource value: 0x7f09002b
			public const int LoginButton = 2131296299;
			
			// aapt resource value: 0x7f09001f
			public const int LogoutButton = 2131296287;
			
			// aapt resource value: 0x7f090055
			public const int MenuItemBottomText = 2131296341;
			
			// aapt resource value: 0x7f090056
			public const int MenuItemImage = 2131296342;
			
			// aapt resource value: 0x7f09002c
			public const int MenuItemPicture = 2131296300;
			
			// aapt resource value: 0x7f090057
			public const int MenuItemTopText = 2131296343;
			
			// aapt resource value: 0x7f090058
			public const int MileageText = 2131296344;
			
			// aapt resource value: 0x7f090017
			public const int MobilityServiceList = 2131296279;
			
			// aapt resource value: 0x7f090016
			public const int MobilityServiceMessage = 2131296278;
			
			// aapt resource value: 0x7f09001b
			public const int NameTextView = 2131296283;
			
			// aapt resource value: 0x7f090059
			public const int NearbyMapNoResults = 2131296345;
			
			// aapt resource value: 0x7f09005a
			public const int NearbyMapTitle = 2131296346;
			
			// aapt resource value: 0x7f09005b
			public const int NearbyPartnerDetailsName = 2131296347;
			
			// aapt resource value: 0x7f09005c
			public const int NearbyPartnerDetailsNavigate = 2131296348;
			
			// aapt resource value: 0x7f09005d
			public const int NearbyPartnerDetailsRemark1 = 2131296349;
			
			// aapt resource value: 0x7f09005e
			public const int NearbyPartnerDetailsRemark2 = 2131296350;
			
			// aapt resource value: 0x7f09005f
			public const int NearbyPartnerDetailsStreet = 2131296351;
			
			// aapt resource value: 0x7f090060
			public const int NearbyPartnerDetailsZipcodeCity = 2131296352;
			
			// aapt resource value: 0x7f090030
			public const int ParentLayout = 2131296304;
			
			// aapt resource value: 0x7f090037
			public const int ParterImage = 2131296311;
			
			// aapt resource value: 0x7f090061
			public const int PartnerDetailsScreen = 2131296353;
			
			// aapt resource value: 0x7f09002e
			public const int PartnerListView = 2131296302;
			
			// aapt resource value: 0x7f090029
			public const int PasswordField = 2131296297;
			
			// aapt resource value: 0x7f090062
			public const int PinTopLayout = 2131296354;
			
			// aapt resource value: 0x7f090063
			public const int PinWebView = 2131296355;
			
			// aapt resource value: 0x7f09000f
			public const int Refresh = 2131296271;
			
			// aapt resource value: 0x7f090034
			public const int Remark1 = 2131296308;
			
			// aapt resource value: 0x7f090035
			public const int Remark2 = 2131296309;
			
			// aapt resource value: 0x7f090064
			public const int RouteWebView = 2131296356;
			
			// aapt resource value: 0x7f090041
			public const int ScrollView = 2131296321;
			
			// aapt resource value: 0x7f090010
			public const int SearchLocationButtonId = 2131296272;
			
			// aapt resource value: 0x7f090032
			public const int StreetTextView = 2131296306;
			
			// aapt resource value: 0x7f090015
			public const int TitleTextView = 2131296277;
			
			// aapt resource value: 0x7f09003c
			public const int ToField = 2131296316;
			
			// aapt resource value: 0x7f090023
			public const int TopBar = 2131296291;
			
			// aapt resource value: 0x7f090046
			public const int TopItemTextView = 2131296326;
			
			// aapt resource value: 0x7f09004f
			public const int UpdateMileageButton = 2131296335;
			
			// aapt resource value: 0x7f09004e
			public const int UpdateMileageTextField = 2131296334;
			
			// aapt resource value: 0x7f090025
			public const int UsageLayout = 2131296293;
			
			// aapt resource value: 0x7f090028
			public const int UsernameField = 2131296296;
			
			// aapt resource value: 0x7f090027
			public const int VragenTextView = 2131296295;
			
			// aapt resource value: 0x7f09003f
			public const int WalkingButton = 2131296319;
			
			// aapt resource value: 0x7f090022
			public const int WebView = 2131296290;
			
			// aapt resource value: 0x7f090033
			public const int ZipcodeCityTextView = 2131296307;
			
			// aapt resource value: 0x7f090048
			public const int addressEditTextId = 2131296328;
			
			// aapt resource value: 0x7f090049
			public const int addressListViewId = 2131296329;
			
			// aapt resource value: 0x7f09000b
			public const int adjust_height = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int adjust_width = 2131296268;
			
			// aapt resource value: 0x7f090065
			public const int allContents = 2131296357;
			
			// aapt resource value: 0x7f090066
			public const int amount = 2131296358;
			
			// aapt resource value: 0x7f090008
			public const int auto = 2131296264;
			
			// aapt resource value: 0x7f090018
			public const int badge = 2131296280;
			
			// aapt resource value: 0x7f090067
			public const int balanceAmountTextView = 2131296359;
			
			// aapt resource value: 0x7f090068
			public const int balanceTextView = 2131296360;
			
			// aapt resource value: 0x7f090069
			public const int btnMyLocation = 2131296361;
			
			// aapt resource value: 0x7f09000d
			public const int button1 = 2131296269;
			
			// aapt resource value: 0x7f09006a
			public const int button_search = 2131296362;
			
			// aapt resource value: 0x7f09006b
			public const int buttonsearchlocation = 2131296363;
			
			// aapt resource value: 0x7f09003e
			public const int centerOfTheScreen = 2131296318;
			
			// aapt resource value: 0x7f09006c
			public const int content_map_frame = 2131296364;
			
			// aapt resource value: 0x7f09006d
			public const int copyright = 2131296365;
			
			// aapt resource value: 0x7f090009
			public const int dark = 2131296265;
			
			// aapt resource value: 0x7f09006e
			public const int datevalue = 2131296366;
			
			// aapt resource value: 0x7f09006f
			public const int error = 2131296367;
			
			// aapt resource value: 0x7f090070
			public const int flight_scrollview = 2131296368;
			
			// aapt resource value: 0x7f090071
			public const int grouproot = 2131296369;
			
			// aapt resource value: 0x7f090072
			public const int homeInfoButton = 2131296370;
			
			// aapt resource value: 0x7f090073
			public const int homeLogoutButton = 2131296371;
			
			// aapt resource value: 0x7f090074
			public const int homeMenuList = 2131296372;
			
			// aapt resource value: 0x7f090075
			public const int homeWebViewMarketing = 2131296373;
			
			// aapt resource value: 0x7f090000
			public const int hybrid = 2131296256;
			
			// aapt resource value: 0x7f090005
			public const int icon_only = 2131296261;
			
			// aapt resource value: 0x7f09000e
			public const int img = 2131296270;
			
			// aapt resource value: 0x7f090076
			public const int imgCurrentLocation = 2131296374;
			
			// aapt resource value: 0x7f090077
			public const int kilometerstandtext = 2131296375;
			
			// aapt resource value: 0x7f09000a
			public const int light = 2131296266;
			
			// aapt resource value: 0x7f090078
			public const int listView = 2131296376;
			
			// aapt resource value: 0x7f090079
			public const int listView1 = 2131296377;
			
			// aapt resource value: 0x7f09007a
			public const int loginButton = 2131296378;
			
			// aapt resource value: 0x7f09007b
			public const int loginPassword = 2131296379;
			
			// aapt resource value: 0x7f09007c
			public const int loginStayLoggedin = 2131296380;
			
			// aapt resource value: 0x7f09007d
			public const int loginUsername = 2131296381;
			
			// aapt resource value: 0x7f09007e
			public const int map = 2131296382;
			
			// aapt resource value: 0x7f09007f
			public const int mapFragmentFrame = 2131296383;
			
			// aapt resource value: 0x7f090080
			public const int mapFrame = 2131296384;
			
			// aapt resource value: 0x7f090031
			public const int mapWithOverlay = 2131296305;
			
			// aapt resource value: 0x7f090081
			public const int mapholder = 2131296385;
			
			// aapt resource value: 0x7f090082
			public const int maplayout = 2131296386;
			
			// aapt resource value: 0x7f090083
			public const int nearbyList = 2131296387;
			
			// aapt resource value: 0x7f090001
			public const int none = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int normal = 2131296258;
			
			// aapt resource value: 0x7f090084
			public const int partnerListView = 2131296388;
			
			// aapt resource value: 0x7f09004b
			public const int progressText = 2131296331;
			
			// aapt resource value: 0x7f090085
			public const int pumpimage = 2131296389;
			
			// aapt resource value: 0x7f090086
			public const int route_address_from = 2131296390;
			
			// aapt resource value: 0x7f090087
			public const int route_address_to = 2131296391;
			
			// aapt resource value: 0x7f090088
			public const int route_button_confirm = 2131296392;
			
			// aapt resource value: 0x7f090089
			public const int route_car_button = 2131296393;
			
			// aapt resource value: 0x7f09008a
			public const int route_from_button = 2131296394;
			
			// aapt resource value: 0x7f09008b
			public const int route_walking_button = 2131296395;
			
			// aapt resource value: 0x7f09008c
			public const int routes_listview = 2131296396;
			
			// aapt resource value: 0x7f09008d
			public const int saldoView = 2131296397;
			
			// aapt resource value: 0x7f090003
			public const int satellite = 2131296259;
			
			// aapt resource value: 0x7f090024
			public const int scroller = 2131296292;
			
			// aapt resource value: 0x7f09008e
			public const int searchLocationEditText = 2131296398;
			
			// aapt resource value: 0x7f09008f
			public const int searchLocationListView = 2131296399;
			
			// aapt resource value: 0x7f090090
			public const int serviceName = 2131296400;
			
			// aapt resource value: 0x7f090091
			public const int servicesLayout = 2131296401;
			
			// aapt resource value: 0x7f090092
			public const int setKilometerstandServicesTextView = 2131296402;
			
			// aapt resource value: 0x7f09001a
			public const int snippet = 2131296282;
			
			// aapt resource value: 0x7f090006
			public const int standard = 2131296262;
			
			// aapt resource value: 0x7f090050
			public const int tabsLayout = 2131296336;
			
			// aapt resource value: 0x7f090093
			public const int tabsText = 2131296403;
			
			// aapt resource value: 0x7f090053
			public const int tabsText1 = 2131296339;
			
			// aapt resource value: 0x7f090052
			public const int tabsText2 = 2131296338;
			
			// aapt resource value: 0x7f090051
			public const int tabsText3 = 2131296337;
			
			// aapt resource value: 0x7f090004
			public const int terrain = 2131296260;
			
			// aapt resource value: 0x7f090094
			public const int textError = 2131296404;
			
			// aapt resource value: 0x7f090095
			public const int textTitle = 2131296405;
			
			// aapt resource value: 0x7f090019
			public const int title = 2131296281;
			
			// aapt resource value: 0x7f090096
			public const int txtCityLevelName = 2131296406;
			
			// aapt resource value: 0x7f090097
			public const int txtStreetLevelName = 2131296407;
			
			// aapt resource value: 0x7f090098
			public const int updateMileageButton = 2131296408;
			
			// aapt resource value: 0x7f090099
			public const int version = 2131296409;
			
			// aapt resource value: 0x7f090007
			public const int wide = 2131296263;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f070000
			public const int google_play_services_version = 2131165184;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int AAAtestLayout = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int BuurtScreen = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int CreditScreen = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int custom_info_contents = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int custom_info_window = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int FlightListItem = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int FlightScreen = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int HomeScreen = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int InfoScreen = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int LoginScreen = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int MenuListItem = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int NearbyListCarwashScreen = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int NearbyListElectricScreen = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int NearbyListMeetingScreen = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int NearbyListParkScreen = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int NearbyListScreen = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int NearbyListTankScreen = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int NearbyMapCarwashScreen = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int NearbyMapElectricScreen = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int NearbyMapMeetingScreen = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int NearbyMapParkScreen = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int NearbyMapScreen = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int NearbyMapTankScreen = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int PartnerDetailsScreen = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int PartnerListItem = 2130903064;

			// aapt resource value: 0x7f030019
			public const int PinScreen = 2130903065;

			// aapt resource value: 0x7f03001a
			public const int Route9292OVScreen = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int RouteArrivaScreen = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int RouteMapScreen = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int RouteScreen = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int RouteVluchtenScreen = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int SCREEN = 2130903071;
			
			// aapt resource value: 0x7f030021
			public const int SearchLocationScreen = 2130903073;
			
			// aapt resource value: 0x7f030020
			public const int SearchLocationItem = 2130903072;
			
			// aapt resource value: 0x7f030022
			public const int ServiceListItem = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int SplashScreen = 2130903075;
			
			// aapt resource value: 0x7f030025
			public const int tab_indicator = 2130903077;
			
			// aapt resource value: 0x7f030024
			public const int UpdateMileageScreen = 2130903076;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f040000
			public const int gtm_analytics = 2130968576;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f060020
			public const int AccessDenied = 2131099680;
			
			// aapt resource value: 0x7f060021
			public const int AdditionalInfo = 2131099681;
			
			// aapt resource value: 0x7f060022
			public const int Arriva = 2131099682;
			
			// aapt resource value: 0x7f060023
			public const int AvailablePerMobility = 2131099683;
			
			// aapt resource value: 0x7f060024
			public const int Back = 2131099684;
			
			// aapt resource value: 0x7f060025
			public const int BalanceNotFound = 2131099685;
			
			// aapt resource value: 0x7f060026
			public const int BannerLink = 2131099686;
			
			// aapt resource value: 0x7f060027
			public const int CalculateRoute = 2131099687;
			
			// aapt resource value: 0x7f060028
			public const int CallServiceDesk = 2131099688;
			
			// aapt resource value: 0x7f060029
			public const int CallTaxi = 2131099689;
			
			// aapt resource value: 0x7f06002a
			public const int Car = 2131099690;
			
			// aapt resource value: 0x7f06009b
			public const int Car_Wash_Service = 2131099803;
			
			// aapt resource value: 0x7f06002b
			public const int Carwash = 2131099691;
			
			// aapt resource value: 0x7f06002c
			public const int CarwashInNeighbour = 2131099692;
			
			// aapt resource value: 0x7f06002d
			public const int CheckAvailablePerMobility = 2131099693;
			
			// aapt resource value: 0x7f06002e
			public const int CheckBalance = 2131099694;
			
			// aapt resource value: 0x7f06009c
			public const int ConnectionError = 2131099804;
			
			// aapt resource value: 0x7f06002f
			public const int CurrentLocation = 2131099695;
			
			// aapt resource value: 0x7f060030
			public const int DepartureFlightsOf = 2131099696;
			
			// aapt resource value: 0x7f060031
			public const int Destination = 2131099697;
			
			// aapt resource value: 0x7f060032
			public const int DevelopedBy = 2131099698;
			
			// aapt resource value: 0x7f06007b
			public const int DirectContact = 2131099771;
			
			// aapt resource value: 0x7f06007d
			public const int DriverDeskNumber = 2131099773;
			
			// aapt resource value: 0x7f060033
			public const int ElectricPower = 2131099699;
			
			// aapt resource value: 0x7f060034
			public const int ElectricPowerInNeighbour = 2131099700;
			
			// aapt resource value: 0x7f06009d
			public const int Electric_Charging = 2131099805;
			
			// aapt resource value: 0x7f06009e
			public const int EmptyResult = 2131099806;
			
			// aapt resource value: 0x7f060097
			public const int EnterMilegae = 2131099799;
			
			// aapt resource value: 0x7f060098
			public const int EnterMilegaeHere = 2131099800;
			
			// aapt resource value: 0x7f060035
			public const int ErrorCalculateRoute = 2131099701;
			
			// aapt resource value: 0x7f06009f
			public const int ErrorLoadingCarwash = 2131099807;
			
			// aapt resource value: 0x7f0600a0
			public const int ExchangeRate = 2131099808;
			
			// aapt resource value: 0x7f060036
			public const int Flights = 2131099702;
			
			// aapt resource value: 0x7f060037
			public const int From = 2131099703;
			
			// aapt resource value: 0x7f0600a1
			public const int Fuelstations = 2131099809;
			
			// aapt resource value: 0x7f0600a2
			public const int Gasstations = 2131099810;
			
			// aapt resource value: 0x7f060038
			public const int Google = 2131099704;
			
			// aapt resource value: 0x7f0600a3
			public const int HeaderBalance = 2131099811;
			
			// aapt resource value: 0x7f060039
			public const int Home = 2131099705;
			
			// aapt resource value: 0x7f0600a4
			public const int HomeWebViewUrl = 2131099812;
			
			// aapt resource value: 0x7f06003c
			public const int InDistanceOf = 2131099708;
			
			// aapt resource value: 0x7f06009a
			public const int InsertValidKilometers = 2131099802;
			
			// aapt resource value: 0x7f060099
			public const int InvalidKilometers = 2131099801;
			
			// aapt resource value: 0x7f06003d
			public const int InvalidUserNameOrPassword = 2131099709;
			
			// aapt resource value: 0x7f060096
			public const int Kilometerstand = 2131099798;
			
			// aapt resource value: 0x7f06001f
			public const int Label = 2131099679;
			
			// aapt resource value: 0x7f0600a5
			public const int Language = 2131099813;
			
			// aapt resource value: 0x7f06003e
			public const int List = 2131099710;
			
			// aapt resource value: 0x7f06003f
			public const int Loading = 2131099711;
			
			// aapt resource value: 0x7f060040
			public const int Location = 2131099712;
			
			// aapt resource value: 0x7f060041
			public const int LocationNoPermission = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int LocationNotRecognized = 2131099714;
			
			// aapt resource value: 0x7f060043
			public const int LocationPermission = 2131099715;
			
			// aapt resource value: 0x7f060044
			public const int LocationService = 2131099716;
			
			// aapt resource value: 0x7f060091
			public const int LocationWithColon = 2131099793;
			
			// aapt resource value: 0x7f060045
			public const int Login = 2131099717;
			
			// aapt resource value: 0x7f060048
			public const int LogOff = 2131099720;
			
			// aapt resource value: 0x7f060047
			public const int LoginHeader = 2131099719;
			
			// aapt resource value: 0x7f060049
			public const int Map = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public const int Meeting = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int MeetingInNeighbour = 2131099723;
			
			// aapt resource value: 0x7f060095
			public const int MileageProcessed = 2131099797;
			
			// aapt resource value: 0x7f06004c
			public const int MobilityServiceBikeRental = 2131099724;
			
			// aapt resource value: 0x7f06004d
			public const int MobilityServiceCarSharing = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int MobilityServiceCarWash = 2131099726;
			
			// aapt resource value: 0x7f06004f
			public const int MobilityServiceElectric = 2131099727;
			
			// aapt resource value: 0x7f060050
			public const int MobilityServiceFuel = 2131099728;
			
			// aapt resource value: 0x7f060051
			public const int MobilityServiceHoreca = 2131099729;
			
			// aapt resource value: 0x7f060052
			public const int MobilityServiceInternationalTravel = 2131099730;
			
			// aapt resource value: 0x7f060053
			public const int MobilityServiceParking = 2131099731;
			
			// aapt resource value: 0x7f060054
			public const int MobilityServicePublicTransport = 2131099732;
			
			// aapt resource value: 0x7f060055
			public const int MobilityServiceTaxi = 2131099733;
			
			// aapt resource value: 0x7f060056
			public const int MobilityServiceVisaNetwork = 2131099734;
			
			// aapt resource value: 0x7f060057
			public const int MoreInformation = 2131099735;
			
			// aapt resource value: 0x7f06005e
			public const int NS = 2131099742;
			
			// aapt resource value: 0x7f0600a6
			public const int Nightshops = 2131099814;
			
			// aapt resource value: 0x7f060058
			public const int NoFlightsFoundTill = 2131099736;
			
			// aapt resource value: 0x7f060059
			public const int NoMobilityServices = 2131099737;
			
			// aapt resource value: 0x7f06005a
			public const int NoResultsFound = 2131099738;
			
			// aapt resource value: 0x7f06005b
			public const int NumberOfStations = 2131099739;
			
			// aapt resource value: 0x7f06005d
			public const int OV9292 = 2131099741;
			
			// aapt resource value: 0x7f06005c
			public const int OtherInNeighbour = 2131099740;
			
			// aapt resource value: 0x7f060073
			public const int PIN = 2131099763;
			
			// aapt resource value: 0x7f06005f
			public const int PageTitleArriva = 2131099743;
			
			// aapt resource value: 0x7f060060
			public const int PageTitleBalanceCheck = 2131099744;
			
			// aapt resource value: 0x7f060061
			public const int PageTitleCarwash = 2131099745;
			
			// aapt resource value: 0x7f060062
			public const int PageTitleElectricPower = 2131099746;
			
			// aapt resource value: 0x7f060063
			public const int PageTitleFlights = 2131099747;
			
			// aapt resource value: 0x7f060064
			public const int PageTitleGoogle = 2131099748;
			
			// aapt resource value: 0x7f060065
			public const int PageTitleHome = 2131099749;
			
			// aapt resource value: 0x7f060066
			public const int PageTitleItemDetails = 2131099750;
			
			// aapt resource value: 0x7f060067
			public const int PageTitleLogin = 2131099751;
			
			// aapt resource value: 0x7f060068
			public const int PageTitleMeeting = 2131099752;
			
			// aapt resource value: 0x7f060069
			public const int PageTitleNearby = 2131099753;
			
			// aapt resource value: 0x7f06006b
			public const int PageTitleOV9292 = 2131099755;
			
			// aapt resource value: 0x7f06006a
			public const int PageTitleOther = 2131099754;
			
			// aapt resource value: 0x7f06006c
			public const int PageTitleParking = 2131099756;
			
			// aapt resource value: 0x7f06006d
			public const int PageTitleRequestPIN = 2131099757;
			
			// aapt resource value: 0x7f06006e
			public const int PageTitleTanking = 2131099758;
			
			// aapt resource value: 0x7f0600a7
			public const int Park_Service = 2131099815;
			
			// aapt resource value: 0x7f06006f
			public const int Parking = 2131099759;
			
			// aapt resource value: 0x7f060070
			public const int ParkingInNeighbour = 2131099760;
			
			// aapt resource value: 0x7f060071
			public const int Password = 2131099761;
			
			// aapt resource value: 0x7f060072
			public const int Petrol = 2131099762;
			
			// aapt resource value: 0x7f060074
			public const int RequestPIN = 2131099764;
			
			// aapt resource value: 0x7f060075
			public const int RequiredField = 2131099765;
			
			// aapt resource value: 0x7f060076
			public const int RouteTo = 2131099766;
			
			// aapt resource value: 0x7f06003a
			public const int Routeplanner = 2131099706;
			
			// aapt resource value: 0x7f060077
			public const int Search = 2131099767;
			
			// aapt resource value: 0x7f060078
			public const int SearchFlights = 2131099768;
			
			// aapt resource value: 0x7f060092
			public const int SearchHint = 2131099794;
			
			// aapt resource value: 0x7f060079
			public const int ServiceDeskNumber = 2131099769;
			
			// aapt resource value: 0x7f06007a
			public const int Servicedesk = 2131099770;
			
			// aapt resource value: 0x7f06007e
			public const int ShowAll = 2131099774;
			
			// aapt resource value: 0x7f06007f
			public const int SomethingWentWrong = 2131099775;
			
			// aapt resource value: 0x7f060080
			public const int StationsInNeighbour = 2131099776;
			
			// aapt resource value: 0x7f060081
			public const int StayLoggedIn = 2131099777;
			
			// aapt resource value: 0x7f0600a8
			public const int Surroundings = 2131099816;
			
			// aapt resource value: 0x7f060082
			public const int SystemError = 2131099778;
			
			// aapt resource value: 0x7f0600a9
			public const int Tank_Serivce = 2131099817;
			
			// aapt resource value: 0x7f060083
			public const int Tanking = 2131099779;
			
			// aapt resource value: 0x7f06007c
			public const int Taxidienst = 2131099772;
			
			// aapt resource value: 0x7f060084
			public const int Tegoed = 2131099780;
			
			// aapt resource value: 0x7f060085
			public const int To = 2131099781;
			
			// aapt resource value: 0x7f060086
			public const int Today = 2131099782;
			
			// aapt resource value: 0x7f060087
			public const int Tomorrow = 2131099783;
			
			// aapt resource value: 0x7f060088
			public const int TooManyFailedLoginAttempts = 2131099784;
			
			// aapt resource value: 0x7f060089
			public const int TotalAvailableAmount = 2131099785;
			
			// aapt resource value: 0x7f0600aa
			public const int Truckparkings = 2131099818;
			
			// aapt resource value: 0x7f0600ab
			public const int Truckshops = 2131099819;
			
			// aapt resource value: 0x7f0600ac
			public const int Unknownlocation = 2131099820;
			
			// aapt resource value: 0x7f060046
			public const int UpdateMileage = 2131099718;
			
			// aapt resource value: 0x7f060094
			public const int UpdateMileagetext = 2131099796;
			
			// aapt resource value: 0x7f06008a
			public const int Username = 2131099786;
			
			// aapt resource value: 0x7f060093
			public const int UseMyCurrentLocation = 2131099795;
			
			// aapt resource value: 0x7f0600ad
			public const int Validation_MileageEmpyText = 2131099821;
			
			// aapt resource value: 0x7f0600ae
			public const int Validation_MileageEmpyTitle = 2131099822;
			
			// aapt resource value: 0x7f0600af
			public const int Version = 2131099823;
			
			// aapt resource value: 0x7f060090
			public const int VragenInfo = 2131099792;
			
			// aapt resource value: 0x7f06008b
			public const int Walking = 2131099787;
			
			// aapt resource value: 0x7f06008c
			public const int NorriDorMobileInfo = 2131099788;
			
			// aapt resource value: 0x7f06008d
			public const int NorriDorMobileSite = 2131099789;
			
			// aapt resource value: 0x7f06008e
			public const int NorriDorNearby = 2131099790;
			
			// aapt resource value: 0x7f06008f
			public const int NorriDorPrefix = 2131099791;
			
			// aapt resource value: 0x7f06003b
			public const int vanAnaarB = 2131099707;
			
			// aapt resource value: 0x7f0600b0
			public const int about = 2131099824;
			
			// aapt resource value: 0x7f0600b1
			public const int about_a_drawable = 2131099825;
			
			// aapt resource value: 0x7f06001d
			public const int auth_google_play_services_client_facebook_display_name = 2131099677;
			
			// aapt resource value: 0x7f06001c
			public const int auth_google_play_services_client_google_display_name = 2131099676;
			
			// aapt resource value: 0x7f0600b2
			public const int autoroute = 2131099826;
			
			// aapt resource value: 0x7f0600b3
			public const int balance = 2131099827;
			
			// aapt resource value: 0x7f0600b4
			public const int callArbo = 2131099828;
			
			// aapt resource value: 0x7f0600b5
			public const int callarbo_a_drawable = 2131099829;
			
			// aapt resource value: 0x7f060015
			public const int common_google_play_services_api_unavailable_text = 2131099669;
			
			// aapt resource value: 0x7f060007
			public const int common_google_play_services_enable_button = 2131099655;
			
			// aapt resource value: 0x7f060006
			public const int common_google_play_services_enable_text = 2131099654;
			
			// aapt resource value: 0x7f060005
			public const int common_google_play_services_enable_title = 2131099653;
			
			// aapt resource value: 0x7f060004
			public const int common_google_play_services_install_button = 2131099652;
			
			// aapt resource value: 0x7f060002
			public const int common_google_play_services_install_text_phone = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int common_google_play_services_install_text_tablet = 2131099651;
			
			// aapt resource value: 0x7f060001
			public const int common_google_play_services_install_title = 2131099649;
			
			// aapt resource value: 0x7f060010
			public const int common_google_play_services_invalid_account_text = 2131099664;
			
			// aapt resource value: 0x7f06000f
			public const int common_google_play_services_invalid_account_title = 2131099663;
			
			// aapt resource value: 0x7f06000e
			public const int common_google_play_services_network_error_text = 2131099662;
			
			// aapt resource value: 0x7f06000d
			public const int common_google_play_services_network_error_title = 2131099661;
			
			// aapt resource value: 0x7f060000
			public const int common_google_play_services_notification_ticker = 2131099648;
			
			// aapt resource value: 0x7f060019
			public const int common_google_play_services_restricted_profile_text = 2131099673;
			
			// aapt resource value: 0x7f060018
			public const int common_google_play_services_restricted_profile_title = 2131099672;
			
			// aapt resource value: 0x7f060017
			public const int common_google_play_services_sign_in_failed_text = 2131099671;
			
			// aapt resource value: 0x7f060016
			public const int common_google_play_services_sign_in_failed_title = 2131099670;
			
			// aapt resource value: 0x7f06001e
			public const int common_google_play_services_unknown_issue = 2131099678;
			
			// aapt resource value: 0x7f060012
			public const int common_google_play_services_unsupported_text = 2131099666;
			
			// aapt resource value: 0x7f060011
			public const int common_google_play_services_unsupported_title = 2131099665;
			
			// aapt resource value: 0x7f060013
			public const int common_google_play_services_update_button = 2131099667;
			
			// aapt resource value: 0x7f060009
			public const int common_google_play_services_update_text = 2131099657;
			
			// aapt resource value: 0x7f060008
			public const int common_google_play_services_update_title = 2131099656;
			
			// aapt resource value: 0x7f06000c
			public const int common_google_play_services_updating_text = 2131099660;
			
			// aapt resource value: 0x7f06000b
			public const int common_google_play_services_updating_title = 2131099659;
			
			// aapt resource value: 0x7f06000a
			public const int common_google_play_services_wear_update_text = 2131099658;
			
			// aapt resource value: 0x7f060014
			public const int common_open_on_phone = 2131099668;
			
			// aapt resource value: 0x7f06001a
			public const int common_signin_button_text = 2131099674;
			
			// aapt resource value: 0x7f06001b
			public const int common_signin_button_text_long = 2131099675;
			
			// aapt resource value: 0x7f0600b6
			public const int current_location = 2131099830;
			
			// aapt resource value: 0x7f0600b7
			public const int fill_in_both_fields = 2131099831;
			
			// aapt resource value: 0x7f0600b8
			public const int geenresultaten = 2131099832;
			
			// aapt resource value: 0x7f0600b9
			public const int horeca = 2131099833;
			
			// aapt resource value: 0x7f0600ba
			public const int label_wassen = 2131099834;
			
			// aapt resource value: 0x7f0600bb
			public const int language_a_drawable = 2131099835;
			
			// aapt resource value: 0x7f0600bc
			public const int loading = 2131099836;
			
			// aapt resource value: 0x7f0600bd
			public const int loading1 = 2131099837;
			
			// aapt resource value: 0x7f0600be
			public const int location_not_found = 2131099838;
			
			// aapt resource value: 0x7f0600bf
			public const int mijn_lokatie = 2131099839;
			
			// aapt resource value: 0x7f0600c0
			public const int mobility_stroom = 2131099840;
			
			// aapt resource value: 0x7f0600c1
			public const int nearby = 2131099841;
			
			// aapt resource value: 0x7f0600c2
			public const int nearby_a_drawable = 2131099842;
			
			// aapt resource value: 0x7f0600c3
			public const int nomachinepartners = 2131099843;
			
			// aapt resource value: 0x7f0600c4
			public const int numberArbo = 2131099844;
			
			// aapt resource value: 0x7f0600c5
			public const int numberGG = 2131099845;
			
			// aapt resource value: 0x7f0600c6
			public const int openbaar_vervoer = 2131099846;
			
			// aapt resource value: 0x7f0600c7
			public const int parklabel_eetdrinken = 2131099847;
			
			// aapt resource value: 0x7f0600c8
			public const int parklabel_tanken = 2131099848;
			
			// aapt resource value: 0x7f0600c9
			public const int partner_not_found = 2131099849;
			
			// aapt resource value: 0x7f0600ca
			public const int pleasewait = 2131099850;
			
			// aapt resource value: 0x7f0600cb
			public const int route = 2131099851;
			
			// aapt resource value: 0x7f0600cc
			public const int route_a_drawable = 2131099852;
			
			// aapt resource value: 0x7f0600cd
			public const int screen_message_loading = 2131099853;
			
			// aapt resource value: 0x7f0600ce
			public const int title_item_park = 2131099854;
			
			// aapt resource value: 0x7f0600cf
			public const int vervoersmiddelen = 2131099855;
			
			// aapt resource value: 0x7f0600d0
			public const int walkingroute = 2131099856;
			
			// aapt resource value: 0x7f0600d1
			public const int xcc_mileage_update_success = 2131099857;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f080004
			public const int AudioFileInfoOverlayText = 2131230724;
			
			// aapt resource value: 0x7f080000
			public const int CustomTheme = 2131230720;
			
			// aapt resource value: 0x7f080003
			public const int FullHeightDialog = 2131230723;
			
			// aapt resource value: 0x7f080006
			public const int InputButton = 2131230726;
			
			// aapt resource value: 0x7f080005
			public const int InputField = 2131230725;
			
			// aapt resource value: 0x7f080001
			public const int Theme_Splash = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int Widget_ProgressBar_Horizontal = 2131230722;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			// aapt resource value: { 0x7f010014, 0x7f010015, 0x7f010016 }
			public static int[] LoadingImageView = new int[] {
					2130771988,
					2130771989,
					2130771990};
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			// aapt resource value: { 0x7f010000, 0x7f010001, 0x7f010002, 0x7f010003, 0x7f010004, 0x7f010005, 0x7f010006, 0x7f010007, 0x7f010008, 0x7f010009, 0x7f01000a, 0x7f01000b, 0x7f01000c, 0x7f01000d, 0x7f01000e, 0x7f01000f, 0x7f010010 }
			public static int[] MapAttrs = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984};
			
			// aapt resource value: 16
			public const int MapAttrs_ambientEnabled = 16;
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 6
			public const int MapAttrs_liteMode = 6;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 7
			public const int MapAttrs_uiCompass = 7;
			
			// aapt resource value: 15
			public const int MapAttrs_uiMapToolbar = 15;
			
			// aapt resource value: 8
			public const int MapAttrs_uiRotateGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiScrollGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiTiltGestures = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomControls = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_uiZoomGestures = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_useViewLifecycle = 13;
			
			// aapt resource value: 14
			public const int MapAttrs_zOrderOnTop = 14;
			
			// aapt resource value: { 0x7f010011, 0x7f010012, 0x7f010013 }
			public static int[] SignInButton = new int[] {
					2130771985,
					2130771986,
					2130771987};
			
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
