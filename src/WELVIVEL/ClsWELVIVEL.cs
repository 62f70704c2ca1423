using System;
using System.Reflection;
using Microsoft.WindowsMobile.Status;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Threading;
using System.Media;
using System.IO;

namespace WELVIVEL
{
  class ClsWELVIVEL
  {
    private RegistryState state;

    // 音量をセットするWin32APIの宣言
    [DllImport("coredll.dll", SetLastError = true)]
    internal static extern int waveOutSetVolume(IntPtr device, uint volume);

    // 音量を読み込むWin32APIの宣言
    [DllImport("coredll.dll", SetLastError = true)]
    internal static extern int waveOutGetVolume(IntPtr device, ref uint volume);


    public enum LOG_DO : int
    {
      START = 1,
      STOP,
      PRG_START,
      PRG_END,
      PHONE_START,
      PHONE_END,
      EMOJI_START,
      EMOJI_END,
      VIB_START,
      VIB_END,
      ERR
    }

    public void setting(ClsSYDAVIA_PARM cParm)
    {
      // アプリ実行時の　アプリケーションのフルパスを取得（変更あるかも知れないので）
      string curAppName = Assembly.GetExecutingAssembly().GetName().CodeBase;

      if ((cParm.ToNotWillcom_Off_OnOff == true ||
        cParm.ToNotWillcom_Vib_OnOff == true ||
        cParm.ToWillcom_Off_OnOff == true ||
        cParm.ToWillcom_Vib_OnOff == true))
      {
        //コントロールパネルのフォンから呼出
        try
        {
          string appName = "WELVIVEL_Phone";
          SystemState state = new SystemState(SystemProperty.PhoneIncomingCallerNumber);
          state.ComparisonType = StatusComparisonType.AnyChange;

          // An existing launcher under the same name is removed first so the registration below
          // does not fail on a duplicate.
          if (Microsoft.WindowsMobile.Status.SystemState.IsApplicationLauncherEnabled(appName) == true)
            Microsoft.WindowsMobile.Status.SystemState.DisableApplicationLauncher(appName);
          state.EnableApplicationLauncher(appName, curAppName, "phone");
        }
        catch
        {
          // たまにおかしくなるので、ここで残しているアプリがあったら削除する。
          // とりあえず、無くてもエラーにはならないので削除してしまう。
          Microsoft.WindowsMobile.Status.SystemState.DisableApplicationLauncher("WELVIVEL_Phone");
        }
      }

      if (cParm.emoji_Watch_OnOff == true)
      {
        RegistryKey rRegKey = null;
        try
        {
          rRegKey = Registry.CurrentUser.CreateSubKey(
            @"Software\Sharp\Shoin");

          // The read result is unused, but a missing EmojiPermission value throws here, so the
          // write below is skipped and only the key is closed.
          var Value = rRegKey.GetValue("EmojiPermission").ToString();

          // 値の設定
          rRegKey.SetValue("EmojiPermission", (uint)1, RegistryValueKind.DWord);

          // レジストリのクローズ
          rRegKey.Close();

        }
        catch
        {
          // レジストリのクローズ
          if (rRegKey != null)
          {
            rRegKey.Close();
          }
        }

        // The launcher is registered after the value is written, so this program's own write does
        // not trigger the emoji launch.
        state = new RegistryState(@"HKEY_CURRENT_USER\Software\Sharp\Shoin", "EmojiPermission");
        // Registryを設定してからアプリケーションを登録する　　2017.04.19
        if (RegistryState.IsApplicationLauncherEnabled("WELVIVEL_emoji"))
          RegistryState.DisableApplicationLauncher("WELVIVEL_emoji");
        // Any later change to EmojiPermission starts this executable with the argument "emoji",
        // which Program handles by rewriting settings and exiting.
        state.EnableApplicationLauncher("WELVIVEL_emoji", curAppName, "emoji");
      }

      if (cParm.Vib_Watch_OnOff == true)
      {
        RegistryKey rRegKey = null;
        try
        {
          rRegKey = Registry.CurrentUser.CreateSubKey(
            @"ControlPanel\Sounds\RingTone1");

          // A missing Script value throws here and skips the write of Vib_Value.
          var Value = rRegKey.GetValue("Script").ToString();

          // 値の設定
          rRegKey.SetValue("Script", cParm.Vib_Value, RegistryValueKind.String);

          // レジストリのクローズ
          rRegKey.Close();

        }
        catch
        {
          // レジストリのクローズ
          if (rRegKey != null)
          {
            rRegKey.Close();
          }
        }

        state = new RegistryState(@"HKEY_CURRENT_USER\ControlPanel\Sounds\RingTone1", "Script");
        // Registryを設定してからアプリケーションを登録する　　2017.04.19
        if (RegistryState.IsApplicationLauncherEnabled("WELVIVEL_ring"))
          RegistryState.DisableApplicationLauncher("WELVIVEL_ring");
        // A change to the ringtone Script starts this executable with "ring"; setting() rewrites
        // Script, and the launcher is registered only after that write.
        state.EnableApplicationLauncher("WELVIVEL_ring", curAppName, "ring");
      }

      ClsWMAPILib cWMAPI = new ClsWMAPILib();

      // まずは該当ファイルの削除
      System.IO.File.Delete(@"\Windows\スタートアップ\WELVIVEL.lnk");
      // ショートカットを作成
      string strArgs = "\"" + curAppName + "\"" + " " + "auto";
      cWMAPI.API_CreateShortcut(@"\Windows\スタートアップ\WELVIVEL.lnk", strArgs);


      if (cParm.sip_guid_OnOff == true)
      {
        VelviZa.ClsSIP cSIP = new VelviZa.ClsSIP();
        cSIP.SipSetCurrentIM(cParm.sip_guid);
      }
    }

