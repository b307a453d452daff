/*
 * Keeps a trackbar, a visible numeric box and a numeric box hidden behind it in step around one
 * stored integer. A change in any of the three raises its ValueChanged handler. The handler calls
 * UpdateSliderValue only when the new value differs from the stored one. UpdateSliderValue then
 * writes the value to all three and raises SliderValueChanged. The hidden box is fed from a
 * BindingSource, so outside data reaches the slider through it, and slider moves are written back
 * to that source.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AFEval.Common
{
	public class SliderXBit : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TrackBar trackBar_Value;
		private System.Windows.Forms.NumericUpDown numericUpDown_Value;
		private System.Windows.Forms.NumericUpDown numericUpDown_DataReg;
		private int slidervalue;
		public event EventHandler SliderValueChanged;
		private BindingSource dataRegBS = new BindingSource();
		private System.ComponentModel.IContainer components;

		public SliderXBit()
		{
			InitializeComponent();
			// Sending the hidden box behind the visible numeric box keeps it out of sight, since
			// NumericLocation places both at one point.
			numericUpDown_DataReg.SendToBack();
		}

		public BindingSource DataRegBS
		{
			get { return dataRegBS; }
			set 
			{ 
				dataRegBS = value;
				//Apply BindingSource Overid Bytes into NumericUpDown
				numericUpDown_DataReg.DataBindings.Clear();
				// With OnPropertyChanged, every change of the hidden box is pushed to the source's
				// "value" member at once, not only when focus leaves the box.
				numericUpDown_DataReg.DataBindings.Add("Value", dataRegBS, "value", true, DataSourceUpdateMode.OnPropertyChanged);
				dataRegBS.BindingComplete += new BindingCompleteEventHandler(dataRegBS_BindingComplete);
			}
		}

		private void dataRegBS_BindingComplete(object sender, BindingCompleteEventArgs e)
		{
				if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate
					&& e.Exception == null)
				{
					// Commits the edit as soon as a successful write to the data source completes;
					// a failed update is left uncommitted.
					e.Binding.BindingManagerBase.EndCurrentEdit();

				}
		}

		public int MaxValue
		{
			get { return trackBar_Value.Maximum;}
			set 
			{ 
				trackBar_Value.Maximum = value; 
				numericUpDown_Value.Maximum = value;
				// The hidden box takes any register value up to 255, or up to a larger maximum, and
				// clamps it to the slider's maximum.
				if (value > numericUpDown_DataReg.Maximum)
					numericUpDown_DataReg.Maximum = value;
			}
		}
		public int SliderValue
		{
			get {return this.slidervalue;}
			set 
			{ 

                // Values above the trackbar maximum are clamped. For example, with Maximum 200,
                // setting 300 stores 200.
                if (value <= this.trackBar_Value.Maximum)
                        this.slidervalue = value;
                else
                    this.slidervalue = this.trackBar_Value.Maximum;
                // The controls' handlers then see a value equal to the stored one, so they neither
                // call UpdateSliderValue nor raise SliderValueChanged.
                this.trackBar_Value.Value = this.slidervalue;
                this.numericUpDown_Value.Value = this.slidervalue;
			}
		}
		private void UpdateSliderValue(object sender)
		{
			if(sender.Equals(trackBar_Value)) 
					slidervalue = trackBar_Value.Value;
			else if(sender.Equals(numericUpDown_Value))
				 	slidervalue = (int)numericUpDown_Value.Value;
			else if(sender.Equals(numericUpDown_DataReg))
                {
                // A register value above the maximum is clamped. For example, 300 with Maximum 200
                // gives 200, and the hidden box is then written back to 200.
                if (this.numericUpDown_DataReg.Value >= this.trackBar_Value.Maximum)
                        slidervalue = trackBar_Value.Maximum;
                else
                        slidervalue = (int)numericUpDown_DataReg.Value;
                }
			// Each write fires that control's ValueChanged, but its guard finds the value equal to
			// slidervalue, which stops recursion.
			numericUpDown_Value.Value = slidervalue;
			trackBar_Value.Value = slidervalue;
			numericUpDown_DataReg.Value = slidervalue;
	
			if (SliderValueChanged != null)	{
				SliderValueChanged(this,EventArgs.Empty);	
			}	
		}
		
		private void trackBar_Value_ValueChanged(object sender, System.EventArgs e)
		{
			if(trackBar_Value.Value != slidervalue)
				UpdateSliderValue(sender);
			
		}
		private void numericUpDown_Value_ValueChanged(object sender, System.EventArgs e)
		{
			if(numericUpDown_Value.Value != slidervalue)
				UpdateSliderValue(sender);
		}
		
		private void numericUpDown_DataReg_ValueChanged(object sender,
		System.EventArgs e)
		{
            // Commits any pending edit on the bound source before the value is compared and spread
            // to the other controls.
            dataRegBS.EndEdit();
            if (numericUpDown_DataReg.Value != slidervalue)
					UpdateSliderValue(sender);
		}

		private void SliderXBit_SliderValueChanged()
		{
		}
		public int TickSpacing
		{
			get {return this.trackBar_Value.TickFrequency;}
			set {this.trackBar_Value.TickFrequency = value;}
		}
		public Size SliderSize
		{
			get {return this.trackBar_Value.Size;}
			set { this.trackBar_Value.Size = value;}
		}
		public Point NumericLocation
		{
			get {return numericUpDown_Value.Location;}
			// Moving both boxes together keeps the hidden one covered by the visible one.
			set { numericUpDown_Value.Location = value; 
				numericUpDown_DataReg.Location = value;}
		}
		public Point SliderLocation
		{
			get {return this.trackBar_Value.Location;}
			set { this.trackBar_Value.Location = value;}
		}
		public Color SliderBackColor
		{
			get {return this.trackBar_Value.BackColor;}
			set { this.trackBar_Value.BackColor = value;}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.trackBar_Value = new System.Windows.Forms.TrackBar();
            this.numericUpDown_Value = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DataReg = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataReg)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBar_Value
            // 
            this.trackBar_Value.AutoSize = false;
            this.trackBar_Value.Location = new System.Drawing.Point(60, 3);
            this.trackBar_Value.Maximum = 255;
            this.trackBar_Value.Name = "trackBar_Value";
            this.trackBar_Value.Size = new System.Drawing.Size(256, 27);
            this.trackBar_Value.TabIndex = 0;
            this.trackBar_Value.TickFrequency = 4;
            this.trackBar_Value.ValueChanged += new System.EventHandler(this.trackBar_Value_ValueChanged);
            // 
            // numericUpDown_Value
            // 
            this.numericUpDown_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_Value.Location = new System.Drawing.Point(8, 7);
            this.numericUpDown_Value.Maximum = new decimal(new int[] {
                                                                         255,
                                                                         0,
                                                                         0,
                                                                         0});
            this.numericUpDown_Value.Name = "numericUpDown_Value";
            this.numericUpDown_Value.Size = new System.Drawing.Size(46, 18);
            this.numericUpDown_Value.TabIndex = 1;
            this.numericUpDown_Value.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.numericUpDown_Value.ValueChanged += new System.EventHandler(this.numericUpDown_Value_ValueChanged);
            // 
            // numericUpDown_DataReg
            // 
            this.numericUpDown_DataReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_DataReg.Location = new System.Drawing.Point(20, 7);
            this.numericUpDown_DataReg.Maximum = new decimal(new int[] {
                                                                           255,
                                                                           0,
                                                                           0,
                                                                           0});
            this.numericUpDown_DataReg.Name = "numericUpDown_DataReg";
            this.numericUpDown_DataReg.Size = new System.Drawing.Size(23, 18);
            this.numericUpDown_DataReg.TabIndex = 1;
            this.numericUpDown_DataReg.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.numericUpDown_DataReg.ValueChanged += new System.EventHandler(this.numericUpDown_DataReg_ValueChanged);
            // 
            // SliderXBit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.numericUpDown_DataReg);
            this.Controls.Add(this.numericUpDown_Value);
            this.Controls.Add(this.trackBar_Value);
            this.Name = "SliderXBit";
            this.Size = new System.Drawing.Size(323, 36);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataReg)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
