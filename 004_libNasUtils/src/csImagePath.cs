/*
 * Builds full paths to PNG image files in an Images folder under the application's startup
 * directory. The SubPath getter computes the folder prefix on first read and caches it in subPath.
 * Every other property except ImgPath appends a fixed file name to that prefix, so the first read
 * of any property fills the cache. No initialization call is needed: callers read a property and
 * pass the string to whatever opens the image.
 */
using System.Windows.Forms;

namespace libNasUtils
{
    /// <summary>
    /// 이미지 경로
    /// </summary>
    /// <remarks>
    /// ReturnType = ImagePath
    /// </remarks>
    public class csImagePath
    {
        /// <summary>
        /// The empty string marks "not computed yet". The computed value always contains
        /// "/Images/", so it is never empty afterwards, and the prefix is built at most once per
        /// process, unless two first reads race.
        /// </summary>
        private static string subPath = "";

        #region Properties

        /// <summary>
        /// Example: with a startup directory of C:\App the result is C:\App/Images/. The trailing
        /// slash lets each property append a bare file name. Windows path APIs accept the mix of
        /// backslashes and forward slashes.
        /// </summary>
        public static string SubPath
        {
            get
            {
                if (subPath == "")
                {
                    // Application.StartupPath is the folder of the running executable, not the
                    // current working directory, so these paths don't move if the process changes
                    // directory.
                    subPath = string.Format("{0}/Images/", Application.StartupPath);
                }
                return subPath;
            }
        }

        /// <summary>
        /// No property checks that its file exists, and none caches its own result. Each read
        /// builds a new string, so a missing or renamed image shows up only when the path is
        /// opened.
        /// </summary>
        public static string Bar_4
        {
            get
            {
                return SubPath + "bar_4.png";
            }
        }

        public static string Background
        {
            get
            {
                return SubPath + "bg.png";
            }
        }

        public static string No1
        {
            get
            {
                return SubPath + "no1.png";
            }
        }

        public static string No2
        {
            get
            {
                return SubPath + "no2.png";
            }
        }

        public static string Bottom
        {
            get
            {
                return SubPath + "bottom.png";
            }
        }

        public static string Btn201
        {
            get
            {
                return SubPath + "btn201.png";
            }
        }

        public static string Btn201_OVER
        {
            get
            {
                return SubPath + "btn201_OVER.png";
            }
        }

        /// <summary>
        /// Button_Default, Button_Not and Button_Over are separate images for separate states.
        /// Nothing here chooses between them; the caller picks the property.
        /// </summary>
        public static string Button_Default
        {
            get
            {
                return SubPath + "button_default.png";
            }
        }

        public static string Button_Not
        {
            get
            {
                return SubPath + "button_not.png";
            }
        }

        public static string Button_Over
        {
            get
            {
                return SubPath + "button_over.png";
            }
        }

        /// <summary>
        /// The property name and the file name differ here (finish.png has no btn prefix). When
        /// renaming an asset, search for the literal file name, not the property name.
        /// </summary>
        public static string BtnFinish
        {
            get
            {
                return SubPath + "finish.png";
            }
        }

        public static string BtnFinish_Over
        {
            get
            {
                return SubPath + "finish_over.png";
            }
        }

        public static string Icon
        {
            get
            {
                return SubPath + "ico.png";
            }
        }

        public static string Minimize
        {
            get
            {
                return SubPath + "minimize.png";
            }
        }

        public static string Minimize_Over
        {
            get
            {
                return SubPath + "minimize_over.png";
            }
        }

        public static string Content
        {
            get
            {
                return SubPath + "content.png";
            }
        }

        /// <summary>
        /// Back2 reads content2.png, not a bg file. Property names in this class don't reliably
        /// mirror file names, so look at the literal before assuming which image a property
        /// returns.
        /// </summary>
        public static string Back2
        {
            get
            {
                return SubPath + "content2.png";
            }
        }