    /// <summary>
    /// 画面のバックライトを点滅させ起床させる
    /// </summary>
    public void a_waikup()
    {
      // 一度完全に消灯
      RegistryKey rRegKeyBattery = null;
      RegistryKey rRegKeyExt = null;
      ClsWMAPILib cWMAPI = new ClsWMAPILib();
      try
      {
        rRegKeyBattery = Registry.CurrentUser.CreateSubKey(
          @"ControlPanel\Backlight");

        var Battery = rRegKeyBattery.GetValue("BatteryBrightness").ToString();

        rRegKeyExt = Registry.CurrentUser.CreateSubKey(
          @"ControlPanel\Backlight");

        var Ext = rRegKeyExt.GetValue("ExternalBrightness").ToString();

        // 値の設定
        rRegKeyBattery.SetValue("BatteryBrightness", 0, RegistryValueKind.DWord);
        rRegKeyExt.SetValue("ExternalBrightness", 0, RegistryValueKind.DWord);

        cWMAPI.BacklightChange();
        System.Threading.Thread.Sleep(1000);

        rRegKeyBattery.SetValue("BatteryBrightness", 5, RegistryValueKind.DWord);
        rRegKeyExt.SetValue("ExternalBrightness", 5, RegistryValueKind.DWord);
        cWMAPI.BacklightChange();
        System.Threading.Thread.Sleep(1000);

        // The saved brightness strings are parsed back to restore the original levels; a
        // non-numeric value jumps to the catch and leaves the backlight at 5.
        rRegKeyBattery.SetValue("BatteryBrightness", int.Parse(Battery), RegistryValueKind.DWord);
        rRegKeyExt.SetValue("ExternalBrightness", int.Parse(Ext), RegistryValueKind.DWord);
        cWMAPI.BacklightChange();

        // レジストリのクローズ
        rRegKeyBattery.Close();
        // レジストリのクローズ
        rRegKeyExt.Close();

      }
      catch
      {
        // レジストリのクローズ
        if (rRegKeyBattery != null)
        {
          rRegKeyBattery.Close();
        }
        // レジストリのクローズ
        if (rRegKeyExt != null)
        {
          rRegKeyExt.Close();
        }
      }

      const string LcdId = "BKL1:";
      // バックライトの強制消し
      cWMAPI.API_SetDevicePower(LcdId, 1, DevicePowerState.D4);
      System.Threading.Thread.Sleep(2000);
      cWMAPI.API_SetDevicePower(LcdId, 1, DevicePowerState.D0);
      cWMAPI.API_SetDevicePower(LcdId, 1, DevicePowerState.PwrDeviceUnspecified);
    }

    /// <summary>
    /// 音量を変える
    /// </summary>
    /// <param name="ivol"></param>
    public void c_volume(int ivol)
    {
      uint volume = 0;
      waveOutGetVolume(System.IntPtr.Zero, ref volume);

      // The uint packs both channel volumes, so the caller's value is sent as is.
      waveOutSetVolume(System.IntPtr.Zero, (uint)ivol);
    }

