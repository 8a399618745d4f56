using System.Windows.Forms;

namespace FenbeVik
{
    public class MessageFilter : IMessageFilter
    {
        #region IMessageFilter 멤버

        bool System.Windows.Forms.IMessageFilter.PreFilterMessage(ref Message m)
        {
            try
            {
                if (m.Msg != 0x100 /*WM_KEYDOWN*/)
                    return false;

                // Only Esc is handled (by its key code: the LParam scan code differs under Mono).
                // Every other key, and every message except WM_KEYDOWN, passes through unchanged.
                if (m.WParam.ToInt32() == (int)Keys.Escape)  //esc 
                {
                    Main frmMain = Main.GetMain as Main;
                    Form frm = frmMain.GetForm();
                    // Returning true swallows the key, but only while the current form is the
                    // loading screen.
                    if (frm is Loading)
                    {
                        Loading cfrm = frm as Loading;
                        // Result is set before IsClose, so the value is already in place when the
                        // form closes.
                        cfrm.Result = -10;

                        cfrm.IsClose();
                        return true;
                    }
                }
            }
            catch { }

            return false;
        }

        #endregion
    }
}
