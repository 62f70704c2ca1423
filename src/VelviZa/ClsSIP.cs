using System;
using System.Runtime.InteropServices;


namespace VelviZa
{
    class ClsSIP
    {
        #region Sip Management

        #region API

        [DllImport("coredll.dll")]
        private static extern int SipShowIM(SIPStatus i);

        public void sipShowIM(SIPStatus pOnOff)
        {
            SipShowIM(pOnOff);
        }
        #region enum
        public enum SIPStatus
        {
            SIPF_OFF = 0,
            SIPF_ON
        };
        #endregion

        //SIP 모드 
        [DllImport("Coredll.dll", SetLastError = true)]
        private static extern IntPtr ImmGetContext(IntPtr hWnd);

        //SIP 모드
        [DllImport("Coredll.dll", SetLastError = true)]
        private static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

        //SIP 모드
        [DllImport("Coredll.dll", SetLastError = true)]
        private static extern bool ImmGetConversionStatus(IntPtr hIMC, ref int fdwConversion, ref int fdwSentence);

        //SIP 모드
        [DllImport("Coredll.dll", SetLastError = true)]
        private static extern bool ImmSetConversionStatus(IntPtr hIMC, int fdwConversion, int fdwSentence);

        #region enum

        //SIP 모드 
        public enum IME_CMODE
        {
            IME_CMODE_ALPHANUMERIC = 0,
            IME_CMODE_NATIVE = 0x0001,
            /// <summary>
            /// Shares the value 1 with the native mode.
            /// </summary>
            IME_CMODE_JAPANESE = 0x0001,
            IME_CMODE_FULLSHAPE = 0x0008,
        }

        #endregion

        //SIP 모드 변경
        public void chgSIPMode(IntPtr phWnd, IME_CMODE pimeMode)
        {
            IntPtr hIMC;
            int dwConversion = 0;
            int dwSentence = 0;
            int chgMode = (int)pimeMode;

            hIMC = ImmGetContext(phWnd);
            // The current conversion mode is read only to keep its sentence mode; the requested
            // mode replaces the conversion bits entirely rather than being combined with them.
            ImmGetConversionStatus(hIMC, ref dwConversion, ref dwSentence);
            ImmSetConversionStatus(hIMC, chgMode, dwSentence);
            // Every context taken by ImmGetContext must be released with the same window handle,
            // or the input context leaks.
            ImmReleaseContext(phWnd, hIMC);
        }


        //현재 SIP 정보가져오기
        [DllImport("Coredll.dll")]
        private static extern int SipEnumIM(IntPtr pEnumIMProcPtr);

        private struct IMENUMINFO
        {
            /// <summary>
            /// The name is a fixed 260-character inline buffer, matching the native structure
            /// layout that follows it with the class id.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szName;
            public Guid clsid;
        }

        private delegate int IMENUMPROC(IntPtr imenuinfo);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool SipSetCurrentIM(byte[] id);

        #endregion
        #endregion

        #region Sip Management

        #region 현재 사용가능한 Sip Keyboard 가져오기
        // 현재 사용가능한 Sip Keyboard 정보 얻어 오기
        public struct SIPLIST
        {
            public string sipname;
            public Guid guid;
        }

        System.Collections.ArrayList sipList = new System.Collections.ArrayList();

        private int SipEnumIMProc(IntPtr pIMInfo)
        {
            SIPLIST sip = new SIPLIST();
            IMENUMINFO imeninfo = (IMENUMINFO)Marshal.PtrToStructure(pIMInfo, typeof(IMENUMINFO));
            sip.guid = imeninfo.clsid;
            sip.sipname = imeninfo.szName;
            sipList.Add(sip);

            // Returning nonzero asks SipEnumIM to continue with the next input method, so every
            // installed keyboard is collected.
            return 1;
        }
        public SIPLIST[] GetSIPList()
        {
            // The list is a field filled by the callback, so it is cleared first to keep earlier
            // calls from adding duplicates.
            sipList.Clear();
            IMENUMPROC imenuProc = new IMENUMPROC(SipEnumIMProc);
            // The delegate must stay alive until SipEnumIM returns; the function pointer does not
            // hold it, so GC.KeepAlive does.
            IntPtr pimenuProcPtr = Marshal.GetFunctionPointerForDelegate(imenuProc);
            SipEnumIM(pimenuProcPtr);
            GC.KeepAlive(imenuProc);
            return (SIPLIST[])sipList.ToArray(typeof(SIPLIST));
        }
        #endregion

        #region 현재 Sip Keyboard 변경하기
        public void SipSetCurrentIM(Guid guid)
        {
            // An empty id is ignored, so no keyboard change is attempted for it.
            if (guid.Equals(Guid.Empty))
            {
                return;
            }          
            SipSetCurrentIM(guid.ToByteArray());
        }
        #endregion

        #endregion

    }
}
