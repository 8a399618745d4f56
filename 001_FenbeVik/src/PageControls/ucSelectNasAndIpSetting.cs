/*
 * Runs a wizard page that finds NAS devices, lists them and changes the network settings of the
 * chosen one. A search clears the page and runs Loading.GetNASList on the thread pool behind a
 * modeless Loading form. Meanwhile a FileSystemWatcher on the NAS ini file adds rows as entries
 * appear; when the form closes, the list is rebuilt from the ini file and the stored selection is
 * restored. Picking a row fills the disabled fields. Input unlocks them, and Config either
 * switches the device to DHCP or checks and sends the typed addresses, each after a password
 * prompt and on a worker thread. The shared csNasInfo.selectNas, the naslist field and the loading
 * field tie these steps together, and each result handler reads loading.Result after its form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;

using libNasUtils;
using System.Threading;
using libPForward;
using FenbeVik.PageControls.NAS;
using FenbeVik.msgBox;
using FenbeVik.imgColtrol;
using System.IO;
using System.Diagnostics;

namespace FenbeVik.PageControls
{
    /// <summary>
    /// The page control: the row list on the left and the address fields, edit buttons and shortcut
    /// buttons on the right. The wizard's Prev/Next buttons live in pControl.
    /// </summary>
    public class ucSelectNasAndIpSetting : UserControl
    {
        /// <summary>
        /// Backing text for the status line; only the PbMessage1Text setter should change it,
        /// because that setter also repaints.
        /// </summary>
        private string pbMessage1Text = "";
        /// <summary>
        /// Devices behind the current rows; each row's Name is the MacAddress of one entry here,
        /// which is how GetSelectNas maps a row back to its data.
        /// </summary>
        private List<NasData> naslist = new List<NasData>();
        /// <summary>
        /// Always the most recent search or device operation; it is replaced for each one, and the
        /// FormClosed handlers read its Result.
        /// </summary>
        private Loading loading = new Loading();
        /// <summary>
        /// Watches the NAS ini file during a search so rows can be added while the worker is still
        /// writing.
        /// </summary>
        private FileSystemWatcher watcher = new FileSystemWatcher();
        /// <summary>
        /// Password dialog of the current Config attempt; its close handler reads DialogResult and
        /// password from this field.
        /// </summary>
        private wfPasswordBox pwdBox;

        /// <summary>
        /// Number of ini entries already shown; OnChanged refreshes only when the ini file holds
        /// more than this.
        /// </summary>
        private int nasCount;
        /// <summary>
        /// Installed as an application message filter only while the search form is open; it is
        /// removed in SetNasListCall.
        /// </summary>
        public MessageFilter messageFilter = new MessageFilter();

        /// <summary>
        /// Used with Control.Invoke so the watcher thread can rebuild the rows on the UI thread.
        /// </summary>
        private delegate void NasDataChangeCallback();

        private delegate void SetNasListCallback();

        public ucSelectNasAndIpSetting()
        {
            // Captions come from the language XML under the "ucselectnasandipsetting" section, so
            // changing a key here changes the text shown.
            InitializeComponent();
            NetworkSearchbtn.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "button_4");
            btnConfig.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "button_3");
            btnCancel.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "button_2");
            PbMessage1Text = csXmlData.GetLangXml("ucselectnasandipsetting", "message_3");
            chDHCP.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "text_7");
            btnWebMenu.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "button_6");
            btnNetFolder.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "button_5");
            btnInput.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "button_1");

            
            // The MAC box stays disabled in every state; TextBoxEnable also forces it off.
            tbMacAddress.Enabled = false;
            ibGateway.Enabled = false;

            // Until a device is selected, none of the edit, Next or shortcut buttons are offered;
            // NasSelected turns them on once rows exist.
            btnCancel.Visible = false;
            btnConfig.Visible = false;

            TextBoxEnable = false;

            plCenter.BackgroundImage = new Bitmap(csImagePath.Back2);
            pbicon.Image = new Bitmap(csImagePath.TxtPoint);

            ListView.ColumnHeaderCollection columns = NasList.Columns;
            columns[0].Name = csXmlData.GetLangXml("ucselectnasandipsetting", "column_1");
            columns[1].Name = csXmlData.GetLangXml("ucselectnasandipsetting", "column_2");
            columns[2].Name = csXmlData.GetLangXml("ucselectnasandipsetting", "column_3");

            // The designer columns are replaced by three new headers with fixed widths and
            // localized texts. The Name values set just above do not survive this Clear.
            NasList.Columns.Clear();
            NasList.Columns.Add(new ColumnHeader() { Name = "cmHoseName", Width = 130, Text = csXmlData.GetLangXml("ucselectnasandipsetting", "column_1") });
            NasList.Columns.Add(new ColumnHeader() { Name = "cmIpAddress", Width = 100, TextAlign = HorizontalAlignment.Left, Text = csXmlData.GetLangXml("ucselectnasandipsetting", "column_2") });
            NasList.Columns.Add(new ColumnHeader() { Name = "cmDomainName", Width = 125, TextAlign = HorizontalAlignment.Left, Text = csXmlData.GetLangXml("ucselectnasandipsetting", "column_3") });
            pbNasListIco.Image = new Bitmap(csImagePath.NasList_Ico);


            pControl.btnNext.Enabled = false;
            pControl.btnPrev.Enabled = false;

            btnInput.Visible = false;
            btnWebMenu.Visible = false;
            btnNetFolder.Visible = false;

            // Result -10 is the value both result handlers treat as a silent close, so leaving the
            // page during an operation closes its form without an error box.
            pControl.btnPrev.Click += delegate(Object s, EventArgs e)
            {
                pControl.PrevPage();
                loading.Result = -10;
                loading.ExitBlock = false; ;
                loading.IsClose();
            };

            // Next refuses devices whose NewNasFW flag is false: it shows errormsg_11 and stays on
            // the page.
            pControl.btnNext.Click += delegate(Object s, EventArgs e)
            {
                if (!csNasInfo.selectNas.NewNasFW)
                {
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_11"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    pControl.btnNext.Enabled = true;
                    return;
                }

                pControl.NextPage();
            };




            // Cancel leaves edit mode and reloads the fields from the stored device data, so typed
            // values are discarded.
            btnCancel.Click += delegate(Object s, EventArgs e)
            {
                btnConfig.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "button_3");
                btnConfig.Focus();
                TextBoxEnable = false;
                btnCancel.Visible = false;
                btnConfig.Visible = false;
                NasSelected();
                ShowSelectNas();
            };                        

            btnInput .Click +=new EventHandler(btnInput_Click);
            btnConfig.Click += new EventHandler(btnConfig_Click);

            // With the NasSelect flag set or an ini file holding no devices, a one-shot one-second
            // timer starts a fresh search after Load has returned. Otherwise the saved list is
            // shown at once. The single "|" evaluates both sides, so GetNasCount is read in every
            // case.
            this.Load += delegate(Object s, EventArgs e)
            {
                if (csNasCommunication.NasSelect | csIniData.GetNasCount == 0)
                {
                    System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                    t.Interval = 1000;
                    t.Tick += new EventHandler(delegate(Object ss, EventArgs ee)
                    {
                        NasSearch();
                        pControl.btnPrev.Enabled = true;
                        t.Stop();
                        t.Dispose();
                    });
                    t.Start();
                }
                else
                {
                    SetNasList();
                    pControl.btnPrev.Enabled = true;
                }

                NetworkSearchbtn.Width = 119;
                Point net_loc = NetworkSearchbtn.Location;

                // Longer captions get a wider button moved left by about the added width, so the
                // right edge stays almost fixed. For example, "Deu" grows from 119 to 160 (+41)
                // and moves 40 left, so the right edge shifts 1 pixel.
                switch (csNasInfo.Languages)
                {
                    case "Eng":
                        NetworkSearchbtn.Width = 119;
                        break;
                    case "Deu":
                        NetworkSearchbtn.Width = 160; NetworkSearchbtn.Location = new Point(net_loc.X - 40, net_loc.Y);
                        break;
                    case "Fra":
                        NetworkSearchbtn.Width = 140; NetworkSearchbtn.Location = new Point(net_loc.X - 20, net_loc.Y);
                        break;
                    case "Dut":
                        NetworkSearchbtn.Width = 119;
                        break;
                }
            };

            chDHCP.onChangeChecked += new ChangeEnabled(chDHCP_Click);
            // A click on a row reloads the fields even when the selection did not change, which
            // SelectedIndexChanged would not report.
            NasList.Click += delegate(Object s, EventArgs e)
            {                
                ShowSelectNas();
            };


        }

        /// <summary>
        /// Next is allowed only while Config is hidden, that is, while no edit is pending.
        /// </summary>
        private void btnConfig_OnChangeEnabled()
        {
            pControl.btnNext.Enabled = !btnConfig.Visible;
        }

        /// <summary>
        /// Checking DHCP disables every address box and blanks them. NasSelected runs first and
        /// refills the boxes through ShowSelectNas, so the clearing has to come after it.
        /// Unchecking reloads the device values and reopens the boxes.
        /// </summary>
        private void chDHCP_Click()
        {            
            chDHCP.Focus();
            if (chDHCP.Checked)
            {
                tbMacAddress.Enabled = false;
                ibIpAddress.Enabled = false;
                ibGateway.Enabled = false;
                ibSubnetMask.Enabled = false;
                ibPrimaryDns.Enabled = false;
                ibSecondDns.Enabled = false;                        
                NasSelected();
                ibIpAddress.Text = "";
                ibGateway.Text = "";
                ibSubnetMask.Text = "";
                ibPrimaryDns.Text = "";
                ibSecondDns.Text = "";
            }
            else
            {                
                ShowSelectNas();
                TextBoxEnable = true;                         
            }
        }

        /// <summary>
        /// A MAC box holding only blanks means no device is shown, so editing is refused. The Trim
        /// matters because ShowSelectNas pads the MAC with leading spaces.
        /// </summary>
        private void btnInput_Click(object sender, EventArgs e)
        {
            if (tbMacAddress.Text.Trim().Length == 0)
            {
                return;
            }

            TextBoxEnable = true;
            btnCancel.Visible = true;
            btnConfig.Visible = true;
            pControl.btnNext.Enabled = false;
            btnInput.Visible = false;
            btnWebMenu.Visible = false;
            btnNetFolder.Visible = false;

            ibIpAddress.Focus();
            NasSelected();
        }
        

        /// <summary>
        /// Both branches lock the page before asking for the password: the list, search, Prev/Next,
        /// edit and shortcut buttons are switched off. The password box is shown modeless, and its
        /// FormClosed handler carries on.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            btnConfig.Focus();
            #region Nas DHCP
            // DHCP mode needs no address check; only the device and the password are sent.
            if (chDHCP.Checked)
            {
                #region 추가 수정
                csGraphic.LockWindowUpdate(Main.GetMain.Handle);
                    pControl.btnNext.Enabled = false;
                    pControl.btnPrev.Enabled = false;
                    btnInput.Visible = false;
                    btnWebMenu.Visible = false;
                    btnNetFolder.Visible = false;
                    NasList.Enabled = false;
                    NetworkSearchbtn.Enabled = false;
                    TextBoxEnable = false;
                    btnConfig.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "button_1");
                    TextBoxEnable = false;
                    btnCancel.Visible = false;
                    btnConfig.Visible = false;

                csGraphic.LockWindowUpdate(IntPtr.Zero);
                #endregion

                pwdBox = new wfPasswordBox();
                pwdBox.FormClosed += new FormClosedEventHandler(pwdBox_FormClosedDhcp);
                pwdBox.Show(this);
                
            }
            #endregion
            #region 또는 직접입력
            else
            {
                // Typed addresses must pass IpAddressCheck first; on failure a message has been
                // shown and the page is left unchanged in edit mode.
                if (IpAddressCheck())
                {
                    #region 추가 수정
                    csGraphic.LockWindowUpdate(Main.GetMain.Handle);
                    btnInput.Visible = false;
                    btnWebMenu.Visible = false;
                    btnNetFolder.Visible = false;
                    pControl.btnNext.Enabled = false;
                    pControl.btnPrev.Enabled = false;
                    NasList.Enabled = false;
                    NetworkSearchbtn.Enabled = false;
                    btnConfig.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "button_1");
                    TextBoxEnable = false;
                    btnCancel.Visible = false;
                    btnConfig.Visible = false;
                    

                    csGraphic.LockWindowUpdate(IntPtr.Zero);
                    #endregion
                    
                    pwdBox = new wfPasswordBox();
                    pwdBox.Show(this);
                    pwdBox.FormClosed += new FormClosedEventHandler(pwdBox_FormClosedSetNasInfo);
                }
                
            }
            #endregion
        }
        

        /// <summary>
        /// Answering No restores the list, search and shortcut buttons and reselects the stored
        /// device. Otherwise the password and the selected device go to a new Loading whose SetDHCP
        /// runs on the thread pool, and SetDHCPResult handles the outcome when the Loading form
        /// closes.
        /// </summary>
        private void pwdBox_FormClosedDhcp(object sender, FormClosedEventArgs e)
        {
            if (DialogResult.No == pwdBox.DialogResult)            
            {
                NasList.Enabled = true;
                NetworkSearchbtn.Enabled = true;

                btnInput.Visible = true;
                btnWebMenu.Visible = true;
                btnNetFolder.Visible = true;
                NasSelected();
                return;
            }

            NasData currentNas = GetSelectNas();
            loading = new Loading(currentNas, pwdBox.password);


            ThreadPool.QueueUserWorkItem(new WaitCallback(loading.SetDHCP));
            loading.Show(this);
            loading.FormClosed += new FormClosedEventHandler(SetDHCPResult);
        }


        private void pwdBox_FormClosedSetNasInfo(object sender, FormClosedEventArgs e)
        {
            if (DialogResult.No == pwdBox.DialogResult)
            {
                NasList.Enabled = true;
                NetworkSearchbtn.Enabled = true;
                btnInput.Visible = true;
                btnWebMenu.Visible = true;
                btnNetFolder.Visible = true;
                NasSelected();
                return;
            }

            // The edited values are written into the selected NasData and saved to the ini file
            // before the device call is queued. If the device does not take them, the values it
            // keeps are put back before SetNasResult runs.
            NasData currentNas = GetSelectNas();
            NasData oldNas = currentNas;
            currentNas.IpAddress = ibIpAddress.Text;
            currentNas.SubNetMask = ibSubnetMask.Text;
            currentNas.Gateway = ibGateway.Text;
            currentNas.PrimaryDns = ibPrimaryDns.Text;
            currentNas.SecondDns = ibSecondDns.Text;

            csIniData.SetNas(currentNas);

            // The worker gets the edited NasData, so the device receives the typed addresses.
            loading = new Loading(currentNas, pwdBox.password);


            ThreadPool.QueueUserWorkItem(new WaitCallback(loading.SetNas));

            pControl.btnNext.Enabled = false;
            pControl.btnPrev.Enabled = false;
            btnInput.Visible = false;
            btnWebMenu.Visible = false;
            btnNetFolder.Visible = false;
            loading.Show(this);
            // Both close handlers are added, and they run in the order added: the ini restore runs
            // before SetNasResult.
            loading.FormClosed += (s, ev) => { if (loading.Result != 1) csIniData.SetNas(oldNas); };
            loading.FormClosed += new FormClosedEventHandler(SetNasResult);
        }


        /// <summary>
        /// Runs once when the Loading form of a manual set closes, then unhooks itself; an equal
        /// delegate for the same method on the same instance removes the earlier one. Result 1
        /// starts a new search so the list shows what the device now reports. -1, -3 and -4 show
        /// their own messages, -10 is silent, and any other value shows errormsg_8. Afterwards the
        /// page controls are re-enabled and the stored device reselected.
        /// </summary>
        private void SetNasResult(object sender, FormClosedEventArgs e)
        {
            loading.FormClosed -= new FormClosedEventHandler(SetNasResult);

            switch (loading.Result)
            {
                case 1:                    
                    NasSearch();
                    break;

                //IP주소 오류 
                case -1:
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_9"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                //4.5.5에상 오류
                case -3:
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_2"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case -4:
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_4"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                //강제 종료
                case -10:
                    break;
                //그외에 오류
                default:
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_8"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            //4.5.5 에상 또는 강제 종료시
            NasList.Enabled = true;
            NetworkSearchbtn.Enabled = true;
            pControl.btnNext.Enabled = true;
            pControl.btnPrev.Enabled = true;
            btnInput.Visible = true;
            btnWebMenu.Visible = true;
            btnNetFolder.Visible = true;
            NasSelected();
        }

        /// <summary>
        /// Same flow as SetNasResult for the DHCP request. Here -3 shows errormsg_10, and -4 has no
        /// case of its own, so it falls to the generic errormsg_8.
        /// </summary>
        private void SetDHCPResult(object sender, FormClosedEventArgs e)
        {
            loading.FormClosed -= new FormClosedEventHandler(SetDHCPResult);

            switch (loading.Result)
            {
                case 1:
                    NasSearch();
                    break;

                //IP주소 오류 
                case -1:
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_9"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                //4.5.5에상 오류
                case -3:
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_10"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                //강제 종료
                case -10:
                    break;
                //그외에 오류
                default:
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_8"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            //4.5.5 에상 또는 강제 종료시
            NasList.Enabled = true;
            NetworkSearchbtn.Enabled = true;

            btnInput.Visible = true;
            btnWebMenu.Visible = true;
            btnNetFolder.Visible = true;
            pControl.btnNext.Enabled = true;
            pControl.btnPrev.Enabled = true;
            NasSelected();
        }

        public bool ipset(IPAddress ipAddress, IPAddress gateway, IPAddress subnetMask)
        {
            string Ip_Bit = String.Empty;
            string Gw_Bit = String.Empty;
            string Sub_Bit = String.Empty;

            foreach(byte nb in BitConverter.GetBytes(subnetMask.Address))
            {
                Sub_Bit += Convert.ToString(int.Parse(nb.ToString()), 2).PadLeft(8, '0');
            }
            // The first piece before any '0' is the run of leading ones, so its length is the
            // prefix length in bits.
            string[] subValues = Sub_Bit.Split('0');
            int n_bit = subValues[0].Length;

            foreach (byte ib in BitConverter.GetBytes(ipAddress.Address))
            {
                Ip_Bit += Convert.ToString(int.Parse(ib.ToString()), 2).PadLeft(8, '0');
            }

            foreach (byte gb in BitConverter.GetBytes(gateway.Address))
            {
                Gw_Bit += Convert.ToString(int.Parse(gb.ToString()), 2).PadLeft(8, '0');
            }

            if (Ip_Bit.Substring(0, n_bit) == Gw_Bit.Substring(0, n_bit))
                return true;
            else
                return false;
        }


        /// <summary>
        /// Checks the fields in a fixed order: IP, mask, gateway, primary DNS, then secondary DNS.
        /// Each text of exactly three characters is rejected without parsing; others go through
        /// Dns.GetHostByName. Any exception, including an empty address list, shows that field's
        /// message, focuses the field and returns false, so the first bad field stops the check.
        /// Only IP, gateway and mask feed the final same-network test.
        /// </summary>
        private bool IpAddressCheck()
        {
            IPAddress ipAddress;
                try
                {
                    if (ibIpAddress.Text.Length == 3) { throw new Exception(); }
                    ipAddress = Dns.GetHostByName(ibIpAddress.Text).AddressList[0];
                }
                catch (Exception)
                {
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_3"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ibIpAddress.Focus();
                    return false;
                }

            IPAddress subnetMask;
                try
                {
                    if (ibSubnetMask.Text.Length == 3) { throw new Exception(); }
                    subnetMask = Dns.GetHostByName(ibSubnetMask.Text).AddressList[0];
                }
                catch (Exception)
                {
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_4"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ibSubnetMask.Focus();
                    return false;
                }

            IPAddress gateway;
                try
                {
                    if (ibGateway.Text.Length == 3) { throw new Exception(); }
                    gateway = Dns.GetHostByName(ibGateway.Text).AddressList[0];
                }
                catch (Exception)
                {
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_5"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ibGateway.Focus();
                    return false;
                }

            IPAddress primaryDns;
                try
                {
                    if (ibPrimaryDns.Text.Length == 3) { throw new Exception(); }
                    primaryDns = Dns.GetHostByName(ibPrimaryDns.Text).AddressList[0];
                }
                catch (Exception)
                {
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_6"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ibPrimaryDns.Focus();
                    return false;
                }

            IPAddress secondDns;
            // The secondary DNS is the one field where a three-character text is allowed: it is
            // simply skipped rather than rejected.
            if (ibSecondDns.Text.Length != 3)
            {
                try
                {
                    secondDns = Dns.GetHostByName(ibSecondDns.Text).AddressList[0];
                }
                catch (Exception)
                {
                    csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_7"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ibSecondDns.Focus();
                    return false;
                }
            }


            bool netIp = ipset(ipAddress,gateway,subnetMask);
            
            // A gateway outside the IP's network returns false after errormsg_1, which keeps
            // btnConfig_Click from going on.
            if (netIp == false)
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_1"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);                               
            }

            return netIp;
        }

        /// <summary>
        /// Write-only switch between viewing and editing. The MAC box always stays disabled, the
        /// address boxes and the Cancel/Config/DHCP controls follow the value, and DHCP is
        /// unchecked every time. LockWindowUpdate brackets the changes so the page redraws once.
        /// Turning editing on also reselects the stored device.
        /// </summary>
        private bool TextBoxEnable
        {
            set
            {
                csGraphic.LockWindowUpdate(Main.GetMain.Handle);
                tbMacAddress.Enabled = false;
                ibIpAddress.Enabled = value;
                ibGateway.Enabled = value;
                ibSubnetMask.Enabled = value;
                ibPrimaryDns.Enabled = value;
                ibSecondDns.Enabled = value;

                btnCancel.Visible = value;
                btnConfig.Visible = value;
                chDHCP.Visible = value;
                chDHCP.Checked = false;
                csGraphic.LockWindowUpdate(IntPtr.Zero);
                if (value)
                {
                    btnConfig.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "button_3");
                    NasSelected();
                }
                else
                {
                    btnConfig.Text = csXmlData.GetLangXml("ucselectnasandipsetting", "button_1");
                }
            }
        }


        private void NetworkSearch_Click(object sender, EventArgs e)
        {
            NasSearch();
        }

        /// <summary>
        /// Starts a device search. Rows, fields, nasCount and the NasSelect flag are reset, and the
        /// page is locked. The watcher starts before the worker is queued, so ini writes made
        /// during the search already add rows. The Loading form stays open while GetNASList runs,
        /// and SetNasListCall runs when it closes. If any of this throws, the list is filled from
        /// the ini file instead.
        /// </summary>
        private void NasSearch()
        {
            try
            {
                nasCount = 0;
                NasList.Items.Clear();
                tbMacAddress.Text = "";
                ibIpAddress.Text = "";
                ibGateway.Text = "";
                ibSubnetMask.Text = "";
                ibPrimaryDns.Text = "";
                ibSecondDns.Text = "";

                csNasCommunication.NasSelect = false;

                TextBoxEnable = false;
                pControl.btnNext.Enabled = false;
                btnInput.Visible = false;
                btnWebMenu.Visible = false;
                btnNetFolder.Visible = false;
                NasList.Enabled = false;
                PbMessage1Text = csXmlData.GetLangXml("ucselectnasandipsetting", "message_3");
                loading = new Loading();
                getNasDataChange();
                ThreadPool.QueueUserWorkItem(new WaitCallback(loading.GetNASList));
                NetworkSearchbtn.Enabled = false;
                pbNasListIco.Enabled = false;
                loading.Show(this);
                Application.AddMessageFilter(messageFilter);
                loading.FormClosed += new FormClosedEventHandler(SetNasListCall);
            }
            catch
            {
                SetNasList();
            }
        }

        /// <summary>
        /// Points the watcher at the ini file and turns events on. Each call adds one more Changed
        /// subscription, and SetNasList removes one. Any exception, such as a bad path, is ignored,
        /// so the search runs without live rows.
        /// </summary>
        private void getNasDataChange()
        {
            try
            {
                watcher.Path = csIniData.NasIniPath;
                watcher.NotifyFilter = NotifyFilters.LastAccess | NotifyFilters.LastWrite
                   | NotifyFilters.FileName | NotifyFilters.DirectoryName;
                watcher.Filter = csIniData.NasIniFileName;
                watcher.Changed += new FileSystemEventHandler(OnChanged);
                watcher.EnableRaisingEvents = true;
            }
            catch
            { }
            

        }

        /// <summary>
        /// Raised on a watcher thread, so the row rebuild is marshalled to the UI thread with
        /// Invoke. It fires only when the lower-cased changed name equals NasIniFileName as stored
        /// and the ini now holds more devices than already counted. For example, with nasCount 2
        /// and three ini entries, the rows are rebuilt and nasCount becomes 3; later writes that
        /// add no entry are ignored. The count is updated in finally, even when Invoke throws.
        /// </summary>
        private void OnChanged(object source, FileSystemEventArgs e)
        {
            if (e.Name.ToLowerInvariant() == csIniData.NasIniFileName  && csIniData.GetNasCount > nasCount)
            {
                try
                {
                    this.Invoke(new NasDataChangeCallback(SetNasData));
                }
                catch { }
                finally
                {
                    nasCount = csIniData.GetNasCount;
                }
            }
        }

        /// <summary>
        /// Rebuilds every row from the ini file and replaces naslist with the same data, so row
        /// names and naslist MACs stay in step. The domain column is filled only when DDNS is
        /// enabled for that device.
        /// </summary>
        private void SetNasData()
        {
            NasList.Items.Clear();
            naslist = csIniData.GetNasLists();

            for (int i = 0; i < naslist.Count; i++)
            {
                ListViewItem lvi = new ListViewItem(naslist[i].SrvName);
                lvi.SubItems.Add(naslist[i].IpAddress);
                if (naslist[i].DdnsEnable)
                    lvi.SubItems.Add(naslist[i].DDNS);

                lvi.Name = naslist[i].MacAddress;
                NasList.Items.Add(lvi);
            }
        }

        /// <summary>
        /// The message filter is removed first, before the list is rebuilt.
        /// </summary>
        private void SetNasListCall(object sender, FormClosedEventArgs e)
        {
            Application.RemoveMessageFilter(messageFilter);
            SetNasList();

        }

        /// <summary>
        /// Closes a search. Result -11 shows message_5, leaves the list empty and blanks the
        /// fields. Any other result shows message_2, loads the rows from the ini file and reselects
        /// the stored device. Both paths unhook the watcher and close handlers and re-enable
        /// search, the list and Prev.
        /// </summary>
        public void SetNasList()
        {
            if (loading.Result == -11)
            {
                PbMessage1Text = csXmlData.GetLangXml("ucselectnasandipsetting", "message_5");
                watcher.Changed -= new FileSystemEventHandler(OnChanged);
                NetworkSearchbtn.Enabled = true;
                NasList.Enabled = true;
                loading.FormClosed -= new FormClosedEventHandler(SetNasListCall);
                pControl.btnPrev.Enabled = true;
                tbMacAddress.Text = "";
                ibIpAddress.Text = "";
                ibGateway.Text = "";
                ibSubnetMask.Text = "";
                ibPrimaryDns.Text = "";
                ibSecondDns.Text = "";
            }
            else
            {
                PbMessage1Text = csXmlData.GetLangXml("ucselectnasandipsetting", "message_2");
                watcher.Changed -= new FileSystemEventHandler(OnChanged);
                NetworkSearchbtn.Enabled = true;
                NasList.Enabled = true;
                loading.FormClosed -= new FormClosedEventHandler(SetNasListCall);
                pControl.btnPrev.Enabled = true;                
                SetNasData();
                NasSelected();
            }
        }

        /// <summary>
        /// Restores the selection to csNasInfo.selectNas. A stored MAC longer than ten characters
        /// after trimming selects the row with that Name. If the row then selected does not match
        /// the stored MAC, the selected device is stored instead and the method runs again. A short
        /// or blank MAC, or any exception, falls back to the first row when there is one. With rows
        /// present, Next follows Config's visibility and the shortcut buttons are shown.
        /// </summary>
        private void NasSelected()
        {
            try
            {
                if (csNasInfo.selectNas.MacAddress.Trim().Length > 10)
                {
                    for (int i = 0; i < NasList.Items.Count; i++)
                    {
                        if (NasList.Items[i].Name == csNasInfo.selectNas.MacAddress)
                        {
                            NasList.Items[i].Selected = true;
                            NasList.Items[i].Focused = true;
                            ShowSelectNas();
                        }
                    }
                    if (!(GetSelectNas().MacAddress == csNasInfo.selectNas.MacAddress))
                    {
                        csNasInfo.selectNas = GetSelectNas();
                        NasSelected();
                    }

                }
                else
                {
                    // Indexing an empty list throws here, and the catch below then checks the
                    // count before selecting.
                    NasList.Items[0].Selected = true;
                    NasList.Items[0].Focused = true;
                    ShowSelectNas();
                }
            }
            catch
            {
                if (NasList.Items.Count > 0)
                {
                    NasList.Items[0].Selected = true;
                    NasList.Items[0].Focused = true;
                    ShowSelectNas();
                }
            }
            

            NasList.Focus();
            if (NasList.Items.Count != 0)
            {
                pControl.btnNext.Enabled = !btnConfig.Visible;
                pControl.btnPrev.Enabled = true;
                btnInput.Visible = true;
                btnWebMenu.Visible = true;
                btnNetFolder.Visible = true;
            }
        }

        /// <summary>
        /// Setting the text repaints the status line, since pbMessage1_Paint draws it rather than a
        /// label.
        /// </summary>
        public string PbMessage1Text
        {
            get { return pbMessage1Text; }
            set { pbMessage1Text = value; pbMessage1.Refresh(); }
        }

        /// <summary>
        /// Changing rows shows the new device and leaves edit mode, so values typed for the
        /// previous row are dropped.
        /// </summary>
        private void NasList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectNas();
            TextBoxEnable = false;

        }

        /// <summary>
        /// Returns the naslist entry whose MAC equals the selected row's Name, and stores it as
        /// csNasInfo.selectNas. It also turns Next and the shortcut buttons on when a match exists
        /// and off when none does. With no selected row or no match, it returns a new empty
        /// NasData.
        /// </summary>
        private NasData GetSelectNas()
        {
            foreach (ListViewItem Item in NasList.Items)
            {
                if (Item.Selected)
                {
                    foreach (NasData item in naslist)
                    {
                        if (Item.Name == item.MacAddress)
                        {
                            csNasInfo.selectNas = item;
                                pControl.btnNext.Enabled = true;
                            btnInput.Visible = true;
                            btnWebMenu.Visible = true;
                            btnNetFolder.Visible = true;
                            return item;
                        }
                    }
                }
            }
            pControl.btnNext.Enabled = false;
            btnInput.Visible = false;
            btnWebMenu.Visible = false;
            btnNetFolder.Visible = false;
            return new NasData();
        }

        /// <summary>
        /// Copies the selected device into the fields and stores it as the current device. The MAC
        /// gets ten leading spaces, which is why btnInput_Click trims it. Exceptions are ignored,
        /// leaving the fields as they were.
        /// </summary>
        private void ShowSelectNas()
        {
            try
            {
                NasData selectData = GetSelectNas();
                tbMacAddress.Text = "          " + selectData.MacAddress;
                ibIpAddress.Text = selectData.IpAddress;
                ibSubnetMask.Text = selectData.SubNetMask;
                ibGateway.Text = selectData.Gateway;
                ibPrimaryDns.Text = selectData.PrimaryDns;
                ibSecondDns.Text = selectData.SecondDns;
                csNasInfo.selectNas = selectData;
            }
            catch
            {
            }
        }



        private void btnWebMenu_Click(object sender, EventArgs e)
        {
            NasSelected();
            MsgBox.CreateIcon msgIcon = new MsgBox.CreateIcon(csXmlData.GetLangXml("ucselectnasandipsetting", "button_6"), csXmlData.GetLangXml("ucselectnasandipsetting", "message_6"));
            if (msgIcon.ShowDialog() == DialogResult.Yes)
            {
                csCreateIcon icon = new csCreateIcon();
                icon.CreateNasIcon_WebMenu(csNasInfo.selectNas.SrvName, csNasInfo.selectNas.IpAddress);
            }

            string ipAddress = String.Format("http://{0}", csNasInfo.selectNas.IpAddress);
            Process.Start(ipAddress);

        }

        /// <summary>
        /// Same pattern for the shared folder: an optional shortcut, then the UNC path "\\" plus
        /// the device IP opened through the shell.
        /// </summary>
        private void btnNetFolder_Click(object sender, EventArgs e)
        {
            NasSelected();
            MsgBox.CreateIcon msgIcon = new MsgBox.CreateIcon(csXmlData.GetLangXml("ucselectnasandipsetting", "button_5"), csXmlData.GetLangXml("ucselectnasandipsetting", "message_7"));
            if (msgIcon.ShowDialog() == DialogResult.Yes)
            {
                csCreateIcon icon = new csCreateIcon();
                icon.CreateNasIcon_NetworkFolder(csNasInfo.selectNas.SrvName, csNasInfo.selectNas.IpAddress);
            }
            string ipAddress = String.Format(@"\\{0}", csNasInfo.selectNas.IpAddress);
            Process.Start(ipAddress);
        }

        private void pbMessage1_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(pbMessage1, e.Graphics, PbMessage1Text, 14, Color.Black, false);
        }

        private void pbMessage_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Draws the six field captions at x 427, each a few pixels below the top of the matching
        /// box (MAC at 151, IP at 183, down to secondary DNS at 311), plus the heading above the
        /// list.
        /// </summary>
        private void plCenter_Paint(object sender, PaintEventArgs e)
        {
            
            csGraphic.DrawString((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("ucselectnasandipsetting", "text_1"), 14, Color.Black, 427, 154);
            csGraphic.DrawString((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("ucselectnasandipsetting", "text_2"), 14, Color.Black, 427, 188);
            csGraphic.DrawString((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("ucselectnasandipsetting", "text_3"), 14, Color.Black, 427, 220);
            csGraphic.DrawString((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("ucselectnasandipsetting", "text_4"), 14, Color.Black, 427, 252);
            csGraphic.DrawString((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("ucselectnasandipsetting", "text_5"), 14, Color.Black, 427, 283);
            csGraphic.DrawString((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("ucselectnasandipsetting", "text_6"), 14, Color.Black, 427, 316);

            csGraphic.DrawString((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("ucselectnasandipsetting", "message_4"), 14, Color.Black, 46, 64);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private PageMoveControl pControl;
        private System.Windows.Forms.Panel plCenter;
        private System.Windows.Forms.PictureBox pbicon;
        private System.Windows.Forms.PictureBox pbMessage1;
        private System.Windows.Forms.PictureBox pbNasListIco;
        private FenbeVik.imgColtrol.imgButton NetworkSearchbtn;
        private System.Windows.Forms.ColumnHeader chNasName;
        private System.Windows.Forms.ColumnHeader chIpAddress;
        private System.Windows.Forms.ColumnHeader chDomain;
        private FenbeVik.imgColtrol.imgCheckBox chDHCP;
        private FenbeVik.imgColtrol.imgButton2 btnCancel;
        private FenbeVik.imgColtrol.imgButton2 btnConfig;
        private FenbeVik.imgColtrol.imgIpTextBox ibSecondDns;
        private FenbeVik.imgColtrol.imgIpTextBox ibPrimaryDns;
        private FenbeVik.imgColtrol.imgIpTextBox ibGateway;
        private FenbeVik.imgColtrol.imgIpTextBox ibSubnetMask;
        private FenbeVik.imgColtrol.imgIpTextBox ibIpAddress;
        private FenbeVik.imgColtrol.imgTextBox tbMacAddress;
        private System.Windows.Forms.ListView NasList;
        private FenbeVik.imgColtrol.imgButton3 btnInput;
        private FenbeVik.imgColtrol.imgButton3 btnNetFolder;
        private FenbeVik.imgColtrol.imgButton3 btnWebMenu;

        /// <summary>
        /// The watcher is not registered in components, so it is disposed here separately.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) watcher.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Only the search, shortcut, message, panel and list events are wired
        /// here; the other buttons are hooked up in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSelectNasAndIpSetting));
            this.plCenter = new System.Windows.Forms.Panel();
            this.btnNetFolder = new FenbeVik.imgColtrol.imgButton3();
            this.btnWebMenu = new FenbeVik.imgColtrol.imgButton3();
            this.btnInput = new FenbeVik.imgColtrol.imgButton3();
            this.chDHCP = new FenbeVik.imgColtrol.imgCheckBox();
            this.btnCancel = new FenbeVik.imgColtrol.imgButton2();
            this.btnConfig = new FenbeVik.imgColtrol.imgButton2();
            this.ibSecondDns = new FenbeVik.imgColtrol.imgIpTextBox();
            this.ibPrimaryDns = new FenbeVik.imgColtrol.imgIpTextBox();
            this.ibGateway = new FenbeVik.imgColtrol.imgIpTextBox();
            this.ibSubnetMask = new FenbeVik.imgColtrol.imgIpTextBox();
            this.ibIpAddress = new FenbeVik.imgColtrol.imgIpTextBox();
            this.tbMacAddress = new FenbeVik.imgColtrol.imgTextBox();
            this.NetworkSearchbtn = new FenbeVik.imgColtrol.imgButton();
            this.pbNasListIco = new System.Windows.Forms.PictureBox();
            this.pbicon = new System.Windows.Forms.PictureBox();
            this.pbMessage1 = new System.Windows.Forms.PictureBox();
            this.NasList = new System.Windows.Forms.ListView();
            this.chNasName = new System.Windows.Forms.ColumnHeader();
            this.chIpAddress = new System.Windows.Forms.ColumnHeader();
            this.chDomain = new System.Windows.Forms.ColumnHeader();
            this.pControl = new PageMoveControl();
            this.plCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNasListIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage1)).BeginInit();
            this.SuspendLayout();
            // 
            // plCenter
            // 
            this.plCenter.BackColor = System.Drawing.Color.White;
            this.plCenter.Controls.Add(this.btnNetFolder);
            this.plCenter.Controls.Add(this.btnWebMenu);
            this.plCenter.Controls.Add(this.btnInput);
            this.plCenter.Controls.Add(this.chDHCP);
            this.plCenter.Controls.Add(this.btnCancel);
            this.plCenter.Controls.Add(this.btnConfig);
            this.plCenter.Controls.Add(this.ibSecondDns);
            this.plCenter.Controls.Add(this.ibPrimaryDns);
            this.plCenter.Controls.Add(this.ibGateway);
            this.plCenter.Controls.Add(this.ibSubnetMask);
            this.plCenter.Controls.Add(this.ibIpAddress);
            this.plCenter.Controls.Add(this.tbMacAddress);
            this.plCenter.Controls.Add(this.NetworkSearchbtn);
            this.plCenter.Controls.Add(this.pbNasListIco);
            this.plCenter.Controls.Add(this.pbicon);
            this.plCenter.Controls.Add(this.pbMessage1);
            this.plCenter.Controls.Add(this.NasList);
            this.plCenter.Location = new System.Drawing.Point(0, 0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Size = new System.Drawing.Size(800, 474);
            this.plCenter.TabIndex = 4;
            this.plCenter.Paint += new System.Windows.Forms.PaintEventHandler(this.plCenter_Paint);
            // 
            // btnNetFolder
            // 
            this.btnNetFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNetFolder.BackgroundImage")));
            this.btnNetFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNetFolder.Location = new System.Drawing.Point(645, 367);
            this.btnNetFolder.Name = "btnNetFolder";
            this.btnNetFolder.Size = new System.Drawing.Size(125, 27);
            this.btnNetFolder.TabIndex = 65;
            this.btnNetFolder.Click += new System.EventHandler(this.btnNetFolder_Click);
            // 
            // btnWebMenu
            // 
            this.btnWebMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWebMenu.BackgroundImage")));
            this.btnWebMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWebMenu.Location = new System.Drawing.Point(534, 367);
            this.btnWebMenu.Name = "btnWebMenu";
            this.btnWebMenu.Size = new System.Drawing.Size(105, 27);
            this.btnWebMenu.TabIndex = 64;
            this.btnWebMenu.Click += new System.EventHandler(this.btnWebMenu_Click);
            // 
            // btnInput
            // 
            this.btnInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInput.BackgroundImage")));
            this.btnInput.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInput.Location = new System.Drawing.Point(424, 367);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(105, 27);
            this.btnInput.TabIndex = 63;
            // 
            // chDHCP
            // 
            this.chDHCP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.chDHCP.Checked = false;
            this.chDHCP.Location = new System.Drawing.Point(424, 100);
            this.chDHCP.Name = "chDHCP";
            this.chDHCP.Size = new System.Drawing.Size(346, 46);
            this.chDHCP.TabIndex = 62;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Location = new System.Drawing.Point(564, 343);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 19);
            this.btnCancel.TabIndex = 55;
            // 
            // btnConfig
            // 
            this.btnConfig.BackColor = System.Drawing.SystemColors.Control;
            this.btnConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfig.Location = new System.Drawing.Point(665, 343);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(95, 19);
            this.btnConfig.TabIndex = 54;
            // 
            // ibSecondDns
            // 
            this.ibSecondDns.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ibSecondDns.Location = new System.Drawing.Point(576, 311);
            this.ibSecondDns.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ibSecondDns.Name = "ibSecondDns";
            this.ibSecondDns.Size = new System.Drawing.Size(184, 27);
            this.ibSecondDns.TabIndex = 53;
            // 
            // ibPrimaryDns
            // 
            this.ibPrimaryDns.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ibPrimaryDns.Location = new System.Drawing.Point(576, 279);
            this.ibPrimaryDns.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ibPrimaryDns.Name = "ibPrimaryDns";
            this.ibPrimaryDns.Size = new System.Drawing.Size(184, 27);
            this.ibPrimaryDns.TabIndex = 52;
            // 
            // ibGateway
            // 
            this.ibGateway.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ibGateway.Location = new System.Drawing.Point(576, 247);
            this.ibGateway.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ibGateway.Name = "ibGateway";
            this.ibGateway.Size = new System.Drawing.Size(184, 27);
            this.ibGateway.TabIndex = 51;
            // 
            // ibSubnetMask
            // 
            this.ibSubnetMask.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ibSubnetMask.Location = new System.Drawing.Point(576, 215);
            this.ibSubnetMask.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ibSubnetMask.Name = "ibSubnetMask";
            this.ibSubnetMask.Size = new System.Drawing.Size(184, 27);
            this.ibSubnetMask.TabIndex = 50;
            // 
            // ibIpAddress
            // 
            this.ibIpAddress.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ibIpAddress.Location = new System.Drawing.Point(576, 183);
            this.ibIpAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ibIpAddress.Name = "ibIpAddress";
            this.ibIpAddress.Size = new System.Drawing.Size(184, 27);
            this.ibIpAddress.TabIndex = 49;
            // 
            // tbMacAddress
            // 
            this.tbMacAddress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tbMacAddress.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbMacAddress.Location = new System.Drawing.Point(576, 151);
            this.tbMacAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbMacAddress.Name = "tbMacAddress";
            this.tbMacAddress.PasswordChar = false;
            this.tbMacAddress.Size = new System.Drawing.Size(184, 27);
            this.tbMacAddress.TabIndex = 48;
            // 
            // NetworkSearchbtn
            // 
            this.NetworkSearchbtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NetworkSearchbtn.BackgroundImage")));
            this.NetworkSearchbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NetworkSearchbtn.Location = new System.Drawing.Point(262, 63);
            this.NetworkSearchbtn.MinimumSize = new System.Drawing.Size(119, 22);
            this.NetworkSearchbtn.Name = "NetworkSearchbtn";
            this.NetworkSearchbtn.Size = new System.Drawing.Size(119, 22);
            this.NetworkSearchbtn.TabIndex = 41;
            this.NetworkSearchbtn.Click += new System.EventHandler(this.NetworkSearch_Click);
            // 
            // pbNasListIco
            // 
            this.pbNasListIco.Location = new System.Drawing.Point(27, 65);
            this.pbNasListIco.Name = "pbNasListIco";
            this.pbNasListIco.Size = new System.Drawing.Size(14, 14);
            this.pbNasListIco.TabIndex = 37;
            this.pbNasListIco.TabStop = false;
            // 
            // pbicon
            // 
            this.pbicon.BackColor = System.Drawing.Color.Transparent;
            this.pbicon.Location = new System.Drawing.Point(22, 18);
            this.pbicon.Name = "pbicon";
            this.pbicon.Size = new System.Drawing.Size(14, 13);
            this.pbicon.TabIndex = 36;
            this.pbicon.TabStop = false;
            // 
            // pbMessage1
            // 
            this.pbMessage1.BackColor = System.Drawing.Color.Transparent;
            this.pbMessage1.Location = new System.Drawing.Point(42, 14);
            this.pbMessage1.Name = "pbMessage1";
            this.pbMessage1.Size = new System.Drawing.Size(497, 22);
            this.pbMessage1.TabIndex = 35;
            this.pbMessage1.TabStop = false;
            this.pbMessage1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage1_Paint);
            // 
            // NasList
            // 
            this.NasList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.NasList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NasList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNasName,
            this.chIpAddress,
            this.chDomain});
            this.NasList.Font = new System.Drawing.Font("굴림", 8F);
            this.NasList.FullRowSelect = true;
            this.NasList.Location = new System.Drawing.Point(26, 100);
            this.NasList.MultiSelect = false;
            this.NasList.Name = "NasList";
            this.NasList.Size = new System.Drawing.Size(355, 300);
            this.NasList.TabIndex = 2;
            this.NasList.UseCompatibleStateImageBehavior = false;
            this.NasList.View = System.Windows.Forms.View.Details;
            this.NasList.SelectedIndexChanged += new System.EventHandler(this.NasList_SelectedIndexChanged);
            // 
            // chNasName
            // 
            this.chNasName.Text = "Host Name";
            this.chNasName.Width = 110;
            // 
            // chIpAddress
            // 
            this.chIpAddress.Text = "IP Address";
            this.chIpAddress.Width = 90;
            // 
            // chDomain
            // 
            this.chDomain.Text = "Domain Name";
            this.chDomain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chDomain.Width = 155;
            // 
            // pControl
            // 
            this.pControl.BackColor = System.Drawing.Color.Transparent;
            this.pControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pControl.BackgroundImage")));
            this.pControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pControl.Location = new System.Drawing.Point(0, 474);
            this.pControl.Name = "pControl";
            this.pControl.Size = new System.Drawing.Size(800, 41);
            this.pControl.TabIndex = 0;
            // 
            // ucSelectNasAndIpSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.plCenter);
            this.Controls.Add(this.pControl);
            this.Name = "ucSelectNasAndIpSetting";
            this.Size = new System.Drawing.Size(800, 515);
            this.plCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbNasListIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
