using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Gestures;
using Microsoft.WindowsMobile.Status;
using VelviZa;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Runtime.InteropServices;
namespace WELVIVEL
{
    public class Frm_Setting : Form
    {
        private AutoGestureContext agc;
        private string SubKey = "Software\\Sharp\\ShPhoneLib";
        private string ValueName = "PhonelibState;";
        private string szNotificationName = "WELVIVEL";
        private string szAppName = "WELVIVEL.exe ";
        private RegistryState state;
        private IContainer components;
        private MainMenu mainMenu1;
        private Button btn_hozon;
        /// <summary>
        /// Holds the settings read from the config file when the form loads. Saving builds and
        /// writes a new instance instead.
        /// </summary>
        private ClsSYDAVIA_PARM cHWZWRO_parm = new ClsSYDAVIA_PARM();
        private Panel panel1;
        private Label label1;
        private CheckBox chk_s1_will;
        private Label lal_s1_1;
        private Label lal_s1_2;
        private Label label4;
        private Label label3;
        private Label lbl_s1_nowill;
        private Label lbl_s1_will;
        private NumericUpDown num_s1_nowill;
        private NumericUpDown num_s1_will;
        private CheckBox chk_s1_nowill;
        private Label label7;
        private Label label6;
        private Label lbl__s2_will;
        private NumericUpDown num_s2_will;
        private CheckBox chk_s2_will;
        private Label label9;
        private Label label11;
        private Label lbl_s2_nowill;
        private NumericUpDown num_s2_nowill;
        private CheckBox chk_s2_nowill;
        private TextBox txt_s1_vib;
        private Label label13;
        private CheckBox chk_s1_vib;
        private Button btn_s1_log;
        private TextBox txt_s1_log;
        private Label label14;
        private CheckBox chk_s1_log;
        private CheckBox chk_s1_emoji;
        private SaveFileDialog saveFileDialog1;
        private TextBox textBox3;
        private Button button3;
        private Label label12;
        private CheckBox chkSIP;
        private ComboBox cmbSIP;
        private VelviZa.ClsSIP.SIPLIST[] list;
        private Label label2;
        private NumericUpDown num_hassin_start_btime;
        private Label label10;
        private NumericUpDown num_hassin_start_bkaisu;
        private Label label8;
        private Label label5;
        private Label label15;
        [DllImport("coredll.dll", SetLastError = true)]
        internal static extern int waveOutSetVolume(IntPtr device, uint volume);
        [DllImport("coredll.dll", SetLastError = true)]
        internal static extern int waveOutGetVolume(System.IntPtr device, ref uint volume);
        /// <summary>
        /// Wave-out volume values. The same level goes in the low and high 16 bits, one for each
        /// stereo channel.
        /// </summary>
        public enum Volumes
        {
            OFF = 0x0,
            LOW = 0x33333333,            //20%
            NORMAL = 0x66666666,        //40%
            MEDIUM = unchecked((int)0x99999999),        //60%
            HIGH = unchecked((int)0xCCCCCCCC),            //80%
            VERY_HIGH = unchecked((int)0xFFFFFFFF)        //100%
        }
        /// <summary>
        /// One parsed step of a test pattern: a lower-case command letter and its numeric value.
        /// </summary>
        public struct param
        {
            public string command;
            public float value;
        }
        public Frm_Setting()
        {
            this.InitializeComponent();
            this.agc = AutoGestureContext.GetContext(this);
            this.agc.IgnorePan = false;
            this.agc.IgnoreScroll = false;
            this.agc.IsHorizontallyScrollable = true;
            this.agc.IsVerticallyScrollable = true;
            // Leaves 26 pixels beside the panel inside the form width.
            this.panel1.Width = this.Size.Width - 26;

        }

        private void Frm_Setting_Activated(object sender, EventArgs e)
        {
            this.Update();
            // Scrolls back to the top each time the form becomes active.
            this.AutoScrollPosition = new Point(0, 0);
        }

