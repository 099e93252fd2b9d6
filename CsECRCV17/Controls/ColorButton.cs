/*
 * Replaces the stock button painting. Each paint builds a bitmap of the client area, has CmnClsCS
 * draw the face and then the text into it through one device context, and copies the bitmap to the
 * screen. Property setters and mouse enter and leave only change a field and invalidate, so what
 * is shown always comes from the next OnPaint.
 */
namespace DORDARIO.ECR.CsECRCV17.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using DORDARIO.ECR.CsECRCV17.CsInterlopCV17;

	/// <summary>
	/// BackColor の面に Text を TextPos の位置で描くボタン。押されている間とマウスが乗っている間は
	/// ToolTitle と同じ面を描き、ActiveOn の間は実行中の機能として押された面のままにする。
	/// </summary>
	public class ColorButton: Button
	{
        #region Private Declare
        private CmnClsCS.EnumTextPos eTextPos;
        private bool activeOn = false;
        private bool boldFont = false;
        private bool Mouseovered = false;
        #endregion
        #region Public Declare Location
        /// <summary>
        ///     実行中の機能の表示
        /// </summary>
        [Browsable( true ) , Category( "DORDARIO.SA" ) , Description( "実行中の機能として表示するかを取得または設定します。" )]
        public bool ActiveOn
		{
			get
			{
                return this.activeOn;
            }
			set
			{
                this.activeOn = value;
                this.Invalidate();
            }
		}
        /// <summary>
        ///     太字の表示
        /// </summary>
        [Browsable( true ) , Category( "DORDARIO.SA" ) , Description( "表示文字列を太字にするかを取得または設定します。" )]
        public bool BoldFont
		{
			get
			{
                return this.boldFont;
            }
			set
			{
                this.boldFont = value;
                this.Invalidate();
            }
		}
        /// <summary>
        ///     文字列の表示位置
        /// </summary>
        [Browsable( true ) , Category( "DORDARIO.SA" ) , Description( "表示文字列の位置を取得または設定します。" )]
        public CmnClsCS.EnumTextPos TextPos
		{
			get
			{
                return this.eTextPos;
            }
			set
			{
                this.eTextPos = value;
                this.Invalidate();
            }
		}
        #endregion
        #region Protected Method
        /// <summary>
        ///     ボタンの描画 (標準の描画は行わない)
        /// </summary>
        protected override void OnPaint( PaintEventArgs e )
        {
			// The face is drawn down whenever ActiveOn is set, so a running function keeps the
			// pressed look. Otherwise it is down only while the button holds the mouse capture and
			// the left button is held.
			bool bDown = this.activeOn ||
				( this.Capture && ( Control.MouseButtons & MouseButtons.Left ) == MouseButtons.Left );
            // BackColor is turned into a COLORREF. For the yellow of the logo buttons, (255, 230,
            // 155), this gives 0x009BE6FF.
            int ColorRef = CmnClsCS.ColorRGB( this.BackColor.R , this.BackColor.G , this.BackColor.B );

            // Face and text are drawn off screen first and reach the screen in one DrawImage at
            // (0, 0). The bitmap covers the whole client area, so no base painting is needed.
            Bitmap bmp = new Bitmap( this.ClientRectangle.Width , this.ClientRectangle.Height );
            Graphics gr = Graphics.FromImage( bmp );
			// The HDC is held from here until ReleaseHdc. GDI+ drawing on gr must not happen in
			// between, and the bitmap is copied only after the release.
			IntPtr hDCDest = gr.GetHdc();
			// Mouseovered is passed as the flag that lightens the face. A disabled button is drawn
			// grey whatever the other flags are.
			CmnClsCS.DrawButtonFace( hDCDest , new CmnClsCS.RECT( this.ClientRectangle ) , ColorRef , bDown , Mouseovered , Enabled );
			// BoldFont forces Bold; otherwise the control's own font style is kept. The font made
			// here is disposed right after the text is drawn.
			using( Font font = new Font( this.Font , this.boldFont ? FontStyle.Bold : this.Font.Style ) )
			{
				// The text starts at the top (0) with a 5-pixel side margin. A disabled button
				// gets grey text.
				CmnClsCS.DrawButtonText( hDCDest , new CmnClsCS.SIZE( this.ClientSize ) , 0 , this.Text , font , (int)this.eTextPos , !Enabled , 5 );
			}
            gr.ReleaseHdc( hDCDest );

            e.Graphics.DrawImage( bmp , new Point( 0 , 0 ) );
            gr.Dispose();
            bmp.Dispose();
		}

        protected override void OnMouseEnter( System.EventArgs e )
        {
            // Hover is tracked only through these two overrides. Each one forces a repaint so the
            // lightened face appears or goes away.
            Mouseovered = true;
            base.OnMouseEnter( e );
            this.Invalidate();
        }

        protected override void OnMouseLeave( System.EventArgs e )
        {
            Mouseovered = false;
            base.OnMouseLeave( e );
            this.Invalidate();
        }
        #endregion
    }
}
