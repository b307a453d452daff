namespace AFEval.Common
{
    partial class PixelSlider16
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.numericUpDown_Value = new System.Windows.Forms.NumericUpDown();
            this.trackBar_Value = new System.Windows.Forms.TrackBar();
            this.toolTip_Pixel = new System.Windows.Forms.ToolTip(this.components);
            this.numericUpDown_MSB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LSB = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LSB)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown_Value
            // 
            this.numericUpDown_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_Value.Location = new System.Drawing.Point(3, 4);
            this.numericUpDown_Value.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_Value.Name = "numericUpDown_Value";
            this.numericUpDown_Value.Size = new System.Drawing.Size(46, 18);
            this.numericUpDown_Value.TabIndex = 3;
            this.numericUpDown_Value.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.numericUpDown_Value.ValueChanged += new System.EventHandler(this.numericUpDown_Value_ValueChanged);
            // 
            // trackBar_Value
            // 
            this.trackBar_Value.AutoSize = false;
            this.trackBar_Value.Location = new System.Drawing.Point(50, 3);
            this.trackBar_Value.Maximum = 65535;
            this.trackBar_Value.Name = "trackBar_Value";
            this.trackBar_Value.Size = new System.Drawing.Size(206, 18);
            this.trackBar_Value.TabIndex = 2;
            this.trackBar_Value.TickFrequency = 32;
            this.trackBar_Value.ValueChanged += new System.EventHandler(this.trackBar_Value_ValueChanged);
            this.trackBar_Value.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trackBar_Value_MouseMove);
            // 
            // numericUpDown_MSB
            // 
            this.numericUpDown_MSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_MSB.Location = new System.Drawing.Point(72, 3);
            this.numericUpDown_MSB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_MSB.Name = "numericUpDown_MSB";
            this.numericUpDown_MSB.Size = new System.Drawing.Size(39, 18);
            this.numericUpDown_MSB.TabIndex = 4;
            this.numericUpDown_MSB.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.numericUpDown_MSB.ValueChanged += new System.EventHandler(this.numericUpDown_MSB_ValueChanged);
            // 
            // numericUpDown_LSB
            // 
            this.numericUpDown_LSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_LSB.Location = new System.Drawing.Point(90, 3);
            this.numericUpDown_LSB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LSB.Name = "numericUpDown_LSB";
            this.numericUpDown_LSB.Size = new System.Drawing.Size(39, 18);
            this.numericUpDown_LSB.TabIndex = 5;
            this.numericUpDown_LSB.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.numericUpDown_LSB.ValueChanged += new System.EventHandler(this.numericUpDown_LSB_ValueChanged);
            // 
            // PixelSlider16
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.numericUpDown_LSB);
            this.Controls.Add(this.numericUpDown_MSB);
            this.Controls.Add(this.numericUpDown_Value);
            this.Controls.Add(this.trackBar_Value);
            this.Name = "PixelSlider16";
            this.Size = new System.Drawing.Size(256, 25);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LSB)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.NumericUpDown numericUpDown_Value;
        private System.Windows.Forms.NumericUpDown numericUpDown_MSB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LSB;
        private System.Windows.Forms.TrackBar trackBar_Value;
        private System.Windows.Forms.ToolTip toolTip_Pixel;
    }
}
