/*
 * Shows a two-bit value (0 to 3) as four radio buttons and keeps it in step with a hidden
 * NumericUpDown that serves as the storage register. Without a BindingSource, the register holds
 * the 0–3 value itself. Once DataRegBS is set, the register is bound to the source's "value"
 * member, and the two bits sit at BitLSB inside a byte, read and written through set_mask and
 * clear_mask. A radio selection flows through Radio2Bit_CheckChanged into the register, and a
 * register change flows through DataReg_ValueChanged back to the radios. Both handlers share the
 * OtherMethodHoldingEvents flag so the control changes each one makes do not re-enter the other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AFEval.Common
{
    /// <summary>
    /// Only Value, BitLSB and DataRegBS touch the stored data. The other public properties forward
    /// to the label, the four buttons or the control's own border.
    /// </summary>
    public class Radio2Bit : UserControl
    {
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private RadioButton radioButton0;
        private Label label1;
        /// <summary>
        /// Never meant to be seen: it is disabled, out of the tab order and moved above the visible
        /// area in the constructor. Its Maximum of 255 lets it hold a whole register byte when
        /// bound.
        /// </summary>
        private NumericUpDown DataReg;
        private Container components = null;
        /// <summary>
        /// Null until DataRegBS is assigned. Whether it is null decides, in every read and write
        /// below, between whole-value mode and bit-field mode.
        /// </summary>
        private BindingSource dataRegBS;
        /// <summary>
        /// Position of the field's low bit, limited to 0–6 by BitLSB. It only matters in bound
        /// mode.
        /// </summary>
        private byte bitLSB;
        /// <summary>
        /// Set by whichever handler runs first and cleared only by that same call. Events it causes
        /// in the other handler, or in itself, then return without doing anything.
        /// </summary>
        private bool OtherMethodHoldingEvents;

        /// <summary>
        /// Raised by both handlers, and only when the two-bit field differs from the button that
        /// was checked.
        /// </summary>
        public event EventHandler ValueChanged;
        /// <summary>
        /// The defaults match bitLSB 0: the field is the two lowest bits. The BitLSB setter keeps
        /// clear_mask equal to the complement of set_mask.
        /// </summary>
        private byte clear_mask = 0xFC;
        private byte set_mask = 0x03;

        public Radio2Bit()
        {
            InitializeComponent();
            // A y of -20 places the register above the client area, so it stays in Controls and
            // can still be data-bound while hidden.
            DataReg.Location = new Point(0, -20);
            // This runs Radio2Bit_CheckChanged. The register starts at 0, so both already agree
            // and no ValueChanged is raised.
            radioButton0.Checked = true;
        }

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
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.radioButton0 = new RadioButton();
            this.label1 = new Label();
            this.DataReg = new NumericUpDown();
            ((ISupportInitialize)(this.DataReg)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new Point(6, 82);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(37, 17);
            this.radioButton3.TabIndex = 4;
            this.radioButton3.Text = "11";
            this.radioButton3.CheckedChanged += new EventHandler(this.Radio2Bit_CheckChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new Point(6, 62);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(37, 17);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Text = "10";
            this.radioButton2.CheckedChanged += new EventHandler(this.Radio2Bit_CheckChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new Point(6, 42);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(37, 17);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.Text = "01";
            this.radioButton1.CheckedChanged += new EventHandler(this.Radio2Bit_CheckChanged);
            // 
            // radioButton0
            // 
            this.radioButton0.Location = new Point(6, 22);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new Size(37, 17);
            this.radioButton0.TabIndex = 1;
            this.radioButton0.Text = "00";
            this.radioButton0.CheckedChanged += new EventHandler(this.Radio2Bit_CheckChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.ActiveCaption;
            this.label1.Location = new Point(3, 3);
            this.label1.Margin = new Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Group Name";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // DataReg
            // 
            this.DataReg.Enabled = false;
            this.DataReg.Location = new Point(41, 45);
            this.DataReg.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.DataReg.Name = "DataReg";
            this.DataReg.Size = new Size(46, 20);
            this.DataReg.TabIndex = 52;
            this.DataReg.TabStop = false;
            this.DataReg.ValueChanged += new EventHandler(this.DataReg_ValueChanged);
            // 
            // Radio2Bit
            // 
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.DataReg);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton0);
            this.Name = "Radio2Bit";
            this.RightToLeft = RightToLeft.No;
            this.Size = new Size(128, 110);
            ((ISupportInitialize)(this.DataReg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Properties

        /// <summary>
        /// Reads and writes the two-bit field through the register, so setting it also updates the
        /// radios and raises ValueChanged via DataReg_ValueChanged.
        /// </summary>
        [Browsable(true), Category("RadioData"), Description("The Bit location for the Radio Button Bit")]
        public byte Value
        {
            get
            {
                if (dataRegBS != null)
                {
                    // Example with bitLSB 4 (set_mask 0x30) and register 0xA5: 0xA5 & 0x30 = 0x20,
                    // shifted right by 4 gives 2.
                    return (byte)(((byte)DataReg.Value & set_mask) >> bitLSB);
                }
                else
                {
                    return (byte)(DataReg.Value);
                }
            }
            set
            {
                if (dataRegBS != null)
                {
                    byte Currentvalue = (byte)(((byte)DataReg.Value & set_mask) >> bitLSB);
                    // Values above 3 are ignored without an error. Writing the current value is
                    // also skipped, so no event fires.
                    if ((value >= 0 & value <= 3) & (value != Currentvalue))
                    {
                        Currentvalue = value;
                        // Keeps the other six bits and replaces the field. With bitLSB 4, register
                        // 0xA5 and value 3: 0xA5 & 0xCF = 0x85, then 0x85 | 0x30 = 0xB5.
                        DataReg.Value = (byte)((byte)(DataReg.Value) & clear_mask | Currentvalue << bitLSB);
                    }
                }
                else
                {
                    byte Currentvalue = (byte)(DataReg.Value);
                    if ((value >= 0 & value <= 3) & (value != Currentvalue))
                    {
                        // In unbound mode the register holds the 0–3 value directly.
                        DataReg.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// The getter returns the stored field either way, null included.
        /// </summary>
        [Browsable(false), Category("RadioData"), Description("The BindingSource for the Data Register")]
        public BindingSource DataRegBS
        {
            get
            {
                if (dataRegBS != null)
                {
                    return dataRegBS;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Null is ignored, so an existing binding cannot be removed through this setter.
                if (value != null)
                {
                    dataRegBS = value;
                    // Clearing first keeps a reassigned source from stacking a second binding on
                    // DataReg.Value.
                    this.DataReg.DataBindings.Clear();
                    // OnPropertyChanged writes to the source as soon as DataReg.Value changes.
                    // Values the binding pushes into DataReg reach the radios through
                    // DataReg_ValueChanged.
                    this.DataReg.DataBindings.Add("Value", dataRegBS, "value", true, DataSourceUpdateMode.OnPropertyChanged);
                }
            }
        }

        /// <summary>
        /// Sets where the field sits in the bound register and recomputes both masks.
        /// </summary>
        [Browsable(true), Category("RadioData"), Description("The LSB Bit location for the 2 Bit field in the storage register")]
        public byte BitLSB
        {
            get
            {
                return bitLSB;
            }
            set
            {
                // The range 0–6 keeps both bits inside a byte: at 6, set_mask is 0xC0 and
                // clear_mask is 0x3F. Out-of-range values are dropped, and the old masks stay.
                if (value >= 0 & value <= 6)
                {
                    bitLSB = value;
                    // The register is not re-read here, so the radios keep showing the old field
                    // until the register or a radio next changes.
                    set_mask = (byte)(0x03 << bitLSB);
                    clear_mask = (byte)(~set_mask);
                }
            }
        }

        [Browsable(true), Category("RadioName"), Description("The Group Name for this Radio Button Control")]
        public String GroupName
        {
            get
            {
                return label1.Text;
            }
            set
            {
                label1.Text = value;
            }
        }

        [Browsable(true), Category("RadioName"), Description("The name for the value 0 Radio Button")]
        public String Radio0Name
        {
            get
            {
                return radioButton0.Text;
            }
            set
            {
                radioButton0.Text = value;
            }
        }

        [Browsable(true), Category("RadioName"), Description("The name for the value 1 Radio Button")]
        public String Radio1Name
        {
            get
            {
                return radioButton1.Text;
            }
            set
            {
                radioButton1.Text = value;
            }
        }

        [Browsable(true), Category("RadioName"), Description("The name for the value 2 Radio Button")]
        public String Radio2Name
        {
            get
            {
                return radioButton2.Text;
            }
            set
            {
                radioButton2.Text = value;
            }
        }

        [Browsable(true), Category("RadioName"), Description("The name for the value 3 Radio Button")]
        public String Radio3Name
        {
            get
            {
                return radioButton3.Text;
            }
            set
            {
                radioButton3.Text = value;
            }
        }

        [Browsable(true), Category("RadioEnable"), Description("Enable/Disable Radio Button 0")]
        public Boolean Radio0Enabled
        {
            get
            {
                return radioButton0.Enabled;
            }
            set
            {
                radioButton0.Enabled = value;
            }
        }

        [Browsable(true), Category("RadioEnable"), Description("Enable/Disable Radio Button 1")]
        public Boolean Radio1Enabled
        {
            get
            {
                return radioButton1.Enabled;
            }
            set
            {
                radioButton1.Enabled = value;
            }
        }

        [Browsable(true), Category("RadioEnable"), Description("Enable/Disable Radio Button 2")]
        public Boolean Radio2Enabled
        {
            get
            {
                return radioButton2.Enabled;
            }
            set
            {
                radioButton2.Enabled = value;
            }
        }

        [Browsable(true), Category("RadioEnable"), Description("Enable/Disable Radio Button 3")]
        public Boolean Radio3Enabled
        {
            get
            {
                return radioButton3.Enabled;
            }
            set
            {
                radioButton3.Enabled = value;
            }
        }

        [Browsable(true), Category("RadioVisible"), Description("Visible property for the Radio Button Group Name")]
        public Boolean GroupNameVisible
        {
            get
            {
                return label1.Visible;
            }
            set
            {
                label1.Visible = value;
            }
        }

        [Browsable(true), Category("RadioVisible"), Description("Visible property for Radio Button 0")]
        public Boolean Radio0Visible
        {
            get
            {
                return radioButton0.Visible;
            }
            set
            {
                radioButton0.Visible = value;
            }
        }

        [Browsable(true), Category("RadioVisible"), Description("Visible property for Radio Button 1")]
        public Boolean Radio1Visible
        {
            get
            {
                return radioButton1.Visible;
            }
            set
            {
                radioButton1.Visible = value;
            }
        }

        [Browsable(true), Category("RadioVisible"), Description("Visible property for Radio Button 2")]
        public Boolean Radio2Visible
        {
            get
            {
                return radioButton2.Visible;
            }
            set
            {
                radioButton2.Visible = value;
            }
        }

        [Browsable(true), Category("RadioVisible"), Description("Visible property for Radio Button 3")]
        public Boolean Radio3Visible
        {
            get
            {
                return radioButton3.Visible;
            }
            set
            {
                radioButton3.Visible = value;
            }
        }

        /// <summary>
        /// The getter reports button 0 only. The setter gives all four buttons the same appearance.
        /// </summary>
        [Browsable(true), Category("RadioAppearance"), Description("Appearance of the Radio Button Control buttons")]
        public Appearance RadioAppearance
        {
            get
            {
                return radioButton0.Appearance;
            }
            set
            {
                radioButton0.Appearance = value;
                radioButton1.Appearance = value;
                radioButton2.Appearance = value;
                radioButton3.Appearance = value;
                // Button-style radios get centred text. Classic radios get left-aligned text next
                // to the circle.
                if (radioButton0.Appearance == Appearance.Button)
                {
                    radioButton0.TextAlign = ContentAlignment.MiddleCenter;
                    radioButton1.TextAlign = ContentAlignment.MiddleCenter;
                    radioButton2.TextAlign = ContentAlignment.MiddleCenter;
                    radioButton3.TextAlign = ContentAlignment.MiddleCenter;
                }
                else
                {
                    radioButton0.TextAlign = ContentAlignment.MiddleLeft;
                    radioButton1.TextAlign = ContentAlignment.MiddleLeft;
                    radioButton2.TextAlign = ContentAlignment.MiddleLeft;
                    radioButton3.TextAlign = ContentAlignment.MiddleLeft;
                }
            }
        }

        [Browsable(true), Category("RadioAppearance"), Description("Border Style of the Radio Button Control")]
        public BorderStyle RadioBorderStyle
        {
            get
            {
                return this.BorderStyle;
            }
            set
            {
                this.BorderStyle = value;
            }
        }

        [Browsable(true), Category("RadioLocation"), Description("Location of the Radio Button Control Group Name")]
        public Point GroupNameLocation
        {
            get
            {
                return label1.Location;
            }
            set
            {
                label1.Location = value;
            }
        }

        [Browsable(true), Category("RadioLocation"), Description("Location of the value 0 Radio Button")]
        public Point Radio0Location
        {
            get
            {
                return radioButton0.Location;
            }
            set
            {
                radioButton0.Location = value;
            }
        }

        [Browsable(true), Category("RadioLocation"), Description("Location of the value 1 Radio Button")]
        public Point Radio1Location
        {
            get
            {
                return radioButton1.Location;
            }
            set
            {
                radioButton1.Location = value;
            }
        }

        [Browsable(true), Category("RadioLocation"), Description("Location of the value 2 Radio Button")]
        public Point Radio2Location
        {
            get
            {
                return radioButton2.Location;
            }
            set
            {
                radioButton2.Location = value;
            }
        }

        [Browsable(true), Category("RadioLocation"), Description("Location of the value 3 Radio Button")]
        public Point Radio3Location
        {
            get
            {
                return radioButton3.Location;
            }
            set
            {
                radioButton3.Location = value;
            }
        }

        /// <summary>
        /// The getter reports button 0's size. The setter resizes all four buttons alike.
        /// </summary>
        [Browsable(true), Category("RadioSize"), Description("Size of the Radio Buttons")]
        public Size RadioSize
        {
            get
            {
                return radioButton0.Size;
            }
            set
            {
                radioButton0.Size = value;
                radioButton1.Size = value;
                radioButton2.Size = value;
                radioButton3.Size = value;
            }
        }

        [Browsable(true), Category("RadioSize"), Description("AutoSize property of the Radio Button Group Name")]
        public Boolean GroupNameAutoSize
        {
            get
            {
                return label1.AutoSize;
            }
            set
            {
                label1.AutoSize = value;
            }
        }

        [Browsable(true), Category("RadioSize"), Description("Size of the Radio Button Group Name")]
        public Size GroupNameSize
        {
            get
            {
                return label1.Size;
            }
            set
            {
                label1.Size = value;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Syncs the radios to the register after it changes, whether from the Value setter or from
        /// the binding, and raises ValueChanged when the shown selection had to change.
        /// </summary>
        private void DataReg_ValueChanged(object sender, EventArgs e)
        {
            bool ResetFlag = false;
            // When Radio2Bit_CheckChanged is the one changing the register, the flag is already
            // set and this call does nothing.
            if (!OtherMethodHoldingEvents)
            {
                ResetFlag = true;
                OtherMethodHoldingEvents = true;
                if (dataRegBS != null)
                {
                    // Commits the pending edit on the binding source before the field is compared.
                    dataRegBS.EndEdit();
                    byte newValue = 0x00;
                    // The field as now stored in the register, isolated with set_mask and shifted
                    // down to 0–3.
                    byte radioCurrentVal = (byte)(((byte)(DataReg.Value) & set_mask) >> bitLSB);
                    // The value the radios currently show. If no button is checked, it stays 0.
                    if (radioButton0.Checked)
                    {
                        newValue = 0x00;
                    }
                    else if (radioButton1.Checked)
                    {
                        newValue = 0x01;
                    }
                    else if (radioButton2.Checked)
                    {
                        newValue = 0x02;
                    }
                    else if (radioButton3.Checked)
                    {
                        newValue = 0x03;
                    }
                    // Nothing happens when the radios already show the stored field.
                    if (radioCurrentVal != newValue)
                    {
                        // Checking one button unchecks the others. Their CheckedChanged events
                        // meet the set flag and return, so the register is not written back.
                        if (radioCurrentVal == 0x00)
                            radioButton0.Checked = true;
                        else if (radioCurrentVal == 0x01)
                            radioButton1.Checked = true;
                        else if (radioCurrentVal == 0x02)
                            radioButton2.Checked = true;
                        else if (radioCurrentVal == 0x03)
                            radioButton3.Checked = true;
                        if (ValueChanged != null) 
                            ValueChanged(this, EventArgs.Empty);
                    }
                }
                else
                {
                    byte newValue = 0x00;
                    // In unbound mode the whole register is the field.
                    byte radioCurrentVal = (byte)DataReg.Value;
                    if (radioButton0.Checked)
                    {
                        newValue = 0x00;
                    }
                    else if (radioButton1.Checked)
                    {
                        newValue = 0x01;
                    }
                    else if (radioButton2.Checked)
                    {
                        newValue = 0x02;
                    }
                    else if (radioButton3.Checked)
                    {
                        newValue = 0x03;
                    }
                    if (radioCurrentVal != newValue)
                    {
                        if (radioCurrentVal == 0x00)
                            radioButton0.Checked = true;
                        else if (radioCurrentVal == 0x01)
                            radioButton1.Checked = true;
                        else if (radioCurrentVal == 0x02)
                            radioButton2.Checked = true;
                        else if (radioCurrentVal == 0x03)
                            radioButton3.Checked = true;
                        if (ValueChanged != null) 
                            ValueChanged(this, EventArgs.Empty);
                    }
                }
            }
            // Only the outermost call clears the flag, so a nested call cannot release it early.
            if (ResetFlag)
                OtherMethodHoldingEvents = false;
        }

        /// <summary>
        /// Handles CheckedChanged from all four buttons. It writes the checked button's value into
        /// the register, commits it in bound mode, and raises ValueChanged. A call that finds the
        /// register already equal to the checked button does nothing, so repeated events do not
        /// raise ValueChanged again.
        /// </summary>
        private void Radio2Bit_CheckChanged(object sender, EventArgs e)
        {
            bool ResetFlag = false;
            if (!OtherMethodHoldingEvents)
            {
                ResetFlag = true;
                OtherMethodHoldingEvents = true;
                if (dataRegBS != null)
                {
                    byte newValue = 0x00;
                    // The field as currently stored, extracted with the same mask and shift as the
                    // Value getter.
                    byte radioCurrentVal = (byte)(((byte)(DataReg.Value) & set_mask) >> bitLSB);
                    if (radioButton0.Checked)
                    {
                        newValue = 0x00;
                    }
                    else if (radioButton1.Checked)
                    {
                        newValue = 0x01;
                    }
                    else if (radioButton2.Checked)
                    {
                        newValue = 0x02;
                    }
                    else if (radioButton3.Checked)
                    {
                        newValue = 0x03;
                    }
                    if (radioCurrentVal != newValue)
                    {
                        radioCurrentVal = newValue;
                        // Read-modify-write: the other six bits are preserved. The resulting
                        // DataReg.ValueChanged meets the set flag and returns.
                        DataReg.Value = (byte)(((byte)(DataReg.Value) & clear_mask) | radioCurrentVal << bitLSB);
                        // Commits the edit on the binding source, since DataReg_ValueChanged,
                        // which would otherwise do this, was blocked by the flag.
                        dataRegBS.EndEdit();
                        if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
                    }
                }
                else
                {
                    byte newValue = 0x00;
                    byte radioCurrentVal = (byte)DataReg.Value;
                    if (radioButton0.Checked)
                    {
                        newValue = 0x00;
                    }
                    else if (radioButton1.Checked)
                    {
                        newValue = 0x01;
                    }
                    else if (radioButton2.Checked)
                    {
                        newValue = 0x02;
                    }
                    else if (radioButton3.Checked)
                    {
                        newValue = 0x03;
                    }
                    if (radioCurrentVal != newValue)
                    {
                        // In unbound mode the button value replaces the whole register.
                        DataReg.Value = newValue;
                        if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
                    }
                }
            }
            // Only the call that set the flag clears it.
            if (ResetFlag)
                OtherMethodHoldingEvents = false;
        }

        #endregion

 
    }
}
