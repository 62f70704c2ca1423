// Stand-in for the handset's Microsoft.WindowsMobile.Status library (the state and notifications
// broker), not the handset's code. A state's value lives in Mono's registry; Changed is raised from a
// Windows Forms timer on the thread that created the state. Launchers are records under
// HKEY_LOCAL_MACHINE\System\Notifications; this stand-in starts no program itself.
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Microsoft.WindowsMobile.Status
{
  public enum SystemProperty
  {
    PhoneActivated,
    PhoneHomeNumber,
    PhoneIncomingCallerNumber,
    SystemRunningApps
  }

  public enum StatusComparisonType
  {
    AnyChange
  }

  public class ChangeEventArgs : EventArgs
  {
    public ChangeEventArgs(object newValue) { NewValue = newValue; }
    public object NewValue { get; private set; }
  }

  public delegate void ChangeEventHandler(object sender, ChangeEventArgs args);

  public class RegistryState : IDisposable
  {
    const string NotificationsKey = @"System\Notifications";
    readonly string key;
    readonly string valueName;
    object lastValue;
    Timer timer;
    ChangeEventHandler changed;

    public RegistryState(string key, string valueName)
    {
      this.key = key;
      this.valueName = valueName;
      lastValue = CurrentValue;
    }

    /// <summary>
    /// Ignored in this stub: Changed is raised on any change of value whatever this holds, whereas
    /// the library raises it only when the value meets the chosen comparison.
    /// </summary>
    public StatusComparisonType ComparisonType { get; set; }

    public object CurrentValue
    {
      get { return Read(key, valueName); }
    }

    /// <summary>
    /// Opens the key afresh and closes it again: Mono reloads a key from disk only once nothing in
    /// the process holds it open, and so sees what another process wrote.
    /// </summary>
    internal static object Read(string key, string valueName)
    {
      int split = key.IndexOf('\\');
      RegistryKey root = key.Substring(0, split) == "HKEY_LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
      using (RegistryKey opened = root.OpenSubKey(key.Substring(split + 1)))
        return opened == null ? null : opened.GetValue(valueName);
    }

    public event ChangeEventHandler Changed
    {
      add
      {
        changed += value;
        if (timer == null)
        {
          timer = new Timer();
          timer.Interval = 500;
          timer.Tick += Poll;
          timer.Enabled = true;
        }
      }
      remove { changed -= value; }
    }

    void Poll(object sender, EventArgs e)
    {
      object now = CurrentValue;
      if (Equals(now, lastValue))
        return;
      lastValue = now;
      if (changed != null)
        changed(this, new ChangeEventArgs(now));
    }

    public void Dispose()
    {
      if (timer != null)
        timer.Dispose();
      timer = null;
    }

    public static bool IsApplicationLauncherEnabled(string appId)
    {
      using (RegistryKey record = Registry.LocalMachine.OpenSubKey(NotificationsKey + @"\" + appId))
        return record != null;
    }

    public static void DisableApplicationLauncher(string appId)
    {
      if (IsApplicationLauncherEnabled(appId))
        Registry.LocalMachine.DeleteSubKeyTree(NotificationsKey + @"\" + appId);
    }

    public void DisableApplicationLauncher()
    {
      using (RegistryKey records = Registry.LocalMachine.OpenSubKey(NotificationsKey))
      {
        if (records == null)
          return;
        foreach (string appId in records.GetSubKeyNames())
        {
          using (RegistryKey record = records.OpenSubKey(appId))
          {
            if (Equals(record.GetValue("Key"), key) && Equals(record.GetValue("ValueName"), valueName))
              DisableApplicationLauncher(appId);
          }
        }
      }
    }

    public void EnableApplicationLauncher(string appId, string path, string args)
    {
      using (RegistryKey record = Registry.LocalMachine.CreateSubKey(NotificationsKey + @"\" + appId))
      {
        record.SetValue("Key", key);
        record.SetValue("ValueName", valueName);
        record.SetValue("Application", path);
        record.SetValue("Arguments", args);
      }
    }

    public void EnableApplicationLauncher(string appId)
    {
      EnableApplicationLauncher(appId, Application.ExecutablePath, "");
    }
  }

  public class SystemState : RegistryState
  {
    const string StateKey = @"HKEY_LOCAL_MACHINE\System\State";

    public SystemState(SystemProperty property)
      : base(StateKey, property.ToString())
    {
      Property = property;
    }

    public SystemProperty Property { get; private set; }

    public static bool PhoneCallTalking
    {
      get { return Equals(Read(StateKey, "PhoneCallTalking"), 1); }
    }
  }
}
