namespace Accero
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox2")]
        private System.Windows.Forms.TextBox _TextBox2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button8")]
        private System.Windows.Forms.Button _Button8;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button7")]
        private System.Windows.Forms.Button _Button7;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox5")]
        private System.Windows.Forms.TextBox _TextBox5;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button3")]
        private System.Windows.Forms.Button _Button3;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox4")]
        private System.Windows.Forms.TextBox _TextBox4;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button6")]
        private System.Windows.Forms.Button _Button6;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button5")]
        private System.Windows.Forms.Button _Button5;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button4")]
        private System.Windows.Forms.Button _Button4;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox1")]
        private System.Windows.Forms.TextBox _TextBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox3")]
        private System.Windows.Forms.TextBox _TextBox3;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更してはいけません。
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Button1 = new System.Windows.Forms.Button();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.Button2 = new System.Windows.Forms.Button();
            this.Button3 = new System.Windows.Forms.Button();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.Button4 = new System.Windows.Forms.Button();
            this.Button5 = new System.Windows.Forms.Button();
            this.Button6 = new System.Windows.Forms.Button();
            this.TextBox4 = new System.Windows.Forms.TextBox();
            this.TextBox5 = new System.Windows.Forms.TextBox();
            this.Button7 = new System.Windows.Forms.Button();
            this.Button8 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Button1
            // 
            this.Button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Button1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button1.Location = new System.Drawing.Point(96, 24);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(96, 32);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "通信接続";
            // 
            // TextBox1
            // 
            this.TextBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox1.Location = new System.Drawing.Point(24, 32);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(56, 23);
            this.TextBox1.TabIndex = 1;
            this.TextBox1.Text = "COM1";
            // 
            // TextBox2
            // 
            this.TextBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox2.Location = new System.Drawing.Point(208, 32);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Size = new System.Drawing.Size(72, 23);
            this.TextBox2.TabIndex = 2;
            this.TextBox2.Text = "Fault";
            // 
            // Button2
            // 
            this.Button2.BackColor = System.Drawing.Color.Teal;
            this.Button2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button2.Location = new System.Drawing.Point(304, 200);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(96, 32);
            this.Button2.TabIndex = 3;
            this.Button2.Text = "終了";
            // 
            // Button3
            // 
            this.Button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Button3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button3.Location = new System.Drawing.Point(24, 80);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(96, 32);
            this.Button3.TabIndex = 4;
            this.Button3.Text = "水平設定";
            // 
            // TextBox3
            // 
            this.TextBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox3.Location = new System.Drawing.Point(136, 88);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Size = new System.Drawing.Size(144, 23);
            this.TextBox3.TabIndex = 5;
            this.TextBox3.Text = "";
            // 
            // Button4
            // 
            this.Button4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Button4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button4.Location = new System.Drawing.Point(304, 104);
            this.Button4.Name = "Button4";
            this.Button4.Size = new System.Drawing.Size(96, 32);
            this.Button4.TabIndex = 6;
            this.Button4.Text = "グラフ表示";
            // 
            // Button5
            // 
            this.Button5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Button5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button5.Location = new System.Drawing.Point(24, 152);
            this.Button5.Name = "Button5";
            this.Button5.Size = new System.Drawing.Size(96, 32);
            this.Button5.TabIndex = 7;
            this.Button5.Text = "連続計測";
            // 
            // Button6
            // 
            this.Button6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Button6.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button6.Location = new System.Drawing.Point(304, 24);
            this.Button6.Name = "Button6";
            this.Button6.Size = new System.Drawing.Size(96, 32);
            this.Button6.TabIndex = 8;
            this.Button6.Text = "初期化";
            // 
            // TextBox4
            // 
            this.TextBox4.Location = new System.Drawing.Point(336, 64);
            this.TextBox4.Name = "TextBox4";
            this.TextBox4.Size = new System.Drawing.Size(40, 19);
            this.TextBox4.TabIndex = 9;
            this.TextBox4.Text = "";
            // 
            // TextBox5
            // 
            this.TextBox5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox5.Location = new System.Drawing.Point(136, 176);
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.Size = new System.Drawing.Size(144, 23);
            this.TextBox5.TabIndex = 10;
            this.TextBox5.Text = "";
            // 
            // Button7
            // 
            this.Button7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Button7.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button7.Location = new System.Drawing.Point(24, 200);
            this.Button7.Name = "Button7";
            this.Button7.Size = new System.Drawing.Size(96, 32);
            this.Button7.TabIndex = 11;
            this.Button7.Text = "計測停止";
            // 
            // Button8
            // 
            this.Button8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Button8.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button8.Location = new System.Drawing.Point(304, 152);
            this.Button8.Name = "Button8";
            this.Button8.Size = new System.Drawing.Size(96, 32);
            this.Button8.TabIndex = 12;
            this.Button8.Text = "保存";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(432, 254);
            this.Controls.Add(this.Button8);
            this.Controls.Add(this.Button7);
            this.Controls.Add(this.TextBox5);
            this.Controls.Add(this.TextBox4);
            this.Controls.Add(this.Button6);
            this.Controls.Add(this.Button5);
            this.Controls.Add(this.Button4);
            this.Controls.Add(this.TextBox3);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.TextBox2);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Button1);
            this.Name = "Form1";
            this.Text = "加速度計";
            this.ResumeLayout(false);
        }
        #endregion

        internal virtual System.Windows.Forms.Button Button1
        {
            get
            {
                return this._Button1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.Button1_Click);
                if ((this._Button1 != null))
                {
                    this._Button1.Click -= value_Click;
                }
                this._Button1 = value;
                if ((this._Button1 != null))
                {
                    this._Button1.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            get
            {
                return this._TextBox1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox2
        {
            get
            {
                return this._TextBox2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox2 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button2
        {
            get
            {
                return this._Button2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.Button2_Click);
                if ((this._Button2 != null))
                {
                    this._Button2.Click -= value_Click;
                }
                this._Button2 = value;
                if ((this._Button2 != null))
                {
                    this._Button2.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button3
        {
            get
            {
                return this._Button3;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.Button3_Click);
                if ((this._Button3 != null))
                {
                    this._Button3.Click -= value_Click;
                }
                this._Button3 = value;
                if ((this._Button3 != null))
                {
                    this._Button3.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox3
        {
            get
            {
                return this._TextBox3;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox3 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button4
        {
            get
            {
                return this._Button4;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.Button4_Click);
                if ((this._Button4 != null))
                {
                    this._Button4.Click -= value_Click;
                }
                this._Button4 = value;
                if ((this._Button4 != null))
                {
                    this._Button4.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button5
        {
            get
            {
                return this._Button5;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.Button5_Click);
                if ((this._Button5 != null))
                {
                    this._Button5.Click -= value_Click;
                }
                this._Button5 = value;
                if ((this._Button5 != null))
                {
                    this._Button5.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button6
        {
            get
            {
                return this._Button6;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.Button6_Click);
                if ((this._Button6 != null))
                {
                    this._Button6.Click -= value_Click;
                }
                this._Button6 = value;
                if ((this._Button6 != null))
                {
                    this._Button6.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox4
        {
            get
            {
                return this._TextBox4;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox4 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox5
        {
            get
            {
                return this._TextBox5;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox5 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button7
        {
            get
            {
                return this._Button7;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.Button7_Click);
                if ((this._Button7 != null))
                {
                    this._Button7.Click -= value_Click;
                }
                this._Button7 = value;
                if ((this._Button7 != null))
                {
                    this._Button7.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button8
        {
            get
            {
                return this._Button8;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.Button8_Click);
                if ((this._Button8 != null))
                {
                    this._Button8.Click -= value_Click;
                }
                this._Button8 = value;
                if ((this._Button8 != null))
                {
                    this._Button8.Click += value_Click;
                }
            }
        }
    }
}
