#pragma warning disable 1591

namespace Calnevel {
    
    /// <summary>
    ///  Fake aapt-generated type to help design-time editors. This will include
    ///  all application resources.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource {
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public static void UpdateIdValues() {
        }
        
        public class Array {
            
            public const int diabetes_information_main_list_active = 2131230720;
            
            public const int gender = 2131230722;
            
            public const int repeatDays = 2131230721;
            
            static Array() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Array() {
            }
        }
        
        public class Attribute {
            
            public const int CircularImageViewStyle = 2130772008;
            
            public const int border = 2130772000;
            
            public const int border_color = 2130772001;
            
            public const int border_width = 2130772002;
            
            public const int cameraBearing = 2130771969;
            
            public const int cameraTargetLat = 2130771970;
            
            public const int cameraTargetLng = 2130771971;
            
            public const int cameraTilt = 2130771972;
            
            public const int cameraZoom = 2130771973;
            
            public const int confirm_logout = 2130771994;
            
            public const int done_button_background = 2130771988;
            
            public const int done_button_text = 2130771986;
            
            public const int extra_fields = 2130771983;
            
            public const int fetch_user_info = 2130771995;
            
            public const int is_cropped = 2130771999;
            
            public const int login_text = 2130771996;
            
            public const int logout_text = 2130771997;
            
            public const int mapType = 2130771968;
            
            public const int multi_select = 2130771989;
            
            public const int preset_size = 2130771998;
            
            public const int radius_in_meters = 2130771990;
            
            public const int results_limit = 2130771991;
            
            public const int search_text = 2130771992;
            
            public const int selector = 2130772003;
            
            public const int selector_color = 2130772004;
            
            public const int selector_stroke_color = 2130772005;
            
            public const int selector_stroke_width = 2130772006;
            
            public const int shadow = 2130772007;
            
            public const int show_pictures = 2130771982;
            
            public const int show_search_box = 2130771993;
            
            public const int show_title_bar = 2130771984;
            
            public const int title_bar_background = 2130771987;
            
            public const int title_text = 2130771985;
            
            public const int uiCompass = 2130771974;
            
            public const int uiRotateGestures = 2130771975;
            
            public const int uiScrollGestures = 2130771976;
            
            public const int uiTiltGestures = 2130771977;
            
            public const int uiZoomControls = 2130771978;
            
            public const int uiZoomGestures = 2130771979;
            
            public const int useViewLifecycle = 2130771980;
            
