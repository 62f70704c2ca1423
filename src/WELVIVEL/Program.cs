using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace WELVIVEL

{
  static class Program
  {
    public static string strArg;

    [MTAThread]
    static void Main(string[] args)
    {
      // The wait cursor is cleared at once so the device does not show it while startup runs.
      Cursor.Current = null;

      VelviZa.ClsSIP cSIP = new VelviZa.ClsSIP();
      // The input panel is hidden before any settings are applied.
      cSIP.sipShowIM(VelviZa.ClsSIP.SIPStatus.SIPF_OFF);

      ClsWELVIVEL cPack = new ClsWELVIVEL();
      ClsSYDAVIA_PARM HWParm = new ClsSYDAVIA_PARM();

      // Settings are read before the first log call, because log_write needs log_OnOff and the log
      // path.
      HWParm.ReadConfigFile();

      // ログ出力
      cPack.log_write(HWParm, ClsWELVIVEL.LOG_DO.PRG_START,
        "1.", "Program");

      foreach (string arg in args)
      {
        // ログ出力
        cPack.log_write(HWParm, ClsWELVIVEL.LOG_DO.START,
          arg, "Program");

        switch (arg)
        {
          case "phone":
            strArg = "/phone";
            try
            {
              // エラー発生時にDialUP格納へ
              _ = new Microsoft.WindowsMobile.Status.SystemState(
                (Microsoft.WindowsMobile.Status.SystemProperty)111);
            }
            
            catch
            {
              // ログ出力
              cPack.log_write(HWParm, ClsWELVIVEL.LOG_DO.START,
                "DialUP", "Program");

              cPack.setting(HWParm);
              Application.Exit();
              return;
            }
            break;
          //ユーザ権限が無い時にHKLMの書込み権限が無いのでHKEY_LOCAL_MACHINEにしない！！！
          //Softbank 携帯ではHKEY_CURRENT_USERの値が変化する時はHKEY_LOCAL_MACHINEが変化する
          case "emoji":
            strArg = "/emoji";
            // ログ出力
            cPack.log_write(HWParm, ClsWELVIVEL.LOG_DO.EMOJI_START,
              "", "Program");

            cPack.setting(HWParm);
            break;

          case "ring":
            strArg = "/ring";
            // ログ出力
            cPack.log_write(HWParm, ClsWELVIVEL.LOG_DO.VIB_START,
              "", "Program");

            cPack.setting(HWParm);
            break;

          case "auto":
            strArg = "/auto";
            // ログ出力
            cPack.log_write(HWParm, ClsWELVIVEL.LOG_DO.START,
              "Auto", "Program");

            cPack.setting(HWParm);
            break;

          default:
            // An unknown argument clears strArg, so a later emoji or ring argument still decides
            // whether the form opens.
            strArg = "";
            break;
        }
      }

      // The emoji and ring starts come from the registry watchers; they only reapply settings and
      // never show the form. Only the last argument decides this.
      if (strArg == "/emoji" || strArg == "/ring")
      {
        Application.Exit();
        return;
      }

      Application.Run(new Frm_Main());
    }
  }
}
