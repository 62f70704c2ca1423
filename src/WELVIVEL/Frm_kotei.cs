using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;


namespace WELVIVEL
{
    public partial class Frm_kotei : Form
    {
        /// <summary>
        /// The panel is 686 pixels tall inside a 268-pixel client area. The gesture context
        /// therefore has to allow panning and scrolling so that the lower controls and the 設定
        /// button can be reached.
        /// </summary>
        public Frm_kotei()
        {
            InitializeComponent();
            agc = Microsoft.WindowsMobile.Gestures.AutoGestureContext.GetContext(this);
            agc.IgnorePan = false;
            agc.IgnoreScroll = false;
            agc.IsHorizontallyScrollable = true;
            agc.IsVerticallyScrollable = true;
            // The panel is kept 26 pixels narrower than the form, measured from the form's size at
            // construction.
            panel1.Width = this.Size.Width-26;
        }

        /// <summary>
        /// Each setting is written in its own try block, so a failure on one registry value does
        /// not stop the later ones. A failed write is swallowed without any message, and the form
        /// still closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            RegistryKey regKey = null;
            #region ClearType
            //----------------------------------------
            //--- ClearType
            //--- Cleartype ON/OFF   Ch1
            //----------------------------------------
            if (this.chk_Cleartype_OnOff.Checked)
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Shell");
                    regKey.SetValue("NoClearType", 0, RegistryValueKind.DWord);
                    regKey.Close();
                    try
                    {
                        // The default value of the CLEARTYPE key is set to an empty string only
                        // when ClearType is turned on. Turning it off leaves that key as it is.
                        regKey = Registry.LocalMachine.CreateSubKey("System\\\\GDI\\\\CLEARTYPE");
                        regKey.SetValue("", "", RegistryValueKind.String);
                        regKey.Close();
                    }
                    catch
                    {
                        if (regKey != null)
                        {
                            regKey.Close();
                        }
                    }
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            else
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Shell");
                    regKey.SetValue("NoClearType", 1, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            //----------------------------------------
            //--- IEブラウザでクリアタイプを有効　Ch2
            //----------------------------------------
            regKey = null;
            if (this.chk_CleartypeIE_OnOff.Checked)
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\InternetSettings");
                    regKey.SetValue("ClearTypeText", 1, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            else
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\InternetSettings");
                    regKey.SetValue("ClearTypeText", 0, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            //--- ClearTypeの有効／無効　Ch4
            //----------------------------------------
            regKey = null;
            // OffOnRotation is also inverted. A checked box writes 0, and Frm_kotei_Load shows the
            // box as checked only for "0".
            if (this.chk_CleartypeLand_OnOff.Checked)
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("System\\\\GDI\\\\ClearTypeSettings");
                    regKey.SetValue("OffOnRotation", 0, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            else
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("System\\\\GDI\\\\ClearTypeSettings");
                    regKey.SetValue("OffOnRotation", 1, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            #endregion
            #region   //--- タイトルバー
            //----------------------------------------
            regKey = null;
            // An index of -1 means nothing is selected, so TBOpt is left untouched. Otherwise the
            // combo index 0 to 3 is stored directly as the DWORD. The item order in the designer
            // is therefore the stored value; for example, "日付と時間を表示" is 3.
            if (cmb_TitleDate.SelectedIndex != -1)
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Shell");
                    regKey.SetValue("TBOpt", cmb_TitleDate.SelectedIndex, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            #endregion
            #region   // Today画面のセパレート
            regKey = null;
            if (this.chk_Title_bar.Checked)
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Today");
                    regKey.SetValue("HidePluginSeparators", 1, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            else
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Today");
                    regKey.SetValue("HidePluginSeparators", 0, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            #endregion
            #region //   ウインドウ切り替えアニメーションの有無
            regKey = null;
            if (this.chk_window_ani.Checked)
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("System\\\\GWE");
                    regKey.SetValue("Animate", 1, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            else
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("System\\\\GWE");
                    regKey.SetValue("Animate", 0, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            #endregion
            #region   //--- 画面の向き　右回り
            //----------------------------------------
            regKey = null;
            // A checked box writes 4 and an unchecked box writes 1. Frm_kotei_Load treats only "4"
            // as checked, so any other stored value shows as unchecked and is saved back as 1.
            if (this.chk_lotate.Checked)
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("System\\\\GDI\\\\Rotation");
                    regKey.SetValue("LandScapeMode", 4, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            else
            {
                try
                {
                    regKey = Registry.LocalMachine.CreateSubKey("System\\\\GDI\\\\Rotation");
                    regKey.SetValue("LandScapeMode", 1, RegistryValueKind.DWord);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            #endregion
            #region //Left_APP
            regKey = null;
            // Both the title and the path must be non-empty for them to be written. If either is
            // empty, both values are deleted instead.
            if (!string.IsNullOrEmpty(this.txt_Left_path.Text) && !string.IsNullOrEmpty(this.txt_Left_Title.Text))
            {
                try
                {
                    // Key 112 holds the left soft key and key 113 holds the right one, both under
                    // the current user. The default value is the display name and "Open" is the
                    // program path.
                    regKey = Registry.CurrentUser.CreateSubKey("Software\\\\Microsoft\\\\Today\\\\Keys\\\\112");
                    regKey.SetValue("", txt_Left_Title.Text, RegistryValueKind.String);
                    regKey.SetValue("Open", txt_Left_path.Text, RegistryValueKind.String);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            else
            {
                try
                {
                    regKey = Registry.CurrentUser.CreateSubKey("Software\\\\Microsoft\\\\Today\\\\Keys\\\\112");
                    // A value that is already absent is passed over, so "Open" is deleted even
                    // where the default value is missing.
                    regKey.DeleteValue("", false);
                    regKey.DeleteValue("Open", false);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            #endregion

            #region //Right_APP
            regKey = null;
            if (!string.IsNullOrEmpty(this.txt_Right_Title.Text) && !string.IsNullOrEmpty(this.txt_Right_path.Text))
            {
                try
                {
                    regKey = Registry.CurrentUser.CreateSubKey("Software\\\\Microsoft\\\\Today\\\\Keys\\\\113");
                    regKey.SetValue("", txt_Right_Title.Text, RegistryValueKind.String);
                    regKey.SetValue("Open", txt_Right_path.Text, RegistryValueKind.String);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            else
            {
                try
                {
                    regKey = Registry.CurrentUser.CreateSubKey("Software\\\\Microsoft\\\\Today\\\\Keys\\\\113");
                    regKey.DeleteValue("", false);
                    regKey.DeleteValue("Open", false);
                    regKey.Close();
                }
                catch
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
            #endregion

            // This message is shown whether or not the writes above succeeded.
            MessageBox.Show("この変更には、再起動しないと反映されない項目があります。「メニュー」－「再起動」をお薦めします。");
            this.Close();
        }

        /// <summary>
        /// Each control is first reset to its off or empty state. A missing value makes GetValue
        /// return null, and the following ToString throws; the catch then leaves that control at
        /// its reset state. DWORD values are compared through their string form, such as "1".
        /// </summary>
        private void Frm_kotei_Load(object sender, EventArgs e)
        {
            RegistryKey regKey = null;
            #region ClearType
            //----------------------------------------
            //--- ClearType
            //--- Cleartype ON/OFF   Ch1
            //----------------------------------------
            chk_Cleartype_OnOff.Checked = false;
            try
            {
                regKey = Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Shell");
                string Result = regKey.GetValue("NoClearType").ToString();
                if (Result == "0")
                {
                    chk_Cleartype_OnOff.Checked = true;
                }
                regKey.Close();
            }
            catch
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            regKey = null;
            try
            {
                regKey = Registry.LocalMachine.CreateSubKey("System\\\\GDI\\\\CLEARTYPE");
                string Result = regKey.GetValue("").ToString();
                regKey.Close();
            }
            catch
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            //----------------------------------------
            //--- IEブラウザでクリアタイプを有効　Ch2
            //----------------------------------------
            regKey = null;
            chk_CleartypeIE_OnOff.Checked = false;
            try
            {
                regKey = Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\InternetSettings");
                string Result = regKey.GetValue("ClearTypeText").ToString();
                if (Result == "1")
                {
                    chk_CleartypeIE_OnOff.Checked = true;
                }
                regKey.Close();
            }
            catch
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            //----------------------------------------
            //--- ClearTypeの有効／無効　Ch4
            //----------------------------------------
            regKey = null;
            chk_CleartypeLand_OnOff.Checked = false;
            try
            {
                regKey = Registry.LocalMachine.CreateSubKey("System\\\\GDI\\\\ClearTypeSettings");
                string Result = regKey.GetValue("OffOnRotation").ToString();
                if (Result == "0")
                {
                    chk_CleartypeLand_OnOff.Checked = true;
                }
                regKey.Close();
            }
            catch
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }

            #endregion
            #region //--- タイトルバー
            //----------------------------------------
            regKey = null;
            // Without this reset the combo would keep whatever it held before, when TBOpt is
            // missing or unreadable.
            this.cmb_TitleDate.SelectedIndex = -1;
            try
            {
                regKey = Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Shell");
                string Result = regKey.GetValue("TBOpt").ToString();
                // A stored value outside 0 to 3 makes the SelectedIndex setter throw. The
                // exception is caught and the index stays -1, so button1_Click then leaves TBOpt
                // unchanged.
                cmb_TitleDate.SelectedIndex = int.Parse(Result);
                regKey.Close();
            }
            catch
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            regKey = null;
            try
            {
                regKey = Registry.LocalMachine.CreateSubKey("nls\\\\overrides");
                string Result = regKey.GetValue("SSDte").ToString();
                regKey.Close();
            }
            catch
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            #endregion
            #region //--- Today画面のセパレート
            regKey = null;
            chk_Title_bar.Checked = false;
            try
            {
                regKey = Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Today");
                string Result = regKey.GetValue("HidePluginSeparators").ToString();
                if (Result == "1")
                {
                    chk_Title_bar.Checked = true;
                }
                regKey.Close();
            }
            catch
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            #endregion
            #region //   ウインドウ切り替えアニメーションの有無
            regKey = null;
            chk_window_ani.Checked = false;
            try
            {
                regKey = Registry.LocalMachine.CreateSubKey("System\\\\GWE");
                string Result = regKey.GetValue("Animate").ToString();
                if (Result == "1")
                {
                    chk_window_ani.Checked = true;
                }
                regKey.Close();
            }
            catch
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            #endregion
            //----------------------------------------
            //--- 画面の向き　右回り Ch19
            //----------------------------------------
            regKey = null;
            chk_lotate.Checked = false;
            try
            {
                regKey = Registry.LocalMachine.CreateSubKey("System\\\\GDI\\\\Rotation");
                string Result = regKey.GetValue("LandScapeMode").ToString();
                if (Result == "4")
                {
                    chk_lotate.Checked = true;
                }
                regKey.Close();
            }
            catch
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            #region //LEFT_APP
            // The path is read only after the title succeeds. If the default value is missing, the
            // path box stays empty even when "Open" exists.
            this.txt_Left_Title.Text = null;
            this.txt_Left_path.Text = null;
            regKey = null;
            try
            {
                regKey = Registry.CurrentUser.CreateSubKey("Software\\\\Microsoft\\\\Today\\\\Keys\\\\112");
                string Result = regKey.GetValue("").ToString();
                this.txt_Left_Title.Text = Result;
                string S_Result = regKey.GetValue("Open").ToString();
                this.txt_Left_path.Text = S_Result;
                regKey.Close();
            }
            catch
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            #endregion
            #region //RIGHT_APP
            // The right soft key is read the same way as the left one, from key 113.
            this.txt_Right_Title.Text = null;
            this.txt_Right_path.Text = null;
            regKey = null;
            try
            {
                regKey = Registry.CurrentUser.CreateSubKey("Software\\\\Microsoft\\\\Today\\\\Keys\\\\113");
                string Result = regKey.GetValue("").ToString();
                this.txt_Right_Title.Text = Result;
                string S_Result = regKey.GetValue("Open").ToString();
                this.txt_Right_path.Text = S_Result;
                regKey.Close();
            }
            catch
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            #endregion
        }

        /// <summary>
        /// This creates a ClsWMAPILib and calls its reboot method directly, with no confirmation
        /// and no save of the form's settings.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            ClsWMAPILib cls1 = new ClsWMAPILib();
            cls1.reboot();
        }

        /// <summary>
        /// InitialDirectory is the device root. FilterIndex is 1-based, so 2 selects the all-files
        /// filter rather than *.exe. Only a confirmed dialog replaces the path text; the title is
        /// left for the user to type.
        /// </summary>
        private void btn_Left_path_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = @"\";
            openFileDialog1.Filter = "実行ファイル(*.exe)|*.exe|すべてのファイル(*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txt_Left_path.Text = openFileDialog1.FileName;
            }            
        }

        /// <summary>
        /// This mirrors btn_Left_path_Click for the right soft key. It shares openFileDialog1, so
        /// the filter and directory are set again on every use.
        /// </summary>
        private void btn_Right_path_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = @"\";
            openFileDialog1.Filter = "実行ファイル(*.exe)|*.exe|すべてのファイル(*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txt_Right_path.Text = openFileDialog1.FileName;
            }
            
        }
    }
}
