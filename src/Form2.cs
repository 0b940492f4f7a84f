/*
 * Draws the measured acceleration from Module1 on this window in two ways. Display runs on Load,
 * on the update button and every 2000 ms from Timer1. It draws centred X, Y and Z against sample
 * number straight onto the window, and stops measuring once the plot is full. Draw runs from the
 * Paint event, which a click on the form triggers. It draws a fixed framed chart with tick marks
 * and plots X against Y and Z against Y for every array slot. Both paint the same window surface,
 * so whichever ran last is what is seen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Accero {
    /// <summary>
    /// Form2 の概要の説明です。
    /// </summary>
    public partial class Form2 : Form {

        /// <summary>
        /// X is the sample index. PX and the old fields carry the previous point from one loop pass
        /// to the next, so each sample is joined to the one before it.
        /// </summary>
        int X;          //x軸のデータ
        int PX;         //x軸の描画位置
        int oldX;       //x軸の1つ前のデータ
        int Yx;         //y軸のデータ
        int oldYx;      //y軸の1つ前のデータ
        int Yy;         //y軸のデータ
        int oldYy;      //y軸の1つ前のデータ
        int Yz;         //y軸のデータ
        int oldYz;      //y軸の1つ前のデータ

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
            // After the transforms the origin sits at (20, MaxY / 2) with y pointing up, so a
            // centred value is drawn that many pixels from the horizontal axis. With MaxY at 602,
            // values beyond ±301 fall outside the window.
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
                        // Setting 0 ends Form1's Button5 loop. The remaining samples in this pass
                        // fall into this branch and are not drawn.
                        Module1.MsrFlag = 0;
                        Timer1.Stop();
                    }
                    else {
                        // The centred value must fit in a short; for example, 32000 minus -1000
                        // throws OverflowException instead of wrapping.
                        Yx = checked((short)(Module1.X_Data[X] - Module1.X_Center));
                        Yy = checked((short)(Module1.Y_Data[X] - Module1.Y_Center));
                        Yz = checked((short)(Module1.Z_Data[X] - Module1.Z_Center));

                        // Red traces X, blue traces Y and green traces Z, each from its previous
                        // value to the current one.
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
            // Draws once straight away, before the first timer tick.
            Display();
            //
            //更新タイマーをセット
            //
            Timer1.Interval = 2000;
            // Display then repeats every 2000 ms until Form1's Button7 or Button2, or a full plot,
            // stops the timer.
            Timer1.Start();
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // Redraws at once, and restarts the timer if it was stopped.
            Display();
            //
            //更新タイマーをセット
            //
            Timer1.Interval = 2000;
            Timer1.Start();
        }

        private void Timer1_Tick(object sender, System.EventArgs e)
        {
            // Each tick redraws everything from sample 0 up to the current Index.
            Display();
        }

        /// <summary>
        /// グラフ描画
        /// </summary>
        private void Draw(PaintEventArgs e) {
            //グラフ用の領域設定
            int Xmst = 10;
            int Ymst = 10;
            int Xsiz = 620;
            int Ysiz = 380;
            // The chart area is fixed at 620 by 380 pixels from (10, 10) and does not follow the
            // window size.
            Rectangle Grph = new Rectangle(Xmst, Ymst, Xsiz, Ysiz);

            //グラフ枠線描画
            Pen frmpen = new Pen(Color.Black, 10);
            e.Graphics.DrawRectangle(frmpen, Grph);

            //グラフ目盛線描画（横線）
            Pen linepen = new Pen(Color.Black);
            e.Graphics.DrawLine(linepen, Xmst, 390 / 2, Xmst + Xsiz, 390 / 2);
            // Ticks for -1000, 0 and 1000 units, placed at y = 200 − i × 190 / 45000. For i = 1000
            // that is 195.78, truncated to 195.
            for (int i = -1000; i <= 1000; i = i + 1000) {
                e.Graphics.DrawLine(linepen, Xmst, (int)(Ymst + Ysiz / 2 - (double)i * Ysiz / 2 / 45000), Xmst + 30, (int)(Ymst + Ysiz / 2 - (double)i * Ysiz / 2 / 45000));
            }

            //グラフ目盛線描画（縦線）
            e.Graphics.DrawLine(linepen, Xmst + Xsiz / 2, Ymst, Xmst + Xsiz / 2, Ymst + 10);
            // Eleven ticks from 100 to 1100, placed at x = 320 + i × 310 / 12000. Tick 100 lands
            // at 322 and tick 1100 at 348.
            for (int i = 100; i < 1200; i = i + 100) {
                e.Graphics.DrawLine(linepen, (int)(Xmst + Xsiz / 2 + (double)i * Xsiz / 2 / 12000), Ymst, (int)(Xmst + Xsiz / 2 + (double)i * Xsiz / 2 / 12000), Ymst + 10);
            }

            //グラフ目盛数字描画
            string sx0 = "0";
            string sx1 = "1000";
            string sx2 = "-1000";
            Font fonty = new Font("Arial", 12);
            e.Graphics.DrawString(sx0, fonty, Brushes.Black, (float)(Xmst + Xsiz / 2), 20.0f);
            // These label positions use integer arithmetic, so 1000 × 390 / 2 / 45000 is 4 and the
            // two labels sit at y = 201 and y = 209.
            e.Graphics.DrawString(sx1, fonty, Brushes.Black, (float)(Xmst - 8), (float)(Ymst + 390 / 2 - 1000 * 390 / 2 / 45000));
            e.Graphics.DrawString(sx2, fonty, Brushes.Black, (float)(Xmst - 8), (float)(Ymst + 390 / 2 + 1000 * 390 / 2 / 45000));

            //描画
            Pen graphpen;
            // Covers every slot up to CountMax, not just those below Index, so slots not filled by
            // the current run are drawn too. i + 1 reaches 10000, the last slot of the 10001-long
            // arrays.
            for (int i = 0; i < Module1.CountMax; i++) {
                // On the X axis, 12000 units map to half the chart width (310 pixels). On the Y
                // axis, 45000 units map to half the chart height (190 pixels).
                int x0 = (int)((Xmst + Xsiz / 2 + (double)Module1.X_Data[i] * Xsiz / 2 / 12000));
                int y0 = (int)((Ymst + Ysiz / 2 - (double)Module1.Y_Data[i] * Ysiz / 2 / 45000));
                int x1 = (int)((Xmst + Xsiz / 2 + (double)Module1.X_Data[i + 1] * Xsiz / 2 / 12000));
                int y1 = (int)((Ymst + Ysiz / 2 - (double)Module1.Y_Data[i + 1] * Ysiz / 2 / 45000));
                // A new pen is made for each segment and disposed right after its line is drawn.
                graphpen = new Pen(Color.Blue, 3);
                e.Graphics.DrawLine(graphpen, x0, y0, x1, y1);
                graphpen.Dispose();
                int x2 = (int)((Xmst + Xsiz / 2 + (double)Module1.Z_Data[i] * Xsiz / 2 / 12000));
                int y2 = (int)((Ymst + Ysiz / 2 - (double)Module1.Y_Data[i] * Ysiz / 2 / 45000));
                int x3 = (int)((Xmst + Xsiz / 2 + (double)Module1.Z_Data[i + 1] * Xsiz / 2 / 12000));
                int y3 = (int)((Ymst + Ysiz / 2 - (double)Module1.Y_Data[i + 1] * Ysiz / 2 / 45000));
                graphpen = new Pen(Color.Red, 3);
                e.Graphics.DrawLine(graphpen, x2, y2, x3, y3);
                graphpen.Dispose();
            }
            frmpen.Dispose();
            linepen.Dispose();
            fonty.Dispose();
        }

        private void Form2_Paint(object sender, PaintEventArgs e) {
            Draw(e);
        }

        private void Form2_Click(object sender, EventArgs e) {
            Invalidate();       // Paint draws the graph again
        }
    } // end of class F2
} // end of namespace