        private void btn_hozon_Click(object sender, EventArgs e)
        {
            ClsSYDAVIA_PARM w_parm = new ClsSYDAVIA_PARM();
            w_parm.ToWillcom_Vib_OnOff = this.chk_s1_will.Checked;
            w_parm.ToWillcom_Vib_Time = (int)num_s1_will.Value;
            w_parm.ToWillcom_Off_OnOff = this.chk_s2_will.Checked;
            w_parm.ToWillcom_Off_Time = (int)num_s2_will.Value;
            w_parm.ToNotWillcom_Vib_OnOff = this.chk_s1_nowill.Checked;
            w_parm.ToNotWillcom_Vib_Time = (int)num_s1_nowill.Value;
            w_parm.ToNotWillcom_Off_OnOff = this.chk_s2_nowill.Checked;
            w_parm.ToNotWillcom_Off_Time = (int)num_s2_nowill.Value;
            w_parm.Vib_Watch_OnOff = this.chk_s1_vib.Checked;
            w_parm.Vib_Value = this.txt_s1_vib.Text;
            w_parm.emoji_Watch_OnOff = this.chk_s1_emoji.Checked;
            w_parm.sip_guid_OnOff = this.chkSIP.Checked;
            // With no input panel chosen, an empty Guid is stored. Otherwise the index maps into
            // list, which Frm_Setting_Load fills in the same order as the combo items.
            if (cmbSIP.SelectedIndex == -1)
            {
                w_parm.sip_guid = Guid.Empty;
            }
            else
            {
                w_parm.sip_guid = list[cmbSIP.SelectedIndex].guid;
            }
            w_parm.log_OnOff = this.chk_s1_log.Checked;
            w_parm.log_Value = this.txt_s1_log.Text;
            w_parm.hassin_start_bkaisu = (int)this.num_hassin_start_bkaisu.Value;
            w_parm.hassin_start_btime = (int)this.num_hassin_start_btime.Value;

            // The config file is written before the settings are applied and before the launcher
            // is registered.
            w_parm.WriteConfigFile();
            ClsWELVIVEL w_cust = new ClsWELVIVEL();
            w_cust.setting(w_parm);
            state = new RegistryState(@"HKEY_CURRENT_USER\" + SubKey, ValueName);
            // Turns off any launcher already registered under this name before enabling it again.
            // This re-registers it on every save instead of failing on a duplicate.
            if (RegistryState.IsApplicationLauncherEnabled(szNotificationName))
            {
                RegistryState.DisableApplicationLauncher(szNotificationName);
            }
            state.EnableApplicationLauncher(szNotificationName);
            RegistryKey oKey = null;
            try
            {
                oKey = Registry.CurrentUser.CreateSubKey(SubKey);
                // Reads the watched value back. A missing value makes ToString throw, and the
                // catch closes the key.
                string str = oKey.GetValue(ValueName).ToString();
                oKey.Close();
            }
            catch { if (oKey != null) oKey.Close(); }
            // Disposes the gesture context before the form. Nothing may use agc after this.
            agc.Dispose(); agc = null;  this.Dispose(); this.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Reads the wave-out volume before the pattern runs so it can be set back afterwards.
            uint Volume = 0;
            waveOutGetVolume(IntPtr.Zero, ref Volume);
            ClsWELVIVEL w_cust = new ClsWELVIVEL();
            string w_paturn = this.txt_s1_vib.Text;
            string w_get_nextcom = null;
            string w_keisu = null;
            List<param> w_papa = new List<param>();
            bool w_call = true;
            // Splits the pattern into runs: each non-digit letter starts a command and the digits
            // or dots after it are its value. For "v3w3apw3r" this gives v=3, w=3, a=0, p=0, w=3,
            // r=0.
            for (int i = 0; i < w_paturn.Length; i++)
            {
                char w_onekan = w_paturn[i];
                if (char.IsNumber(w_onekan) || w_onekan == '.')
                {
                    w_keisu += w_onekan.ToString();
                }
                else
                {
                    // The first letter only opens a command; each later letter closes the one
                    // before it and opens the next. Digits before the first letter end up in the
                    // first command's value.
                    if (w_call)
                    {
                        w_call = false;
                        w_get_nextcom = char.ToLower(w_onekan).ToString();
                    }
                    else
                    {
                        param w_par = new param();
                        w_par.command = w_get_nextcom;
                        try
                        {
                            // Parsing a null or malformed run, such as the empty value after "a"
                            // or "1.2.3", falls back to 0 instead of aborting the whole test.
                            w_par.value = float.Parse(w_keisu);
                        }
                        catch
                        {
                            w_par.value = 0;
                        }
                        w_papa.Add(w_par);
                        w_get_nextcom = char.ToLower(w_onekan).ToString();
                        w_keisu = null;
                    }
                }
            }
            // The loop only closes a command when the next letter arrives, so the last one is
            // added here. On an empty pattern this adds one entry with a null command, which
            // matches no case.
            param w_par2 = new param();
            w_par2.command = w_get_nextcom;
            try
            {
                w_par2.value = float.Parse(w_keisu);
            }
            catch
            {
                w_par2.value = 0;
            }
            w_papa.Add(w_par2);
            foreach (param w_papa_one in w_papa)
            {
                // Letters without a case here, such as "r" in the default pattern, are parsed but
                // do nothing.
                switch (w_papa_one.command)
                {
                    case "a":
                        w_cust.a_waikup();
                        break;
                    case "v":
                        w_cust.v_viblation(w_papa_one.value);
                        break;
                    case "c":
                        w_cust.c_volume((int)w_papa_one.value);
                        break;
                    case "w":
                        w_cust.w_wait(w_papa_one.value);
                        break;
                    case "p":
                        w_cust.p_playRing();
                        break;
                    case "f":
                        w_cust.f_flash(w_papa_one.value);
                        break;
                }
            }
            // Puts back the wave-out volume read at the start, because a "c" step can change it
            // during the test. Nothing restores it if a step throws.
            waveOutSetVolume(IntPtr.Zero, Volume);
        }

        private void btn_s1_log_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "WelviVel.log";
            saveFileDialog1.Filter =
            "ログファイル(*.log)|*.log|" +
            "テキストファイル(*.txt)|*.txt|" +
            "すべてのファイル(*.*)|*.*";



            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txt_s1_log.Text = saveFileDialog1.FileName;
            }
        }

