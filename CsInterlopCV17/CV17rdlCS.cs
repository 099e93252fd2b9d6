namespace DORDARIO.ECR.CsECRCV17.CsInterlopCV17 {
    using System.Drawing;
    using System.Runtime.InteropServices;

    public class CV17rdlCS {

        /// <summary>
        /// Fields are laid out in declaration order with 4-byte packing, so the struct holds four
        /// consecutive ints: left, top, right, bottom.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            public RECT(RECT rect)
            {
                this.top = rect.top;
                this.left = rect.left;
                this.bottom = rect.bottom;
                this.right = rect.right;
            }

            /// <summary>
            /// Right and Bottom of a Rectangle are Left plus Width and Top plus Height, so
            /// Rectangle(10, 20, 30, 40) gives right 40 and bottom 60.
            /// </summary>
            public RECT(System.Drawing.Rectangle rc)
            {
                this.top = rc.Top;
                this.left = rc.Left;
                this.bottom = rc.Bottom;
                this.right = rc.Right;
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack=4)]
        public struct SIZE
        {
            public int width;
            public int height;

            /// <summary>
            /// Copies the width and height of a Size into the two int fields.
            /// </summary>
            public SIZE(System.Drawing.Size size)
            {
                this.width = size.Width;
                this.height = size.Height;
            }
        }

        /// <summary>
        /// The values are not in declaration order: Normal is 0, Forcus 1, Sel 2 and Disabled 3,
        /// all stored as long.
        /// </summary>
        public enum EnumBtnCond : long
        {
            eBtnCondNormal = 0,
            eBtnCondDisabled = 3,
            eBtnCondForcus = 1,
            eBtnCondSel = 2
        }

        public enum EnumTextPos : long
        {
            eTextPosCenter = 0,
            eTextPosLeft = 1,
            eTextPosRight = 2
        }
    }
}
