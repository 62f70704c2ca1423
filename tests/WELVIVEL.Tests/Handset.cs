using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WELVIVEL.Tests
{
  /// <summary>
  /// Each test starts from a handset with no settings file, no call counter and none of the registry
  /// values that the program reads or writes, and reads what the kernel stand-in was told from its log.
  /// </summary>
  public abstract class Handset : IDisposable
  {
    static readonly string[] UserKeys = { @"Software\Sharp", @"ControlPanel", @"System\State", @"Software\Microsoft\Today" };
    static readonly string[] MachineKeys = { @"System\State", @"System\Notifications", @"Software\Microsoft", @"System\GDI", @"System\GWE", @"nls" };
    static readonly string[] Parents = { @"Software\Microsoft", @"Software", @"System", @"ControlPanel" };

    protected static readonly string ProgramFolder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
    protected static readonly string ConfigFile = Path.Combine(ProgramFolder, "HWZWRO_config.xml");
    protected static readonly string RingCountFile = Path.Combine(ProgramFolder, "RingCount.xml");
    protected readonly string LogFile = Path.GetTempFileName();
    readonly string kernelLog = Path.GetTempFileName();

    protected Handset()
    {
      Clean();
      Environment.SetEnvironmentVariable("COREDLL_LOG", kernelLog);
      Program.strArg = null;
    }

    public void Dispose()
    {
      Clean();
      File.Delete(LogFile);
      File.Delete(kernelLog);
    }

    static void Clean()
    {
      File.Delete(ConfigFile);
      File.Delete(RingCountFile);
      foreach (string key in UserKeys)
        Registry.CurrentUser.DeleteSubKeyTree(key, false);
      foreach (string key in MachineKeys)
        Registry.LocalMachine.DeleteSubKeyTree(key, false);
      foreach (RegistryKey hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
        foreach (string key in Parents)
          using (RegistryKey parent = hive.OpenSubKey(key))
            if (parent != null && parent.SubKeyCount == 0 && parent.ValueCount == 0)
              hive.DeleteSubKey(key);
    }

    /// <summary>What the kernel stand-in was told so far, a line each.</summary>
    protected string[] Kernel()
    {
      return File.ReadAllLines(kernelLog);
    }

    /// <summary>Settings with logging into this test's own file, written where the program reads them.</summary>
    protected void Settings(Action<ClsSYDAVIA_PARM> change = null)
    {
      var settings = new ClsSYDAVIA_PARM { log_Value = LogFile };
      if (change != null)
        change(settings);
      settings.WriteConfigFile();
    }

    protected static void SetState(string name, object value)
    {
      Registry.SetValue(@"HKEY_LOCAL_MACHINE\System\State", name, value);
    }

    /// <summary>Starts the program as the handset does, with these arguments.</summary>
    protected static void Start(params string[] args)
    {
      try
      {
        typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
      }
      catch (TargetInvocationException e)
      {
        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
      }
    }

    /// <summary>
    /// Runs <paramref name="start"/> on a thread of its own, where it may run a message loop, and
    /// plays the user's part: each step is tried twenty times a second until it returns true. The
    /// run must end by itself, through the program's own closing, once the steps are done.
    /// </summary>
    protected static void Run(Action start, params Func<bool>[] steps)
    {
      Exception failure = null;
      int next = 0;
      DateTime deadline = DateTime.Now.AddSeconds(40);
      var thread = new Thread(() =>
      {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        bool busy = false;
        timer.Tick += (s, e) =>
        {
          if (busy)
            return;
          busy = true;
          try
          {
            while (next < steps.Length && steps[next]())
              next++;
            if (DateTime.Now > deadline)
              throw new TimeoutException("still running at step " + next + ", open: " + OpenForms());
          }
          catch (Exception ex)
          {
            failure = failure ?? ex;
            timer.Stop();
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
              form.Close();
            Application.ExitThread();
          }
          busy = false;
        };
        ThreadExceptionEventHandler onError = (s, e) => { failure = failure ?? e.Exception; Application.ExitThread(); };
        Application.ThreadException += onError;
        timer.Start();
        try
        {
          start();
        }
        catch (Exception ex)
        {
          failure = failure ?? ex;
        }
        timer.Dispose();
        Application.ThreadException -= onError;
      });
      thread.Start();
      bool ended = thread.Join(60000);
      if (failure != null)
        throw new Exception("failed at step " + next, failure);
      Assert.True(ended, "the program did not end, open: " + OpenForms());
      Assert.True(next == steps.Length, "the program ended before step " + next);
    }

    static string OpenForms()
    {
      return string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "" : " (hidden)")));
    }

    /// <summary>The open form of this type, once it is on the screen, or null.</summary>
    protected static T Shown<T>() where T : Form
    {
      T form = Open<T>();
      return form != null && form.Visible ? form : null;
    }

    /// <summary>The open form of this type, or null.</summary>
    protected static T Open<T>() where T : Form
    {
      return Application.OpenForms.OfType<T>().LastOrDefault();
    }

    protected static T Find<T>(Form form, string name) where T : Control
    {
      return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>What the window manager does when the user brings the form to the front; Xvfb has none.</summary>
    protected static void Activate(Form form)
    {
      typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
    }

    /// <summary>Clicks as the user does, from the message loop, so that a dialog it opens can be answered.</summary>
    protected static bool Click(Control control, Action click)
    {
      control.BeginInvoke(click);
      return true;
    }

    /// <summary>Clicks the button with this text on the open dialog, where there is one.</summary>
    protected static bool Answer(string buttonText)
    {
      foreach (Form form in Application.OpenForms)
      {
        Button button = All<Button>(form).FirstOrDefault(b => b.Text == buttonText);
        if (button != null)
        {
          button.PerformClick();
          return true;
        }
      }
      return false;
    }

    /// <summary>Types the path into the open file dialog and confirms it, where there is one.</summary>
    protected static bool ChooseFile(string path)
    {
      Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "DialogForm");
      if (dialog == null)
        return false;
      All<ComboBox>(dialog).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
      All<Button>(dialog).First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
      return true;
    }

    protected static System.Collections.Generic.IEnumerable<T> All<T>(Control parent) where T : Control
    {
      foreach (Control child in parent.Controls)
      {
        if (child is T)
          yield return (T)child;
        foreach (T inner in All<T>(child))
          yield return inner;
      }
    }
  }
}