        private void Frm_Setting_Load(object sender, EventArgs e)
        {
            ClsSIP w_clsSIP = new ClsSIP();
            // Hides the input panel when the settings screen opens.
            w_clsSIP.sipShowIM(ClsSIP.SIPStatus.SIPF_OFF);
            cHWZWRO_parm.ReadConfigFile();
            this.chk_s1_will.Checked = cHWZWRO_parm.ToWillcom_Vib_OnOff;
            this.num_s1_will.Value = cHWZWRO_parm.ToWillcom_Vib_Time;

            this.chk_s2_will.Checked = cHWZWRO_parm.ToWillcom_Off_OnOff;
            this.num_s2_will.Value = cHWZWRO_parm.ToWillcom_Off_Time;

            this.chk_s1_nowill.Checked = cHWZWRO_parm.ToNotWillcom_Vib_OnOff;
            this.num_s1_nowill.Value = cHWZWRO_parm.ToNotWillcom_Vib_Time;

            this.chk_s2_nowill.Checked = cHWZWRO_parm.ToNotWillcom_Off_OnOff;
            this.num_s2_nowill.Value = cHWZWRO_parm.ToNotWillcom_Off_Time;

            this.chk_s1_vib.Checked = cHWZWRO_parm.Vib_Watch_OnOff;
            this.txt_s1_vib.Text = cHWZWRO_parm.Vib_Value;

            this.chk_s1_emoji.Checked = cHWZWRO_parm.emoji_Watch_OnOff;
            this.chk_s1_log.Checked = cHWZWRO_parm.log_OnOff;
            this.txt_s1_log.Text = cHWZWRO_parm.log_Value;

            this.num_hassin_start_bkaisu.Value = cHWZWRO_parm.hassin_start_bkaisu;
            this.num_hassin_start_btime.Value = cHWZWRO_parm.hassin_start_btime;

            this.chkSIP.Checked = cHWZWRO_parm.sip_guid_OnOff;
            list = null;
            list = w_clsSIP.GetSIPList();
            int i = 0;
            // Adds the names in the same order as list, so a combo index is also a list index. A
            // saved Guid with no match leaves the selection at -1.
            foreach (ClsSIP.SIPLIST w_onelist in list)
            {
                this.cmbSIP.Items.Add(w_onelist.sipname);
                if (cHWZWRO_parm.sip_guid == w_onelist.guid)
                {
                    this.cmbSIP.SelectedIndex = i;
                }
                i++;
            }

            // These lines repeat the ValueChanged handlers. Setting Value above raises those
            // handlers too, but the labels are built here again so they are right even when the
            // loaded value matches the designer value.
            int w_f_jikan, w_f_hun, w_f_byou;

            // The Willcom spinners count minutes: 150 gives 2 hours 30 minutes. w_f_byou is always
            // 0 here and is not shown.
            w_f_jikan = (int)System.Math.Floor(((double)num_s1_will.Value) / 60);
            w_f_hun = (int)(((double)num_s1_will.Value) - (w_f_jikan * 60));
            w_f_byou = (int)(((double)num_s1_will.Value) - (w_f_jikan * 60) - w_f_hun);
            this.lbl_s1_will.Text = "WillCom宛て通話の場合" + w_f_jikan + "時間" + w_f_hun + "分経過でバイブで知らせます。";

            w_f_jikan = (int)System.Math.Floor(((double)num_s2_will.Value) / 60);
            w_f_hun = (int)(((double)num_s2_will.Value) - (w_f_jikan * 60));
            w_f_byou = (int)(((double)num_s2_will.Value) - (w_f_jikan * 60) - w_f_hun);
            this.lbl__s2_will.Text = "WillCom宛て通話の場合" + w_f_jikan + "時間" + w_f_hun + "分経過で強制切断されます。";

            // The other-carrier spinners count seconds, up to 600: 570 gives 0 hours, 9 minutes,
            // 30 seconds. The hour part is not shown, which is fine because the maximum is 10
            // minutes.
            w_f_jikan = (int)System.Math.Floor(((double)num_s1_nowill.Value) / 3600);
            w_f_hun = (int)((((double)num_s1_nowill.Value) - (w_f_jikan * 3600))/60);
            w_f_byou = (int)(((double)num_s1_nowill.Value) - (w_f_jikan * 3600) - (w_f_hun * 60));
            this.lbl_s1_nowill.Text = "WillCom以外宛て通話の場合" + w_f_hun + "分" + w_f_byou + "秒経過でバイブで知らせます。";

            w_f_jikan = (int)System.Math.Floor(((double)num_s2_nowill.Value) / 3600);
            w_f_hun = (int)((((double)num_s2_nowill.Value) - (w_f_jikan * 3600))/60);
            w_f_byou = (int)(((double)num_s2_nowill.Value) - (w_f_jikan * 3600) - (w_f_hun * 60));
            this.lbl_s2_nowill.Text = "WillCom以外宛て通話の場合" + w_f_hun + "分" + w_f_byou + "秒経過で強制切断されます。";

        }

