using System.Windows.Forms;

namespace FenbeVik.Navigate
{
    /// <summary>
    /// The page order of one network layout: the page after or before the page shown.
    /// </summary>
    public interface INavigate
    {
        UserControl NextPage(UserControl page);
        UserControl NextPage(UserControl page, bool state);
        UserControl PrevPage(UserControl page);
        UserControl PrevPage(UserControl page, bool state);
    }
}
