/*
 * Picks the wizard page to show after or before the given page by testing its runtime type, and
 * always returns a newly built control rather than reusing an existing one. The state flag chooses
 * between two branches where the flow splits: after ucIpAddressCheck and around
 * ucDdnsConnectionCheck. Page types with no mapping get an empty UserControl, never null. The only
 * outside state touched is csNasInfo.RouteNo, which is set on one back step.
 */
using System.Windows.Forms;

using FenbeVik.PageControls;
using libNasUtils;

namespace FenbeVik.Navigate
{
    class nvOneRouterByPcAndNas : INavigate
    {
        /// <summary>
        /// The one-argument overloads pass true, so on branching pages they always take the true
        /// route, such as ucIpAddressCheckTrue or ucNasSettingComplete.
        /// </summary>
        public UserControl NextPage(UserControl page) {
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
        public UserControl PrevPage(UserControl page) {
            return PrevNavigate(page, true);
        }

        /// <summary>
        /// Mostly mirrors NextNavigate, but ucIpAddressCheckFalse has no forward mapping and still
        /// steps back to ucSelectNasAndIpSetting.
        /// </summary>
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
                if (state == false)
                {
                    // Going back with state false sets csNasInfo.RouteNo to 2 before returning
                    // ucPForward, and the next page may read that value.
                    csNasInfo.RouteNo = 2;
                    return new ucPForward();
                }
                else
                {
                    return new ucConnectionCheckList();
                }
            }
            else if(page is ucRouteSelected)
            {
                // This uses the object-argument constructor, unlike the forward steps, which use
                // no argument from ucConnectionCheckList and false from ucPForward.
                return new ucDdnsConnectionCheck(new object());
            }
            else
            {
                return new UserControl();
            }
        }

        private UserControl NextNavigate(UserControl page, bool state)
        {
            if (page is ucSelectRouteCount)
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
                // False detours through ucRouteSelected and ucPForward and then returns to
                // ucDdnsConnectionCheck(false), so repeated failures keep cycling through that
                // loop.
                if (state == true)
                {
                    return new ucNasSettingComplete();
                }
                else
                {
                    return new ucRouteSelected();
                }
            }
            else if (page is ucRouteSelected)
            {
                return new ucPForward();
            }
                
            else if (page is ucPForward)
            {
                return new ucDdnsConnectionCheck(false);
            }
            else if (page is ucNasCaseChange)
            {
                // ucNasCaseChange has no back mapping, so PrevPage on it yields an empty
                // UserControl.
                return new ucSelectNasAndIpSetting();
            }
            else
            {
                return new UserControl();
            }
        }
    }
}
