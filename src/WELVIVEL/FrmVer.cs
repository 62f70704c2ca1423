using System;
using System.Reflection;
using System.Windows.Forms;


namespace WELVIVEL
{
    public partial class FrmVer : Form
    {
        public FrmVer()
        {
            InitializeComponent();
            // The version test expects exactly this prefix followed by Version.ToString().
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            lbl_Version.Text = "WELVIVEL Version " + ver.ToString();
        }
    }
}
