using System;
using System.Runtime.InteropServices;


namespace WELVIVEL
{
  public enum DevicePowerState : int
  {
    PwrDeviceUnspecified = -1,
    D0 = 0,
    D4 = 4
  }

  class ClsWMAPILib
  {
    #region API

    // 端末の電源状態（再起動）
    [DllImport("coredll.dll", SetLastError = true)]
    private static extern int SetSystemPowerState(string psState, int StateFlags, int Options);

    private const int POWER_STATE_RESET = 0x00800000;
    private const int POWER_FORCE = 0x00001000;

    // バックライトドライバが待つイベント
    [DllImport("coredll.dll", EntryPoint = "CreateEventW", SetLastError = true)]
    private static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

    [DllImport("coredll.dll", SetLastError = true)]
    private static extern bool EventModify(IntPtr hEvent, int func);

    [DllImport("coredll.dll", SetLastError = true)]
    private static extern bool CloseHandle(IntPtr hObject);

    private const int EVENT_SET = 3;

    // デバイスの電源
    [DllImport("coredll.dll", SetLastError = true)]
    private static extern int SetDevicePower(string pvDevice, int dwDeviceFlags, DevicePowerState DeviceState);

    // ショートカット作成
    [DllImport("coredll.dll", SetLastError = true)]
    private static extern bool SHCreateShortcut(string szShortcut, string szTarget);

    #endregion

    /// <summary>
    /// 端末を再起動する
    /// </summary>
    public void reboot()
    {
      // With a null state name the flags alone choose the new state; the restart test looks for
      // state=0x00800000 in the kernel log.
      SetSystemPowerState(null, POWER_STATE_RESET, POWER_FORCE);
    }

    /// <summary>
    /// バックライトのレジストリ値が変わったことをドライバに知らせる
    /// </summary>
    public void BacklightChange()
    {
      // Giving a name opens the event the driver already waits on, or makes a new one nobody waits
      // on; auto-reset, so one set wakes a single waiter.
      IntPtr hEvent = CreateEvent(IntPtr.Zero, false, false, "BackLightChangeEvent");
      // A zero handle means creation failed; nothing is signalled then and the caller is not told.
      if (hEvent != IntPtr.Zero)
      {
        EventModify(hEvent, EVENT_SET);
        // Only this handle is closed; the event lives on while the driver still holds its own.
        CloseHandle(hEvent);
      }
    }

    /// <summary>
    /// The native result is passed back unchanged for the caller to check.
    /// </summary>
    public int API_SetDevicePower(string device, int flags, DevicePowerState state)
    {
      return SetDevicePower(device, flags, state);
    }

    public bool API_CreateShortcut(string shortcutPath, string target)
    {
      return SHCreateShortcut(shortcutPath, target);
    }
  }
}