    public void p_playRing()
    {
      RegistryKey rRegKey = null;
      string strRing = null;
      try
      {
        rRegKey = Registry.CurrentUser.CreateSubKey(
          @"ControlPanel\Sounds\RingTone1");

        strRing = rRegKey.GetValue("Sound").ToString();
        rRegKey.Close();
      }
      catch
      {
        // レジストリのクローズ
        if (rRegKey != null)
        {
          rRegKey.Close();
        }
      }

      if (strRing != null)
      {
        // Only a ".wav" extension reaches SoundPlayer; the check is case-sensitive, so ".WAV" also
        // gets the message.
        if (Path.GetExtension(strRing) == ".wav")
        {
          try
          {
            SoundPlayer playSound = new SoundPlayer();
            playSound.SoundLocation = strRing;
            playSound.Play();
          }
          catch
          {
            MessageBox.Show("wavファイル以外は再生できません");
          }
        }
        else
        {
          MessageBox.Show("wavファイル以外は再生できません");
        }
      }
    }

    public void f_flash(float second)
    {
      // メールの消去
      RegistryKey rRegKey = null;
      // Seconds become milliseconds with truncation, e.g. 1.5 gives 1500 and 0.0004 gives 0.
      int intSecond = (int)(second * 1000);
      try
      {
        rRegKey = Registry.CurrentUser.CreateSubKey(
          @"System\State\Messages\TotalEmail\Unread");

        // 値
        var Value = rRegKey.GetValue("Count").ToString();

        // 値の設定
        rRegKey.SetValue("Count", 0, RegistryValueKind.DWord);

        // The unread count stays at 0 for the given time; writing 5 and then the saved value
        // triggers a change notification before the original count is restored.
        System.Threading.Thread.Sleep(intSecond);

        // 値の設定
        rRegKey.SetValue("Count", 5, RegistryValueKind.DWord);
        rRegKey.SetValue("Count", int.Parse(Value), RegistryValueKind.DWord);
        rRegKey.Close();
      }
      catch
      {
        // レジストリのクローズ
        if (rRegKey != null)
        {
          rRegKey.Close();
        }
      }
    }

    public void v_viblation(float second)
    {
      // Seconds are truncated to milliseconds, e.g. 2.25 becomes 2250.
      int intSecond = (int)(second * 1000);

      LED.NLED_COUNT_INFO countInfo = new LED.NLED_COUNT_INFO();
      LED.NLedGetDeviceInfo(LED.InfoID.NLED_COUNT, countInfo);

      LED.NLED_SETTINGS_INFO status = new LED.NLED_SETTINGS_INFO();
      // LED 0 is switched on and off; the LED count read above is not used.
      status.LedNum = 0;
      status.OffOnBlink = LED.OnOffStatus.ON;  //ON,OFF
      LED.NLedSetDevice(LED.InfoID.NLED_SETTINGS, status);

      System.Threading.Thread.Sleep(intSecond);

      status.OffOnBlink = LED.OnOffStatus.OFF;  //ON,OFF
      LED.NLedSetDevice(LED.InfoID.NLED_SETTINGS, status);
    }
    public void w_wait(float second)
    {
      int intSecond = (int)(second * 1000);
      System.Threading.Thread.Sleep(intSecond);
    }

    public void log_write(ClsSYDAVIA_PARM cHWParm,
      LOG_DO Do, string Msg, string Place)
    {
      // Nothing is written unless logging is on; log_Value is the log file path.
      if (cHWParm.log_OnOff == true)
      {
        StreamWriter wlog;

        // ファイル書き込み
        if (File.Exists(cHWParm.log_Value))
        {
          wlog = File.AppendText(cHWParm.log_Value);
        }
        else
        {
          wlog = File.CreateText(cHWParm.log_Value);
        }
        wlog.AutoFlush = true;

        // ファイルに書きこみます
        string WriteText;
        // Each line is a millisecond timestamp, the event name, the caller and the message.
        WriteText =
          DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " +
          Do.ToString() + " " + Place + " " + Msg;

        wlog.WriteLine(WriteText);
        wlog.Flush();
        wlog.Close();
      }
    }
  }
}
