/*
 * Decides which wizard page comes after or before the current one in the first-stage NAS and
 * router connection check flow. The public NextPage and PrevPage overloads forward to two private
 * dispatchers, and the overloads without a flag pass true. Each dispatcher tests the page's
 * runtime type in a fixed order and returns a newly created page, or an empty UserControl when no
 * type matches. The state flag picks the branch where the flow splits. Going back from the
 * connection check with state false also writes the shared static csNasInfo.RouteNo.
 */
using System;
using FenbeVik.PageControls;
using System.Windows.Forms;
using libNasUtils;
/*
 * nas 라우터 1차 연동 체크 페이지 정의
 */
namespace FenbeVik.Navigate
{
    class nvOneRouteCase : INavigate
    {
        /// <summary>
        /// 다음 페이지
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public System.Windows.Forms.UserControl NextPage(UserControl page)
        {
            // Defaulting state to true means that, after ucIpAddressCheck, this overload always
            // leads to the success page.
            return NextNavigate(page, true);
        }

        public System.Windows.Forms.UserControl NextPage(UserControl page, Boolean state)
        {
            return NextNavigate(page, state);
        }

        public System.Windows.Forms.UserControl PrevPage(UserControl page, Boolean state)
        {
            return PrevNavigate(page, state);
        }

        public System.Windows.Forms.UserControl PrevPage(UserControl page)
        {
            return PrevNavigate(page, true);
        }

        private UserControl PrevNavigate(UserControl page, Boolean state)
        {
            //주소 설정 체크 
            if (page is ucIpAddressCheck)
            {
                return new ucSelectNasAndIpSetting();
            }

            //IP 설정에서 라우터 또는 Nas를 선택했을시
            if (page is ucSelectNasAndIpSetting)
            {
                return new ucSelectRouteCount();
            }

            //1차 연동 체크(연결상태체크) -> 연결 성공/실패
            if (page is ucIpAddressCheckTrue || page is ucIpAddressCheckFalse)
            {
                // The success and failure pages both go back to the same settings page.
                return new ucSelectNasAndIpSetting();
            }

            //아이디 등록
            if (page is ucDdnsSetting)
            {
                return new ucIpAddressCheckTrue();
            }

            //포트포워딩
            if (page is ucPForward)
            {
                return new ucRouteSelected();
            }

            //연결 체크
            if (page is ucConnectionCheckList)
            {
                return new ucDdnsSetting();
            }

            //연결 체크
            if (page is ucDdnsConnectionCheck)
            {
                // With state false, RouteNo is set to 2 before returning to port forwarding. The
                // true path leaves RouteNo unchanged.
                if (!state)
                {
                    csNasInfo.RouteNo = 2;
                    return new ucPForward();
                }
                else
                {
                    return new ucConnectionCheckList();
                }
            }

            if (page is ucRouteSelected)
            {
                // This uses the constructor that takes an object, not the parameterless one used
                // on the forward path from the checklist.
                return new ucDdnsConnectionCheck(new object());
            }
            // Unmatched page types get a blank control instead of null.
            return new UserControl();
        }

        private UserControl NextNavigate(UserControl page, Boolean state)
        {
            //라우팅 개수 선택
            if (page is ucSelectRouteCount)
            {
                return new ucSelectNasAndIpSetting();
            }

            //IP 설정에서 라우터 또는 Nas를 선택했을시
            if (page is ucSelectNasAndIpSetting)
            {
                return new ucIpAddressCheck();
            }

            //1차 연동 체크(연결상태체크)
            if (page is ucIpAddressCheck)
            {
                // Here state carries the result of the address check: true leads to the success
                // page, false to the failure page.
                if (state)
                    return new ucIpAddressCheckTrue();
                else
                    return new ucIpAddressCheckFalse();
            }

            //1차 연동 체크(연결상태체크) -> 연결 성공
            if (page is ucIpAddressCheckTrue)
            {
                return new ucDdnsSetting();
            }

            if (page is ucDdnsSetting)
            {
                return new ucConnectionCheckList();
            }

            if (page is ucConnectionCheckList)
            {
                return new ucDdnsConnectionCheck();
            }

            //연결모습 확인 및 로컬 접속 화면
            if (page is ucDdnsConnectionCheck)
            {
                // True finishes setup. False starts the loop of router selection, then port
                // forwarding, then back to this check.
                if (state)
                {
                    return new ucNasSettingComplete();
                }
                else
                {
                    return new ucRouteSelected();
                }
            }

            if (page is ucRouteSelected)
            {
                return new ucPForward();
            }

            if (page is ucPForward)
            {
                // This is the boolean constructor overload, called with false after port
                // forwarding.
                return new ucDdnsConnectionCheck(false);
            }
            // This is the same fallback as on the back path: an empty UserControl.
            return new UserControl();
        }
    }
}
