namespace Accero
{
    partial class Form2
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Timer _Timer1;

        private System.Windows.Forms.Button _Button1;

        /// <summary>
        /// Form2 を初期化します。
        /// </summary>
        public Form2()
        {
            Load += Form2_Load;
            //この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();
        }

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
            this.components = (new System.ComponentModel.Container());
            this.Button1 = new System.Windows.Forms.Button();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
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
            // Form2
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1016, 622);
            this.Controls.Add(this.Button1);
            this.Name = "Form2";
            this.Text = "加速度グラフ";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form2_Paint);
            this.Click += new System.EventHandler(this.Form2_Click);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Re-pointing the property moves the Tick handler to the new timer, so a replaced timer
        /// never keeps calling Display.
        /// </summary>
        internal virtual System.Windows.Forms.Timer Timer1
        {
            get
            {
                return this._Timer1;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                System.EventHandler value_Tick = new System.EventHandler(this.Timer1_Tick);
                if ((this._Timer1 != null))
                {
                    this._Timer1.Tick -= value_Tick;
                }
                this._Timer1 = value;
                if ((this._Timer1 != null))
                {
                    this._Timer1.Tick += value_Tick;
                }
            }
        }

        /// <summary>
        /// Same swap pattern as Timer1: the Click handler follows whichever button is assigned.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button1
        {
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
    }
}
