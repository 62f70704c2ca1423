using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WELVIVEL.Tests
{
  public class MenuTests : Handset
  {
    // The keys as Frm_kotei opens them, with doubled separators: within one process Mono keeps a key
    // opened under another spelling, or through Registry.GetValue, apart.
    const string Shell = @"Software\\Microsoft\\Shell";
    const string Internet = @"Software\\Microsoft\\Windows\\CurrentVersion\\InternetSettings";
    const string ClearTypeSettings = @"System\\GDI\\ClearTypeSettings";
    const string Today = @"Software\\Microsoft\\Today";
    const string Animation = @"System\\GWE";
    const string Rotation = @"System\\GDI\\Rotation";
    const string LeftKey = @"Software\\Microsoft\\Today\\Keys\\112";
    const string RightKey = @"Software\\Microsoft\\Today\\Keys\\113";

    // The soft keys are the user's, the rest the machine's.
    static void Put(string key, string name, object value)
    {
      using (RegistryKey opened = (key.Contains("Keys") ? Registry.CurrentUser : Registry.LocalMachine).CreateSubKey(key))
        opened.SetValue(name, value);
    }

    static object Get(string key, string name)
    {
      using (RegistryKey opened = (key.Contains("Keys") ? Registry.CurrentUser : Registry.LocalMachine).CreateSubKey(key))
        return opened.GetValue(name);
    }

    /// <summary>Starts the program with no argument and clicks the main menu's item at this index.</summary>
    static Func<bool> Menu(int item)
    {
      // Waits for the main form, then posts the click; MenuItems[0] is the menu holding the
      // numbered items.
      return () => Shown<Frm_Main>() != null
        && Click(Open<Frm_Main>(), () => Open<Frm_Main>().Menu.MenuItems[0].MenuItems[item].PerformClick());
    }

    static Func<bool> Exit()
    {
      // Only once the main form is the last one open, so a dialog still closing does not take the
      // exit click.
      return () => Application.OpenForms.Count == 1 && Click(Open<Frm_Main>(), () => Open<Frm_Main>().Menu.MenuItems[1].PerformClick());
    }

    [Fact]
    public void FixedSettingsOpenWithTheRegistryValuesAndSetWritesThemBack()
    {
      Settings();
      Put(Shell, "NoClearType", 0);
      Put(Shell, "TBOpt", 2);
      Put(Internet, "ClearTypeText", 1);
      Put(ClearTypeSettings, "OffOnRotation", 1);
      Put(Today, "HidePluginSeparators", 1);
      Put(Animation, "Animate", 0);
      Put(Rotation, "LandScapeMode", 4);
      // The unnamed value is the soft key's title, "Open" its program.
      Put(LeftKey, "", "メール");
      Put(LeftKey, "Open", @"\Windows\tmail.exe");
      bool told = false;
      Run(() => Start(), Menu(1), () =>
      {
        Frm_kotei f = Shown<Frm_kotei>();
        if (f == null)
          return false;
        // ClearType is stored inverted: NoClearType 0 checks this box, and unchecking it writes 1.
        Assert.True(Find<CheckBox>(f, "chk_Cleartype_OnOff").Checked);
        Assert.True(Find<CheckBox>(f, "chk_CleartypeIE_OnOff").Checked);
        // OffOnRotation 1 leaves the landscape box unchecked; checking it writes 0.
        Assert.False(Find<CheckBox>(f, "chk_CleartypeLand_OnOff").Checked);
        Assert.Equal(2, Find<ComboBox>(f, "cmb_TitleDate").SelectedIndex);
        Assert.True(Find<CheckBox>(f, "chk_Title_bar").Checked);
        Assert.False(Find<CheckBox>(f, "chk_window_ani").Checked);
        // LandScapeMode 4 checks rotation; unchecked it is written back as 1.
        Assert.True(Find<CheckBox>(f, "chk_lotate").Checked);
        Assert.Equal("メール", Find<TextBox>(f, "txt_Left_Title").Text);
        Assert.Equal(@"\Windows\tmail.exe", Find<TextBox>(f, "txt_Left_path").Text);
        Assert.Equal("", Find<TextBox>(f, "txt_Right_Title").Text);

        Find<CheckBox>(f, "chk_Cleartype_OnOff").Checked = false;
        Find<CheckBox>(f, "chk_CleartypeLand_OnOff").Checked = true;
        Find<ComboBox>(f, "cmb_TitleDate").SelectedIndex = 3;
        Find<CheckBox>(f, "chk_window_ani").Checked = true;
        Find<CheckBox>(f, "chk_lotate").Checked = false;
        Find<TextBox>(f, "txt_Right_Title").Text = "カメラ";
        Find<TextBox>(f, "txt_Right_path").Text = @"\Windows\camera.exe";
        // button1 saves; the click is posted so its message box can be answered in the next step.
        return Click(f, Find<Button>(f, "button1").PerformClick);
      }, () =>
      {
        // Main form, settings form and the message box make three.
        told = Application.OpenForms.Count == 3 && Answer("OK");
        return told;
      }, () => Open<Frm_kotei>() == null, Menu(1), () =>
      {
        Frm_kotei f = Shown<Frm_kotei>();
        if (f == null)
          return false;
        Assert.False(Find<CheckBox>(f, "chk_Cleartype_OnOff").Checked);
        Assert.Equal(3, Find<ComboBox>(f, "cmb_TitleDate").SelectedIndex);
        Assert.Equal("カメラ", Find<TextBox>(f, "txt_Right_Title").Text);
        f.Close();
        return true;
      }, Exit());

      Assert.True(told);
      Assert.Equal(1, Get(Shell, "NoClearType"));
      Assert.Equal(3, Get(Shell, "TBOpt"));
      Assert.Equal(1, Get(Internet, "ClearTypeText"));
      Assert.Equal(0, Get(ClearTypeSettings, "OffOnRotation"));
      Assert.Equal(1, Get(Today, "HidePluginSeparators"));
      Assert.Equal(1, Get(Animation, "Animate"));
      Assert.Equal(1, Get(Rotation, "LandScapeMode"));
      Assert.Equal("メール", Get(LeftKey, ""));
      Assert.Equal(@"\Windows\camera.exe", Get(RightKey, "Open"));
    }

    [Fact]
    public void FixedSettingsStoreClearTypeInvertedKeepAnUnreadableTitleBarAndRemoveHalfSetSoftKeys()
    {
      // TBOpt 7 is beyond the combo box's items, so it shows no selection (-1) and saving keeps 7
      // untouched.
      Put(Shell, "TBOpt", 7);
      // LandScapeMode 2 reads as unchecked and is written back as 1.
      Put(Rotation, "LandScapeMode", 2);
      Put(LeftKey, "", "メール");
      Put(LeftKey, "Open", @"\Windows\tmail.exe");
      Settings();
      Run(() => Start(), Menu(1), () =>
      {
        Frm_kotei f = Shown<Frm_kotei>();
        if (f == null)
          return false;
        Assert.Equal(-1, Find<ComboBox>(f, "cmb_TitleDate").SelectedIndex);
        Assert.False(Find<CheckBox>(f, "chk_Cleartype_OnOff").Checked);
        Assert.False(Find<CheckBox>(f, "chk_lotate").Checked);
        Find<CheckBox>(f, "chk_CleartypeIE_OnOff").Checked = true;
        // Emptying only the path removes both the title and the path of the left soft key.
        Find<TextBox>(f, "txt_Left_path").Text = "";
        return Click(f, Find<Button>(f, "button1").PerformClick);
      }, () => Answer("OK"), Exit());

      Assert.Equal(7, Get(Shell, "TBOpt"));
      // With no stored NoClearType the box starts unchecked and saving writes 1.
      Assert.Equal(1, Get(Shell, "NoClearType"));
      Assert.Equal(1, Get(ClearTypeSettings, "OffOnRotation"));
      Assert.Equal(1, Get(Rotation, "LandScapeMode"));
      Assert.Equal(1, Get(Internet, "ClearTypeText"));
      Assert.Null(Get(LeftKey, ""));
      Assert.Null(Get(LeftKey, "Open"));
    }

    [Fact]
    public void FixedSettingsBrowsePutsTheChosenProgramIntoItsPathBox()
    {
      string chosen = Path.Combine(Path.GetTempPath(), "welvivel-left.exe");
      File.WriteAllText(chosen, "");
      Settings();
      Run(() => Start(), Menu(1),
        () => Shown<Frm_kotei>() != null && Click(Open<Frm_kotei>(), Find<Button>(Open<Frm_kotei>(), "btn_Left_path").PerformClick),
        () => ChooseFile(chosen),
        () => Find<TextBox>(Open<Frm_kotei>(), "txt_Left_path").Text == chosen && Click(Open<Frm_kotei>(), Open<Frm_kotei>().Close),
        Exit());
      File.Delete(chosen);
    }

    [Fact]
    public void RestartAsksFirstAndOnlyOkRestartsTheHandset()
    {
      Settings();
      // Cancel must leave no SetSystemPowerState call in the kernel log; only OK may add it.
      Run(() => Start(), Menu(3), () => Answer("Cancel"), () => !Kernel().Any(l => l.Contains("SetSystemPowerState")),
        Menu(3), () => Answer("OK"), () => Kernel().Contains("coredll: SetSystemPowerState state=0x00800000 RESET: the handset restarts"),
        Exit());
    }

    [Fact]
    public void VersionShowsTheProgramsVersion()
    {
      Settings();
      string shown = null;
      Run(() => Start(), Menu(5), () =>
      {
        FrmVer f = Shown<FrmVer>();
        if (f == null)
          return false;
        shown = Find<Label>(f, "lbl_Version").Text;
        f.Close();
        return true;
      }, Exit());
      Assert.Equal("WELVIVEL Version " + typeof(Program).Assembly.GetName().Version, shown);
    }

    [Fact]
    public void ExitAndStopEndTheProgramAfterApplyingTheSettings()
    {
      Settings();
      Run(() => Start(), () => Shown<Frm_Main>() != null, Exit());
      Assert.True(Microsoft.WindowsMobile.Status.SystemState.IsApplicationLauncherEnabled("WELVIVEL_Phone"));

      // Disabled first, so the second run proves the stop button enables it again.
      Microsoft.WindowsMobile.Status.SystemState.DisableApplicationLauncher("WELVIVEL_Phone");
      SetState("PhoneHomeNumber", "09012345678");
      // PhoneCallTalking 0 keeps the phone start waiting on its main form.
      SetState("PhoneCallTalking", 0);
      Run(() => Start("phone"), () => Shown<Frm_Main>() != null
        && Click(Open<Frm_Main>(), Find<Button>(Open<Frm_Main>(), "button1").PerformClick));
      Assert.True(Microsoft.WindowsMobile.Status.SystemState.IsApplicationLauncherEnabled("WELVIVEL_Phone"));
    }
  }
}
