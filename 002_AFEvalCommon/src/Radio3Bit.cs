/*
 * Shows a 3-bit field as eight radio buttons, one for each value 0 to 7, and keeps them in step
 * with a hidden NumericUpDown, DataReg, that stores the data. With no BindingSource, DataReg holds
 * the field value itself. Once DataRegBS is set, DataReg is bound to that source and holds a whole
 * byte register, and bits BitLSB to BitLSB+2 of that byte form the field. Two handlers carry
 * changes each way: a register change checks the matching button, and a button change writes its
 * number into the field, leaving the other register bits alone in bound mode. A shared flag stops
 * each handler's own writes from re-entering the other handler, and ValueChanged is raised from
 * whichever side changed the field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AFEval.Common
{
    /// <summary>
    /// Rule kept by both handlers: the checked button's number equals the field read from DataReg.
    /// When no button is checked, the scans treat the display as 0.
    /// </summary>
    public class Radio3Bit : UserControl
    {
        /// <summary>
        /// Null until DataRegBS is given a source. Whether it is null selects unbound or bound mode
        /// in every method, and the setter never sets it back to null.
        /// </summary>
        private BindingSource dataRegBS;
        /// <summary>
        /// Position of the field's lowest bit, 0 to 5 as the BitLSB setter enforces. Only the bound
        /// branches use it; unbound, DataReg holds the field unshifted.
        /// </summary>
        private byte bitLSB;
        /// <summary>
        /// Both masks start at the values BitLSB would compute for position 0, so a control whose
        /// BitLSB is never set uses bits 0 to 2. clear_mask is always the complement of set_mask.
        /// </summary>
        private byte clear_mask = 248;  // ~0x07
        private byte set_mask = 7;

        /// <summary>
        /// Re-entrancy guard shared by both change handlers. While one handler is working, the
        /// changes it makes to DataReg or to the buttons fire the other handler, which then returns
        /// without doing anything.
        /// </summary>
        private bool OtherMethodHoldingEvents = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton0;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        /// <summary>
        /// Holds the stored data. Maximum 255 lets it carry a whole register byte in bound mode. It
        /// is disabled, out of the tab order and moved off view, so only code and the binding
        /// change it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown DataReg;

        public Radio3Bit()
        {
            InitializeComponent();

            // DataReg is 20 pixels high, so y = -20 places it wholly above the visible area. It
            // stays a child control so it can carry the binding and its ValueChanged event.
            DataReg.Location = new Point(0, -20);
            // DataReg starts at 0, so checking button 0 makes the display match it. The
            // CheckChanged call this fires finds both field and button at 0 and writes nothing.
            radioButton0.Checked = true;
        }


        [Browsable(true)]
        [Category("RadioData")]
        [Description("The Bit location for the Radio Button Bit")]
        public byte Value
        {
            get
            {
                if (dataRegBS != null)
                {
                    // Masks the field out and shifts it down. Example: with BitLSB 3 (set_mask
                    // 0x38) and register 0xAB, 0xAB & 0x38 = 0x28, and shifting right by 3 gives
                    // 5.
                    return (byte)(((byte)(DataReg.Value) & set_mask) >> bitLSB);
                }
                else
                {
                    // Unbound, DataReg holds the field value directly.
                    return (byte)DataReg.Value;
                }
            }

            set
            {
                byte fieldValue;

                if (dataRegBS != null)
                {
                    fieldValue = (byte)(((byte)(DataReg.Value) & set_mask) >> bitLSB);
                    // Values above 7 are dropped without error. A value equal to the current field
                    // writes nothing, so no event fires for it.
                    if (((value >= 0) && (value <= 7)) && (value != fieldValue))
                    {
                        fieldValue = value;
                        // Keeps the register's other bits and puts the new field in place.
                        // Example: with BitLSB 3, register 0xAB and value 2, 0xAB & 0xC7 = 0x83,
                        // then OR with 2 << 3 = 0x10 gives 0x93. This write fires
                        // DataReg_ValueChanged, which checks the button and raises ValueChanged.
                        DataReg.Value = (byte)(((byte)DataReg.Value & clear_mask) | (fieldValue << bitLSB));
                    }
                }
                else
                {
                    fieldValue = (byte)DataReg.Value;
                    if (((value >= 0) && (value <= 7)) && (value != fieldValue))
                    {                        
                        // The write fires DataReg_ValueChanged, which moves the check to the new
                        // button and raises ValueChanged.
                        DataReg.Value = value;
                    }
                }
            }
        }

        [Category("RadioData")]
        [Browsable(false)]
        [Description("The BindingSource for the Data Register")]
        public BindingSource DataRegBS
        {
            set
            {
                // A null source is ignored, so once bound the control cannot return to unbound
                // mode through this property.
                if (value != null)
                {
                    dataRegBS = value;
                    // Clearing first lets a new source replace the old one without a second
                    // binding on DataReg.Value.
                    DataReg.DataBindings.Clear();
                    // Binds DataReg.Value to the source's "value" member with formatting on, and
                    // pushes each change back at once (OnPropertyChanged). Any value the binding
                    // later writes to DataReg reaches the buttons through DataReg_ValueChanged.
                    DataReg.DataBindings.Add("Value", dataRegBS, "value", true, DataSourceUpdateMode.OnPropertyChanged);
                }
            }

            get
            {
                if (dataRegBS != null)
                {
                    return dataRegBS;
                }
                else
                    return null;
            }
        }


        [Browsable(true)]
        [Category("RadioData")]
        [Description("The LSB Bit location for the 3 Bit field in the storage register")]
        public byte BitLSB
        {
            set
            {
                // Only 0 to 5 is accepted, so the three bits BitLSB to BitLSB+2 stay inside one
                // byte. Other values leave the old position and masks unchanged.
                if ((value >= 0) && (value <= 5))
                {
                    bitLSB = value;
                    
                    // Example: with BitLSB 5, set_mask = 0x07 << 5 = 0xE0 and clear_mask = 0x1F.
                    // The buttons are not re-read here; they follow the new position on the next
                    // change of DataReg.
                    set_mask = (byte)(0x7 << bitLSB);
                    clear_mask = (byte)(~set_mask);
                }
            }

            get
            {
                return bitLSB;
            }
        }




        /// <summary>
        /// Register-to-buttons path, run on every change of DataReg.Value, whether from the Value
        /// setter, the binding or the button handler. When the guard is free, it reads the field,
        /// checks the matching button if the display differs, and raises ValueChanged. A change
        /// that leaves the field's bits untouched raises nothing.
        /// </summary>
        private void DataReg_ValueChanged(object sender, EventArgs e)
        {
            // Records whether this call took the guard, so that only the outermost call releases
            // it.
            bool ResetFlag = false;

            if (!OtherMethodHoldingEvents)
            {
                ResetFlag = true;
                // Set before any button is changed, so the CheckChanged calls fired by the checks
                // below return without writing DataReg back.
                OtherMethodHoldingEvents = true;

                if (dataRegBS != null)
                {
                    // Commits any pending edit in the BindingSource to its current item before the
                    // field is read.
                    dataRegBS.EndEdit();

                    // Defaults to 0, so with no button checked the display counts as value 0.
                    byte buttonValue = 0;
                    byte fieldValue = (byte)(((byte)(DataReg.Value) & set_mask) >> bitLSB);

                    // Takes the first checked button in order 0 to 7. Radio buttons sharing a
                    // parent keep at most one checked, so the order matters only for that default.
                    if (radioButton0.Checked)
                        buttonValue = 0;
                    else if (radioButton1.Checked)
                        buttonValue = 1;
                    else if (radioButton2.Checked)
                        buttonValue = 2;
                    else if (radioButton3.Checked)
                        buttonValue = 3;
                    else if (radioButton4.Checked)
                        buttonValue = 4;
                    else if (radioButton5.Checked)
                        buttonValue = 5;
                    else if (radioButton6.Checked)
                        buttonValue = 6;
                    else if (radioButton7.Checked)
                        buttonValue = 7;

                    // Only a real difference moves the check and raises the event. A register
                    // write that touches only bits outside the field changes nothing here.
                    if (fieldValue != buttonValue)
                    {
                        // Checking a button unchecks the previously checked sibling automatically.
                        // The guard absorbs the CheckChanged events that both buttons fire.
                        if (fieldValue == 0)
                            radioButton0.Checked = true;
                        else if (fieldValue == 1)
                            radioButton1.Checked = true;
                        else if (fieldValue == 2)
                            radioButton2.Checked = true;
                        else if (fieldValue == 3)
                            radioButton3.Checked = true;
                        else if (fieldValue == 4)
                            radioButton4.Checked = true;
                        else if (fieldValue == 5)
                            radioButton5.Checked = true;
                        else if (fieldValue == 6)
                            radioButton6.Checked = true;
                        else if (fieldValue == 7)
                            radioButton7.Checked = true;

                        // Raised after the buttons already show the new field, so a subscriber
                        // that reads Value or the buttons sees them agree.
                        if (ValueChanged != null)
                            ValueChanged(this, EventArgs.Empty);

                    }
                }
                else
                {
                    byte buttonValue = 0;
                    // In unbound mode DataReg is written only with 0..7, by the Value setter and
                    // the button handler, so fieldValue always matches one button.
                    byte fieldValue = (byte)(DataReg.Value);

                    if (radioButton0.Checked)
                        buttonValue = 0;
                    else if (radioButton1.Checked)
                        buttonValue = 1;
                    else if (radioButton2.Checked)
                        buttonValue = 2;
                    else if (radioButton3.Checked)
                        buttonValue = 3;
                    else if (radioButton4.Checked)
                        buttonValue = 4;
                    else if (radioButton5.Checked)
                        buttonValue = 5;
                    else if (radioButton6.Checked)
                        buttonValue = 6;
                    else if (radioButton7.Checked)
                        buttonValue = 7;

                    // Same matching as the bound branch, but against the raw DataReg value.
                    if (fieldValue != buttonValue)
                    {
                        if (fieldValue == 0)
                            radioButton0.Checked = true;
                        else if (fieldValue == 1)
                            radioButton1.Checked = true;
                        else if (fieldValue == 2)
                            radioButton2.Checked = true;
                        else if (fieldValue == 3)
                            radioButton3.Checked = true;
                        else if (fieldValue == 4)
                            radioButton4.Checked = true;
                        else if (fieldValue == 5)
                            radioButton5.Checked = true;
                        else if (fieldValue == 6)
                            radioButton6.Checked = true;
                        else if (fieldValue == 7)
                            radioButton7.Checked = true;

                        if (ValueChanged != null)
                            ValueChanged(this, EventArgs.Empty);
                    }

                }
            }

            // Released only by the call that took the guard, so a nested call never clears it
            // while the outer call is still working.
            if (ResetFlag)
                OtherMethodHoldingEvents = false;
        }

        /// <summary>
        /// Buttons-to-register path, wired to CheckedChanged on all eight buttons, so it runs for a
        /// button being cleared as well as one being set. When the guard is free, it compares the
        /// checked button with the field. If they differ, it writes the button's number into
        /// DataReg and raises ValueChanged.
        /// </summary>
        private void Radio3Bit_CheckChanged(object sender, EventArgs e)
        {
            bool ResetFlag = false;

            if (!OtherMethodHoldingEvents)
            {
                ResetFlag = true;
                // Held while DataReg is written below, so the DataReg_ValueChanged call that the
                // write fires returns at once instead of re-checking buttons.
                OtherMethodHoldingEvents = true;

                if (dataRegBS != null)
                {
                    byte buttonValue = 0;
                    byte fieldValue = (byte)(((byte)(DataReg.Value) & set_mask) >> bitLSB);

                    if (radioButton0.Checked)
                        buttonValue = 0;
                    else if (radioButton1.Checked)
                        buttonValue = 1;
                    else if (radioButton2.Checked)
                        buttonValue = 2;
                    else if (radioButton3.Checked)
                        buttonValue = 3;
                    else if (radioButton4.Checked)
                        buttonValue = 4;
                    else if (radioButton5.Checked)
                        buttonValue = 5;
                    else if (radioButton6.Checked)
                        buttonValue = 6;
                    else if (radioButton7.Checked)
                        buttonValue = 7;

                    // Equal values mean the display and the register already agree, as when the
                    // constructor checks button 0 on a zero register.
                    if (fieldValue != buttonValue)
                    {
                        fieldValue = buttonValue;
                        // Same merge as the Value setter. Example: with BitLSB 0, register 0xF2
                        // and button 5, 0xF2 & 0xF8 = 0xF0, then OR with 5 gives 0xF5.
                        DataReg.Value = (byte)(((byte)DataReg.Value & clear_mask) | (fieldValue << bitLSB));
                        // The guard blocks DataReg_ValueChanged, and with it that method's
                        // EndEdit, for this write, so this call commits the edit to the source
                        // itself.
                        dataRegBS.EndEdit();

                        if (ValueChanged != null)
                            ValueChanged(this, EventArgs.Empty);
                    }
                }
                else
                {
                    byte buttonValue = 0;
                    byte fieldValue = (byte)(DataReg.Value);

                    if (radioButton0.Checked)
                        buttonValue = 0;
                    else if (radioButton1.Checked)
                        buttonValue = 1;
                    else if (radioButton2.Checked)
                        buttonValue = 2;
                    else if (radioButton3.Checked)
                        buttonValue = 3;
                    else if (radioButton4.Checked)
                        buttonValue = 4;
                    else if (radioButton5.Checked)
                        buttonValue = 5;
                    else if (radioButton6.Checked)
                        buttonValue = 6;
                    else if (radioButton7.Checked)
                        buttonValue = 7;

                    if (fieldValue != buttonValue)
                    {
                        // Unbound, the button number becomes DataReg's whole value. This is what
                        // keeps it within 0 to 7.
                        DataReg.Value = buttonValue;

                        if (ValueChanged != null)
                            ValueChanged(this, EventArgs.Empty);
                    }
                }
            }

            if (ResetFlag)
                OtherMethodHoldingEvents = false;

        }



        /// <summary>
        /// Names
        /// </summary>
        [Category("RadioName")]
        [Browsable(true)]
        [Description("The Group Name for this Radio Button Control")]
        public string GroupName
        {
            get
            {
                // The group title is only the label text and has no effect on the value.
                return label1.Text;
            }

            set
            {
                label1.Text = value;
            }
        }

        [Category("RadioName")]
        [Browsable(true)]
        [Description("The name for the value 0 Radio Button")]
        public string Radio0Name
        {
            get
            {
                // Radio0Name to Radio7Name set captions only. Button N always stands for value N
                // whatever its text, and the default captions give N as three binary digits.
                return radioButton0.Text;
            }

            set
            {
                radioButton0.Text = value;
            }
        }

        [Browsable(true)]
        [Category("RadioName")]
        [Description("The name for the value 1 Radio Button")]
        public string Radio1Name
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

        [Browsable(true)]
        [Category("RadioName")]
        [Description("The name for the value 2 Radio Button")]
        public string Radio2Name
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

        [Category("RadioName")]
        [Browsable(true)]
        [Description("The name for the value 3 Radio Button")]
        public string Radio3Name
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

        [Browsable(true)]
        [Category("RadioName")]
        [Description("The name for the value 4 Radio Button")]
        public string Radio4Name
        {
            get
            {
                return radioButton4.Text;
            }

            set
            {
                radioButton4.Text = value;
            }
        }

        [Category("RadioName")]
        [Browsable(true)]
        [Description("The name for the value 5 Radio Button")]
        public string Radio5Name
        {
            get
            {
                return radioButton5.Text;
            }

            set
            {
                radioButton5.Text = value;
            }
        }

        [Browsable(true)]
        [Category("RadioName")]
        [Description("The name for the value 6 Radio Button")]
        public string Radio6Name
        {
            get
            {
                return radioButton6.Text;
            }

            set
            {
                radioButton6.Text = value;
            }
        }

        [Category("RadioName")]
        [Browsable(true)]
        [Description("The name for the value 7 Radio Button")]
        public string Radio7Name
        {
            get
            {
                return radioButton7.Text;
            }

            set
            {
                radioButton7.Text = value;
            }
        }


        /// <summary>
        /// Enable
        /// </summary>
        [Category("RadioEnable")]
        [Browsable(true)]
        [Description("Enable/Disable Radio Button 0")]
        public bool Radio0Enabled
        {
            get
            {
                // Disabling a button stops the user from picking it, but Value or a register
                // change can still select that number, and the handler then checks the disabled
                // button to show it.
                return radioButton0.Enabled;
            }

            set
            {
                radioButton0.Enabled = value;
            }
        }

        [Browsable(true)]
        [Category("RadioEnable")]
        [Description("Enable/Disable Radio Button 1")]
        public bool Radio1Enabled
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

        [Browsable(true)]
        [Category("RadioEnable")]
        [Description("Enable/Disable Radio Button 2")]
        public bool Radio2Enabled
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

        [Browsable(true)]
        [Category("RadioEnable")]
        [Description("Enable/Disable Radio Button 3")]
        public bool Radio3Enabled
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

        [Browsable(true)]
        [Category("RadioEnable")]
        [Description("Enable/Disable Radio Button 4")]
        public bool Radio4Enabled
        {
            get
            {
                return radioButton4.Enabled;
            }

            set
            {
                radioButton4.Enabled = value;
            }
        }

        [Browsable(true)]
        [Category("RadioEnable")]
        [Description("Enable/Disable Radio Button 5")]
        public bool Radio5Enabled
        {
            get
            {
                return radioButton5.Enabled;
            }

            set
            {
                radioButton5.Enabled = value;
            }
        }

        [Browsable(true)]
        [Category("RadioEnable")]
        [Description("Enable/Disable Radio Button 6")]
        public bool Radio6Enabled
        {
            get
            {
                return radioButton6.Enabled;
            }

            set
            {
                radioButton6.Enabled = value;
            }
        }

        [Browsable(true)]
        [Category("RadioEnable")]
        [Description("Enable/Disable Radio Button 7")]
        public bool Radio7Enabled
        {
            get
            {
                return radioButton7.Enabled;
            }

            set
            {
                radioButton7.Enabled = value;
            }
        }

        /// <summary>
        /// Visible
        /// </summary>
        [Category("RadioVisible")]
        [Browsable(true)]
        [Description("Visible property for the Radio Button Group Name")]
        public bool GroupNameVisible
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

        [Browsable(true)]
        [Category("RadioVisible")]
        [Description("Visible property for Radio Button 0")]
        public bool Radio0Visible
        {
            get
            {
                // As with Enabled, hiding a button leaves its number reachable through Value and
                // the register. The handlers still check it, just out of sight.
                return radioButton0.Visible;
            }

            set
            {
                radioButton0.Visible = value;
            }
        }

        [Browsable(true)]
        [Category("RadioVisible")]
        [Description("Visible property for Radio Button 1")]
        public bool Radio1Visible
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

        [Category("RadioVisible")]
        [Browsable(true)]
        [Description("Visible property for Radio Button 2")]
        public bool Radio2Visible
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

        [Browsable(true)]
        [Category("RadioVisible")]
        [Description("Visible property for Radio Button 3")]
        public bool Radio3Visible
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

        [Browsable(true)]
        [Category("RadioVisible")]
        [Description("Visible property for Radio Button 4")]
        public bool Radio4Visible
        {
            get
            {
                return radioButton4.Visible;
            }

            set
            {
                radioButton4.Visible = value;
            }
        }

        [Browsable(true)]
        [Category("RadioVisible")]
        [Description("Visible property for Radio Button 5")]
        public bool Radio5Visible
        {
            get
            {
                return radioButton5.Visible;
            }

            set
            {
                radioButton5.Visible = value;
            }
        }

        [Browsable(true)]
        [Category("RadioVisible")]
        [Description("Visible property for Radio Button 6")]
        public bool Radio6Visible
        {
            get
            {
                return radioButton6.Visible;
            }

            set
            {
                radioButton6.Visible = value;
            }
        }

        [Browsable(true)]
        [Category("RadioVisible")]
        [Description("Visible property for Radio Button 7")]
        public bool Radio7Visible
        {
            get
            {
                return radioButton7.Visible;
            }

            set
            {
                radioButton7.Visible = value;
            }
        }

        /// <summary>
        /// Appearance
        /// </summary>
        [Category("RadioAppearance")]
        [Browsable(true)]
        [Description("Appearance of the Radio Button Control buttons")]
        public Appearance RadioAppearance
        {
            get
            {
                // Reports button 0's Appearance and relies on the setter giving all eight buttons
                // the same value.
                return radioButton0.Appearance;
            }

            set
            {
                radioButton0.Appearance = value;
                radioButton1.Appearance = value;
                radioButton2.Appearance = value;
                radioButton3.Appearance = value;
                radioButton4.Appearance = value;
                radioButton5.Appearance = value;
                radioButton6.Appearance = value;
                radioButton7.Appearance = value;

                // Push-button style centres the captions; the normal radio style aligns them left
                // beside the circle.
                if (radioButton0.Appearance == Appearance.Button)
                {
                    radioButton0.TextAlign = ContentAlignment.MiddleCenter;
                    radioButton1.TextAlign = ContentAlignment.MiddleCenter;
                    radioButton2.TextAlign = ContentAlignment.MiddleCenter;
                    radioButton3.TextAlign = ContentAlignment.MiddleCenter;
                    radioButton4.TextAlign = ContentAlignment.MiddleCenter;
                    radioButton5.TextAlign = ContentAlignment.MiddleCenter;
                    radioButton6.TextAlign = ContentAlignment.MiddleCenter;
                    radioButton7.TextAlign = ContentAlignment.MiddleCenter;
                }
                else
                {
                    radioButton0.TextAlign = ContentAlignment.MiddleLeft;
                    radioButton1.TextAlign = ContentAlignment.MiddleLeft;
                    radioButton2.TextAlign = ContentAlignment.MiddleLeft;
                    radioButton3.TextAlign = ContentAlignment.MiddleLeft;
                    radioButton4.TextAlign = ContentAlignment.MiddleLeft;
                    radioButton5.TextAlign = ContentAlignment.MiddleLeft;
                    radioButton6.TextAlign = ContentAlignment.MiddleLeft;
                    radioButton7.TextAlign = ContentAlignment.MiddleLeft;
                }
            }
        }

        [Browsable(true)]
        [Category("RadioAppearance")]
        [Description("Border Style of the Radio Button Control")]
        public BorderStyle RadioBorderStyle
        {
            get
            {
                // Wraps the control's own BorderStyle, which InitializeComponent sets to Fixed3D.
                return BorderStyle;
            }

            set
            {
                BorderStyle = value;
            }
        }


        /// <summary>
        /// Location
        /// </summary>
        [Category("RadioLocation")]
        [Browsable(true)]
        [Description("Location of the Radio Button Control Group Name")]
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

        [Category("RadioLocation")]
        [Browsable(true)]
        [Description("Location of the value 0 Radio Button")]
        public Point Radio0Location
        {
            get
            {
                // Radio0Location to Radio7Location move single buttons. The designer layout puts
                // buttons 0 to 3 in a column at x 3 and buttons 4 to 7 at x 131, spaced 20 pixels
                // apart from y 22.
                return radioButton0.Location;
            }

            set
            {
                radioButton0.Location = value;
            }
        }

        [Browsable(true)]
        [Category("RadioLocation")]
        [Description("Location of the value 1 Radio Button")]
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

        [Category("RadioLocation")]
        [Browsable(true)]
        [Description("Location of the value 2 Radio Button")]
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

        [Category("RadioLocation")]
        [Browsable(true)]
        [Description("Location of the value 3 Radio Button")]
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

        [Category("RadioLocation")]
        [Browsable(true)]
        [Description("Location of the value 4 Radio Button")]
        public Point Radio4Location
        {
            get
            {
                return radioButton4.Location;
            }

            set
            {
                radioButton4.Location = value;
            }
        }

        [Browsable(true)]
        [Category("RadioLocation")]
        [Description("Location of the value 5 Radio Button")]
        public Point Radio5Location
        {
            get
            {
                return radioButton5.Location;
            }

            set
            {
                radioButton5.Location = value;
            }
        }

        [Category("RadioLocation")]
        [Browsable(true)]
        [Description("Location of the value 6 Radio Button")]
        public Point Radio6Location
        {
            get
            {
                return radioButton6.Location;
            }

            set
            {
                radioButton6.Location = value;
            }
        }

        [Category("RadioLocation")]
        [Browsable(true)]
        [Description("Location of the value 7 Radio Button")]
        public Point Radio7Location
        {
            get
            {
                return radioButton7.Location;
            }

            set
            {
                radioButton7.Location = value;
            }
        }


        /// <summary>
        /// Size
        /// </summary>
        [Browsable(true)]
        [Category("RadioSize")]
        [Description("Size of the Radio Buttons")]
        public Size RadioSize
        {
            get
            {
                // Read from button 0; the setter sizes all eight buttons alike.
                return radioButton0.Size;
            }

            set
            {
                radioButton0.Size = value;
                radioButton1.Size = value;
                radioButton2.Size = value;
                radioButton3.Size = value;
                radioButton4.Size = value;
                radioButton5.Size = value;
                radioButton6.Size = value;
                radioButton7.Size = value;
            }
        }

        [Category("RadioSize")]
        [Browsable(true)]
        [Description("AutoSize property of the Radio Button Group Name")]
        public bool GroupNameAutoSize
        {
            get
            {
                // With AutoSize on, which is the designer default, the label sizes itself to its
                // text, so a size set through GroupNameSize can be replaced by the label's own
                // sizing.
                return label1.AutoSize;
            }

            set
            {
                label1.AutoSize = value;
            }
        }

        [Category("RadioSize")]
        [Browsable(true)]
        [Description("Size of the Radio Button Group Name")]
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




        /// <summary>
        /// Raised by the two change handlers when the 3-bit field changes from either side, once
        /// the buttons and DataReg agree. It is not raised for register changes outside the field,
        /// nor for Value writes that are rejected or equal to the current field.
        /// </summary>
        public event System.EventHandler ValueChanged = null;

        /// <summary>
        /// Disposes the designer component container when disposing from code; the base class
        /// handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: eight 43x17 buttons in two columns share one CheckedChanged
        /// handler, and DataReg is disabled and out of the tab order. BeginInit and EndInit around
        /// DataReg defer its setup until all of its properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton0 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.DataReg = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.DataReg)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Group Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(3, 82);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(43, 17);
            this.radioButton3.TabIndex = 4;
            this.radioButton3.Text = "011";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.Radio3Bit_CheckChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(3, 62);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(43, 17);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Text = "010";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.Radio3Bit_CheckChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(3, 42);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(43, 17);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.Text = "001";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.Radio3Bit_CheckChanged);
            // 
            // radioButton0
            // 
            this.radioButton0.Location = new System.Drawing.Point(3, 22);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new System.Drawing.Size(43, 17);
            this.radioButton0.TabIndex = 1;
            this.radioButton0.Text = "000";
            this.radioButton0.CheckedChanged += new System.EventHandler(this.Radio3Bit_CheckChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(131, 22);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(43, 17);
            this.radioButton4.TabIndex = 5;
            this.radioButton4.Text = "100";
            this.radioButton4.CheckedChanged += new System.EventHandler(this.Radio3Bit_CheckChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(131, 42);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(43, 17);
            this.radioButton5.TabIndex = 6;
            this.radioButton5.Text = "101";
            this.radioButton5.CheckedChanged += new System.EventHandler(this.Radio3Bit_CheckChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(131, 62);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(43, 17);
            this.radioButton6.TabIndex = 7;
            this.radioButton6.Text = "110";
            this.radioButton6.CheckedChanged += new System.EventHandler(this.Radio3Bit_CheckChanged);
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(131, 82);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(43, 17);
            this.radioButton7.TabIndex = 8;
            this.radioButton7.Text = "111";
            this.radioButton7.CheckedChanged += new System.EventHandler(this.Radio3Bit_CheckChanged);
            // 
            // DataReg
            // 
            this.DataReg.Enabled = false;
            this.DataReg.Location = new System.Drawing.Point(105, 45);
            this.DataReg.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DataReg.Name = "DataReg";
            this.DataReg.Size = new System.Drawing.Size(46, 20);
            this.DataReg.TabIndex = 53;
            this.DataReg.TabStop = false;
            this.DataReg.ValueChanged += new System.EventHandler(this.DataReg_ValueChanged);
            // 
            // Radio3Bit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.DataReg);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButton7);
            this.Controls.Add(this.radioButton6);
            this.Controls.Add(this.radioButton5);
            this.Controls.Add(this.radioButton4);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton0);
            this.Name = "Radio3Bit";
            this.Size = new System.Drawing.Size(256, 110);
            ((System.ComponentModel.ISupportInitialize)(this.DataReg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