        /// <summary>
        /// TxtPoint returns icon_p.png; the property name gives no hint of the file.
        /// </summary>
        public static string TxtPoint
        {
            get
            {
                return SubPath + "icon_p.png";
            }
        }

        /// <summary>
        /// SubSelectButton and SubSelectButton_Check form a pair: option.png and option_check.png
        /// differ only by the _check suffix.
        /// </summary>
        public static string SubSelectButton
        {
            get
            {
                return SubPath + "option.png";
            }
        }

        public static string SubSelectButton_Check
        {
            get
            {
                return SubPath + "option_check.png";
            }
        }

        public static string TextBox
        {
            get
            {
                return SubPath + "textbox.png";
            }
        }

        public static string TextBox_Disabled
        {
            get
            {
                return SubPath + "textbox_disabled.png";
            }
        }

        /// <summary>
        /// This focus image uses the suffix _c, while TextBox2_Focus and TextBox3_Focus use _f. The
        /// suffixes differ between sets, so copy the literal rather than a pattern when adding a
        /// variant.
        /// </summary>
        public static string TextBox_Focus
        {
            get
            {
                return SubPath + "textbox_c.png";
            }
        }

        /// <summary>
        /// The literal must match the file name on disk character for character. Changing the
        /// spelling here without renaming the file makes the path point at nothing.
        /// </summary>
        public static string Button2
        {
            get
            {
                return SubPath + "butten.png";
            }
        }

        public static string Button2_Over
        {
            get
            {
                return SubPath + "butten_over.png";
            }
        }

        public static string Button3_105
        {
            get
            {
                return SubPath + "btn3_105.png";
            }
        }

        public static string Button3_105Over
        {
            get
            {
                return SubPath + "btn3_105_over.png";
            }
        }

        public static string Button3_125
        {
            get
            {
                return SubPath + "btn3_125.png";
            }
        }

        public static string Button3_125Over
        {
            get
            {
                return SubPath + "btn3_125_over.png";
            }
        }

        /// <summary>
        /// Returns the folder prefix itself, trailing slash included, so a caller can build a path
        /// for an image not listed here, for example ImgPath + "x.png".
        /// </summary>
        public static string ImgPath
        {
            get
            {
                return SubPath ?? "";
            }
        }

        public static string Computer
        {
            get
            {
                return SubPath + "com.png";
            }
        }

        public static string Nas
        {
            get
            {
                return SubPath + "nas.png";
            }
        }

        /// <summary>
        /// NasList_Ico returns ico_list.png, while Icon returns ico.png and Icon2 returns
        /// icon2.png. Three icon properties use two different stems.
        /// </summary>
        public static string NasList_Ico
        {
            get
            {
                return SubPath + "ico_list.png";
            }
        }

        public static string TextBox2
        {
            get
            {
                return SubPath + "textbox2.png";
            }
        }

        public static string TextBox2_Disabled
        {
            get
            {
                return SubPath + "textbox2_disabled.png";
            }
        }

        public static string TextBox2_Focus
        {
            get
            {
                return SubPath + "textbox2_f.png";
            }
        }

        public static string Fail
        {
            get
            {
                return SubPath + "fail.png";
            }
        }

        /// <summary>
        /// As with Button2, the literal is tied to the file on disk; edit both together or neither.
        /// </summary>
        public static string Succes
        {
            get
            {
                return SubPath + "succes.png";
            }
        }

        public static string TextBox3
        {
            get
            {
                return SubPath + "textbox3.png";
            }
        }

        /// <summary>
        /// The disabled variant here uses the short suffix _d, whereas TextBox_Disabled and
        /// TextBox2_Disabled spell out _disabled.
        /// </summary>
        public static string TextBox3_d
        {
            get
            {
                return SubPath + "textbox3_d.png";
            }
        }

        public static string TextBox3_Focus
        {
            get
            {
                return SubPath + "textbox3_f.png";
            }
        }