        private void Frm_Setting_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void num_s1_will_ValueChanged(object sender, EventArgs e)
        {
            int w_f_jikan, w_f_hun;
            // Converts minutes to hours and minutes for the label: 160 gives 2 hours 40 minutes.
            w_f_jikan = (int)System.Math.Floor(((double)num_s1_will.Value) / 60);
            w_f_hun = (int)(((double)num_s1_will.Value) - (w_f_jikan * 60));
            this.lbl_s1_will.Text = "WillCom宛て通話の場合" + w_f_jikan + "時間" + w_f_hun + "分経過でバイブで知らせます。";
        }

        private void num_s2_will_ValueChanged(object sender, EventArgs e)
        {
            int w_f_jikan, w_f_hun;
            w_f_jikan = (int)System.Math.Floor(((double)num_s2_will.Value) / 60);
            w_f_hun = (int)(((double)num_s2_will.Value) - (w_f_jikan * 60));
            this.lbl__s2_will.Text = "WillCom宛て通話の場合" + w_f_jikan + "時間" + w_f_hun + "分経過で強制切断されます。";

        }

        private void num_s1_nowill_ValueChanged(object sender, EventArgs e)
        {
            int w_f_jikan, w_f_hun, w_f_byou;
            // Converts seconds to minutes and seconds for the label: 590 gives 9 minutes 50
            // seconds.
            w_f_jikan = (int)System.Math.Floor(((double)num_s1_nowill.Value) / 3600);
            w_f_hun = (int)((((double)num_s1_nowill.Value) - (w_f_jikan * 3600))/60);
            w_f_byou = (int)(((double)num_s1_nowill.Value) - (w_f_jikan * 3600) - (w_f_hun * 60));
            this.lbl_s1_nowill.Text = "WillCom以外宛て通話の場合" + w_f_hun + "分" + w_f_byou + "秒経過でバイブで知らせます。";
        }

