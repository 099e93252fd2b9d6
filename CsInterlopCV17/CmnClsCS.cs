/*
 * Puts Win32-shaped calls over WinForms and GDI+. These are a message box that takes a window
 * handle and returns an IDMBRet, and button drawing that works on an HDC. ColorButton passes its
 * BackColor as a COLORREF from ColorRGB, then DrawButtonFace and DrawButtonText each wrap the same
 * HDC in a Graphics of their own. SetForegroundWindowEx calls user32 directly.
 */
namespace DORDARIO.ECR.CsECRCV17.CsInterlopCV17 {
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows.Forms;

    /// <summary>
    /// 共通クラス: メッセージボックス、ボタンの描画、ウィンドウの前面表示。
    /// RECT と SIZE は CV17rdlCS のものをそのまま使う。
    /// </summary>
    public class CmnClsCS : CV17rdlCS {

        #region --- Enum
        /// <summary>
        /// 文字列の表示位置。Center と Left は CV17rdlCS の番号のまま数値で渡される。
        /// </summary>
        public new enum EnumTextPos : long
        {
            /// <summary>
            /// These two members keep the base enum's numbers, so converting between the two enums
            /// through a number lands on the matching member.
            /// </summary>
            Center = (long) CV17rdlCS.EnumTextPos.eTextPosCenter,
            Left = (long) CV17rdlCS.EnumTextPos.eTextPosLeft,
            ETP_BTM_LF = 3L             // 左下
        }

        /// <summary>
        /// メッセージボックスの種類 (Win32 の MB_ 値)
        /// </summary>
        public enum MBType : int
        {
            MB_ICONEXCLAMATION = 0x30,
            MB_ICONINFORMATION = 0x40
        }

        /// <summary>
        /// メッセージボックスの戻り値 (Win32 の ID 値)。ネイティブ側からもこの値で返る。
        /// </summary>
        public enum IDMBRet : int
        {
            IDOK = 1,
            IDCANCEL = 2,
            IDYES = 6,
            IDNO = 7
        }
        #endregion

        #region --- Message Box
        /// <summary>
        /// hWnd のウィンドウを親にしてメッセージボックスを表示し、押されたボタンを返す。
        /// MBType と MessageBoxIcon、DialogResult と IDMBRet はどちらも Win32 と同じ数値。
        /// </summary>
        public static IDMBRet CmnClsMessageBox(IntPtr hWnd, string text, string caption, MBType type)
        {
            // Only an OK button is offered. Control.FromHandle gives null when hWnd belongs to no
            // control of this process, and the box is then shown without that window as its owner.
            DialogResult result = MessageBox.Show(Control.FromHandle(hWnd), text, caption,
                MessageBoxButtons.OK, (MessageBoxIcon) type);
            // With OK as the only button, the result is DialogResult.OK (1), which casts to IDOK.
            return (IDMBRet) result;
        }
        #endregion

        #region --- Draw Button
        /// <summary>
        /// Win32 の COLORREF (0x00BBGGRR)
        /// </summary>
        public static int ColorRGB(byte R, byte G, byte B)
        {
            // For example, (255, 230, 155) gives 0xFF | 0xE600 | 0x9B0000 = 0x009BE6FF, with red
            // in the low byte.
            return R | (G << 8) | (B << 16);
        }

        /// <summary>
        /// ボタンの面を描く。無効なら灰色、マウスが乗っていれば明るく、押されていれば凹ませる。
        /// </summary>
        public static void DrawButtonFace(IntPtr hDC, RECT rcClient, int colorRef, bool bDown, bool bFocus, bool bEnabled)
        {
            Rectangle rect = Rectangle.FromLTRB(rcClient.left, rcClient.top, rcClient.right, rcClient.bottom);
            // FromWin32 reads the same byte order back, so the face starts as the caller's colour
            // again.
            Color face = ColorTranslator.FromWin32(colorRef);
            if (!bEnabled)
            {
                // Disabled wins over hover. The face becomes the plain average of the channels:
                // (255 + 230 + 155) / 3 = 213 with integer division.
                int gray = (face.R + face.G + face.B) / 3;
                face = Color.FromArgb(gray, gray, gray);
            }
            else if (bFocus)
            {
                // Hover only lightens the face. The pressed look comes from the border style
                // below, so a face can be both hovered and pressed.
                face = ControlPaint.Light(face);
            }

            // Each call makes its own Graphics over the caller's HDC and disposes it before
            // returning; the HDC itself stays with the caller.
            using (Graphics g = Graphics.FromHdc(hDC))
            using (SolidBrush brush = new SolidBrush(face))
            {
                g.FillRectangle(brush, rect);
                ControlPaint.DrawBorder3D(g, rect, bDown ? Border3DStyle.Sunken : Border3DStyle.Raised);
            }
        }

        /// <summary>
        /// ボタンの文字列を font で描く。nTextPos は EnumTextPos の数値、無効なら灰色の文字。
        /// </summary>
        public static void DrawButtonText(IntPtr hDC, SIZE size, int nTop, string text, Font font, int nTextPos, bool bGray, int nMargin)
        {
            // The text box is inset by nMargin on both sides and starts at nTop. For a 263 by 31
            // size with nTop 0 and margin 5, it is 253 by 31 at (5, 0).
            Rectangle rect = new Rectangle(nMargin, nTop, size.width - nMargin * 2, size.height - nTop);
            using (Graphics g = Graphics.FromHdc(hDC))
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(bGray ? SystemColors.GrayText : SystemColors.ControlText))
            {
                // Left, and any number that matches no member, keep this default: near edge,
                // centred vertically.
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                if ((EnumTextPos) nTextPos == EnumTextPos.Center)
                {
                    format.Alignment = StringAlignment.Center;
                }
                else if ((EnumTextPos) nTextPos == EnumTextPos.ETP_BTM_LF)
                {
                    // Bottom-left keeps near alignment, moves the text to the bottom, and trims
                    // the margin off the height, so the text sits nMargin above the lower edge: 31
                    // - 5 = 26.
                    format.LineAlignment = StringAlignment.Far;
                    rect.Height -= nMargin;
                }
                g.DrawString(text, font, brush, rect, format);
            }
        }

        /// <summary>
        /// 太字の文字列を高さ nFontHeight ピクセルで描く。DC に選択されたフォントは読まない。
        /// </summary>
        public static void DrawButtonBoldText(IntPtr hDC, SIZE size, int nTop, string text, int nTextPos, bool bGray, int nFontHeight, int nMargin)
        {
            // nFontHeight is in pixels, not points, because of GraphicsUnit.Pixel.
            using (Font font = new Font(FontFamily.GenericSansSerif, nFontHeight, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                DrawButtonText(hDC, size, nTop, text, font, nTextPos, bGray, nMargin);
            }
        }
        #endregion

        #region --- Window
        /// <summary>
        /// The Win32 ShowWindow command that restores a minimized or maximized window.
        /// </summary>
        private const int SW_RESTORE = 9;

        [DllImport("USER32.DLL"), SuppressUnmanagedCodeSecurity()]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("USER32.DLL"), SuppressUnmanagedCodeSecurity()]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// hWnd のウィンドウを前面に出す。bRestore なら最小化を元に戻してから出す。
        /// </summary>
        public static bool SetForegroundWindowEx(IntPtr hWnd, bool bRestore)
        {
            if (bRestore)
            {
                // ShowWindow's result is ignored; it only reports whether the window was visible
                // before.
                ShowWindow(hWnd, SW_RESTORE);
            }
            // Windows can refuse to change the foreground window, and then this returns false.
            return SetForegroundWindow(hWnd);
        }
        #endregion
    }
}