        /// <summary>
        /// Both loading backgrounds use the stem loding_bg. Loading_Back2 adds a 2, and
        /// Loading_Back has no number.
        /// </summary>
        public static string Loading_Back2
        {
            get
            {
                return SubPath + "loding_bg2.png";
            }
        }

        public static string Loading_Back
        {
            get
            {
                return SubPath + "loding_bg.png";
            }
        }

        public static string Password_Back
        {
            get
            {
                return SubPath + "password_bg.png";
            }
        }

        public static string CheckBox
        {
            get
            {
                return SubPath + "ckbox.png";
            }
        }

        public static string CheckBox_Check
        {
            get
            {
                return SubPath + "ckbox_ck.png";
            }
        }

        public static string IpFail
        {
            get
            {
                return SubPath + "ipfail.png";
            }
        }

        public static string Complete
        {
            get
            {
                return SubPath + "complete.png";
            }
        }

        /// <summary>
        /// Case1 to Case6 map to nas1.png to nas6.png. The digit in the property name equals the
        /// digit in the file name, so Case4 returns nas4.png.
        /// </summary>
        public static string Case1
        {
            get
            {
                return SubPath + "nas1.png";
            }
        }

        public static string Case2
        {
            get
            {
                return SubPath + "nas2.png";
            }
        }

        public static string Case3
        {
            get
            {
                return SubPath + "nas3.png";
            }
        }

        public static string Case4
        {
            get
            {
                return SubPath + "nas4.png";
            }
        }

        public static string Case5
        {
            get
            {
                return SubPath + "nas5.png";
            }
        }

        public static string Case6
        {
            get
            {
                return SubPath + "nas6.png";
            }
        }

        public static string Tab1
        {
            get
            {
                return SubPath + "tab1.png";
            }
        }

        public static string Tab2
        {
            get
            {
                return SubPath + "tab2.png";
            }
        }

        public static string Icon2
        {
            get
            {
                return SubPath + "icon2.png";
            }
        }

        public static string Back3
        {
            get
            {
                return SubPath + "bg_3.png";
            }
        }

        public static string Back5
        {
            get
            {
                return SubPath + "bg_5.png";
            }
        }

        /// <summary>
        /// DdnsTextBox returns input3_disable.png, and PForward_PortNo further down returns
        /// input_disable.png; the property names do not reveal these files.
        /// </summary>
        public static string DdnsTextBox
        {
            get
            {
                return SubPath + "input3_disable.png";
            }
        }

        /// <summary>
        /// These file names are upper case. Windows file lookups ignore case by default, but the
        /// literal is still the exact name any case-sensitive store would need.
        /// </summary>
        public static string TitleBar
        {
            get
            {
                return SubPath + "TITLE_BAR.png";
            }
        }

        public static string DescBar
        {
            get
            {
                return SubPath + "DESC_BAR.png";
            }
        }

        /// <summary>
        /// RouteList returns bg_list.png, sharing the bg_ stem with Back3 and Back5 rather than a
        /// route name.
        /// </summary>
        public static string RouteList
        {
            get
            {
                return SubPath + "bg_list.png";
            }
        }

        /// <summary>
        /// The NasN_M images are listed out of numeric order (2_2 before 2_1), but each getter is
        /// independent, so the order in this file has no effect.
        /// </summary>
        public static string Nas2_2
        {
            get
            {
                return SubPath + "nas2_2.png";
            }
        }

        public static string Nas2_1
        {
            get
            {
                return SubPath + "nas2_1.png";
            }
        }

        public static string Nas4_1
        {
            get
            {
                return SubPath + "nas4_1.png";
            }
        }

        public static string Nas4_2
        {
            get
            {
                return SubPath + "nas4_2.png";
            }
        }

        public static string PFBAR1
        {
            get
            {
                return SubPath + "PFBAR_1.png";
            }
        }

        public static string PFBAR2
        {
            get
            {
                return SubPath + "PFBAR_2.png";
            }
        }

        public static string PFBAR3
        {
            get
            {
                return SubPath + "BAR_3.png";
            }
        }

