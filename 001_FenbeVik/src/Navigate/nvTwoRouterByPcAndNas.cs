using System;
using System.Windows.Forms;

namespace FenbeVik.Navigate
{
    // SKELETON (issue 8 fills it)
    public class nvTwoRouterByPcAndNas : INavigate
    {
        public UserControl NextPage(UserControl page) { throw new NotImplementedException("issue 8"); }
        public UserControl NextPage(UserControl page, bool state) { throw new NotImplementedException("issue 8"); }
        public UserControl PrevPage(UserControl page) { throw new NotImplementedException("issue 8"); }
        public UserControl PrevPage(UserControl page, bool state) { throw new NotImplementedException("issue 8"); }
    }
}
