/*
 * Declares the user32 and gdi32 calls the tool uses, along with application-defined message
 * numbers that are posted with PostMessage.
 */
namespace DORDARIO.ECR.CsECRCV17.CsInterlopCV17 {
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Win32 API の宣言
    /// </summary>
    public class Win32CS {

        private const int WM_USER = 0x0400;

        /// <summary>
        /// 自分宛てに PostMessage するアプリ定義メッセージ。WM_USER + 1 と + 3 は Mono の
        /// ウィンドウドライバが自分で使うので、WM_USER + 0x100 から番号を振る。
        /// </summary>
        public enum eWindowMessage : int
        {
            /// <summary>
            /// Each member after the first counts up by one: 0x400 + 0x100 = 0x500, then 0x501 for
            /// ITEMSETTING, up to 0x505 for TAXSETTING. Inserting a member shifts every number
            /// after it.
            /// </summary>
            WM_MODALDIALOG_SECTIONSETTING = WM_USER + 0x100,
            WM_MODALDIALOG_ITEMSETTING,
            WM_MODALDIALOG_SCANITEMSETTING,
            WM_MODALDIALOG_PRTRECEIPTSETTING,
            WM_MODALDIALOG_STAMPSETTING,
            WM_MODALDIALOG_TAXSETTING
        }

        /// <summary>
        /// PostMessage queues Msg and returns without waiting for it to be handled; the enum is
        /// marshalled as its int value.
        /// </summary>
        [DllImport("USER32.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false), SuppressUnmanagedCodeSecurity()]
        public static extern bool PostMessage(IntPtr hWnd, eWindowMessage Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// SelectObject returns the object that was selected before. GDI requires putting it back
        /// before an object that is still selected is deleted with DeleteObject.
        /// </summary>
        [DllImport("GDI32.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false), SuppressUnmanagedCodeSecurity()]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

        [DllImport("GDI32.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false), SuppressUnmanagedCodeSecurity()]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
