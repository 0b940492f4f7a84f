using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Accero {
	/// <summary>
	/// Form2 の概要の説明です。
	/// </summary>
	public class Form2 : System.Windows.Forms.Form {
		
		private System.Windows.Forms.Timer _Timer1;		
		/// <summary>
		/// Re-pointing the property moves the Tick handler to the new timer, so a replaced timer
		/// never keeps calling Display.
		/// </summary>
		internal virtual System.Windows.Forms.Timer Timer1 {
			get { return _Timer1; }
			set {
				if (_Timer1 != null) {
					_Timer1.Tick -= Timer1_Tick;
				}
				_Timer1 = value;
				if (_Timer1 != null) {
					_Timer1.Tick += Timer1_Tick;
				}
			}
		}
		
		private System.Windows.Forms.Button _Button1;
		/// <summary>
		/// Same swap pattern as Timer1: the Click handler follows whichever button is assigned.
		/// </summary>
		internal virtual System.Windows.Forms.Button Button1 {
			get { return _Button1; }
			set {
				if (_Button1 != null) {
					_Button1.Click -= Button1_Click;
				}
				_Button1 = value;
				if (_Button1 != null) {
					_Button1.Click += Button1_Click;
				}
			}
		}
		private System.ComponentModel.IContainer components;

		int X;          //x軸のデータ
		int PX;         //x軸の描画位置
		int oldX;       //x軸の1つ前のデータ
		int Yx;         //y軸のデータ
		int oldYx;      //y軸の1つ前のデータ
		int Yy;         //y軸のデータ
		int oldYy;      //y軸の1つ前のデータ
		int Yz;         //y軸のデータ
		int oldYz;      //y軸の1つ前のデータ       

		public Form2()  {
          // この呼び出しは Windows フォーム デザイナで必要です。
			Load += Form2_Load;
          InitializeComponent();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コードエディタで変更しないでください。
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
        {
              this.components = new System.ComponentModel.Container();
              this.Button1 = new System.Windows.Forms.Button();
              this.Timer1 = new System.Windows.Forms.Timer(components);
              this.SuspendLayout();
              //
              //Button1
              //
              this.Button1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
              this.Button1.Location = new System.Drawing.Point(912, 576);
              this.Button1.Name = "Button1";
              this.Button1.Size = new System.Drawing.Size(72, 32);
              this.Button1.TabIndex = 0;
              this.Button1.Text = "更新";
              //
              //Form2
              //
              this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
              this.ClientSize = new System.Drawing.Size(1016, 622);
              this.Controls.Add(this.Button1);
              this.Name = "Form2";
              this.Text = "加速度グラフ";
              this.ResumeLayout(false);
        }

        /// <summary>
        /// 加速度グラフ画面
        /// </summary>
        private void Display()
		{
			Graphics g;                  //画面描画用
			int MaxX;                    //画面サイズX
			int MaxY;                    //画面サイズY

			// The 20-pixel margin leaves room for the vertical axis; with a 1016x622 client area
			// the plot spans 996 by 602 pixels.
			MaxX = ClientRectangle.Width - 20;
			MaxY = ClientRectangle.Height - 20;
			//
			//座標を取得
			//
			g = CreateGraphics();
			//
			//原点の移動
			//
			g.TranslateTransform(20, MaxY / 2.0f);
			//
			//y軸を反転
			//
			g.ScaleTransform(1, -1);
			//
			//画面をクリア
			//
			g.Clear(Color.White);
			//
			//軸を書く
			//
			g.DrawLine(System.Drawing.Pens.Black, 0, 0, MaxX, 0);
			g.DrawLine(System.Drawing.Pens.Black, 0, -MaxY / 2, 0, MaxY / 2);

			//
			//加速度の波形を表示
			//
			for (X = 0; X < Module1.Index; X++)
			{
				// Every redraw starts from zero, so the first sample is only an anchor and is
				// never drawn itself.
				if (X == 0) {
					PX = 0;
					oldX = PX;
					oldYx = 0;
					oldYy = 0;
					oldYz = 0;
				}
				else {
					// One sample per pixel: once PX passes MaxX, no more points fit, so measuring
					// stops and the timer halts.
					PX += 1;
					if (PX > MaxX)         //X軸が最大値を超えたら測定を止める
					{
						Module1.MsrFlag = 0;
						Timer1.Stop();
					}
					else {
						// The centred value must fit in a short; for example, 32000 minus -1000
						// throws OverflowException instead of wrapping.
						Yx = checked((short)(Module1.X_Data[X] - Module1.X_Center));
						Yy = checked((short)(Module1.Y_Data[X] - Module1.Y_Center));
						Yz = checked((short)(Module1.Z_Data[X] - Module1.Z_Center));

						g.DrawLine(Pens.Red, oldX, oldYx, PX, Yx);
						// oldX is updated after the red line but before blue and green, which
						// still draw from the same new PX.
						oldX = PX;
						oldYx = Yx;
						g.DrawLine(Pens.Blue, oldX, oldYy, PX, Yy);
						oldYy = Yy;
						g.DrawLine(Pens.Green, oldX, oldYz, PX, Yz);
						oldYz = Yz;
					}
				}
			}
		}

		private void Form2_Load(object sender, System.EventArgs e)
		{
			// Replaces the form instance held in Module1.F2 with this one.
			Module1.F2 =  this;
			Display();
			//
			//更新タイマーをセット
			//
			Timer1.Interval = 2000;
			Timer1.Start();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Display();
			//
			//更新タイマーをセット
			//
			Timer1.Interval = 2000;
			Timer1.Start();
		}

		private void Timer1_Tick(object sender, System.EventArgs e)
		{
			Display();
		}

	}
}