        public static string PForward_PortNo
        {
            get
            {
                return SubPath + "input_disable.png";
            }
        }

        public static string SelfBar1
        {
            get
            {
                return SubPath + "sBAR_1.png";
            }
        }

        public static string SelfBar2
        {
            get
            {
                return SubPath + "sBAR_2.png";
            }
        }

        /// <summary>
        /// PIC1 and PIC2 are plain upper-case names with no state suffix; each getter returns one
        /// fixed file.
        /// </summary>
        public static string PIC1
        {
            get
            {
                return SubPath + "PIC1.png";
            }
        }

        public static string PIC2
        {
            get
            {
                return SubPath + "PIC2.png";
            }
        }

        public static string BG_ICONMAKE
        {
            get
            {
                return SubPath + "BG_ICONMAKE.png";
            }
        }

        public static string BG_LOGIN3
        {
            get
            {
                return SubPath + "BG_LOGIN3.png";
            }
        }

        public static string BG_LOGIN2
        {
            get
            {
                return SubPath + "BG_LOGIN2.png";
            }
        }

        public static string BG_LOGIN
        {
            get
            {
                return SubPath + "BG_LOGIN.png";
            }
        }

        /// <summary>
        /// The three-piece button sets number their pieces left to right: Left is _1, Center is _2
        /// and Right is _3. The normal, disabled and over sets all reuse those numbers, so
        /// Btn_Dis_Center returns btn_2_dis.png.
        /// </summary>
        public static string Btn_Left
        {
            get
            {
                return SubPath + "btn_1.png";
            }
        }

        public static string Btn_Center
        {
            get
            {
                return SubPath + "btn_2.png";
            }
        }

        public static string Btn_Right
        {
            get
            {
                return SubPath + "btn_3.png";
            }
        }

        /// <summary>
        /// The disabled set puts _dis after the piece number, matching how the over set further
        /// down puts _over there.
        /// </summary>
        public static string Btn_Dis_Left
        {
            get
            {
                return SubPath + "btn_1_dis.png";
            }
        }

        public static string Btn_Dis_Center
        {
            get
            {
                return SubPath + "btn_2_dis.png";
            }
        }

        public static string Btn_Dis_Right
        {
            get
            {
                return SubPath + "btn_3_dis.png";
            }
        }

        public static string Btn_Over_Left
        {
            get
            {
                return SubPath + "btn_1_over.png";
            }
        }

        public static string Btn_Over_Center
        {
            get
            {
                return SubPath + "btn_2_over.png";
            }
        }

        public static string Btn_Over_Right
        {
            get
            {
                return SubPath + "btn_3_over.png";
            }
        }

        /// <summary>
        /// The BTN2 set is upper case and has only normal and over images; unlike the btn_ set, it
        /// has no disabled pieces.
        /// </summary>
        public static string Btn2_Left
        {
            get
            {
                return SubPath + "BTN2_1.png";
            }
        }

        public static string Btn2_Center
        {
            get
            {
                return SubPath + "BTN2_2.png";
            }
        }

        public static string Btn2_Right
        {
            get
            {
                return SubPath + "BTN2_3.png";
            }
        }

        /// <summary>
        /// The over suffix here is the upper-case _OVER, matching the BTN2 stem, while the
        /// Btn_Over_ set uses the lower-case _over.
        /// </summary>
        public static string Btn2_Over_Left
        {
            get
            {
                return SubPath + "BTN2_1_OVER.png";
            }
        }

        public static string Btn2_Over_Center
        {
            get
            {
                return SubPath + "BTN2_2_OVER.png";
            }
        }

        /// <summary>
        /// The right piece is number 3, as in every three-piece set in this class, so this returns
        /// BTN2_3_OVER.png under the Images prefix.
        /// </summary>
        public static string Btn2_Over_Right
        {
            get
            {
                return SubPath + "BTN2_3_OVER.png";
            }
        }

        #endregion
    }
}
