using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WELVIVEL.Tests
{
  public class StartTests : Handset
  {
    [Fact]
    public void SettingsFileIsReadBackAndADamagedElementKeepsTheEarlierValuesAndTheDefaultsAfterIt()
    {
      Guid keyboard = Guid.NewGuid();
      Settings(s =>
      {
        s.ToWillcom_Vib_OnOff = false;
        s.ToWillcom_Off_Time = 120;
        s.ToNotWillcom_Vib_Time = 30;
        s.Vib_Value = "v1w2";
        s.sip_guid = keyboard;
        s.emoji_Watch_OnOff = false;
        s.hassin_start_bkaisu = 4;
      });
      var read = new ClsSYDAVIA_PARM();
      read.ReadConfigFile();
      Assert.False(read.ToWillcom_Vib_OnOff);
      Assert.Equal(120, read.ToWillcom_Off_Time);
      Assert.Equal(30, read.ToNotWillcom_Vib_Time);
      Assert.Equal("v1w2", read.Vib_Value);
      Assert.Equal(keyboard, read.sip_guid);
      Assert.False(read.emoji_Watch_OnOff);
      // The log path is written by the settings helper.
      Assert.Equal(LogFile, read.log_Value);
      Assert.Equal(4, read.hassin_start_bkaisu);

      // Only the GUID element is damaged, and the file is written back as UTF-16. Elements before
      // it keep their values, sip_guid becomes empty, and every element after it reverts to its
      // default.
      File.WriteAllText(ConfigFile, File.ReadAllText(ConfigFile).Replace(keyboard.ToString(), "broken"), System.Text.Encoding.Unicode);
      read = new ClsSYDAVIA_PARM();
      read.ReadConfigFile();
      Assert.Equal("v1w2", read.Vib_Value);
      Assert.Equal(Guid.Empty, read.sip_guid);
      Assert.True(read.emoji_Watch_OnOff);
      Assert.Equal("\\WelviVel.log", read.log_Value);
      Assert.Equal(2, read.hassin_start_bkaisu);
    }

    [Fact]
    public void StartedWithNoArgumentTheMainScreenShowsTheSettingsMode()
    {
      Settings();
      string shown = null;
      // With no argument the program starts in settings mode, so button2 is hidden.
      Run(() => Start(), () =>
      {
        Frm_Main main = Shown<Frm_Main>();
        if (main == null)
          return false;
        shown = Find<Label>(main, "lbl_f1_TEL").Text;
        Assert.False(Find<Button>(main, "button2").Visible);
        main.Close();
        return true;
      });
      Assert.StartsWith("設定モードです。", shown);
      Assert.Contains("前回のWillcom宛て通話：なし", shown);
      Assert.Contains("通話の監視:OFF", shown);
      // Starting the program must write its start line to the log.
      Assert.Contains("START Program", File.ReadAllText(LogFile));
    }
  }
}
