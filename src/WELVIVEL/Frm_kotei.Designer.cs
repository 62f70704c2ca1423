namespace WELVIVEL
{
    partial class Frm_kotei
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_Cleartype_OnOff = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txt_Right_path = new System.Windows.Forms.TextBox();
            this.btn_Right_path = new System.Windows.Forms.Button();
            this.txt_Left_path = new System.Windows.Forms.TextBox();
            this.txt_Right_Title = new System.Windows.Forms.TextBox();
            this.btn_Left_path = new System.Windows.Forms.Button();
            this.txt_Left_Title = new System.Windows.Forms.TextBox();
            this.cmb_TitleDate = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chk_window_ani = new System.Windows.Forms.CheckBox();
            this.chk_Title_bar = new System.Windows.Forms.CheckBox();
            this.chk_lotate = new System.Windows.Forms.CheckBox();
            this.chk_CleartypeLand_OnOff = new System.Windows.Forms.CheckBox();
            this.chk_CleartypeIE_OnOff = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(227, 33);
            this.label1.Text = "固定項目設定";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chk_Cleartype_OnOff
            // 
            this.chk_Cleartype_OnOff.ForeColor = System.Drawing.Color.Blue;
            this.chk_Cleartype_OnOff.Location = new System.Drawing.Point(3, 58);
            this.chk_Cleartype_OnOff.Name = "chk_Cleartype_OnOff";
            this.chk_Cleartype_OnOff.Size = new System.Drawing.Size(224, 20);
            this.chk_Cleartype_OnOff.TabIndex = 0;
            this.chk_Cleartype_OnOff.Text = "ClearType使用";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.DarkBlue;
            this.button1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(0, 635);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(227, 51);
            this.button1.TabIndex = 2;
            this.button1.Text = "設　定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(0, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(227, 22);
            this.label2.Text = "ClearTypeの設定";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txt_Right_path);
            this.panel1.Controls.Add(this.btn_Right_path);
            this.panel1.Controls.Add(this.txt_Left_path);
            this.panel1.Controls.Add(this.txt_Right_Title);
            this.panel1.Controls.Add(this.btn_Left_path);
            this.panel1.Controls.Add(this.txt_Left_Title);
            this.panel1.Controls.Add(this.cmb_TitleDate);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.chk_window_ani);
            this.panel1.Controls.Add(this.chk_Title_bar);
            this.panel1.Controls.Add(this.chk_lotate);
            this.panel1.Controls.Add(this.chk_CleartypeLand_OnOff);
            this.panel1.Controls.Add(this.chk_CleartypeIE_OnOff);
            this.panel1.Controls.Add(this.chk_Cleartype_OnOff);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 686);
            // 
            // txt_Right_path
            // 
            this.txt_Right_path.Location = new System.Drawing.Point(3, 588);
            this.txt_Right_path.Name = "txt_Right_path";
            this.txt_Right_path.Size = new System.Drawing.Size(149, 21);
            this.txt_Right_path.TabIndex = 12;
            // 
            // btn_Right_path
            // 
            this.btn_Right_path.Location = new System.Drawing.Point(155, 588);
            this.btn_Right_path.Name = "btn_Right_path";
            this.btn_Right_path.Size = new System.Drawing.Size(72, 20);
            this.btn_Right_path.TabIndex = 11;
            this.btn_Right_path.Text = "参照";
            this.btn_Right_path.Click += new System.EventHandler(this.btn_Right_path_Click);
            // 
            // txt_Left_path
            // 
            this.txt_Left_path.Location = new System.Drawing.Point(3, 450);
            this.txt_Left_path.Name = "txt_Left_path";
            this.txt_Left_path.Size = new System.Drawing.Size(146, 21);
            this.txt_Left_path.TabIndex = 12;
            // 
            // txt_Right_Title
            // 
            this.txt_Right_Title.Location = new System.Drawing.Point(3, 536);
            this.txt_Right_Title.Name = "txt_Right_Title";
            this.txt_Right_Title.Size = new System.Drawing.Size(221, 21);
            this.txt_Right_Title.TabIndex = 10;
            // 
            // btn_Left_path
            // 
            this.btn_Left_path.Location = new System.Drawing.Point(155, 450);
            this.btn_Left_path.Name = "btn_Left_path";
            this.btn_Left_path.Size = new System.Drawing.Size(72, 20);
            this.btn_Left_path.TabIndex = 11;
            this.btn_Left_path.Text = "参照";
            this.btn_Left_path.Click += new System.EventHandler(this.btn_Left_path_Click);
            // 
            // txt_Left_Title
            // 
            this.txt_Left_Title.Location = new System.Drawing.Point(3, 398);
            this.txt_Left_Title.Name = "txt_Left_Title";
            this.txt_Left_Title.Size = new System.Drawing.Size(221, 21);
            this.txt_Left_Title.TabIndex = 10;
            // 
            // cmb_TitleDate
            // 
            this.cmb_TitleDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cmb_TitleDate.Items.Add("時間を表示しない");
            this.cmb_TitleDate.Items.Add("時間を表示");
            this.cmb_TitleDate.Items.Add("日付を表示");
            this.cmb_TitleDate.Items.Add("日付と時間を表示");
            this.cmb_TitleDate.Location = new System.Drawing.Point(0, 200);
            this.cmb_TitleDate.Name = "cmb_TitleDate";
            this.cmb_TitleDate.Size = new System.Drawing.Size(227, 27);
            this.cmb_TitleDate.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(3, 488);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(224, 22);
            this.label11.Text = "右の起動アプリケーション";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(3, 175);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(224, 22);
            this.label5.Text = "時刻・日付表示";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(3, 563);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(224, 22);
            this.label10.Text = "アプリケーションパス";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(3, 350);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(224, 22);
            this.label7.Text = "左の起動アプリケーション";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(3, 512);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(224, 22);
            this.label4.Text = "表示名";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(3, 425);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(224, 22);
            this.label9.Text = "アプリケーションパス";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(3, 374);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(227, 22);
            this.label8.Text = "表示名";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label6.Location = new System.Drawing.Point(0, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(227, 22);
            this.label6.Text = "タイトルバー／Today画面";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label3.Location = new System.Drawing.Point(0, 327);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(227, 22);
            this.label3.Text = "ソフトキーの起動アプリケーション";
            // 
            // chk_window_ani
            // 
            this.chk_window_ani.ForeColor = System.Drawing.Color.Blue;
            this.chk_window_ani.Location = new System.Drawing.Point(3, 270);
            this.chk_window_ani.Name = "chk_window_ani";
            this.chk_window_ani.Size = new System.Drawing.Size(224, 20);
            this.chk_window_ani.TabIndex = 1;
            this.chk_window_ani.Text = "ウインドウのアニメーションの有効";
            // 
            // chk_Title_bar
            // 
            this.chk_Title_bar.ForeColor = System.Drawing.Color.Blue;
            this.chk_Title_bar.Location = new System.Drawing.Point(3, 244);
            this.chk_Title_bar.Name = "chk_Title_bar";
            this.chk_Title_bar.Size = new System.Drawing.Size(224, 20);
            this.chk_Title_bar.TabIndex = 1;
            this.chk_Title_bar.Text = "Today画面の横線を消す";
            // 
            // chk_lotate
            // 
            this.chk_lotate.ForeColor = System.Drawing.Color.Blue;
            this.chk_lotate.Location = new System.Drawing.Point(3, 295);
            this.chk_lotate.Name = "chk_lotate";
            this.chk_lotate.Size = new System.Drawing.Size(224, 20);
            this.chk_lotate.TabIndex = 1;
            this.chk_lotate.Text = "画面の回転を右回り";
            // 
            // chk_CleartypeLand_OnOff
            // 
            this.chk_CleartypeLand_OnOff.ForeColor = System.Drawing.Color.Blue;
            this.chk_CleartypeLand_OnOff.Location = new System.Drawing.Point(3, 110);
            this.chk_CleartypeLand_OnOff.Name = "chk_CleartypeLand_OnOff";
            this.chk_CleartypeLand_OnOff.Size = new System.Drawing.Size(224, 20);
            this.chk_CleartypeLand_OnOff.TabIndex = 1;
            this.chk_CleartypeLand_OnOff.Text = "横画面でのClearType有効";
            // 
            // chk_CleartypeIE_OnOff
            // 
            this.chk_CleartypeIE_OnOff.ForeColor = System.Drawing.Color.Blue;
            this.chk_CleartypeIE_OnOff.Location = new System.Drawing.Point(3, 84);
            this.chk_CleartypeIE_OnOff.Name = "chk_CleartypeIE_OnOff";
            this.chk_CleartypeIE_OnOff.Size = new System.Drawing.Size(224, 20);
            this.chk_CleartypeIE_OnOff.TabIndex = 1;
            this.chk_CleartypeIE_OnOff.Text = "IEでのClearType使用";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Frm_kotei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.panel1);
            this.Menu = this.mainMenu1;
            this.Name = "Frm_kotei";
            this.Text = "固定設定";
            this.Load += new System.EventHandler(this.Frm_kotei_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chk_Cleartype_OnOff;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chk_CleartypeLand_OnOff;
        private System.Windows.Forms.CheckBox chk_CleartypeIE_OnOff;
        private System.Windows.Forms.ComboBox cmb_TitleDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chk_Title_bar;
        private System.Windows.Forms.CheckBox chk_window_ani;
        private System.Windows.Forms.TextBox txt_Left_path;
        private System.Windows.Forms.Button btn_Left_path;
        private System.Windows.Forms.TextBox txt_Left_Title;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chk_lotate;
        private System.Windows.Forms.TextBox txt_Right_path;
        private System.Windows.Forms.Button btn_Right_path;
        private System.Windows.Forms.TextBox txt_Right_Title;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Microsoft.WindowsMobile.Gestures.AutoGestureContext agc;
    }
}
