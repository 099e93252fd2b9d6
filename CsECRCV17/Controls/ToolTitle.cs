namespace DORDARIO.ECR.CsECRCV17.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using DORDARIO.ECR.CsECRCV17.CsInterlopCV17;

	/// <summary>
	/// Label whose whole look is painted by DrawItem on each Paint, with a pressed state, a hover
	/// state and a horizontal text position.
	/// </summary>
	public class ToolTitle: Label
	{
        #region Private Declare
        private CmnClsCS.EnumTextPos eTextPos;
        /// <summary>
        /// Set by OnMouseEnter and cleared by OnMouseLeave; DrawItem passes it to DrawButtonFace as
        /// the bFocus argument.
        /// </summary>
        private bool Mouseovered = false;
        #endregion
        #region Constructor
        /// <summary>
		///     デザイナサポートに必要なコンストラクタです。
		/// </summary>
		public ToolTitle()
		{
			InitializeComponent();
		}
        #endregion
        #region Public Declare Location
        /// <summary>
        ///     文字列の表示位置
        /// </summary>
        [Browsable( true ) , Category( "DORDARIO.SA" ) , Description( "表示文字列の横方向の位置を取得または設定します。" )]
        public CmnClsCS.EnumTextPos TextPos
		{
			get
			{
                    return this.eTextPos;
            }
			set
			{
                this.eTextPos = value;
                // Repaints so the new position shows at once.
                this.Invalidate();
            }
		}
        #endregion
        #region Private Method
        /// <summary>
        ///     ラベルの描画
        /// </summary>
        private void DrawItem( Object sender , System.Windows.Forms.PaintEventArgs e )
        {
			bool bDown = false; //押された状態
			bool bFocus = false; //フォーカスが合っている
			//押されている状態取得
			if( ( this.Capture &&
				( Control.MouseButtons & MouseButtons.Left ) == MouseButtons.Left )
				|| this.Focused )
			{ //キャプチャしているか、フォーカスが合っている
				// The face is drawn pressed while the control holds the mouse capture with the
				// left button down, or whenever it has keyboard focus.
				bDown = true;
			}
			if( Mouseovered )
			{
				bFocus = true;
			}
            int ColorRef;
            {
                Byte G = this.BackColor.G;
                Byte B = this.BackColor.B;
                Byte R = this.BackColor.R;

                // BackColor is packed into a single int by CmnClsCS.ColorRGB for the native
                // face-drawing call.
                ColorRef = CmnClsCS.ColorRGB( R , G , B );
            }
			//デバイスコンテキストの取得
            Bitmap bmp = new Bitmap( this.ClientRectangle.Width , this.ClientRectangle.Height );
            Graphics gr = Graphics.FromImage( bmp );
            // The face is built off screen on a white-filled bitmap, then copied to the control in
            // one step.
            gr.FillRectangle( Brushes.White , new Rectangle( 0 , 0 , this.ClientRectangle.Width , this.ClientRectangle.Height ) );
			// While this HDC is held, gr cannot be used for GDI+ calls, so all native drawing
			// happens before ReleaseHdc.
			IntPtr hDCDest = gr.GetHdc();
			//描画範囲(クライアント矩形)の用意
			CmnClsCS.RECT rcClient = new CmnClsCS.RECT( this.ClientRectangle );
			// ToHfont makes a new GDI font handle; DeleteObject later frees it.
			IntPtr CurrentFont = this.Font.ToHfont();
			IntPtr hDCSource = e.Graphics.GetHdc();

			CmnClsCS.DrawButtonFace( hDCDest , rcClient , ColorRef , bDown , bFocus , Enabled );
			// SelectObject returns the previously selected font, which is put back before the
			// created font is deleted.
			IntPtr hFont = Win32CS.SelectObject( hDCDest , CurrentFont );

            CmnClsCS.SIZE sizeTitle = new CmnClsCS.SIZE( this.Size );
            string szTitle = this.Text;
			// The text position comes from eTextPos as its int value, and the layout size from the
			// control's Size.
			CmnClsCS.DrawButtonBoldText(hDCDest, sizeTitle, 0, szTitle, (int)this.eTextPos , false, 16, 5);

			Win32CS.SelectObject( hDCDest , hFont );
			Win32CS.DeleteObject( CurrentFont );
            gr.ReleaseHdc( hDCDest );
            // Both HDCs are released before DrawImage, because e.Graphics cannot draw while its
            // HDC is held.
            e.Graphics.ReleaseHdc( hDCSource );

            e.Graphics.DrawImage( bmp , new Point( 0 , 0 ) );
            gr.Dispose();
            bmp.Dispose();
		}
        #endregion

        #region Method Mouseover
        private void OnMouseEnter( object sender , System.EventArgs e )
        {
            Mouseovered = true;
            this.Invalidate();
        }
        /// <summary>
        /// Clears the hover flag and repaints so the face drops its hover look.
        /// </summary>
        private void OnMouseLeave( object sender , System.EventArgs e )
        {
            Mouseovered = false;
            this.Invalidate();
        }
        #endregion

        #region Component Designer 作成のコード 
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        ///     使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">
        ///     マネージ リソースが破棄される場合 true、破棄されない場合は false です。
        /// </param>
        protected override void Dispose( bool disposing )
        {
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			// The base Label releases its own resources after the designer container.
			base.Dispose( disposing );
		}
        /// <summary>
		///     デザイナ サポートに必要なメソッドです。このメソッドの内容を
		///     コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Paint += new PaintEventHandler( DrawItem );
            this.MouseEnter += new System.EventHandler( OnMouseEnter );
            this.MouseLeave += new System.EventHandler( OnMouseLeave );
			this.ResumeLayout( false );
		}
        #endregion
    }
}
