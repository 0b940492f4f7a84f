namespace Accero
{
    partial class Form2
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Timer _Timer1;

        /// <summary>
        /// Form2 を初期化します。
        /// </summary>
        public Form2()
        {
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
        private void InitializeComponent()
        {
            this.components = (new System.ComponentModel.Container());
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // Form2
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Name = "Form2";
            this.Text = "Wave Form";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form2_Paint);
            this.Click += new System.EventHandler(this.Form2_Click);
            this.ResumeLayout(false);
        }
        #endregion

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
    }
}
