using System.Windows.Forms;

using FenbeVik.PageControls;
using libNasUtils;

namespace FenbeVik.Navigate
{
    /// <summary>
    /// Two routers, PC and NAS behind the second (RouteCase 2). After a failed connection check
    /// the router the NAS sits behind is set first (RouteNo 2), then the one facing the internet
    /// (RouteNo 1, which ucPForward switches to), then the check runs again. Every step builds a
    /// new page instance.
    /// </summary>
    public class nvTwoRouterByPcAndNas : INavigate
    {
        /// <summary>
        /// The overloads without state pass true.
        /// </summary>
        public UserControl NextPage(UserControl page)
        {
            return NextNavigate(page, true);
        }
        public UserControl NextPage(UserControl page, bool state)
        {
            return NextNavigate(page, state);
        }
        public UserControl PrevPage(UserControl page, bool state)
        {
            return PrevNavigate(page, state);
        }
        public UserControl PrevPage(UserControl page)
        {
            return PrevNavigate(page, true);
        }

        private UserControl PrevNavigate(UserControl page, bool state)
        {
            if (page is ucIpAddressCheck)
            {
                return new ucSelectNasAndIpSetting();
            }
            else if (page is ucSelectNasAndIpSetting)
            {
                return new ucSelectRouteCount();
            }
            else if (page is ucIpAddressCheckTrue || page is ucIpAddressCheckFalse)
            {
                return new ucSelectNasAndIpSetting();
            }
            else if (page is ucDdnsSetting)
            {
                return new ucIpAddressCheckTrue();
            }
            else if (page is ucPForward)
            {
                return new ucRouteSelected();
            }
            else if (page is ucConnectionCheckList)
            {
                return new ucDdnsSetting();
            }
            else if (page is ucDdnsConnectionCheck)
            {
                // Back from the check after port forwarding returns to the last router's page
                // (RouteNo 1); state true returns to the checklist.
                if (state == false)
                {
                    return new ucPForward();
                }
                else
                {
                    return new ucConnectionCheckList();
                }
            }
            else if (page is ucRouteSelected)
            {
                // The second router's selection goes back to the first router's port forwarding.
                if (csNasInfo.RouteNo == 1)
                {
                    csNasInfo.RouteNo = 2;
                    return new ucPForward();
                }
                return new ucDdnsConnectionCheck(new object());
            }
            else
            {
                return new UserControl();
            }
        }

        private UserControl NextNavigate(UserControl page, bool state)
        {
            if (page is ucSelectRouteCount || page is ucNasCaseChange)
            {
                return new ucSelectNasAndIpSetting();
            }
            else if (page is ucSelectNasAndIpSetting)
            {
                return new ucIpAddressCheck();
            }
            else if (page is ucIpAddressCheck)
            {
                if (state == true)
                    return new ucIpAddressCheckTrue();
                else
                    return new ucIpAddressCheckFalse();
            }
            else if (page is ucIpAddressCheckTrue)
            {
                return new ucDdnsSetting();
            }
            else if (page is ucDdnsSetting)
            {
                return new ucConnectionCheckList();
            }
            else if (page is ucConnectionCheckList)
            {
                return new ucDdnsConnectionCheck();
            }
            else if (page is ucDdnsConnectionCheck)
            {
                // A failed check starts the router sequence again from the router the NAS is
                // behind.
                if (state == true)
                {
                    return new ucNasSettingComplete();
                }
                else
                {
                    csNasInfo.RouteNo = 2;
                    return new ucRouteSelected();
                }
            }
            else if (page is ucRouteSelected)
            {
                return new ucPForward();
            }
            else if (page is ucPForward)
            {
                // ucPForward passes true when it has just switched from RouteNo 2 to 1.
                if (state == true)
                {
                    return new ucRouteSelected();
                }
                else
                {
                    return new ucDdnsConnectionCheck(false);
                }
            }
            else
            {
                return new UserControl();
            }
        }
    }
}
