/*
 * Works out which wizard page comes after or before the current one, building a new control each
 * time instead of reusing the one passed in. Each public NextPage and PrevPage overload calls
 * NextNavigate or PrevNavigate, and the single-argument forms pass state as true. The state flag
 * picks a branch only on pages that fork. Going back from ucDdnsConnectionCheck reads and may
 * change the shared csNasInfo.RouteNo, so the order of back steps changes later results.
 */
using FenbeVik.PageControls;
using System.Windows.Forms;
using libNasUtils;

namespace FenbeVik.Navigate
{
    class nvOneByNasTwoByPc : INavigate
    {
        #region INavigate 멤버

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
            UserControl control = PrevNavigate(page, state);
            return control;
        }

        public UserControl PrevPage(UserControl page)
        {
            UserControl control = PrevNavigate(page, true);
            return control;
        }

        #endregion

        public UserControl PrevNavigate(UserControl page, bool state)
        {
            if (page is ucSelectNasAndIpSetting)
                return new ucSelectRouteCount();
            else if (page is ucSelfNasIpSetting)
                return new ucSelectRouteCount();
            else if (page is ucIpAddressCheck)
                return new ucSelfNasIpSetting();
            else if (page is ucIpAddressCheckTrue || page is ucIpAddressCheckFalse)
                return new ucSelfNasIpSetting();
            else if (page is ucDdnsSetting)
                return new ucIpAddressCheckTrue();
            else if (page is ucNasCaseChange)
                return new ucSelfNasIpSetting();
            else if (page is ucPForward)
                return new ucRouteSelected();    
            else if (page is ucConnectionCheckList)
                return new ucDdnsSetting();
            else if (page is ucDdnsConnectionCheck)
            {
                // Trace: with RouteNo at 1, a back step sets it to 2 and opens ucPForward. Back
                // from there reaches ucRouteSelected, then ucDdnsConnectionCheck again. A further
                // back step now goes to ucConnectionCheckList, because RouteNo is no longer 1.
                if (csNasInfo.RouteNo == 1)
                {
                    csNasInfo.RouteNo = 2;
                    return new ucPForward();
                }
                else
					return new ucConnectionCheckList();
            }
            else if (page is ucRouteSelected)
                return new ucDdnsConnectionCheck(new object());
            // A page type not listed here gets an empty UserControl rather than null.
            return new UserControl();
        }

        private UserControl NextNavigate(UserControl page, bool state)
        {
            if (page is ucSelectRouteCount)
                return new ucSelfNasIpSetting();
            if (page is ucSelfNasIpSetting)
            {
                // State true moves on to the address check. False branches to ucNasCaseChange,
                // which leads back to this page.
                if (state)
                    return new ucIpAddressCheck();
                else
                    return new ucNasCaseChange(); 
            }
            else if (page is ucSelectNasAndIpSetting)
                return new ucIpAddressCheck();
            else if (page is ucIpAddressCheck)
            {
                if (state)
                    return new ucIpAddressCheckTrue();
                else
                    return new ucIpAddressCheckFalse();
            }
            else if (page is ucIpAddressCheckTrue)
                return new ucDdnsSetting();
            else if (page is ucDdnsSetting)
                return new ucConnectionCheckList();
            else if (page is ucConnectionCheckList)
                return new ucDdnsConnectionCheck();
            else if (page is ucDdnsConnectionCheck)
            {
                // State true ends the wizard at ucNasSettingComplete. False opens ucRouteSelected,
                // whose next page is ucPForward.
                if (state)
                    return new ucNasSettingComplete();
                else
                    return new ucRouteSelected();
            }
            else if (page is ucRouteSelected)
                return new ucPForward();
            else if (page is ucPForward)
            {
                // Forward from ucPForward uses the constructor that takes false. Backing up from
                // ucRouteSelected uses the overload that takes an object.
                return new ucDdnsConnectionCheck(false);
            }
            return new UserControl();


        }
        
        
    }
}
