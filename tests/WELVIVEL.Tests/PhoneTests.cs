using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace WELVIVEL.Tests
{
  public class PhoneTests : Handset
  {
    static string Element(string name)
    {
      // Throws when the counts file or the element is missing.
      return XDocument.Load(RingCountFile).Root.Element(name).Value;
    }

    static bool Counting()
    {
      Frm_Main main = Shown<Frm_Main>();
      // The countdown label fills in only once timing has started.
      return main != null && Find<Label>(main, "lblcountDown").Text != "";
    }

    string[] Vibrator()
    {
      // All the kernel calls that vibrate or press a key, in the order made.
      return Kernel().Where(l => l.Contains("NLedSetDevice") || l.Contains("keybd_event") || l.Contains("SendMessage")).ToArray();
    }

    [Fact]
    public void CallToAnotherCarrierVibratesAtTheStartAndAtTheSetTimeThenCutsOff()
    {
      // Other carriers count in seconds: 2 shows as 0時間0分2秒, 4 as 0時間0分4秒.
      Settings(s => { s.ToNotWillcom_Vib_Time = 2; s.ToNotWillcom_Off_Time = 4; s.hassin_start_btime = 10; s.hassin_start_bkaisu = 2; });
      SetState("PhoneHomeNumber", "09012345678");
      // A call already in progress starts counting at once.
      SetState("PhoneCallTalking", 1);
      string shown = null;
      var clock = Stopwatch.StartNew();
      // The single step only reads the label; the cut-off must then close the program by itself.
      Run(() => Start("phone"), () =>
      {
        if (!Counting())
          return false;
        shown = Find<Label>(Open<Frm_Main>(), "lbl_f1_TEL").Text;
        return true;
      });
      clock.Stop();

      Assert.Contains("電話番号:09012345678", shown);
      Assert.Contains("接続先：Willcom以外", shown);
      Assert.Contains("0時間0分2秒後にバイブして知らせます", shown);
      Assert.Contains("0時間0分4秒で切断します。", shown);
      string on = "coredll: NLedSetDevice led=0 ON", off = "coredll: NLedSetDevice led=0 OFF";
      // Three vibrations in all with hassin_start_bkaisu 2, then the cut-off key as a key event
      // and as messages to the window found below.
      Assert.Equal(new[] { on, off, on, off, on, off,
        "coredll: keybd_event vk=0x73 KEYDOWN", "coredll: keybd_event vk=0x73 KEYUP",
        "coredll: SendMessage hwnd=0x1000 WM_KEYDOWN vk=0x73 lparam=0x0", "coredll: SendMessage hwnd=0x1000 WM_KEYUP vk=0x73 lparam=0x0" }, Vibrator());
      Assert.Contains("coredll: FindWindowW class=MSCprog name=(null) hwnd=0x1000", Kernel());
      // Off_Time 4 means the cut-off can come no sooner than four seconds in.
      Assert.True(clock.ElapsedMilliseconds >= 4000, "cut off after four seconds");
      Assert.Equal("1", Element("NoWillcom_Count"));
      Assert.Equal("0", Element("Willcom_Count"));
      Assert.True(Kernel().Contains("coredll: SHCreateShortcut shortcut=\\Windows\\スタートアップ\\WELVIVEL.lnk target=\"" + typeof(Program).Assembly.CodeBase + "\" auto"), "settings applied at the end");
    }

    [Fact]
    public void WaitingForTheCallTimingStartsWhenThePhoneIsActivatedAndEndsWithTheCall()
    {
      // Willcom counts in minutes: 90 shows as 1時間30分0秒, 100 as 1時間40分0秒.
      Settings(s => { s.ToWillcom_Vib_Time = 90; s.ToWillcom_Off_Time = 100; s.hassin_start_btime = 10; s.hassin_start_bkaisu = 1; });
      SetState("PhoneHomeNumber", "07012345678");
      SetState("PhoneCallTalking", 0);
      // Not activated yet, so nothing is counted and no counts file exists.
      SetState("PhoneActivated", 0);
      string shown = null;
      Run(() => Start("phone"),
        () =>
        {
          Frm_Main main = Shown<Frm_Main>();
          if (main == null)
            return false;
          Assert.False(File.Exists(RingCountFile));
          Assert.Equal("", Find<Label>(main, "lblcountDown").Text);
          SetState("PhoneActivated", 1);
          return true;
        },
        () =>
        {
          if (!Counting())
            return false;
          shown = Find<Label>(Open<Frm_Main>(), "lbl_f1_TEL").Text + Find<Label>(Open<Frm_Main>(), "lblcountDown").Text;
          // Deactivating ends the call, and the program closes by itself.
          SetState("PhoneActivated", 0);
          return true;
        });

      Assert.Contains("接続先：Willcom通話開始", shown);
      Assert.Contains("1時間30分0秒後にバイブして知らせます", shown);
      Assert.Contains("1時間40分0秒で切断します。", shown);
      // Under 100 minutes remain once counting starts, shown as 1ｈ39ｍ.
      Assert.EndsWith("1ｈ39ｍ", shown);
      Assert.Equal("1", Element("Willcom_Count"));
      Assert.Equal("0", Element("NoWillcom_Count"));
      // One ON/OFF pair from hassin_start_bkaisu 1; the call ends long before the vibration time.
      Assert.Equal(2, Vibrator().Length);
      string log = File.ReadAllText(LogFile);
      Assert.Contains("START Program phone", log);
      Assert.Contains("PRG_START Form1 /phone", log);
      // The log records both changes of PhoneActivated with their exact wording.
      Assert.Contains("PRG_END phoneIsActivate_Changed State changePhoneActivated: 1arg: 1", log);
      Assert.Contains("PRG_END phoneIsActivate_Changed State changePhoneActivated: 0arg: 0", log);
    }

    [Fact]
    public void MinimizeIsShownOnlyForACallAndKeepsTheWindowMinimized()
    {
      Settings(s => { s.hassin_start_bkaisu = 0; });
      SetState("PhoneHomeNumber", "09012345678");
      SetState("PhoneCallTalking", 1);
      Run(() => Start("phone"),
        () => Counting() && Click(Open<Frm_Main>(), Find<Button>(Open<Frm_Main>(), "button2").PerformClick),
        () =>
        {
          // Minimising once is logged as one SW_MINIMIZE.
          if (Kernel().Count(l => l.Contains("SW_MINIMIZE")) != 1)
            return false;
          // Bringing the window to the front minimises it again, giving a second SW_MINIMIZE,
          // while it stays visible.
          Activate(Open<Frm_Main>());
          Assert.Equal(2, Kernel().Count(l => l.Contains("SW_MINIMIZE")));
          Assert.True(Open<Frm_Main>().Visible);
          SetState("PhoneActivated", 0);
          return true;
        });
    }

    [Fact]
    public void NumbersThatAreLeftAloneAndCarriersWithNothingToWatchCloseAtOnce()
    {
      Settings(s => { s.ToWillcom_Vib_OnOff = false; s.ToWillcom_Off_OnOff = false; });
      SetState("PhoneCallTalking", 1);
      // Short or special numbers, a bare "070", a Willcom number with both Willcom switches off,
      // and no number at all must each end with no counts file and no vibration.
      foreach (string number in new[] { "1100", "1180", "01201234567", "1190", "1710", "1160", "070", "07012345678", null })
      {
        if (number == null)
          Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"System\State", true).DeleteValue("PhoneHomeNumber");
        else
          SetState("PhoneHomeNumber", number);
        // No steps: the program must close by itself.
        Run(() => Start("phone"));
        Assert.False(File.Exists(RingCountFile), number);
        Assert.Empty(Vibrator());
      }
      Settings(s => { s.ToNotWillcom_Vib_OnOff = false; s.ToNotWillcom_Off_OnOff = false; });
      SetState("PhoneHomeNumber", "09012345678");
      Run(() => Start("phone"));
      Assert.False(File.Exists(RingCountFile));
    }

    [Fact]
    public void CountsGoUpWithinAMonthStartAgainInANewOneAndKeepTheOtherCarriers()
    {
      DateTime now = DateTime.Now, lastMonth = now.AddMonths(-1);
      // UTF-16, with the date format the program stores its dates in.
      using (var file = new StreamWriter(RingCountFile, false, System.Text.Encoding.Unicode))
        new XDocument(new XElement("ringCount",
        new XElement("Willcom_LastDate", now.ToString("yyyy/MM/dd HH:mm:ss.fff")), new XElement("Willcom_Count", 4),
        new XElement("NoWillcom_LastDate", lastMonth.ToString("yyyy/MM/dd HH:mm:ss.fff")), new XElement("NoWillcom_Count", 7)))
          .Save(file);
      Settings(s => { s.hassin_start_bkaisu = 0; });
      SetState("PhoneCallTalking", 1);
      SetState("PhoneHomeNumber", "07012345678");
      // Both writes fall within one half-second poll, so they may be seen as a single change;
      // either way the call ends.
      Run(() => Start("phone"), () => Counting(), () => { SetState("PhoneActivated", 1); SetState("PhoneActivated", 2); return true; });
      // Same month: the Willcom count 4 goes up to 5, while the other carrier's 7 and its date
      // stay as they were.
      Assert.Equal("5", Element("Willcom_Count"));
      Assert.Equal("7", Element("NoWillcom_Count"));
      Assert.Equal(lastMonth.ToString("yyyy/MM/dd HH:mm:ss.fff"), Element("NoWillcom_LastDate"));

      // Vibration off skips to the cut-off phase; with cut-off off the window stays open.
      Settings(s => { s.hassin_start_bkaisu = 0; s.ToNotWillcom_Vib_OnOff = false; s.ToNotWillcom_Off_Time = 0; });
      SetState("PhoneHomeNumber", "09012345678");
      Run(() => Start("phone"));
      // Last month's 7 starts again at 1 in the new month.
      Assert.Equal("1", Element("NoWillcom_Count"));
      Assert.Equal("5", Element("Willcom_Count"));
      // No start pulses with hassin_start_bkaisu 0, so the cut-off key press comes first.
      Assert.Equal(new[] { "coredll: keybd_event vk=0x73 KEYDOWN", "coredll: keybd_event vk=0x73 KEYUP" }, Vibrator().Take(2));

      Settings(s => { s.hassin_start_bkaisu = 0; s.ToNotWillcom_Vib_Time = 0; s.ToNotWillcom_Off_OnOff = false; });
      var clock = Stopwatch.StartNew();
      // With cut-off off, the window must still be open after three seconds.
      Run(() => Start("phone"), () =>
      {
        if (clock.ElapsedMilliseconds < 3000)
          return false;
        Assert.True(Open<Frm_Main>().Visible);
        SetState("PhoneActivated", 3);
        return true;
      });
      Assert.Equal(2, Vibrator().Count(l => l.Contains("keybd_event")));
      // The kernel log runs on across the test's runs: the first four lines are the previous run's
      // cut-off, and this run adds only the ON/OFF pair.
      Assert.Equal(new[] { "coredll: NLedSetDevice led=0 ON", "coredll: NLedSetDevice led=0 OFF" }, Vibrator().Skip(4));
    }

    [Fact]
    public void OtherStartsApplyTheSettingsWithoutKeepingAWindow()
    {
      Settings(s => s.log_OnOff = false);
      foreach (string start in new[] { "emoji", "ring" })
      {
        // Called directly, not through Run: these starts keep no window and return without a
        // message loop.
        Start(start);
        Assert.True(Microsoft.WindowsMobile.Status.SystemState.IsApplicationLauncherEnabled("WELVIVEL_" + start));
      }
      Microsoft.WindowsMobile.Status.SystemState.DisableApplicationLauncher("WELVIVEL_Phone");
      // An unknown argument must not enable the phone launcher; "auto" must.
      Run(() => Start("unknown"));
      Assert.False(Microsoft.WindowsMobile.Status.SystemState.IsApplicationLauncherEnabled("WELVIVEL_Phone"));
      Run(() => Start("auto"));
      Assert.True(Microsoft.WindowsMobile.Status.SystemState.IsApplicationLauncherEnabled("WELVIVEL_Phone"));
      // With logging off nothing at all is written to the log file.
      Assert.Equal(0, new FileInfo(LogFile).Length);
    }
  }
}
