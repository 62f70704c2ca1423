using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WELVIVEL.Tests
{
  public class SettingTests : Handset
  {
    const string Shoin = @"HKEY_CURRENT_USER\Software\Sharp\Shoin";
    const string RingTone = @"HKEY_CURRENT_USER\ControlPanel\Sounds\RingTone1";
    const string Launchers = @"HKEY_LOCAL_MACHINE\System\Notifications\";

    /// <summary>Opens the settings screen, plays the user's part on it, and closes it.</summary>
    static void OnSettings(params Func<Frm_Setting, bool>[] steps)
    {
      // The first step waits for the form to appear. The last step closes it and ends the message
      // loop, but only when it is the sole open form, so a dialog still showing holds the close
      // back.
      Run(() => Application.Run(new Frm_Setting()),
        new Func<bool>[] { () => Shown<Frm_Setting>() != null }
          .Concat(steps.Select(step => (Func<bool>)(() => step(Open<Frm_Setting>()))))
          .Concat(new Func<bool>[] { () => Application.OpenForms.Count == 1 && Click(Open<Frm_Setting>(), () => { Open<Frm_Setting>().Close(); Application.ExitThread(); }) })
          .ToArray());
    }

    [Fact]
    public void OpenShowsTheSavedValuesTheTimeLabelsAndTheHandsetsInputMethods()
    {
      OnSettings(f =>
      {
        // The default of 150 minutes is shown as 2 hours 30 minutes.
        Assert.Equal(150, Find<NumericUpDown>(f, "num_s1_will").Value);
        Assert.Contains("2時間30分経過でバイブ", Find<Label>(f, "lbl_s1_will").Text);
        // This label counts seconds: 9 minutes 50 seconds is 590.
        Assert.Contains("9分50秒経過で強制切断", Find<Label>(f, "lbl_s2_nowill").Text);
        Assert.Contains("v3w3apw3r", Find<TextBox>(f, "textBox3").Text);
        return true;
      });

      // The saved input method is the second entry, so the combo box must select index 1 of its 3
      // entries.
      Guid saved = new VelviZa.ClsSIP().GetSIPList()[1].guid;
      Settings(s => { s.ToWillcom_Vib_Time = 90; s.ToNotWillcom_Off_Time = 125; s.sip_guid = saved; s.log_OnOff = false; });
      OnSettings(f =>
      {
        Assert.Equal(90, Find<NumericUpDown>(f, "num_s1_will").Value);
        // A value of 90 minutes reads as 1 hour 30 minutes, and 125 seconds reads as 2 minutes 5
        // seconds.
        Assert.Contains("1時間30分経過でバイブ", Find<Label>(f, "lbl_s1_will").Text);
        Assert.Contains("2分5秒経過で強制切断", Find<Label>(f, "lbl_s2_nowill").Text);
        Assert.False(Find<CheckBox>(f, "chk_s1_log").Checked);
        ComboBox inputMethods = Find<ComboBox>(f, "cmbSIP");
        Assert.Equal(3, inputMethods.Items.Count);
        Assert.Equal(1, inputMethods.SelectedIndex);

        // Changing a value must update its label at once. 61 reads as 1 hour 1 minute on the
        // Willcom side, which counts minutes, and as 1 minute 1 second on the other side, which
        // counts seconds.
        Find<NumericUpDown>(f, "num_s2_will").Value = 61;
        Find<NumericUpDown>(f, "num_s1_nowill").Value = 61;
        Assert.Contains("1時間1分経過で強制切断", Find<Label>(f, "lbl__s2_will").Text);
        Assert.Contains("1分1秒経過でバイブ", Find<Label>(f, "lbl_s1_nowill").Text);
        return true;
      });
    }

    [Fact]
    public void SaveWritesTheFileAppliesTheSettingsToTheHandsetAndTheMainScreenShowsThem()
    {
      Settings();
      // These values are set before the run so the save has to overwrite them: 0 becomes 1 and
      // "v3" becomes the new pattern.
      Registry.SetValue(Shoin, "EmojiPermission", 0);
      Registry.SetValue(RingTone, "Script", "v3");
      Guid chosen = new VelviZa.ClsSIP().GetSIPList()[2].guid;
      string shown = null;
      Run(() => Start(),
        () => Shown<Frm_Main>() != null
          && Click(Open<Frm_Main>(), () => Open<Frm_Main>().Menu.MenuItems[0].MenuItems[0].PerformClick()),
        () =>
        {
          Frm_Setting f = Shown<Frm_Setting>();
          if (f == null)
            return false;
          Find<TextBox>(f, "txt_s1_vib").Text = "v1w1";
          Find<NumericUpDown>(f, "num_s1_will").Value = 100;
          Find<ComboBox>(f, "cmbSIP").SelectedIndex = 2;
          return Click(f, () => Find<Button>(f, "btn_hozon").PerformClick());
        },
        () =>
        {
          // Saving must close the settings screen before the main screen is checked.
          if (Open<Frm_Setting>() != null)
            return false;
          // The main screen is activated before its label is read, because the label must show the
          // values just saved.
          Activate(Open<Frm_Main>());
          shown = Find<Label>(Open<Frm_Main>(), "lbl_f1_TEL").Text;
          Open<Frm_Main>().Close();
          return true;
        });

      var saved = new ClsSYDAVIA_PARM();
      saved.ReadConfigFile();
      Assert.Equal("v1w1", saved.Vib_Value);
      Assert.Equal(100, saved.ToWillcom_Vib_Time);
      Assert.Equal(chosen, saved.sip_guid);
      Assert.Equal(1, Registry.GetValue(Shoin, "EmojiPermission", null));
      Assert.Equal("v1w1", Registry.GetValue(RingTone, "Script", null));
      Assert.Equal("phone", Registry.GetValue(Launchers + "WELVIVEL_Phone", "Arguments", null));
      Assert.Equal("PhoneIncomingCallerNumber", Registry.GetValue(Launchers + "WELVIVEL_Phone", "ValueName", null));
      Assert.Equal("emoji", Registry.GetValue(Launchers + "WELVIVEL_emoji", "Arguments", null));
      Assert.Equal("ring", Registry.GetValue(Launchers + "WELVIVEL_ring", "Arguments", null));
      Assert.Equal(@"HKEY_CURRENT_USER\Software\Sharp\ShPhoneLib", Registry.GetValue(Launchers + "WELVIVEL", "Key", null));
      // The startup shortcut must pass the "auto" argument.
      Assert.Contains(Kernel(), l => l.StartsWith(@"coredll: SHCreateShortcut shortcut=\Windows\スタートアップ\WELVIVEL.lnk") && l.EndsWith("\" auto"));
      Assert.Contains("coredll: SipSetCurrentIM clsid=" + chosen, Kernel());
      foreach (string line in new[] { "通話の監視:ON", "絵文字の監視:ON", "絵文字モード（1がON）: 1", "電話着信パターン監視:ON", "電話着信パターン: v1w1" })
        Assert.Contains(line, shown);
    }

    [Fact]
    public void TestRunsThePatternStepByStepAndPutsTheVolumeAndTheMailCountBack()
    {
      const string Unread = @"HKEY_CURRENT_USER\System\State\Messages\TotalEmail\Unread";
      Registry.SetValue(Unread, "Count", 3);
      var clock = new Stopwatch();
      OnSettings(f =>
      {
        Find<TextBox>(f, "txt_s1_vib").Text = "v1w1c5f1";
        clock.Start();
        Find<Button>(f, "button3").PerformClick();
        clock.Stop();
        return true;
      });
      string[] actions = Kernel().Where(l => l.Contains("NLedSetDevice") || l.Contains("waveOut")).ToArray();
      // The first volume read turned into a write is the line that puts the original volume back.
      string before = actions[0].Replace("Get", "Set");
      // v1 switches the LED on and off, c5 sets volume 5, and the volume is read before each
      // change and restored at the end.
      Assert.Equal(new[] { before.Replace("Set", "Get"), "coredll: NLedSetDevice led=0 ON", "coredll: NLedSetDevice led=0 OFF",
        before.Replace("Set", "Get"), "coredll: waveOutSetVolume volume=0x00000005", before }, actions);
      // The 100 ms below 3000 leaves room for timer granularity.
      Assert.True(clock.ElapsedMilliseconds >= 2900, "v1, w1 and f1 take three seconds");
      // Running the test pattern must leave the unread mail count as it was.
      Assert.Equal(3, Registry.GetValue(Unread, "Count", null));
    }

    [Fact]
    public void PatternParserReadsDigitsBeforeTheFirstLetterLettersWithoutNumbersAndUnknownLetters()
    {
      var patterns = new[] { "", "1c5", "x5c", "C7" };
      OnSettings(f =>
      {
        foreach (string pattern in patterns)
        {
          Find<TextBox>(f, "txt_s1_vib").Text = pattern;
          Find<Button>(f, "button3").PerformClick();
        }
        return true;
      });
      // Every run, even with an empty pattern, restores the volume exactly once. That is why the
      // restore line is counted once per pattern, and only the other writes are compared in order.
      string restore = Kernel().First(l => l.Contains("waveOutGetVolume")).Replace("Get", "Set");
      string[] set = Kernel().Where(l => l.Contains("waveOutSetVolume") && l != restore).ToArray();
      Assert.Equal(new[] { "coredll: waveOutSetVolume volume=0x0000000f", "coredll: waveOutSetVolume volume=0x00000000",
        "coredll: waveOutSetVolume volume=0x00000007" }, set);
      Assert.Equal(patterns.Length, Kernel().Count(l => l == restore));
    }

    [Fact]
    public void PlayingTheRingtoneTakesOnlyAWavFile()
    {
      string wav = Path.Combine(Path.GetTempPath(), "welvivel-ring.wav");
      File.WriteAllBytes(wav, Wav());
      bool refused = false;
      try
      {
        Registry.SetValue(RingTone, "Sound", wav);
        OnSettings(f =>
        {
          Find<TextBox>(f, "txt_s1_vib").Text = "p";
          Find<Button>(f, "button3").PerformClick();
          // A WAV ringtone plays without any dialog.
          Assert.Single(Application.OpenForms.Cast<Form>());
          Registry.SetValue(RingTone, "Sound", @"\Windows\ring.mp3");
          // An MP3 ringtone must bring up a second form, a message box, which the next step
          // answers.
          return Click(f, () => Find<Button>(f, "button3").PerformClick());
        }, f =>
        {
          refused = Application.OpenForms.Count == 2 && Answer("OK");
          return refused;
        });
      }
      finally
      {
        // The temporary WAV file is removed even when an assertion fails.
        File.Delete(wav);
      }
      Assert.True(refused);
    }

    /// <summary>A short silent PCM wave file.</summary>
    static byte[] Wav()
    {
      var data = new MemoryStream();
      var w = new BinaryWriter(data);
      // The RIFF size covers everything after its own 8 bytes: a 36-byte header remainder plus 800
      // data bytes.
      w.Write("RIFF".ToCharArray()); w.Write(36 + 800); w.Write("WAVEfmt ".ToCharArray());
      // The format is PCM, mono, 8000 Hz, 8 bits. That gives a byte rate of 8000 and a block align
      // of 1, so 800 bytes last 0.1 s.
      w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
      w.Write("data".ToCharArray()); w.Write(800); w.Write(new byte[800]);
      return data.ToArray();
    }

    [Fact]
    public void LogBrowsePutsTheChosenPathIntoTheLogBox()
    {
      string chosen = Path.Combine(Path.GetTempPath(), "welvivel-chosen.log");
      // Clicking the button opens a file dialog. The next step answers it, and the last step waits
      // for the path to appear.
      OnSettings(f => Click(f, () => Find<Button>(f, "btn_s1_log").PerformClick()),
        f => ChooseFile(chosen),
        f => Find<TextBox>(f, "txt_s1_log").Text == chosen);
    }
  }
}