        private void num_s2_nowill_ValueChanged(object sender, EventArgs e)
        {
            int w_f_jikan, w_f_hun, w_f_byou;
            w_f_jikan = (int)System.Math.Floor(((double)num_s2_nowill.Value) / 3600);
            w_f_hun = (int)((((double)num_s2_nowill.Value) - (w_f_jikan * 3600))/60);
            w_f_byou = (int)(((double)num_s2_nowill.Value) - (w_f_jikan * 3600) - (w_f_hun * 60));
            this.lbl_s2_nowill.Text = "WillCom以外宛て通話の場合" + w_f_hun + "分" + w_f_byou + "秒経過で強制切断されます。";
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Setting));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btn_hozon = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.num_hassin_start_bkaisu = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.num_hassin_start_btime = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSIP = new System.Windows.Forms.ComboBox();
            this.chkSIP = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.btn_s1_log = new System.Windows.Forms.Button();
            this.txt_s1_log = new System.Windows.Forms.TextBox();
            this.txt_s1_vib = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_s1_nowill = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_s2_nowill = new System.Windows.Forms.Label();
            this.lbl__s2_will = new System.Windows.Forms.Label();
            this.lbl_s1_will = new System.Windows.Forms.Label();
            this.num_s1_nowill = new System.Windows.Forms.NumericUpDown();
            this.num_s2_nowill = new System.Windows.Forms.NumericUpDown();
            this.num_s2_will = new System.Windows.Forms.NumericUpDown();
            this.num_s1_will = new System.Windows.Forms.NumericUpDown();
            this.lal_s1_2 = new System.Windows.Forms.Label();
            this.lal_s1_1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_s1_nowill = new System.Windows.Forms.CheckBox();
            this.chk_s1_log = new System.Windows.Forms.CheckBox();
            this.chk_s1_emoji = new System.Windows.Forms.CheckBox();
            this.chk_s1_vib = new System.Windows.Forms.CheckBox();
            this.chk_s2_nowill = new System.Windows.Forms.CheckBox();
            this.chk_s2_will = new System.Windows.Forms.CheckBox();
            this.chk_s1_will = new System.Windows.Forms.CheckBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_hozon
            // 
            this.btn_hozon.BackColor = System.Drawing.Color.DarkBlue;
            this.btn_hozon.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btn_hozon.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_hozon.ForeColor = System.Drawing.Color.White;
            this.btn_hozon.Location = new System.Drawing.Point(0, 862);
            this.btn_hozon.Name = "btn_hozon";
            this.btn_hozon.Size = new System.Drawing.Size(224, 53);
            this.btn_hozon.TabIndex = 1;
            this.btn_hozon.Text = "設定保存";
            this.btn_hozon.Click += new System.EventHandler(this.btn_hozon_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.num_hassin_start_bkaisu);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.num_hassin_start_btime);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbSIP);
            this.panel1.Controls.Add(this.chkSIP);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.btn_s1_log);
            this.panel1.Controls.Add(this.txt_s1_log);
            this.panel1.Controls.Add(this.txt_s1_vib);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lbl_s1_nowill);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.lbl_s2_nowill);
            this.panel1.Controls.Add(this.lbl__s2_will);
            this.panel1.Controls.Add(this.lbl_s1_will);
            this.panel1.Controls.Add(this.num_s1_nowill);
            this.panel1.Controls.Add(this.num_s2_nowill);
            this.panel1.Controls.Add(this.num_s2_will);
            this.panel1.Controls.Add(this.num_s1_will);
            this.panel1.Controls.Add(this.lal_s1_2);
            this.panel1.Controls.Add(this.lal_s1_1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chk_s1_nowill);
            this.panel1.Controls.Add(this.chk_s1_log);
            this.panel1.Controls.Add(this.chk_s1_emoji);
            this.panel1.Controls.Add(this.chk_s1_vib);
            this.panel1.Controls.Add(this.chk_s2_nowill);
            this.panel1.Controls.Add(this.chk_s2_will);
            this.panel1.Controls.Add(this.chk_s1_will);
            this.panel1.Controls.Add(this.btn_hozon);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(224, 915);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(183, 401);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 22);
            this.label15.Text = "回";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(185, 378);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 22);
            this.label10.Text = "ミリ秒";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // num_hassin_start_bkaisu
            // 
            this.num_hassin_start_bkaisu.Location = new System.Drawing.Point(128, 398);
            this.num_hassin_start_bkaisu.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_hassin_start_bkaisu.Name = "num_hassin_start_bkaisu";
            this.num_hassin_start_bkaisu.Size = new System.Drawing.Size(55, 22);
            this.num_hassin_start_bkaisu.TabIndex = 79;
            this.num_hassin_start_bkaisu.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(4, 398);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(122, 21);
            this.label8.Text = "発信開始バイブ回数";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 374);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 21);
            this.label5.Text = "発信開始バイブ時間";
            // 
            // num_hassin_start_btime
            // 
            this.num_hassin_start_btime.Location = new System.Drawing.Point(127, 376);
            this.num_hassin_start_btime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_hassin_start_btime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_hassin_start_btime.Name = "num_hassin_start_btime";
            this.num_hassin_start_btime.Size = new System.Drawing.Size(56, 22);
            this.num_hassin_start_btime.TabIndex = 74;
            this.num_hassin_start_btime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(1, 347);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(223, 26);
            this.label2.Text = "発信開始パターン";
            // 
            // cmbSIP
            // 
            this.cmbSIP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cmbSIP.Location = new System.Drawing.Point(4, 689);
            this.cmbSIP.Name = "cmbSIP";
            this.cmbSIP.Size = new System.Drawing.Size(216, 27);
            this.cmbSIP.TabIndex = 55;
            // 
            // chkSIP
            // 
            this.chkSIP.Location = new System.Drawing.Point(4, 664);
            this.chkSIP.Name = "chkSIP";
            this.chkSIP.Size = new System.Drawing.Size(100, 20);
            this.chkSIP.TabIndex = 54;
            this.chkSIP.Text = "SIP変更";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.button3.Location = new System.Drawing.Point(3, 609);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(216, 22);
            this.button3.TabIndex = 37;
            this.button3.Text = "テスト";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(6, 503);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox3.Size = new System.Drawing.Size(216, 100);
            this.textBox3.TabIndex = 21;
            this.textBox3.Text = resources.GetString("textBox3.Text");
            // 
            // btn_s1_log
            // 
            this.btn_s1_log.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btn_s1_log.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btn_s1_log.Location = new System.Drawing.Point(164, 830);
            this.btn_s1_log.Name = "btn_s1_log";
            this.btn_s1_log.Size = new System.Drawing.Size(56, 27);
            this.btn_s1_log.TabIndex = 20;
            this.btn_s1_log.Text = "参照";
            this.btn_s1_log.Click += new System.EventHandler(this.btn_s1_log_Click);
            // 
            // txt_s1_log
            // 
            this.txt_s1_log.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txt_s1_log.Location = new System.Drawing.Point(3, 831);
            this.txt_s1_log.Name = "txt_s1_log";
            this.txt_s1_log.Size = new System.Drawing.Size(155, 26);
            this.txt_s1_log.TabIndex = 17;
            // 
            // txt_s1_vib
            // 
            this.txt_s1_vib.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txt_s1_vib.Location = new System.Drawing.Point(5, 472);
            this.txt_s1_vib.Name = "txt_s1_vib";
            this.txt_s1_vib.Size = new System.Drawing.Size(216, 26);
            this.txt_s1_vib.TabIndex = 17;
            this.txt_s1_vib.Text = "v3w3apw3r";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(199, 224);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 22);
            this.label4.Text = "秒";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(199, 288);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(21, 22);
            this.label9.Text = "秒";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(199, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 22);
            this.label7.Text = "分";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(199, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 22);
            this.label3.Text = "分";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_s1_nowill
            // 
            this.lbl_s1_nowill.Location = new System.Drawing.Point(4, 249);
            this.lbl_s1_nowill.Name = "lbl_s1_nowill";
            this.lbl_s1_nowill.Size = new System.Drawing.Size(217, 39);
            this.lbl_s1_nowill.Text = "WillCom宛て通話の場合9:分30秒経過でバイブで知らせます。";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(0, 197);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(224, 24);
            this.label6.Text = "Willcom以外宛て通話";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(2, 777);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(223, 26);
            this.label14.Text = "ログ出力";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(2, 634);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(223, 26);
            this.label12.Text = "SIP設定";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(1, 721);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(223, 26);
            this.label13.Text = "絵文字利用";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(1, 423);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(223, 26);
            this.label11.Text = "着信パターン";
            // 
            // lbl_s2_nowill
            // 
            this.lbl_s2_nowill.Location = new System.Drawing.Point(4, 316);
            this.lbl_s2_nowill.Name = "lbl_s2_nowill";
            this.lbl_s2_nowill.Size = new System.Drawing.Size(218, 39);
            this.lbl_s2_nowill.Text = "WillCom宛て通話の場合9:分50秒経過で強制切断さいます。";
            // 
            // lbl__s2_will
            // 
            this.lbl__s2_will.Location = new System.Drawing.Point(1, 157);
            this.lbl__s2_will.Name = "lbl__s2_will";
            this.lbl__s2_will.Size = new System.Drawing.Size(221, 39);
            this.lbl__s2_will.Text = "WillCom宛て通話の場合2時間40分経過で強制切断さいます。";
            // 
            // lbl_s1_will
            // 
            this.lbl_s1_will.Location = new System.Drawing.Point(1, 89);
            this.lbl_s1_will.Name = "lbl_s1_will";
            this.lbl_s1_will.Size = new System.Drawing.Size(217, 39);
            this.lbl_s1_will.Text = "WillCom宛て通話の場合2時間30分経過でバイブで知らせます。";
            // 
            // num_s1_nowill
            // 
            this.num_s1_nowill.Location = new System.Drawing.Point(109, 224);
            this.num_s1_nowill.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.num_s1_nowill.Name = "num_s1_nowill";
            this.num_s1_nowill.Size = new System.Drawing.Size(84, 22);
            this.num_s1_nowill.TabIndex = 5;
            this.num_s1_nowill.Value = new decimal(new int[] {
            570,
            0,
            0,
            0});
            this.num_s1_nowill.ValueChanged += new System.EventHandler(this.num_s1_nowill_ValueChanged);
            // 
            // num_s2_nowill
            // 
            this.num_s2_nowill.Location = new System.Drawing.Point(109, 291);
            this.num_s2_nowill.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.num_s2_nowill.Name = "num_s2_nowill";
            this.num_s2_nowill.Size = new System.Drawing.Size(84, 22);
            this.num_s2_nowill.TabIndex = 5;
            this.num_s2_nowill.Value = new decimal(new int[] {
            590,
            0,
            0,
            0});
            this.num_s2_nowill.ValueChanged += new System.EventHandler(this.num_s2_nowill_ValueChanged);
            // 
            // num_s2_will
            // 
            this.num_s2_will.Location = new System.Drawing.Point(109, 135);
            this.num_s2_will.Maximum = new decimal(new int[] {
            165,
            0,
            0,
            0});
            this.num_s2_will.Name = "num_s2_will";
            this.num_s2_will.Size = new System.Drawing.Size(84, 22);
            this.num_s2_will.TabIndex = 5;
            this.num_s2_will.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.num_s2_will.ValueChanged += new System.EventHandler(this.num_s2_will_ValueChanged);
            // 
            // num_s1_will
            // 
            this.num_s1_will.Location = new System.Drawing.Point(109, 66);
            this.num_s1_will.Maximum = new decimal(new int[] {
            165,
            0,
            0,
            0});
            this.num_s1_will.Name = "num_s1_will";
            this.num_s1_will.Size = new System.Drawing.Size(84, 22);
            this.num_s1_will.TabIndex = 5;
            this.num_s1_will.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.num_s1_will.ValueChanged += new System.EventHandler(this.num_s1_will_ValueChanged);
            // 
            // lal_s1_2
            // 
            this.lal_s1_2.BackColor = System.Drawing.Color.White;
            this.lal_s1_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lal_s1_2.ForeColor = System.Drawing.Color.Blue;
            this.lal_s1_2.Location = new System.Drawing.Point(0, 43);
            this.lal_s1_2.Name = "lal_s1_2";
            this.lal_s1_2.Size = new System.Drawing.Size(224, 20);
            this.lal_s1_2.Text = "Willcom宛て通話";
            this.lal_s1_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lal_s1_1
            // 
            this.lal_s1_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lal_s1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lal_s1_1.ForeColor = System.Drawing.Color.Black;
            this.lal_s1_1.Location = new System.Drawing.Point(0, 23);
            this.lal_s1_1.Name = "lal_s1_1";
            this.lal_s1_1.Size = new System.Drawing.Size(224, 20);
            this.lal_s1_1.Text = "通話監視設定";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 23);
            this.label1.Text = "監視設定";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chk_s1_nowill
            // 
            this.chk_s1_nowill.Location = new System.Drawing.Point(4, 224);
            this.chk_s1_nowill.Name = "chk_s1_nowill";
            this.chk_s1_nowill.Size = new System.Drawing.Size(102, 20);
            this.chk_s1_nowill.TabIndex = 2;
            this.chk_s1_nowill.Text = "バイブ通知";
            // 
            // chk_s1_log
            // 
            this.chk_s1_log.Location = new System.Drawing.Point(4, 806);
            this.chk_s1_log.Name = "chk_s1_log";
            this.chk_s1_log.Size = new System.Drawing.Size(102, 20);
            this.chk_s1_log.TabIndex = 2;
            this.chk_s1_log.Text = "ログ出力";
            // 
            // chk_s1_emoji
            // 
            this.chk_s1_emoji.Location = new System.Drawing.Point(4, 750);
            this.chk_s1_emoji.Name = "chk_s1_emoji";
            this.chk_s1_emoji.Size = new System.Drawing.Size(102, 20);
            this.chk_s1_emoji.TabIndex = 2;
            this.chk_s1_emoji.Text = "変更監視";
            // 
            // chk_s1_vib
            // 
            this.chk_s1_vib.Location = new System.Drawing.Point(4, 451);
            this.chk_s1_vib.Name = "chk_s1_vib";
            this.chk_s1_vib.Size = new System.Drawing.Size(102, 20);
            this.chk_s1_vib.TabIndex = 2;
            this.chk_s1_vib.Text = "変更監視";
            // 
            // chk_s2_nowill
            // 
            this.chk_s2_nowill.Location = new System.Drawing.Point(3, 291);
            this.chk_s2_nowill.Name = "chk_s2_nowill";
            this.chk_s2_nowill.Size = new System.Drawing.Size(102, 20);
            this.chk_s2_nowill.TabIndex = 2;
            this.chk_s2_nowill.Text = "強制切断";
            // 
            // chk_s2_will
            // 
            this.chk_s2_will.Location = new System.Drawing.Point(4, 135);
            this.chk_s2_will.Name = "chk_s2_will";
            this.chk_s2_will.Size = new System.Drawing.Size(102, 20);
            this.chk_s2_will.TabIndex = 2;
            this.chk_s2_will.Text = "強制切断";
            // 
            // chk_s1_will
            // 
            this.chk_s1_will.Location = new System.Drawing.Point(4, 66);
            this.chk_s1_will.Name = "chk_s1_will";
            this.chk_s1_will.Size = new System.Drawing.Size(102, 20);
            this.chk_s1_will.TabIndex = 0;
            this.chk_s1_will.Text = "バイブ通知";
            // 
            // Frm_Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "Frm_Setting";
            this.Text = "監視関連設定";
            this.Load += new System.EventHandler(this.Frm_Setting_Load);
            this.Activated += new System.EventHandler(this.Frm_Setting_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_Setting_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