            public const int zOrderOnTop = 2130771981;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public class Color {
            
            public const int blue_calnevel = 2130968593;
            
            public const int com_facebook_blue = 2130968588;
            
            public const int com_facebook_loginview_text_color = 2130968592;
            
            public const int com_facebook_picker_search_bar_background = 2130968586;
            
            public const int com_facebook_picker_search_bar_text = 2130968587;
            
            public const int com_facebook_usersettingsfragment_connected_shadow_color = 2130968590;
            
            public const int com_facebook_usersettingsfragment_connected_text_color = 2130968589;
            
            public const int com_facebook_usersettingsfragment_not_connected_text_color = 2130968591;
            
            public const int common_action_bar_splitter = 2130968585;
            
            public const int common_signin_btn_dark_text_default = 2130968576;
            
            public const int common_signin_btn_dark_text_disabled = 2130968578;
            
            public const int common_signin_btn_dark_text_focused = 2130968579;
            
            public const int common_signin_btn_dark_text_pressed = 2130968577;
            
            public const int common_signin_btn_default_background = 2130968584;
            
            public const int common_signin_btn_light_text_default = 2130968580;
            
            public const int common_signin_btn_light_text_disabled = 2130968582;
            
            public const int common_signin_btn_light_text_focused = 2130968583;
            
            public const int common_signin_btn_light_text_pressed = 2130968581;
            
            public const int common_signin_btn_text_dark = 2130968603;
            
            public const int common_signin_btn_text_light = 2130968604;
            
            public const int darkblue = 2130968598;
            
            public const int darkgreen = 2130968600;
            
            public const int darkorange = 2130968601;
            
            public const int darkpurple = 2130968599;
            
            public const int darkred = 2130968602;
            
            public const int green = 2130968595;
            
            public const int orange = 2130968596;
            
            public const int red = 2130968597;
            
            public const int text = 2130968594;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        public class Dimension {
            
            public const int com_facebook_loginview_compound_drawable_padding = 2131099656;
            
            public const int com_facebook_loginview_padding_bottom = 2131099655;
            
            public const int com_facebook_loginview_padding_left = 2131099652;
            
            public const int com_facebook_loginview_padding_right = 2131099653;
            
            public const int com_facebook_loginview_padding_top = 2131099654;
            
            public const int com_facebook_loginview_text_size = 2131099657;
            
            public const int com_facebook_picker_divider_width = 2131099649;
            
            public const int com_facebook_picker_place_image_size = 2131099648;
            
            public const int com_facebook_profilepictureview_preset_size_large = 2131099660;
            
            public const int com_facebook_profilepictureview_preset_size_normal = 2131099659;
            
            public const int com_facebook_profilepictureview_preset_size_small = 2131099658;
            
            public const int com_facebook_tooltip_horizontal_padding = 2131099661;
            
            public const int com_facebook_usersettingsfragment_profile_picture_height = 2131099651;
            
            public const int com_facebook_usersettingsfragment_profile_picture_width = 2131099650;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        public class Drawable {
            
            public const int ass_textfield_activated_holo_light = 2130837504;
            
            public const int ass_textfield_default_holo_light = 2130837505;
            
            public const int ass_textfield_disabled_focused_holo_light = 2130837506;
            
            public const int ass_textfield_disabled_holo_light = 2130837507;
            
            public const int ass_textfield_focused_holo_light = 2130837508;
            
            public const int background_1 = 2130837509;
            
            public const int background_white = 2130837510;
            
            public const int banner1 = 2130837665;
            
            public const int banner2 = 2130837666;
            
            public const int banner3 = 2130837667;
            
            public const int banner4 = 2130837668;
            
            public const int button_border = 2130837511;
            
            public const int circle_image_view = 2130837512;
            
            public const int com_facebook_button_blue = 2130837513;
            
            public const int com_facebook_button_blue_focused = 2130837514;
            
            public const int com_facebook_button_blue_normal = 2130837515;
            
            public const int com_facebook_button_blue_pressed = 2130837516;
            
            public const int com_facebook_button_check = 2130837517;
            
            public const int com_facebook_button_check_off = 2130837518;
            
            public const int com_facebook_button_check_on = 2130837519;
            
            public const int com_facebook_button_grey_focused = 2130837520;
            
            public const int com_facebook_button_grey_normal = 2130837521;
            
            public const int com_facebook_button_grey_pressed = 2130837522;
            
            public const int com_facebook_close = 2130837523;
            
            public const int com_facebook_inverse_icon = 2130837524;
            
            public const int com_facebook_list_divider = 2130837525;
            
            public const int com_facebook_list_section_header_background = 2130837526;
            
            public const int com_facebook_loginbutton_silver = 2130837527;
            
            public const int com_facebook_logo = 2130837528;
            
            public const int com_facebook_picker_default_separator_color = 2130837664;
            
            public const int com_facebook_picker_item_background = 2130837529;
            
            public const int com_facebook_picker_list_focused = 2130837530;
            
            public const int com_facebook_picker_list_longpressed = 2130837531;
            
            public const int com_facebook_picker_list_pressed = 2130837532;
            
            public const int com_facebook_picker_list_selector = 2130837533;
            
            public const int com_facebook_picker_list_selector_background_transition = 2130837534;
            
            public const int com_facebook_picker_list_selector_disabled = 2130837535;
            
            public const int com_facebook_picker_magnifier = 2130837536;
            
            public const int com_facebook_picker_top_button = 2130837537;
            
            public const int com_facebook_place_default_icon = 2130837538;
            
            public const int com_facebook_profile_default_icon = 2130837539;
            
            public const int com_facebook_profile_picture_blank_portrait = 2130837540;
            
            public const int com_facebook_profile_picture_blank_square = 2130837541;
            
            public const int com_facebook_tooltip_black_background = 2130837542;
            
            public const int com_facebook_tooltip_black_bottomnub = 2130837543;
            
            public const int com_facebook_tooltip_black_topnub = 2130837544;
            
            public const int com_facebook_tooltip_black_xout = 2130837545;
            
            public const int com_facebook_tooltip_blue_background = 2130837546;
            
            public const int com_facebook_tooltip_blue_bottomnub = 2130837547;
            
            public const int com_facebook_tooltip_blue_topnub = 2130837548;
            
            public const int com_facebook_tooltip_blue_xout = 2130837549;
            
            public const int com_facebook_top_background = 2130837550;
            
            public const int com_facebook_top_button = 2130837551;
            
            public const int com_facebook_usersettingsfragment_background_gradient = 2130837552;
            
            public const int common_signin_btn_icon_dark = 2130837553;
            
            public const int common_signin_btn_icon_disabled_dark = 2130837554;
            
            public const int common_signin_btn_icon_disabled_focus_dark = 2130837555;
            
            public const int common_signin_btn_icon_disabled_focus_light = 2130837556;
            
            public const int common_signin_btn_icon_disabled_light = 2130837557;
            
            public const int common_signin_btn_icon_focus_dark = 2130837558;
            
            public const int common_signin_btn_icon_focus_light = 2130837559;
            
            public const int common_signin_btn_icon_light = 2130837560;
            
            public const int common_signin_btn_icon_normal_dark = 2130837561;
            
            public const int common_signin_btn_icon_normal_light = 2130837562;
            
            public const int common_signin_btn_icon_pressed_dark = 2130837563;
            
            public const int common_signin_btn_icon_pressed_light = 2130837564;
            
            public const int common_signin_btn_text_dark = 2130837565;
            
            public const int common_signin_btn_text_disabled_dark = 2130837566;
            
            public const int common_signin_btn_text_disabled_focus_dark = 2130837567;
            
            public const int common_signin_btn_text_disabled_focus_light = 2130837568;
            
            public const int common_signin_btn_text_disabled_light = 2130837569;
            
            public const int common_signin_btn_text_focus_dark = 2130837570;
            
            public const int common_signin_btn_text_focus_light = 2130837571;
            
            public const int common_signin_btn_text_light = 2130837572;
            
            public const int common_signin_btn_text_normal_dark = 2130837573;
            
            public const int common_signin_btn_text_normal_light = 2130837574;
            
            public const int common_signin_btn_text_pressed_dark = 2130837575;
            
            public const int common_signin_btn_text_pressed_light = 2130837576;
            
            public const int custom_action_bar = 2130837577;
            
            public const int Default_avatar = 2130837669;
            
            public const int edit_text_border = 2130837578;
            
            public const int edit_text_no_border = 2130837579;
            
            public const int error = 2130837670;
            
            public const int fragment_border = 2130837580;
            
            public const int ic_action_feedback = 2130837671;
            
            public const int ic_action_search = 2130837672;
            
            public const int ic_calendar = 2130837673;
            
            public const int ic_call = 2130837674;
            
            public const int ic_edit = 2130837675;
            
            public const int ic_gift = 2130837676;
            
            public const int ic_news = 2130837677;
            
            public const int ic_plus = 2130837678;
            
            public const int ic_plusone_medium_off_client = 2130837581;
            
            public const int ic_plusone_small_off_client = 2130837582;
            
            public const int ic_plusone_standard_off_client = 2130837583;
            
            public const int ic_plusone_tall_off_client = 2130837584;
            
            public const int ic_promotion = 2130837679;
            
            public const int ic_sansong_khoe = 2130837680;
            
            public const int ic_settings = 2130837681;
            
            public const int ic_tabs_dm_calnevel = 2130837682;
            
            public const int Icon = 2130837585;
            
            public const int icon_activity = 2130837586;
            
            public const int icon_agree = 2130837587;
            
            public const int icon_avatar = 2130837588;
            
            public const int icon_back = 2130837589;
            
            public const int icon_bluerow = 2130837590;
            
            public const int Icon_building = 2130837591;
            
            public const int icon_camera = 2130837592;
            
            public const int icon_charts = 2130837593;
            
            public const int Icon_clock = 2130837594;
            
            public const int icon_comment = 2130837595;
            
            public const int icon_data = 2130837596;
            
            public const int icon_direction = 2130837597;
            
            public const int icon_discount = 2130837598;
            
            public const int icon_doctor = 2130837599;
            
            public const int icon_enter = 2130837600;
            
            public const int icon_facebook = 2130837601;
            
            public const int icon_favourite = 2130837602;
            
            public const int icon_finder = 2130837603;
            
            public const int icon_food_menu = 2130837604;
            
            public const int icon_google = 2130837605;
            
            public const int icon_guilde = 2130837606;
            
            public const int icon_history = 2130837607;
            
            public const int Icon_leaf = 2130837608;
            
            public const int Icon_location = 2130837609;
            
            public const int icon_login_password = 2130837610;
            
            public const int icon_login_username = 2130837611;
            
            public const int Icon_logout = 2130837612;
            
            public const int icon_lotus = 2130837613;
            
            public const int Icon_map2 = 2130837614;
            
            public const int icon_more = 2130837615;
            
            public const int icon_news = 2130837616;
            
            public const int icon_next = 2130837617;
            
            public const int icon_online = 2130837618;
            
            public const int icon_pen = 2130837619;
            
            public const int icon_person_details = 2130837620;
            
            public const int icon_phone = 2130837621;
            
            public const int icon_premium = 2130837622;
            
            public const int icon_rating = 2130837623;
            
            public const int icon_rating_star = 2130837624;
            
            public const int icon_rating_star_null = 2130837625;
            
            public const int icon_register_display_name = 2130837626;
            
            public const int icon_register_email = 2130837627;
            
            public const int icon_register_password = 2130837628;
            
            public const int icon_reminder = 2130837629;
            
            public const int icon_search = 2130837630;
            
            public const int icon_searchx24 = 2130837631;
            
            public const int icon_selloff_news = 2130837632;
            
            public const int Icon_setting = 2130837633;
            
            public const int icon_settings_language = 2130837634;
            
            public const int icon_settings_nfc = 2130837635;
            
            public const int icon_share = 2130837636;
            
            public const int icon_shop = 2130837637;
            
            public const int Icon_star = 2130837638;
            
            public const int icon_twitter = 2130837639;
            
            public const int icon_view_number = 2130837640;
            
            public const int img_loading = 2130837641;
            
            public const int intro_slide_1 = 2130837642;
            
            public const int intro_slide_2 = 2130837643;
            
            public const int intro_slide_3 = 2130837644;
            
            public const int intro_slide_4 = 2130837645;
            
            public const int leftmenu_action = 2130837646;
            
            public const int leftmenu_actived = 2130837647;
            
            public const int leftmenu_normal = 2130837648;
            
            public const int leftmenu_pressed = 2130837649;
            
            public const int leftmenu_selector = 2130837650;
            
            public const int logo = 2130837651;
            
            public const int logo24 = 2130837652;
            
            public const int map = 2130837653;
            
            public const int nfc_waiting = 2130837654;
            
            public const int noimage = 2130837683;
            
            public const int phongkham = 2130837655;
            
            public const int premium = 2130837656;
            
            public const int ratingstars = 2130837657;
            
            public const int search_button_border = 2130837658;
            
            public const int search_text_border = 2130837659;
            
            public const int slider_blt_grn = 2130837660;
            
            public const int slider_blt_trans = 2130837661;
            
            public const int spa = 2130837662;
            
            public const int textbox_style_holo_light = 2130837663;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public class Id {
            
            public const int Comment_AvatarImage = 2131362172;
            
            public const int Diabetes_Graph_Main_Button_14Ngay = 2131361862;
            
            public const int Diabetes_Graph_Main_Button_30Ngay = 2131361863;
            
            public const int Diabetes_Graph_Main_Button_7Ngay = 2131361861;
            
            public const int Diabetes_Graph_Main_LinearLayout_Chart = 2131361860;
            
            public const int Diabetes_Graph_Main_ListView_Details = 2131361865;
            
            public const int Diabetes_Graph_Main_TextView_NoData = 2131361866;
            
            public const int Diabetes_Graph_RowList_TextView_DateTime = 2131361867;
            
            public const int Diabetes_Graph_RowList_TextView_Index = 2131361868;
            
            public const int Diabetes_Graph_RowList_TextView_Unit = 2131361870;
            
            public const int Diabetes_Graph_RowList_TextView_Value = 2131361869;
            
            public const int Diabetes_History_ListRowGroup_TextView_MetaKey = 2131361872;
            
            public const int Diabetes_History_ListRowGroup_TextView_MetaUnit = 2131361874;
            
            public const int Diabetes_History_ListRowGroup_TextView_MetaValue = 2131361873;
            
            public const int Diabetes_History_ListRowGroup_TextView_TimeGroup = 2131361871;
            
            public const int Diabetes_History_Main_TextView_NoData = 2131361877;
            
            public const int Diabetes_History_Main__ExpandableListView_ListHistory = 2131361876;
            
            public const int Diabetes_Information_Main_Button_DateInput = 2131361893;
            
            public const int Diabetes_Information_Main_Button_History = 2131361918;
            
            public const int Diabetes_Information_Main_Button_InputNote = 2131361912;
            
            public const int Diabetes_Information_Main_Button_Save = 2131361914;
            
            public const int Diabetes_Information_Main_Button_TimeInput = 2131361894;
            
            public const int Diabetes_Information_Main_EditText_ActivityTime = 2131361911;
            
            public const int Diabetes_Information_Main_EditText_CarbohydrateValue = 2131361906;
            
            public const int Diabetes_Information_Main_EditText_GlucoseValue = 2131361897;
            
            public const int Diabetes_Information_Main_EditText_InsulinValue = 2131361902;
            
            public const int Diabetes_Information_Main_ImageView_Avata = 2131361879;
            
            public const int Diabetes_Information_Main_LinearLayout_Container_Diabetes = 2131361885;
            
            public const int Diabetes_Information_Main_LinearLayout_Container_Information = 2131361880;
            
            public const int Diabetes_Information_Main_RelativeLayout_Top = 2131361878;
            
            public const int Diabetes_Information_Main_Spinner_Activity = 2131361909;
            
            public const int Diabetes_Information_Main_TextView_BMIValue = 2131361887;
            
            public const int Diabetes_Information_Main_TextView_BMRValue = 2131361889;
            
            public const int Diabetes_Information_Main_TextView_CaloValue = 2131361916;
            
            public const int Diabetes_Information_Main_TextView_DateTimeNow = 2131361890;
            
            public const int Diabetes_Information_Main_TextView_Name = 2131361881;
            
            public const int Dialog_cn = 2131362173;
            
            public const int Dialog_cn_layout = 2131362174;
            
            public const int Dialog_t2 = 2131362175;
            
            public const int Dialog_t2_layout = 2131362176;
            
            public const int Dialog_t3 = 2131362177;
            
            public const int Dialog_t3_layout = 2131362178;
            
            public const int Dialog_t4 = 2131362179;
            
            public const int Dialog_t4_layout = 2131362180;
            
            public const int Dialog_t5 = 2131362181;
            
            public const int Dialog_t5_layout = 2131362182;
            
            public const int Dialog_t6 = 2131362183;
            
            public const int Dialog_t6_layout = 2131362184;
            
            public const int Dialog_t7 = 2131362185;
            
            public const int Dialog_t7_layout = 2131362186;
            
            public const int Food_Details_DIalog_Button_Ok = 2131361959;
            
            public const int Food_Details_Dialog_EditText_Beo = 2131361957;
            
            public const int Food_Details_Dialog_EditText_Bot = 2131361956;
            
            public const int Food_Details_Dialog_EditText_Dam = 2131361955;
            
            public const int Food_Details_Dialog_EditText_NangLuong = 2131361953;
            
            public const int Food_Details_Dialog_EditText_Nuoc = 2131361954;
            
            public const int Food_Details_Dialog_EditText_TrongLuong = 2131361952;
            
            public const int Food_Details_Dialog_EditText_Xo = 2131361958;
            
            public const int Food_Main_EditText_Keyword = 2131361960;
            
            public const int Food_Main_ExpandableListView_ListFood = 2131361961;
            
            public const int Food_Main_ListRowsGroup_TextView_FoodNameGroup = 2131361962;
            
            public const int Food_Main_ListRowsItem_TextView_Calo = 2131361966;
            
            public const int Food_Main_ListRowsItem_TextView_FoodName = 2131361964;
            
            public const int Food_Main_ListRowsItem_TextView_Glucid = 2131361972;
            
            public const int Food_Main_ListRowsItem_TextView_Id = 2131361973;
            
            public const int Food_Main_ListRowsItem_TextView_LabelCalo = 2131361965;
            
            public const int Food_Main_ListRowsItem_TextView_LabelGlucid = 2131361971;
            
            public const int Food_Main_ListRowsItem_TextView_LabelLipid = 2131361969;
            
            public const int Food_Main_ListRowsItem_TextView_LabelProtein = 2131361967;
            
            public const int Food_Main_ListRowsItem_TextView_Lipid = 2131361970;
            
            public const int Food_Main_ListRowsItem_TextView_Protein = 2131361968;
            
            public const int Imgfooter = 2131362187;
            
            public const int Input_Carbohydrate_ListRowsItem_RelativeLayout_ChildrenItem = 2131361963;
            
            public const int Reminder_Main_Layout_List = 2131362143;
            
            public const int Calnevel_Logo = 2131362155;
            
            public const int action_14day = 2131362158;
            
            public const int action_30day = 2131362159;
            
            public const int action_7day = 2131362157;
            
            public const int action_carbohydrate = 2131362163;
            
            public const int action_draw_chart = 2131362156;
            
            public const int action_glucose = 2131362161;
            
            public const int action_insulin = 2131362162;
            
            public const int action_them_thuc_pham = 2131362165;
            
            public const int action_thuc_don = 2131362166;
            
            public const int action_tong_hop = 2131362164;
            
            public const int btnDel = 2131362188;
            
            public const int btnMoreCancel = 2131362073;
            
            public const int btnQ14ngay = 2131362189;
            
            public const int btnQ30ngay = 2131362190;
            
            public const int btnQ7ngay = 2131362191;
            
            public const int btnRatingCancel = 2131362080;
            
            public const int clinic_action_bar_direction = 2131362160;
            
            public const int clinic_custom_items_rating_numer = 2131361804;
            
            public const int clinic_detail_image = 2131361812;
            
            public const int clinic_detail_rating_numer = 2131361816;
            
            public const int clinic_detail_txtFacebook = 2131361829;
            
            public const int clinic_detail_txtMota = 2131361824;
            
            public const int clinic_detail_txtName = 2131361814;
            
            public const int clinic_detail_txtNumberComment = 2131361817;
            
            public const int clinic_detail_txtPhoneNumber = 2131361818;
            
            public const int clinic_detail_txtWeb = 2131361827;
            
            public const int clinic_detail_txtaddress = 2131361815;
            
            public const int clinic_detail_txtlocation = 2131361820;
            
            public const int clinic_facebook = 2131361828;
            
            public const int clinic_feature_image = 2131361800;
            
            public const int clinic_icon_location = 2131361819;
            
            public const int clinic_icon_pen = 2131361805;
            
            public const int clinic_icon_phone = 2131361807;
            
            public const int clinic_input_text_search = 2131361832;
            
            public const int clinic_lienhe = 2131361825;
            
            public const int clinic_list = 2131361833;
            
            public const int clinic_location_map = 2131361831;
            
            public const int clinic_sanphamdichvu = 2131361823;
            
            public const int clinic_thongtinthem = 2131361822;
            
            public const int clinic_txtAddress = 2131361802;
            
            public const int clinic_txtDistance = 2131361803;
            
            public const int clinic_txtName = 2131361801;
            
            public const int clinic_txtNumberComment = 2131361806;
            
            public const int clinic_txtPhoneNumber = 2131361808;
            
            public const int clinic_web = 2131361826;
            
            public const int com_facebook_body_frame = 2131361852;
            
            public const int com_facebook_button_xout = 2131361854;
            
            public const int com_facebook_login_activity_progress_bar = 2131361836;
            
            public const int com_facebook_picker_activity_circle = 2131361835;
            
            public const int com_facebook_picker_checkbox = 2131361838;
            
            public const int com_facebook_picker_checkbox_stub = 2131361842;
            
            public const int com_facebook_picker_divider = 2131361846;
            
            public const int com_facebook_picker_done_button = 2131361845;
            
            public const int com_facebook_picker_image = 2131361839;
            
            public const int com_facebook_picker_list_section_header = 2131361843;
            
            public const int com_facebook_picker_list_view = 2131361834;
            
            public const int com_facebook_picker_profile_pic_stub = 2131361840;
            
            public const int com_facebook_picker_row_activity_circle = 2131361837;
            
            public const int com_facebook_picker_search_text = 2131361851;
            
            public const int com_facebook_picker_title = 2131361841;
            
            public const int com_facebook_picker_title_bar = 2131361848;
            
            public const int com_facebook_picker_title_bar_stub = 2131361847;
            
            public const int com_facebook_picker_top_bar = 2131361844;
            
            public const int com_facebook_search_bar_view = 2131361850;
            
            public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131361856;
            
            public const int com_facebook_tooltip_bubble_view_text_body = 2131361855;
            
            public const int com_facebook_tooltip_bubble_view_top_pointer = 2131361853;
            
            public const int com_facebook_usersettingsfragment_login_button = 2131361859;
            
            public const int com_facebook_usersettingsfragment_logo_image = 2131361857;
            
            public const int com_facebook_usersettingsfragment_profile_name = 2131361858;
            
            public const int content_frame = 2131362026;
            
            public const int doctor_button_search = 2131361943;
            
            public const int doctor_category_search = 2131361944;
            
            public const int doctor_custom_items_feature_image = 2131361919;
            
            public const int doctor_custom_items_rating_numer = 2131361923;
            
            public const int doctor_detail_ava_image = 2131361929;
            
            public const int doctor_detail_baiviet_3 = 2131361941;
            
            public const int doctor_detail_fb = 2131361939;
            
            public const int doctor_detail_image = 2131361928;
            
            public const int doctor_detail_mota = 2131361938;
            
            public const int doctor_detail_rating_numer = 2131361933;
            
            public const int doctor_detail_txtChuyenkhoa = 2131361937;
            
            public const int doctor_detail_txtDoctorName = 2131361930;
            
            public const int doctor_detail_txtFacebook = 2131361940;
            
            public const int doctor_detail_txtGmail = 2131361942;
            
            public const int doctor_detail_txtNumberComment = 2131361934;
            
            public const int doctor_detail_txtPhoneNumber = 2131361935;
            
            public const int doctor_detail_txtaddress = 2131361931;
            
            public const int doctor_detail_txtdistance = 2131361932;
            
            public const int doctor_icon_pen = 2131361924;
            
            public const int doctor_icon_phone = 2131361926;
            
            public const int doctor_input_text_search = 2131361950;
            
            public const int doctor_list = 2131361951;
            
            public const int doctor_search_category_btnFindAll = 2131361948;
            
            public const int doctor_search_category_btnFindDistrict = 2131361947;
            
            public const int doctor_search_category_btnFindNear = 2131361946;
            
            public const int doctor_search_category_btnFindRating = 2131361945;
            
            public const int doctor_txtDoctorName = 2131361920;
            
            public const int doctor_txtNumberComment = 2131361925;
            
            public const int doctor_txtPhoneNumber = 2131361927;
            
            public const int doctor_txtaddress = 2131361921;
            
            public const int doctor_txtdistance = 2131361922;
            
            public const int done = 2131362192;
            
            public const int elvHistory = 2131362193;
            
            public const int et_height = 2131362194;
            
            public const int et_weight = 2131362195;
            
            public const int fragment_container = 2131362021;
            
            public const int home_avatar_image = 2131361976;
            
            public const int home_button_actions_icon = 2131361997;
            
            public const int home_button_actions_label = 2131361998;
            
            public const int home_button_doctor_icon = 2131362004;
            
            public const int home_button_doctor_label = 2131362005;
            
            public const int home_button_foodmodel_icon = 2131361990;
            
            public const int home_button_modelfood_label = 2131361991;
            
            public const int home_button_news_icon = 2131361987;
            
            public const int home_button_news_label = 2131361988;
            
            public const int home_button_reminder_icon = 2131362001;
            
            public const int home_button_reminder_label = 2131362002;
            
            public const int home_button_selfoff_icon = 2131361994;
            
            public const int home_button_selfoff_label = 2131361995;
            
            public const int home_image_status = 2131361980;
            
            public const int home_label_name = 2131361978;
            
            public const int home_layout_1 = 2131361977;
            
            public const int home_layout_2 = 2131361979;
            
            public const int home_layout_A = 2131361974;
            
            public const int home_layout_AA = 2131361975;
            
            public const int home_layout_B = 2131361985;
            
            public const int home_layout_B_1 = 2131361986;
            
            public const int home_layout_B_11 = 2131361984;
            
            public const int home_layout_B_2 = 2131361989;
            
            public const int home_layout_C = 2131361992;
            
            public const int home_layout_C_1 = 2131361993;
            
            public const int home_layout_C_2 = 2131361996;
            
            public const int home_layout_D = 2131361999;
            
            public const int home_layout_D_1 = 2131362000;
            
            public const int home_layout_D_2 = 2131362003;
            
            public const int home_show_bmi = 2131361983;
            
            public const int home_show_brm = 2131361982;
            
            public const int home_show_date = 2131361981;
            
            public const int hybrid = 2131361792;
            
            public const int iconImage = 2131362196;
            
            public const int imageView1 = 2131362144;
            
            public const int imageView2 = 2131361883;
            
            public const int intro_slide_image = 2131362009;
            
            public const int introduction_button_join = 2131362012;
            
            public const int introduction_image_count = 2131362011;
            
            public const int introduction_image_display = 2131362006;
            
            public const int ivDoctorAvatar = 2131362197;
            
            public const int iv_avatar = 2131362198;
            
            public const int large = 2131361797;
            
            public const int leftment_txtTitle = 2131362014;
            
            public const int leftmenu_icon = 2131362013;
            
            public const int leftmenu_item_list = 2131362027;
            
            public const int linearLayout1 = 2131361809;
            
            public const int linearLayout10 = 2131361905;
            
            public const int linearLayout11 = 2131361908;
            
            public const int linearLayout12 = 2131361910;
            
            public const int linearLayout13 = 2131361915;
            
            public const int linearLayout14 = 2131361913;
            
            public const int linearLayout2 = 2131361811;
            
            public const int linearLayout3 = 2131361864;
            
            public const int linearLayout4 = 2131361882;
            
            public const int linearLayout5 = 2131361891;
            
            public const int linearLayout6 = 2131361892;
            
            public const int linearLayout66 = 2131361917;
            
            public const int linearLayout69 = 2131361899;
            
            public const int linearLayout7 = 2131361896;
            
            public const int linearLayout71 = 2131361901;
            
            public const int login_Register = 2131362024;
            
            public const int login_btnLogin = 2131362018;
            
            public const int login_button = 2131362020;
            
            public const int login_layout_1 = 2131362019;
            
            public const int login_layout_3 = 2131362022;
            
            public const int login_logo = 2131362015;
            
            public const int login_lostPassword = 2131362023;
            
            public const int login_password = 2131362017;
            
            public const int login_username = 2131362016;
            
            public const int lvDetails = 2131362199;
            
            public const int mainMenu = 2131362167;
            
            public const int main_gallery = 2131362200;
            
            public const int misfit_calories_text = 2131362039;
            
            public const int misfit_calories_text_label = 2131362040;
            
            public const int misfit_history_list = 2131362034;
            
            public const int misfit_history_points = 2131362030;
            
            public const int misfit_history_points_layout = 2131362029;
            
            public const int misfit_history_steps_number = 2131362031;
            
            public const int misfit_history_today = 2131362028;
            
            public const int misfit_miles_text = 2131362041;
            
            public const int misfit_miles_text_label = 2131362042;
            
            public const int misfit_point_text = 2131362035;
            
            public const int misfit_point_text_label = 2131362036;
            
            public const int misfit_step_text = 2131362037;
            
            public const int misfit_step_text_label = 2131362038;
            
            public const int mnuChartBS = 2131362201;
            
            public const int mnuChartCH = 2131362202;
            
            public const int mnuChartGR = 2131362203;
            
            public const int mnuChartIN = 2131362204;
            
            public const int mnuLast14days = 2131362205;
            
            public const int mnuLast30days = 2131362206;
            
            public const int mnuLast7days = 2131362207;
            
            public const int mnuShowChart = 2131362208;
            
            public const int myDrawer = 2131362025;
            
            public const int new_custom_comment_btn_comment = 2131362052;
            
            public const int new_custom_comment_divider = 2131362049;
            
            public const int new_custom_comment_layout_1 = 2131362048;
            
            public const int new_custom_comment_layout_2 = 2131362050;
            
            public const int new_custom_comment_list = 2131362047;
            
            public const int new_custom_comment_txt_content = 2131362051;
            
            public const int new_main_details = 2131362169;
            
            public const int news_agree = 2131362168;
            
            public const int news_category_fragment = 2131362044;
            
            public const int news_custom_comment_content = 2131362063;
            
            public const int news_custom_comment_user_avatar = 2131362060;
            
            public const int news_custom_comment_user_date_post = 2131362062;
            
            public const int news_custom_comment_user_name = 2131362061;
            
            public const int news_custom_items_feature_image = 2131362054;
            
            public const int news_custom_items_layout_1 = 2131362053;
            
            public const int news_custom_items_layout_2 = 2131362055;
            
            public const int news_custom_items_rating_numer = 2131362059;
            
            public const int news_custom_items_title = 2131362056;
            
            public const int news_custom_items_view_icon = 2131362057;
            
            public const int news_custom_items_view_number = 2131362058;
            
            public const int news_detail_author = 2131362065;
            
            public const int news_detail_comment_button = 2131362070;
            
            public const int news_detail_comment_list = 2131362068;
            
            public const int news_detail_content = 2131362064;
            
            public const int news_detail_more_button = 2131362071;
            
            public const int news_detail_rating = 2131362067;
            
            public const int news_detail_rating_label = 2131362066;
            
            public const int news_detail_vote_button = 2131362069;
            
            public const int news_details_more_share_facebook_layout = 2131362072;
            
            public const int news_input_text_search = 2131362043;
            
            public const int news_list = 2131362046;
            
            public const int news_list_content = 2131362045;
            
            public const int news_rating_fragment_layout_1 = 2131362074;
            
            public const int news_rating_fragment_layout_2 = 2131362075;
            
            public const int news_rating_fragment_layout_3 = 2131362076;
            
            public const int news_rating_fragment_layout_4 = 2131362077;
            
            public const int news_rating_fragment_layout_5 = 2131362078;
            
            public const int news_rating_fragment_layout_6 = 2131362079;
            
            public const int news_search_category_layout_1 = 2131362081;
            
            public const int news_search_category_tatca = 2131362085;
            
            public const int news_search_category_thucphamchucnang = 2131362083;
            
            public const int news_search_category_tinsongkhoe = 2131362082;
            
            public const int news_search_category_tintieuduong = 2131362084;
            
            public const int nfc = 2131362209;
            
            public const int nfc_read_dialog_input_text = 2131362007;
            
            public const int nfc_read_dialog_show_password = 2131362008;
            
            public const int nfc_reading_layout_web = 2131362086;
            
            public const int nfc_write_layout_button = 2131362087;
            
            public const int nfc_write_layout_display_text = 2131362088;
            
            public const int nfc_write_layout_guidle = 2131362090;
            
            public const int nfc_write_layout_logo = 2131362089;
            
            public const int nfcess_image = 2131362210;
            
            public const int none = 2131361793;
            
            public const int normal = 2131361794;
            
            public const int passwordInput = 2131362211;
            
            public const int personal_info_avatar = 2131362093;
            
            public const int personal_info_input_dob = 2131362098;
            
            public const int personal_info_input_height = 2131362103;
            
            public const int personal_info_input_weight = 2131362100;
            
            public const int personal_info_input_weight_unit = 2131362101;
            
            public const int personal_info_label_height = 2131362092;
            
            public const int personal_info_label_height_unit = 2131362104;
            
            public const int personal_info_layout_1 = 2131362091;
            
            public const int personal_info_layout_2 = 2131362094;
            
            public const int personal_info_layout_3 = 2131362097;
            
            public const int personal_info_layout_4 = 2131362099;
            
            public const int personal_info_layout_5 = 2131362102;
            
            public const int personal_info_spinner_sex_selection = 2131362096;
            
            public const int personal_info_sure = 2131362212;
            
            public const int personal_info_username = 2131362095;
            
            public const int picker_subtitle = 2131361849;
            
            public const int plotViewChart = 2131362213;
            
            public const int ratingBar1 = 2131362214;
            
            public const int read_write_button = 2131362215;
            
            public const int registerDisplayname = 2131362216;
            
            public const int registerEmail = 2131362217;
            
            public const int registerPassword = 2131362218;
            
            public const int register_display_name = 2131362111;
            
            public const int register_layout_1 = 2131362105;
            
            public const int register_layout_1a = 2131362106;
            
            public const int register_layout_2a = 2131362108;
            
            public const int register_layout_3a = 2131362110;
            
            public const int register_password = 2131362109;
            
            public const int register_username = 2131362107;
            
            public const int relativeLayout1 = 2131361799;
            
            public const int relativeLayout2 = 2131361813;
            
            public const int relativeLayout3 = 2131362032;
            
            public const int relativeLayout4 = 2131362033;
            
            public const int reminder_add_new = 2131362171;
            
            public const int reminder_custom_item_layout_1 = 2131362112;
            
            public const int reminder_custom_item_layout_1a = 2131362113;
            
            public const int reminder_custom_item_layout_2 = 2131362116;
            
            public const int reminder_custom_item_layout_2a = 2131362117;
            
            public const int reminder_custom_item_layout_3 = 2131362118;
            
            public const int reminder_custom_item_layout_logo = 2131362114;
            
            public const int reminder_custom_item_layout_time = 2131362115;
            
            public const int reminder_custom_item_repeat_day = 2131362121;
            
            public const int reminder_custom_item_switch = 2131362120;
            
            public const int reminder_custom_item_title = 2131362119;
            
            public const int reminder_details_btn_delete = 2131362128;
            
            public const int reminder_details_date_select_fri_checkbox = 2131362138;
            
            public const int reminder_details_date_select_fri_layout = 2131362137;
            
            public const int reminder_details_date_select_mon_checkbox = 2131362130;
            
            public const int reminder_details_date_select_mon_layout = 2131362129;
            
            public const int reminder_details_date_select_sat_checkbox = 2131362140;
            
            public const int reminder_details_date_select_sat_layout = 2131362139;
            
            public const int reminder_details_date_select_sun_checkbox = 2131362142;
            
            public const int reminder_details_date_select_sun_layout = 2131362141;
            
            public const int reminder_details_date_select_thus_checkbox = 2131362136;
            
            public const int reminder_details_date_select_thus_layout = 2131362135;
            
            public const int reminder_details_date_select_tue_checkbox = 2131362132;
            
            public const int reminder_details_date_select_tue_layout = 2131362131;
            
            public const int reminder_details_date_select_web_checkbox = 2131362134;
            
            public const int reminder_details_date_select_web_layout = 2131362133;
            
            public const int reminder_details_repeat = 2131362124;
            
            public const int reminder_details_ring_title_vibrate = 2131362126;
            
            public const int reminder_details_ring_tog_btn_vibrate = 2131362127;
            
            public const int reminder_details_ring_tones = 2131362125;
            
            public const int reminder_details_timer_picker = 2131362122;
            
            public const int reminder_details_title = 2131362123;
            
            public const int reminder_main_action_button = 2131362170;
            
            public const int reminder_popup_close = 2131362219;
            
            public const int reminder_popup_name = 2131362220;
            
            public const int reminder_popup_time = 2131362221;
            
            public const int satellite = 2131361795;
            
            public const int scrollView1 = 2131361810;
            
            public const int setting_language_layout = 2131362147;
            
            public const int setting_nfc_layout = 2131362145;
            
            public const int settings_current_language = 2131362149;
            
            public const int settings_en_checkbox = 2131362151;
            
            public const int settings_en_layout = 2131362150;
            
            public const int settings_languages = 2131362148;
            
            public const int settings_nfc = 2131362146;
            
            public const int settings_vi_checkbox = 2131362153;
            
            public const int settings_vi_layout = 2131362152;
            
            public const int showPasswordInput = 2131362222;
            
            public const int small = 2131361798;
            
            public const int sp_gender = 2131362223;
            
            public const int terrain = 2131361796;
            
            public const int textView1 = 2131361875;
            
            public const int textView10 = 2131361898;
            
            public const int textView101 = 2131361903;
            
            public const int textView11 = 2131361895;
            
            public const int textView111 = 2131361900;
            
            public const int textView2 = 2131361884;
            
            public const int textView3 = 2131361886;
            
            public const int textView4 = 2131361949;
            
            public const int textView5 = 2131361888;
            
            public const int textView8 = 2131361904;
            
            public const int textView9 = 2131361907;
            
            public const int timePicker = 2131362224;
            
            public const int titleText = 2131362225;
            
            public const int tocVgirate = 2131362226;
            
            public const int tvAddress = 2131362227;
            
            public const int tvDetailSpecialization = 2131362228;
            
            public const int tvDistance = 2131362229;
            
            public const int tvFacebook = 2131362230;
            
            public const int tvFullname = 2131362231;
            
            public const int tvGmail = 2131362232;
            
            public const int tvIntroduction = 2131362233;
            
            public const int tvPhone = 2131362234;
            
            public const int tvVoteValue = 2131362235;
            
            public const int tv_dob = 2131362236;
            
            public const int txtComment_content = 2131362237;
            
            public const int txtComment_dateTime = 2131362238;
            
            public const int txtComment_userName = 2131362239;
            
            public const int txtEmpty = 2131362240;
            
            public const int txtRepeat = 2131362241;
            
            public const int txtRingtone = 2131362242;
            
            public const int txtTitle = 2131362243;
            
            public const int txt_content = 2131362244;
            
            public const int txt_group_name = 2131362245;
            
            public const int txt_item_ENERGY = 2131362246;
            
            public const int txt_item_GLUCID = 2131362247;
            
            public const int txt_item_LIPID = 2131362248;
            
            public const int txt_item_PROTEIN = 2131362249;
            
            public const int txt_item_id = 2131362250;
            
            public const int txt_item_name = 2131362251;
            
            public const int txtchuyenkhoa = 2131361936;
            
            public const int view1 = 2131361821;
            
            public const int view2 = 2131361830;
            
            public const int webView = 2131362252;
            
            public const int webview = 2131362154;
            
            public const int welcome_pager = 2131362010;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public class Layout {
            
            public const int clinic_custom_item = 2130903040;
            
            public const int clinic_detail = 2130903041;
            
            public const int clinic_location = 2130903042;
            
            public const int Clinic_searching = 2130903043;
            
            public const int com_facebook_friendpickerfragment = 2130903044;
            
            public const int com_facebook_login_activity_layout = 2130903045;
            
            public const int com_facebook_picker_activity_circle_row = 2130903046;
            
            public const int com_facebook_picker_checkbox = 2130903047;
            
            public const int com_facebook_picker_image = 2130903048;
            
            public const int com_facebook_picker_list_row = 2130903049;
            
            public const int com_facebook_picker_list_section_header = 2130903050;
            
            public const int com_facebook_picker_search_box = 2130903051;
            
            public const int com_facebook_picker_title_bar = 2130903052;
            
            public const int com_facebook_picker_title_bar_stub = 2130903053;
            
            public const int com_facebook_placepickerfragment = 2130903054;
            
            public const int com_facebook_placepickerfragment_list_row = 2130903055;
            
            public const int com_facebook_search_bar_layout = 2130903056;
            
            public const int com_facebook_tooltip_bubble = 2130903057;
            
            public const int com_facebook_usersettingsfragment = 2130903058;
            
            public const int customs_custom_commentlayout = 2130903105;
            
            public const int Diabetes_Chart_Main = 2130903059;
            
            public const int diabetes_graph = 2130903106;
            
            public const int Diabetes_Graph_RowList = 2130903060;
            
            public const int Diabetes_History_ListRowGroup = 2130903061;
            
            public const int Diabetes_History_ListRowItem = 2130903062;
            
            public const int Diabetes_Information_History_Main = 2130903063;
            
            public const int diabetes_information_history_main = 2130903107;
            
            public const int Diabetes_Information_Main = 2130903064;
            
            public const int doctor_custom_items = 2130903065;
            
            public const int doctor_detail = 2130903066;
            
            public const int doctor_search_category = 2130903067;
            
            public const int Doctor_searching = 2130903068;
            
            public const int Food_Details_Dialog = 2130903069;
            
            public const int Food_Main = 2130903070;
            
            public const int Food_Main_ListRowsGroup = 2130903071;
            
            public const int Food_Main_ListRowsItem = 2130903072;
            
            public const int Home = 2130903073;
            
            public const int image_galleryitem = 2130903108;
            
            public const int ImageIntroductionLayout = 2130903074;
            
            public const int InputTextDialog = 2130903075;
            
            public const int intro_fragment_1 = 2130903076;
            
            public const int Introduction = 2130903077;
            
            public const int left_menu_item = 2130903109;
            
            public const int LeftMenu_Item_Layout = 2130903078;
            
            public const int Login = 2130903079;
            
            public const int Main = 2130903080;
            
            public const int misfit_history = 2130903081;
            
            public const int misfit_history_items = 2130903082;
            
            public const int News = 2130903083;
            
            public const int news_custom_comment_input_fragment = 2130903084;
            
            public const int news_custom_items = 2130903085;
            
            public const int news_custom_user_comment = 2130903086;
            
            public const int news_details = 2130903087;
            
            public const int news_more_fragment = 2130903088;
            
            public const int news_rating_fragment = 2130903089;
            
            public const int News_Search_Category = 2130903090;
            
            public const int nfc = 2130903110;
            
            public const int Nfc_Reading_Layout = 2130903091;
            
            public const int Nfc_Write_Layout = 2130903092;
            
            public const int NFCReceiver = 2130903111;
            
            public const int passwordDialog = 2130903112;
            
            public const int Personal_Information = 2130903093;
            
            public const int Personal_information_activity = 2130903113;
            
            public const int PremiumUserLayout = 2130903094;
            
            public const int Register = 2130903095;
            
            public const int RegisterLayout = 2130903114;
            
            public const int reminder_custom_item_layout = 2130903096;
            
            public const int Reminder_Details = 2130903097;
            
            public const int reminder_details_date_repeat_selections = 2130903098;
            
            public const int Reminder_Main_Layout = 2130903099;
            
            public const int ReminderDetails = 2130903115;
            
            public const int ReminderDialogRepeat = 2130903116;
            
            public const int ReminderPopup = 2130903100;
            
            public const int SettingLayout = 2130903101;
            
            public const int settings_language_selections = 2130903102;
            
            public const int Shop = 2130903103;
            
            public const int Sources_Main_Expandable_ListView_Group = 2130903117;
            
            public const int Sources_Main_Expandable_ListView_Item = 2130903118;
            
            public const int Splash = 2130903119;
            
            public const int WebviewOfShop = 2130903120;
            
            public const int Calnevel = 2130903104;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public class Menu {
            
            public const int activity_diabetes_history_action = 2131296256;
            
            public const int chart_option_menu = 2131296263;
            
            public const int clinic_location_action_bar = 2131296257;
            
            public const int diabetes_graph_action = 2131296258;
            
            public const int food_main_action = 2131296259;
            
            public const int history_information_diabetes_option_menu = 2131296264;
            
            public const int main_activity_actions = 2131296260;
            
            public const int menu_add = 2131296265;
            
            public const int news_detail_title = 2131296261;
            
            public const int reminder_main_action_menu = 2131296262;
            
            public const int settings_menu = 2131296266;
            
            static Menu() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Menu() {
            }
        }
        
        public class String {
            
            public const int ApplicationName = 2131034164;
            
            public const int Hello = 2131034163;
            
            public const int LableChatBeo_Lipid = 2131034276;
            
            public const int LableChatBot_Glucid = 2131034277;
            
            public const int LableChatDam_Protein = 2131034275;
            
            public const int LableChatXo_Celluloza = 2131034278;
            
            public const int LableNangLuong_Calo = 2131034274;
            
            public const int action_cancel = 2131034309;
            
            public const int advantage_information_title = 2131034256;
            
            public const int app_id = 2131034165;
            
            public const int auth_client_needs_enabling_title = 2131034132;
            
            public const int auth_client_needs_installation_title = 2131034133;
            
            public const int auth_client_needs_update_title = 2131034134;
            
            public const int auth_client_play_services_err_notification_msg = 2131034135;
            
            public const int auth_client_requested_by_msg = 2131034136;
            
            public const int auth_client_using_bad_version_title = 2131034131;
            
            public const int carbon_in_blood = 2131034286;
            
            public const int cau_hoi_yeu_chi = 2131034310;
            
            public const int chart_title = 2131034288;
            
            public const int chu_nhat = 2131034342;
            
            public const int client_interactive = 2131034311;
            
            public const int clinic_detail_title = 2131034306;
            
            public const int clinic_finding_title = 2131034307;
            
            public const int close_drawer = 2131034173;
            
            public const int com_facebook_choose_friends = 2131034152;
            
            public const int com_facebook_dialogloginactivity_ok_button = 2131034137;
            
            public const int com_facebook_internet_permission_error_message = 2131034156;
            
            public const int com_facebook_internet_permission_error_title = 2131034155;
            
            public const int com_facebook_loading = 2131034154;
            
            public const int com_facebook_loginview_cancel_action = 2131034143;
            
            public const int com_facebook_loginview_log_in_button = 2131034139;
            
            public const int com_facebook_loginview_log_out_action = 2131034142;
            
            public const int com_facebook_loginview_log_out_button = 2131034138;
            
            public const int com_facebook_loginview_logged_in_as = 2131034140;
            
            public const int com_facebook_loginview_logged_in_using_facebook = 2131034141;
            
            public const int com_facebook_logo_content_description = 2131034144;
            
            public const int com_facebook_nearby = 2131034153;
            
            public const int com_facebook_picker_done_button_text = 2131034151;
            
            public const int com_facebook_placepicker_subtitle_catetory_only_format = 2131034149;
            
            public const int com_facebook_placepicker_subtitle_format = 2131034148;
            
            public const int com_facebook_placepicker_subtitle_were_here_only_format = 2131034150;
            
            public const int com_facebook_requesterror_password_changed = 2131034159;
            
            public const int com_facebook_requesterror_permissions = 2131034161;
            
            public const int com_facebook_requesterror_reconnect = 2131034160;
            
            public const int com_facebook_requesterror_relogin = 2131034158;
            
            public const int com_facebook_requesterror_web_login = 2131034157;
            
            public const int com_facebook_tooltip_default = 2131034162;
            
            public const int com_facebook_usersettingsfragment_log_in_button = 2131034145;
            
            public const int com_facebook_usersettingsfragment_logged_in = 2131034146;
            
            public const int com_facebook_usersettingsfragment_not_logged_in = 2131034147;
            
            public const int common_google_play_services_enable_button = 2131034118;
            
            public const int common_google_play_services_enable_text = 2131034117;
            
            public const int common_google_play_services_enable_title = 2131034116;
            
            public const int common_google_play_services_install_button = 2131034115;
            
            public const int common_google_play_services_install_text_phone = 2131034113;
            
            public const int common_google_play_services_install_text_tablet = 2131034114;
            
            public const int common_google_play_services_install_title = 2131034112;
            
            public const int common_google_play_services_invalid_account_text = 2131034124;
            
            public const int common_google_play_services_invalid_account_title = 2131034123;
            
            public const int common_google_play_services_network_error_text = 2131034122;
            
            public const int common_google_play_services_network_error_title = 2131034121;
            
            public const int common_google_play_services_unknown_issue = 2131034125;
            
            public const int common_google_play_services_unsupported_text = 2131034127;
            
            public const int common_google_play_services_unsupported_title = 2131034126;
            
            public const int common_google_play_services_update_button = 2131034128;
            
            public const int common_google_play_services_update_text = 2131034120;
            
            public const int common_google_play_services_update_title = 2131034119;
            
            public const int common_signin_button_text = 2131034129;
            
            public const int common_signin_button_text_long = 2131034130;
            
            public const int confirm_message = 2131034169;
            
            public const int confirm_title = 2131034168;
            
            public const int dat_lich_kham = 2131034312;
            
            public const int diabetes_graph_main_14ngay = 2131034262;
            
            public const int diabetes_graph_main_30ngay = 2131034263;
            
            public const int diabetes_graph_main_7ngay = 2131034261;
            
            public const int diabetes_information_main_duong = 2131034236;
            
            public const int diabetes_information_main_duong_huyet = 2131034234;
            
            public const int diabetes_information_main_ghi_chu = 2131034239;
            
            public const int diabetes_information_main_insulin = 2131034235;
            
            public const int diabetes_information_main_lich_su = 2131034242;
            
            public const int diabetes_information_main_luong_calo_dot_chay = 2131034240;
            
            public const int diabetes_information_main_luu = 2131034241;
            
            public const int diabetes_information_main_muc_do_van_dong = 2131034237;
            
            public const int diabetes_information_main_ngay_thang = 2131034233;
            
            public const int diabetes_information_main_thoi_gian_van_dong = 2131034238;
            
            public const int dlg_Cancel = 2131034313;
            
            public const int dlg_Ok = 2131034314;
            
            public const int doctor_category_all = 2131034299;
            
            public const int doctor_category_area = 2131034298;
            
            public const int doctor_category_baseon_rate = 2131034296;
            
            public const int doctor_category_find = 2131034295;
            
            public const int doctor_category_near = 2131034297;
            
            public const int doctor_detail_title = 2131034294;
            
            public const int doi_diem_thuong = 2131034315;
            
            public const int done = 2131034316;
            
            public const int double_back_exit = 2131034170;
            
            public const int empty_validate = 2131034317;
            
            public const int eror_map_title = 2131034308;
            
            public const int error_alert = 2131034166;
            
            public const int error_title = 2131034192;
            
            public const int facebook_login_error = 2131034191;
            
            public const int fail_register = 2131034318;
            
            public const int food_details_searching_title = 2131034300;
            
            public const int food_main_canxi = 2131034271;
            
            public const int food_main_carbohydrate = 2131034270;
            
            public const int food_main_hint_keyword = 2131034265;
            
            public const int food_main_nang_luong = 2131034267;
            
            public const int food_main_nuoc = 2131034268;
            
            public const int food_main_protein = 2131034269;
            
            public const int food_main_search = 2131034264;
            
            public const int food_main_them = 2131034273;
            
            public const int food_main_thuc_don = 2131034272;
            
            public const int food_main_trong_luong = 2131034266;
            
            public const int forget_password_button = 2131034189;
            
            public const int ghi_chep_suc_khoe = 2131034319;
            
            public const int glucose_in_blood = 2131034284;
            
            public const int history_confirm_cancel = 2131034293;
            
            public const int history_confirm_message = 2131034291;
            
            public const int history_confirm_ok = 2131034292;
            
            public const int history_confirm_title = 2131034290;
            
            public const int history_title = 2131034289;
            
            public const int home_item_1 = 2131034208;
            
            public const int home_item_2 = 2131034209;
            
            public const int home_item_3 = 2131034210;
            
            public const int home_item_4 = 2131034211;
            
            public const int home_item_5 = 2131034212;
            
            public const int home_item_6 = 2131034213;
            
            public const int home_title = 2131034207;
            
            public const int hotline = 2131034320;
            
            public const int insulin_in_blood = 2131034285;
            
            public const int introduction_join_now = 2131034171;
            
            public const int khuyen_mai = 2131034321;
            
            public const int leftmenu_1 = 2131034174;
            
            public const int leftmenu_10 = 2131034183;
            
            public const int leftmenu_11 = 2131034184;
            
            public const int leftmenu_12 = 2131034185;
            
            public const int leftmenu_2 = 2131034175;
            
            public const int leftmenu_3 = 2131034176;
            
            public const int leftmenu_4 = 2131034177;
            
            public const int leftmenu_5 = 2131034178;
            
            public const int leftmenu_6 = 2131034179;
            
            public const int leftmenu_7 = 2131034180;
            
            public const int leftmenu_8 = 2131034181;
            
            public const int leftmenu_9 = 2131034182;
            
            public const int lich_su_dtdt = 2131034322;
            
            public const int loading = 2131034323;
            
            public const int login_button = 2131034187;
            
            public const int login_facebook_button = 2131034188;
            
            public const int login_fail = 2131034324;
            
            public const int news_category_all = 2131034232;
            
            public const int news_category_food = 2131034231;
            
            public const int news_category_healthcare = 2131034230;
            
            public const int news_category_news_diabete = 2131034229;
            
            public const int news_detail_rating_label = 2131034227;
            
            public const int news_details_comment_button = 2131034219;
            
            public const int news_details_more_button = 2131034217;
            
            public const int news_details_more_cancel = 2131034226;
            
            public const int news_details_more_like = 2131034221;
            
            public const int news_details_more_others = 2131034225;
            
            public const int news_details_more_share_facebook = 2131034222;
            
            public const int news_details_more_share_google = 2131034223;
            
            public const int news_details_more_share_twitter = 2131034224;
            
            public const int news_details_more_title = 2131034215;
            
            public const int news_details_rating_button = 2131034218;
            
            public const int news_details_rating_title = 2131034216;
            
            public const int news_details_text_input_comment = 2131034220;
            
            public const int news_detauls_rating_success_alert = 2131034228;
            
            public const int news_title = 2131034214;
            
            public const int nfc_agree = 2131034247;
            
            public const int nfc_cancel = 2131034248;
            
            public const int nfc_enable = 2131034325;
            
            public const int nfc_eror_format = 2131034254;
            
            public const int nfc_near_tag = 2131034249;
            
            public const int nfc_not_enough_space = 2131034251;
            
            public const int nfc_not_support = 2131034246;
            
            public const int nfc_not_support_ndef = 2131034253;
            
            public const int nfc_read_btn = 2131034326;
            
            public const int nfc_read_close = 2131034327;
            
            public const int nfc_read_dialog_title = 2131034255;
            
            public const int nfc_readonly_tag = 2131034250;
            
            public const int nfc_ready = 2131034244;
            
            public const int nfc_title = 2131034243;
            
            public const int nfc_waiting_active = 2131034245;
            
            public const int nfc_warning_device = 2131034328;
            
            public const int nfc_warning_device_message = 2131034329;
            
            public const int nfc_warning_write_failer = 2131034330;
            
            public const int nfc_warning_write_maxsize = 2131034331;
            
            public const int nfc_warning_write_small_size = 2131034332;
            
            public const int nfc_write_success = 2131034252;
            
            public const int no_data = 2131034343;
            
            public const int note_cancel = 2131034260;
            
            public const int note_message = 2131034258;
            
            public const int note_save = 2131034259;
            
            public const int note_title = 2131034257;
            
            public const int open_drawer = 2131034172;
            
            public const int personal_info_avatar_label = 2131034206;
            
            public const int personal_info_back = 2131034199;
            
            public const int personal_info_label_dob = 2131034201;
            
            public const int personal_info_label_height = 2131034204;
            
            public const int personal_info_label_height_unit = 2131034205;
            
            public const int personal_info_label_sex = 2131034200;
            
            public const int personal_info_label_weight = 2131034202;
            
            public const int personal_info_label_weight_unit = 2131034203;
            
            public const int personal_info_sure = 2131034333;
            
            public const int personal_info_title = 2131034198;
            
            public const int personal_settings_label = 2131034282;
            
            public const int plase_wait = 2131034334;
            
            public const int register_back = 2131034193;
            
            public const int register_button = 2131034190;
            
            public const int register_dialog = 2131034301;
            
            public const int register_eror_1 = 2131034302;
            
            public const int register_eror_2 = 2131034303;
            
            public const int register_eror_3 = 2131034304;
            
            public const int register_hint_display_name = 2131034197;
            
            public const int register_hint_password = 2131034196;
            
            public const int register_hint_username = 2131034195;
            
            public const int register_title = 2131034194;
            
            public const int san_song_khoe = 2131034335;
            
            public const int setting = 2131034336;
            
            public const int settings_guilde = 2131034281;
            
            public const int settings_label = 2131034283;
            
            public const int settings_language = 2131034280;
            
            public const int settings_nfc = 2131034279;
            
            public const int shop_title = 2131034305;
            
            public const int show_password = 2131034344;
            
            public const int skhoe_blogs = 2131034337;
            
            public const int successfully_posted_post = 2131034186;
            
            public const int sum_chart = 2131034287;
            
            public const int them_lich_nhac = 2131034338;
            
            public const int thu_2 = 2131034345;
            
            public const int thu_3 = 2131034346;
            
            public const int thu_4 = 2131034347;
            
            public const int thu_5 = 2131034348;
            
            public const int thu_6 = 2131034349;
            
            public const int thu_7 = 2131034350;
            
            public const int title_register = 2131034339;
            
            public const int tu_dien_dich_chu_dong = 2131034340;
            
            public const int txt_user_name_exist = 2131034341;
            
            public const int waiting_server = 2131034167;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        public class Style {
            
            public const int MyHoloTimePicker = 2131165188;
            
            public const int TextAppearance = 2131165193;
            
            public const int Widget_EditText_Black = 2131165189;
            
            public const int CalnevelActionBar = 2131165191;
            
            public const int CalnevelPopupMenu = 2131165192;
            
            public const int CalnevelTheme = 2131165190;
            
            public const int com_facebook_loginview_default_style = 2131165184;
            
            public const int com_facebook_loginview_silver_style = 2131165185;
            
            public const int newsRatingBar = 2131165187;
            
            public const int tooltip_bubble_text = 2131165186;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        public class Styleable {
            
            public const int CircularImageView_border = 0;
            
            public const int CircularImageView_border_color = 1;
            
            public const int CircularImageView_border_width = 2;
            
            public const int CircularImageView_selector = 3;
            
            public const int CircularImageView_selector_color = 4;
            
            public const int CircularImageView_selector_stroke_color = 5;
            
            public const int CircularImageView_selector_stroke_width = 6;
            
            public const int CircularImageView_shadow = 7;
            
            public const int CustomCircularImageViewTheme_CircularImageViewStyle = 0;
            
            public const int MapAttrs_cameraBearing = 1;
            
            public const int MapAttrs_cameraTargetLat = 2;
            
            public const int MapAttrs_cameraTargetLng = 3;
            
            public const int MapAttrs_cameraTilt = 4;
            
            public const int MapAttrs_cameraZoom = 5;
            
            public const int MapAttrs_mapType = 0;
            
            public const int MapAttrs_uiCompass = 6;
            
            public const int MapAttrs_uiRotateGestures = 7;
            
            public const int MapAttrs_uiScrollGestures = 8;
            
            public const int MapAttrs_uiTiltGestures = 9;
            
            public const int MapAttrs_uiZoomControls = 10;
            
            public const int MapAttrs_uiZoomGestures = 11;
            
            public const int MapAttrs_useViewLifecycle = 12;
            
            public const int MapAttrs_zOrderOnTop = 13;
            
            public const int com_facebook_friend_picker_fragment_multi_select = 0;
            
            public const int com_facebook_login_view_confirm_logout = 0;
            
            public const int com_facebook_login_view_fetch_user_info = 1;
            
            public const int com_facebook_login_view_login_text = 2;
            
            public const int com_facebook_login_view_logout_text = 3;
            
            public const int com_facebook_picker_fragment_done_button_background = 6;
            
            public const int com_facebook_picker_fragment_done_button_text = 4;
            
            public const int com_facebook_picker_fragment_extra_fields = 1;
            
            public const int com_facebook_picker_fragment_show_pictures = 0;
            
            public const int com_facebook_picker_fragment_show_title_bar = 2;
            
            public const int com_facebook_picker_fragment_title_bar_background = 5;
            
            public const int com_facebook_picker_fragment_title_text = 3;
            
            public const int com_facebook_place_picker_fragment_radius_in_meters = 0;
            
            public const int com_facebook_place_picker_fragment_results_limit = 1;
            
            public const int com_facebook_place_picker_fragment_search_text = 2;
            
            public const int com_facebook_place_picker_fragment_show_search_box = 3;
            
            public const int com_facebook_profile_picture_view_is_cropped = 1;
            
            public const int com_facebook_profile_picture_view_preset_size = 0;
            
            public static int[] CircularImageView;
            
            public static int[] CustomCircularImageViewTheme;
            
            public static int[] MapAttrs;
            
            public static int[] com_facebook_friend_picker_fragment;
            
            public static int[] com_facebook_login_view;
            
            public static int[] com_facebook_picker_fragment;
            
            public static int[] com_facebook_place_picker_fragment;
            
            public static int[] com_facebook_profile_picture_view;
            
            static Styleable() {
                CircularImageView = new int[] {
                        2130772000,
                        2130772001,
                        2130772002,
                        2130772003,
                        2130772004,
                        2130772005,
                        2130772006,
                        2130772007};
                CustomCircularImageViewTheme = new int[] {
                        2130772008};
                MapAttrs = new int[] {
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
                        2130771981};
                com_facebook_friend_picker_fragment = new int[] {
                        2130771989};
                com_facebook_login_view = new int[] {
                        2130771994,
                        2130771995,
                        2130771996,
                        2130771997};
                com_facebook_picker_fragment = new int[] {
                        2130771982,
                        2130771983,
                        2130771984,
                        2130771985,
                        2130771986,
                        2130771987,
                        2130771988};
                com_facebook_place_picker_fragment = new int[] {
                        2130771990,
                        2130771991,
                        2130771992,
                        2130771993};
                com_facebook_profile_picture_view = new int[] {
                        2130771998,
                        2130771999};
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591
