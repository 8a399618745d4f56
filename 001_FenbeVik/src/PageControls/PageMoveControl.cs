/*
 * Provides the bottom bar of Prev, Next, Exit and Restart image buttons that pages embed to move
 * between pages. Each move asks Main.Navigater for a target page based on the page shown in Main's
 * subPage, then MoveMainControl finds the open Main form and runs SetPage, on the UI thread when
 * needed. SetPage adds the new page, removes and later disposes the other pages, and closes every
 * other window. Lookups go through Application.OpenForms and take the first Main form found; most
 * failures are dropped by empty catch blocks.
 */
namespace FenbeVik.PageControls
{
    using libNasUtils;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class PageMoveControl: System.Windows.Forms.UserControl
    {
        public PageMoveControl()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
            this.btnExit.Text = csXmlData.GetLangXml("ucpagemovecontrol", "button_exit");
            this.btnNext.Text = csXmlData.GetLangXml("ucpagemovecontrol", "button_next");
            this.btnPrev.Text = csXmlData.GetLangXml("ucpagemovecontrol", "button_prev");
            this.btnReStart.Text = csXmlData.GetLangXml("ucpagemovecontrol", "button_restart");
            // Restart starts hidden. Its click goes straight to a new ucSelectRouteCount page
            // instead of asking the navigator.
            this.btnReStart.Visible = false;
            this.BackgroundImage = new System.Drawing.Bitmap(csImagePath.Bottom);
            // Next and Prev disable themselves on click to block repeat clicks while a move runs.
            // These handlers are attached when a page's InitializeComponent builds this bar, so
            // they run before handlers the page adds later, and those can re-enable the button
            // when a move is refused.
            this.btnNext.Click += (s, e) =>
            {
                this.btnNext.Enabled = false;
            };
            this.btnPrev.Click += (s, e) =>
            {
                this.btnPrev.Enabled = false;
            };
            this.btnExit.Click += (s, e) => btnExit_Click(s, e);
            this.btnReStart.Click += (s, e) =>
            {
                this.btnReStart.Enabled = false;
                this.MoveMainControl(new ucSelectRouteCount());
            };
        }
        //다음페이지로 이동
        public void NextPage()
        {
            // GetPage throws when no Main form is open; that call is outside the try, so the
            // exception reaches the caller.
            UserControl page_Control = Main.Navigater.NextPage(GetPage());
            MoveMainControl(page_Control);
            // The log entry uses the last segment of the type name, e.g.
            // "FenbeVik.PageControls.ucSelfNasIpSetting" → "ucSelfNasIpSetting". Logging errors are
            // ignored so they never block navigation.
            try
            {
                string[] buff = page_Control.ToString().Split('.');
                csLog.LogWriter("NextPage", buff[buff.Length - 1]);
            }
            catch { }
        }
        public void NextPage(bool state)
        {
            // The state flag goes to the navigator unchanged; the logging that follows matches
            // NextPage().
            UserControl page_Control = Main.Navigater.NextPage(GetPage(), state);
            MoveMainControl(page_Control);
            try
            {
                string[] buff = page_Control.ToString().Split('.');
                csLog.LogWriter("NextPage", buff[buff.Length - 1]);
            }
            catch { }
        }

        //이전 페이지로 이동
        public void PrevPage()
        {
            UserControl page_Control = Main.Navigater.PrevPage(GetPage());
            MoveMainControl(page_Control);
            try
            {
                string[] buff = page_Control.ToString().Split('.');
                csLog.LogWriter("PrevPage", buff[buff.Length - 1]);
            }
            catch { }
        }
        public void PrevPage(bool state)
        {
            UserControl page_Control = Main.Navigater.PrevPage(GetPage(), state);
            MoveMainControl(page_Control);
            try
            {
                string[] buff = page_Control.ToString().Split('.');
                csLog.LogWriter("PrevPage", buff[buff.Length - 1]);
            }
            catch { }
        }

