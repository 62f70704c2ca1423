using System;
using System.Runtime.InteropServices;


namespace WELVIVEL
{
  /// <summary>
  /// 通知LED（バイブレータもLEDとして扱われる）
  /// </summary>
  class LED
  {
    public enum InfoID : int
    {
      NLED_COUNT = 0,
      NLED_SETTINGS = 2
    }

    public enum OnOffStatus : int
    {
      OFF = 0,
      ON = 1
    }

    [StructLayout(LayoutKind.Sequential)]
    public class NLED_COUNT_INFO
    {
      public int cLeds;
    }

    /// <summary>
    /// Field order and int width must match the native settings structure, since the class is
    /// marshalled field by field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class NLED_SETTINGS_INFO
    {
      public int LedNum;
      public OnOffStatus OffOnBlink;
      public int TotalCycleTime;
      public int OnTime;
      public int OffTime;
      public int MetaCycleOn;
      public int MetaCycleOff;
    }

    [DllImport("coredll.dll", SetLastError = true)]
    public static extern bool NLedGetDeviceInfo(InfoID nID, [In, Out] NLED_COUNT_INFO pOutput);

    /// <summary>
    /// Tests read each call here as "NLedSetDevice led=N ON" or "OFF" in the kernel log.
    /// </summary>
    [DllImport("coredll.dll", SetLastError = true)]
    public static extern bool NLedSetDevice(InfoID nID, NLED_SETTINGS_INFO pOutput);
  }
}
