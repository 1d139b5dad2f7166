#pragma warning disable 1591

namespace PeldaVia
{
    partial class UISetting
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼
        /// 編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UISetting));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radio_SystemDef = new System.Windows.Forms.RadioButton();
            this.radio_NotSort = new System.Windows.Forms.RadioButton();
            this.radio_ByLastNum = new System.Windows.Forms.RadioButton();
            this.radio_ByFirstNum = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.num_BarHeight = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.check_Homing = new System.Windows.Forms.CheckBox();
            this.check_Bar = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.num_RewindRatio = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.num_FPS = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.check_Last = new System.Windows.Forms.CheckBox();
            this.check_First = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.num_CacheForward = new System.Windows.Forms.NumericUpDown();
            this.num_CacheBackward = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.check_Caching = new System.Windows.Forms.CheckBox();
            this.lbl_Font = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Font = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.check_FullScreen = new System.Windows.Forms.CheckBox();
            this.num_RatioY = new System.Windows.Forms.NumericUpDown();
            this.num_RatioX = new System.Windows.Forms.NumericUpDown();
            this.num_RatioZoom = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_BarHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RewindRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_FPS)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CacheForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CacheBackward)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_RatioY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RatioX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RatioZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radio_SystemDef);
            this.groupBox4.Controls.Add(this.radio_NotSort);
            this.groupBox4.Controls.Add(this.radio_ByLastNum);
            this.groupBox4.Controls.Add(this.radio_ByFirstNum);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // radio_SystemDef
            // 
            resources.ApplyResources(this.radio_SystemDef, "radio_SystemDef");
            this.radio_SystemDef.Checked = true;
            this.radio_SystemDef.Name = "radio_SystemDef";
            this.radio_SystemDef.TabStop = true;
            this.radio_SystemDef.UseVisualStyleBackColor = true;
            // 
            // radio_NotSort
            // 
            resources.ApplyResources(this.radio_NotSort, "radio_NotSort");
            this.radio_NotSort.Name = "radio_NotSort";
            this.radio_NotSort.UseVisualStyleBackColor = true;
            // 
            // radio_ByLastNum
            // 
            resources.ApplyResources(this.radio_ByLastNum, "radio_ByLastNum");
            this.radio_ByLastNum.Name = "radio_ByLastNum";
            this.radio_ByLastNum.UseVisualStyleBackColor = true;
            // 
            // radio_ByFirstNum
            // 
            resources.ApplyResources(this.radio_ByFirstNum, "radio_ByFirstNum");
            this.radio_ByFirstNum.Name = "radio_ByFirstNum";
            this.radio_ByFirstNum.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.num_BarHeight);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.check_Homing);
            this.groupBox3.Controls.Add(this.check_Bar);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.num_RewindRatio);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.num_FPS);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // num_BarHeight
            // 
            resources.ApplyResources(this.num_BarHeight, "num_BarHeight");
            this.num_BarHeight.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.num_BarHeight.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_BarHeight.Name = "num_BarHeight";
            this.num_BarHeight.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // check_Homing
            // 
            resources.ApplyResources(this.check_Homing, "check_Homing");
            this.check_Homing.Checked = true;
            this.check_Homing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_Homing.Name = "check_Homing";
            this.check_Homing.UseVisualStyleBackColor = true;
            // 
            // check_Bar
            // 
            resources.ApplyResources(this.check_Bar, "check_Bar");
            this.check_Bar.Checked = true;
            this.check_Bar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_Bar.Name = "check_Bar";
            this.check_Bar.UseVisualStyleBackColor = true;
            this.check_Bar.CheckedChanged += new System.EventHandler(this.check_Bar_CheckedChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // num_RewindRatio
            // 
            this.num_RewindRatio.DecimalPlaces = 2;
            this.num_RewindRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.num_RewindRatio, "num_RewindRatio");
            this.num_RewindRatio.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.num_RewindRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_RewindRatio.Name = "num_RewindRatio";
            this.num_RewindRatio.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // num_FPS
            // 
            this.num_FPS.DecimalPlaces = 2;
            resources.ApplyResources(this.num_FPS, "num_FPS");
            this.num_FPS.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.num_FPS.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_FPS.Name = "num_FPS";
            this.num_FPS.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.check_Last);
            this.groupBox2.Controls.Add(this.check_First);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.num_CacheForward);
            this.groupBox2.Controls.Add(this.num_CacheBackward);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.check_Caching);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // check_Last
            // 
            resources.ApplyResources(this.check_Last, "check_Last");
            this.check_Last.Checked = true;
            this.check_Last.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_Last.Name = "check_Last";
            this.check_Last.UseVisualStyleBackColor = true;
            // 
            // check_First
            // 
            resources.ApplyResources(this.check_First, "check_First");
            this.check_First.Checked = true;
            this.check_First.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_First.Name = "check_First";
            this.check_First.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // num_CacheForward
            // 
            resources.ApplyResources(this.num_CacheForward, "num_CacheForward");
            this.num_CacheForward.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.num_CacheForward.Name = "num_CacheForward";
            this.num_CacheForward.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // num_CacheBackward
            // 
            resources.ApplyResources(this.num_CacheBackward, "num_CacheBackward");
            this.num_CacheBackward.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.num_CacheBackward.Name = "num_CacheBackward";
            this.num_CacheBackward.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // check_Caching
            // 
            resources.ApplyResources(this.check_Caching, "check_Caching");
            this.check_Caching.Checked = true;
            this.check_Caching.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_Caching.Name = "check_Caching";
            this.check_Caching.UseVisualStyleBackColor = true;
            this.check_Caching.CheckedChanged += new System.EventHandler(this.check_Caching_CheckedChanged);
            // 
            // lbl_Font
            // 
            resources.ApplyResources(this.lbl_Font, "lbl_Font");
            this.lbl_Font.Name = "lbl_Font";
            // 
            // btn_OK
            // 
            resources.ApplyResources(this.btn_OK, "btn_OK");
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Font
            // 
            resources.ApplyResources(this.btn_Font, "btn_Font");
            this.btn_Font.Name = "btn_Font";
            this.btn_Font.UseVisualStyleBackColor = true;
            this.btn_Font.Click += new System.EventHandler(this.btn_Font_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.check_FullScreen);
            this.groupBox1.Controls.Add(this.num_RatioY);
            this.groupBox1.Controls.Add(this.num_RatioX);
            this.groupBox1.Controls.Add(this.num_RatioZoom);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // check_FullScreen
            // 
            resources.ApplyResources(this.check_FullScreen, "check_FullScreen");
            this.check_FullScreen.Name = "check_FullScreen";
            this.check_FullScreen.UseVisualStyleBackColor = true;
            // 
            // num_RatioY
            // 
            this.num_RatioY.DecimalPlaces = 2;
            this.num_RatioY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.num_RatioY, "num_RatioY");
            this.num_RatioY.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.num_RatioY.Name = "num_RatioY";
            this.num_RatioY.Value = new decimal(new int[] {
            22,
            0,
            0,
            131072});
            this.num_RatioY.ValueChanged += new System.EventHandler(this.num_RatioY_ValueChanged);
            // 
            // num_RatioX
            // 
            this.num_RatioX.DecimalPlaces = 2;
            this.num_RatioX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.num_RatioX, "num_RatioX");
            this.num_RatioX.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.num_RatioX.Name = "num_RatioX";
            this.num_RatioX.Value = new decimal(new int[] {
            22,
            0,
            0,
            131072});
            this.num_RatioX.ValueChanged += new System.EventHandler(this.num_RatioX_ValueChanged);
            // 
            // num_RatioZoom
            // 
            this.num_RatioZoom.DecimalPlaces = 2;
            this.num_RatioZoom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.num_RatioZoom, "num_RatioZoom");
            this.num_RatioZoom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_RatioZoom.Name = "num_RatioZoom";
            this.num_RatioZoom.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.num_RatioZoom.ValueChanged += new System.EventHandler(this.num_RatioZoom_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // UISetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lbl_Font);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Font);
            this.Controls.Add(this.groupBox1);
            this.Name = "UISetting";
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_BarHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RewindRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_FPS)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CacheForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CacheBackward)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_RatioY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RatioX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RatioZoom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.RadioButton radio_SystemDef;
        public System.Windows.Forms.RadioButton radio_NotSort;
        public System.Windows.Forms.RadioButton radio_ByLastNum;
        public System.Windows.Forms.RadioButton radio_ByFirstNum;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox check_Homing;
        private System.Windows.Forms.CheckBox check_Bar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown num_RewindRatio;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown num_FPS;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox check_Last;
        private System.Windows.Forms.CheckBox check_First;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown num_CacheForward;
        private System.Windows.Forms.NumericUpDown num_CacheBackward;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox check_Caching;
        private System.Windows.Forms.Label lbl_Font;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Font;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox check_FullScreen;
        private System.Windows.Forms.NumericUpDown num_RatioY;
        private System.Windows.Forms.NumericUpDown num_RatioX;
        private System.Windows.Forms.NumericUpDown num_RatioZoom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown num_BarHeight;
        private System.Windows.Forms.Label label9;
    }
}