        //종료버튼 클릭
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first Main form found gets FormCloseing; exceptions are dropped, so a
                // failed close leaves the window open without notice.
                FormCollection forms = Application.OpenForms;
                foreach (Form iForm in forms)
                {
                    if (iForm is Main)
                    {
                        Main mf = iForm as Main;
                        mf.FormCloseing();
                        break;
                    }
                }
            }
            catch { }
        }

        //현재창을 이동시킴
        public void MoveMainControl(UserControl page)
        {
            try
            {
                FormCollection forms = Application.OpenForms;
                foreach (Form iForm in forms)
                {
                    if (iForm is Main)
                    {
                        Main mf = iForm as Main;

                        // The thread check is made on Main, but the call is marshalled through
                        // this control's Invoke, which blocks until SetPage finishes on the UI
                        // thread.
                        if (mf.InvokeRequired)
                        {
                            SetPageCallback spc = new SetPageCallback(SetPage);
                            this.Invoke(spc, new object[] { page });
                        }
                        else
                        {
                            this.SetPage(page);
                        }
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 크로스 스레드 작업을 하기 위한 delegate.
        /// 현재창에 유저컨트롤을 추가하고 이전페이지를 삭제
        /// </summary>
        /// <param name="page"></param>
        private delegate void SetPageCallback(UserControl page);
        /// <summary>
        /// Repainting of Main is locked during the swap so the old and new pages are not drawn
        /// together; the lock is released with IntPtr.Zero at the end.
        /// </summary>
        private void SetPage(UserControl page)
        {
            try
            {
                FormCollection forms = Application.OpenForms;
                foreach (Form iForm in forms)
                {
                    if (iForm is Main)
                    {
                        libNasUtils.csGraphic.LockWindowUpdate(iForm.Handle);
                        Main mf = iForm as Main;
                        mf.subPage.Controls.Add(page);
                        // cache has one slot per child of subPage, new page included. Every child
                        // whose ToString text differs from the new page's is stored for removal;
                        // matching children, the new page among them, leave a null slot and stay.
                        // Example: with an old ucA and a new ucB, cache holds [ucA, null] and only
                        // ucB remains.
                        Control[] cache = new Control[mf.subPage.Controls.Count];
                        for (int c = 0; c < mf.subPage.Controls.Count; c++)
                        {
                            if (mf.subPage.Controls[c].ToString() != page.ToString())
                            {
                                cache[c] = mf.subPage.Controls[c];
                            }
                        }
                        for (int i = 0; i < cache.Length; i++)
                        {
                            mf.subPage.Controls.Remove(cache[i]);
                            // Disposed once the current event (often the old page's own click) is done.
                            if (cache[i] != null) mf.BeginInvoke(new MethodInvoker(cache[i].Dispose));
                            cache[i] = null;
                        }
                        // Other windows, such as loading and guide windows, close only after the
                        // new page is in place.
                        FormClose();
                        libNasUtils.csGraphic.LockWindowUpdate(System.IntPtr.Zero);
                        return;
                    }
                }

                // Reached only when no Main form is open; the status flag is then cleared.
                csNasInfo.SetNasStatus = false;
            }
            catch { }
        }

        /// <summary>
        /// Loading Form을을 닫음
        /// </summary>
        private void FormClose()
        {
            // This closes every window except Main, including help windows. Loading gets Result
            // −10 and ExitBlock false before it closes. The walk goes backwards, since a closed
            // window leaves the collection.
            FormCollection forms = Application.OpenForms;

            for (int i = forms.Count - 1; i >= 0; i--)
            {
                if (forms[i] is Loading)
                {
                    Loading fm = forms[i] as Loading;
                    fm.Result = -10;
                    fm.ExitBlock = false;
                    fm.Close();
                }
                else if (!(forms[i] is Main))
                {
                    forms[i].Close();
                }
            }
        }


        /// <summary>
        /// 서브 페이지를 읽어옴
        /// </summary>
        /// <returns></returns>
        private UserControl GetPage()
        {
            FormCollection forms = Application.OpenForms;
            foreach (Form iForm in forms)
            {
                if (iForm is Main)
                {
                    Main mf = iForm as Main;
                    // Index 0 is the page shown, since SetPage leaves subPage holding the new page
                    // and only children with the same ToString text.
                    return mf.subPage.Controls[0] as UserControl;
                }
            }
            // Thrown when no Main form is open.
            throw new Exception();
        }
    }
}
