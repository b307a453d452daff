/*
 * Presents sixteen radio buttons as a picker for a byte value from 0 to 15, under an editable
 * caption. A click flows through Radio4Bit_CheckChanged, which turns the checked button back into
 * a number in RadioValue. Code that sets Value goes the other way: it stores the number first,
 * then checks the matching button through Radio4Bit_ValueChanged. Both paths share RadioValue and
 * raise ValueChanged only when that number changes. The remaining properties pass through to each
 * button's or the caption's text, enabled state, visibility, location, size and appearance, so a
 * form can relabel or rearrange the grid without touching the value logic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AFEval.Common
{
    public partial class Radio4bit : UserControl
    {
        /// <summary>
        /// InitializeComponent leaves every button unchecked. So until a button is clicked or Value
        /// is set, Value reads 0 from the field's default while the grid shows no selection.
        /// </summary>
        public Radio4bit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every button's CheckedChanged is wired here, so this runs for the button losing its
        /// check and again for the one gaining it. ValueChanged is raised only on the run that
        /// changes RadioValue, so one click that moves the selection notifies listeners once.
        /// </summary>
        private void Radio4Bit_CheckChanged(object sender, EventArgs e)
        {
            // Captured before the scan so that the test at the end can tell whether this run moved
            // the value.
            byte oldValue = RadioValue;
            // The chain scans buttons 0 to 15 and stops at the first checked one. All sixteen
            // buttons share this control as their container, so WinForms keeps at most one of them
            // checked. If none is checked, no branch runs, RadioValue keeps its previous number
            // and no event follows.
            if (radioButton0.Checked == true)
            {
                RadioValue = 0;
            }
            else if (radioButton1.Checked == true)
            {
                RadioValue = 1;
            }
            else if (radioButton2.Checked == true)
            {
                RadioValue = 2;
            }
            else if (radioButton3.Checked == true)
            {
                RadioValue = 3;
            }
            else if (radioButton4.Checked == true)
            {
                RadioValue = 4;
            }
            else if (radioButton5.Checked == true)
            {
                // The number comes from the field, not from the caption. For example, radioButton5
                // yields 5 whether its Text is the designer's "101" or anything set through
                // Radio5Name.
                RadioValue = 5;
            }
            else if (radioButton6.Checked == true)
            {
                RadioValue = 6;
            }
            else if (radioButton7.Checked == true)
            {
                RadioValue = 7;
            }
            else if (radioButton8.Checked == true)
            {
                RadioValue = 8;
            }
            else if (radioButton9.Checked == true)
            {
                RadioValue = 9;
            }
            else if (radioButton10.Checked == true)
            {
                RadioValue = 10;
            }
            else if (radioButton11.Checked == true)
            {
                RadioValue = 11;
            }
            else if (radioButton12.Checked == true)
            {
                RadioValue = 12;
            }
            else if (radioButton13.Checked == true)
            {
                RadioValue = 13;
            }
            else if (radioButton14.Checked == true)
            {
                RadioValue = 14;
            }
            else if (radioButton15.Checked == true)
            {
                RadioValue = 15;
            }
            // Like the Value setter, this notifies only when RadioValue changed.
            if (oldValue != RadioValue && ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        // (Radio4Bit_ValueChanged) handles what to do when the "value" changes
        //////////////////////////////////////////////////////////////////////////////////////////
        private void Radio4Bit_ValueChanged()
        {
            // This is the inverse of the chain in Radio4Bit_CheckChanged: it checks the one button
            // whose index equals RadioValue, and WinForms then unchecks the previously checked
            // sibling. A byte from 16 to 255 matches no branch, so the grid keeps showing the
            // earlier selection while Value reports the new number. For example, setting Value to
            // 20 after 3 leaves radioButton3 checked and Value at 20.
            if (RadioValue == 0) { radioButton0.Checked = true; }
            else if (RadioValue == 1) { radioButton1.Checked = true; }
            else if (RadioValue == 2) { radioButton2.Checked = true; }
            else if (RadioValue == 3) { radioButton3.Checked = true; }
            else if (RadioValue == 4) { radioButton4.Checked = true; }
            else if (RadioValue == 5) { radioButton5.Checked = true; }
            else if (RadioValue == 6) { radioButton6.Checked = true; }
            else if (RadioValue == 7) { radioButton7.Checked = true; }
            else if (RadioValue == 8) { radioButton8.Checked = true; }
            else if (RadioValue == 9) { radioButton9.Checked = true; }
            else if (RadioValue == 10) { radioButton10.Checked = true; }
            else if (RadioValue == 11) { radioButton11.Checked = true; }
            else if (RadioValue == 12) { radioButton12.Checked = true; }
            else if (RadioValue == 13) { radioButton13.Checked = true; }
            else if (RadioValue == 14) { radioButton14.Checked = true; }
            else if (RadioValue == 15) { radioButton15.Checked = true; }
        }

        /// <summary>
        /// Holds the current selection for both the click path and the Value path. As a byte it can
        /// hold 0 to 255, though only 0 to 15 have buttons.
        /// </summary>
        private byte RadioValue;
        /// <summary>
        /// Raised with this control as sender and empty arguments whenever a click or the Value
        /// setter changes RadioValue. Handlers run synchronously inside that click or that
        /// assignment.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Reading returns the stored number, which lies outside 0 to 15 if such a number was
        /// assigned.
        /// </summary>
        public byte Value
        {
            get { return RadioValue; }
            set
            {
                // Saved before the field is overwritten so the comparison below still sees the
                // previous number.
                byte oldValue = RadioValue;
                // Must come before Radio4Bit_ValueChanged, which reads RadioValue to choose the
                // button to check.
                RadioValue = value;
                // Checking a button here re-enters Radio4Bit_CheckChanged, which finds RadioValue
                // already set and raises nothing, so a changed Value reaches listeners once, from
                // the line below.
                Radio4Bit_ValueChanged();
                // Assigning the current value again raises nothing. For example, Value = 7 while
                // it is already 7 sets Checked on an already checked radioButton7, which fires no
                // CheckedChanged, and this test then skips the event.
                if (oldValue != value) if (ValueChanged != null) ValueChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// Caption text of the label above the grid. It plays no part in the value logic.
        /// </summary>
        public string GroupName
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        /// <summary>
        /// The designer captions spell each index in binary, three digits for 0 to 7 and four for 8
        /// to 15. Replacing them here changes only what the button shows, not which number a click
        /// produces.
        /// </summary>
        public string Radio0Name
        {
            get { return radioButton0.Text; }
            set { radioButton0.Text = value; }
        }
        public string Radio1Name
        {
            get { return radioButton1.Text; }
            set { radioButton1.Text = value; }
        }
        public string Radio2Name
        {
            get { return radioButton2.Text; }
            set { radioButton2.Text = value; }
        }
        public string Radio3Name
        {
            get { return radioButton3.Text; }
            set { radioButton3.Text = value; }
        }
        public string Radio4Name
        {
            get { return radioButton4.Text; }
            set { radioButton4.Text = value; }
        }
        public string Radio5Name
        {
            get { return radioButton5.Text; }
            set { radioButton5.Text = value; }
        }
        public string Radio6Name
        {
            get { return radioButton6.Text; }
            set { radioButton6.Text = value; }
        }
        public string Radio7Name
        {
            get { return radioButton7.Text; }
            set { radioButton7.Text = value; }
        }
        public string Radio8Name
        {
            get { return radioButton8.Text; }
            set { radioButton8.Text = value; }
        }
        public string Radio9Name
        {
            get { return radioButton9.Text; }
            set { radioButton9.Text = value; }
        }
        public string Radio10Name
        {
            get { return radioButton10.Text; }
            set { radioButton10.Text = value; }
        }
        public string Radio11Name
        {
            get { return radioButton11.Text; }
            set { radioButton11.Text = value; }
        }
        public string Radio12Name
        {
            get { return radioButton12.Text; }
            set { radioButton12.Text = value; }
        }
        public string Radio13Name
        {
            get { return radioButton13.Text; }
            set { radioButton13.Text = value; }
        }
        public string Radio14Name
        {
            get { return radioButton14.Text; }
            set { radioButton14.Text = value; }
        }
        public string Radio15Name
        {
            get { return radioButton15.Text; }
            set { radioButton15.Text = value; }
        }

        /// <summary>
        /// A disabled button ignores clicks, but Radio4Bit_ValueChanged sets Checked directly, so
        /// assigning Value still selects it.
        /// </summary>
        public bool Radio0Enabled
        {
            get { return radioButton0.Enabled; }
            set { radioButton0.Enabled = value; }
        }
        public bool Radio1Enabled
        {
            get { return radioButton1.Enabled; }
            set { radioButton1.Enabled = value; }
        }
        public bool Radio2Enabled
        {
            get { return radioButton2.Enabled; }
            set { radioButton2.Enabled = value; }
        }
        public bool Radio3Enabled
        {
            get { return radioButton3.Enabled; }
            set { radioButton3.Enabled = value; }
        }
        public bool Radio4Enabled
        {
            get { return radioButton4.Enabled; }
            set { radioButton4.Enabled = value; }
        }
        public bool Radio5Enabled
        {
            get { return radioButton5.Enabled; }
            set { radioButton5.Enabled = value; }
        }
        public bool Radio6Enabled
        {
            get { return radioButton6.Enabled; }
            set { radioButton6.Enabled = value; }
        }
        public bool Radio7Enabled
        {
            get { return radioButton7.Enabled; }
            set { radioButton7.Enabled = value; }
        }
        public bool Radio8Enabled
        {
            get { return radioButton8.Enabled; }
            set { radioButton8.Enabled = value; }
        }
        public bool Radio9Enabled
        {
            get { return radioButton9.Enabled; }
            set { radioButton9.Enabled = value; }
        }
        public bool Radio10Enabled
        {
            get { return radioButton10.Enabled; }
            set { radioButton10.Enabled = value; }
        }
        public bool Radio11Enabled
        {
            get { return radioButton11.Enabled; }
            set { radioButton11.Enabled = value; }
        }
        public bool Radio12Enabled
        {
            get { return radioButton12.Enabled; }
            set { radioButton12.Enabled = value; }
        }
        public bool Radio13Enabled
        {
            get { return radioButton13.Enabled; }
            set { radioButton13.Enabled = value; }
        }
        public bool Radio14Enabled
        {
            get { return radioButton14.Enabled; }
            set { radioButton14.Enabled = value; }
        }
        public bool Radio15Enabled
        {
            get { return radioButton15.Enabled; }
            set { radioButton15.Enabled = value; }
        }

        /// <summary>
        /// Hiding a checked button leaves RadioValue unchanged, so Value keeps reporting that
        /// number while no visible button shows it.
        /// </summary>
        public bool Radio0Visible
        {
            get { return radioButton0.Visible; }
            set { radioButton0.Visible = value; }
        }
        public bool Radio1Visible
        {
            get { return radioButton1.Visible; }
            set { radioButton1.Visible = value; }
        }
        public bool Radio2Visible
        {
            get { return radioButton2.Visible; }
            set { radioButton2.Visible = value; }
        }
        public bool Radio3Visible
        {
            get { return radioButton3.Visible; }
            set { radioButton3.Visible = value; }
        }
        public bool Radio4Visible
        {
            get { return radioButton4.Visible; }
            set { radioButton4.Visible = value; }
        }
        public bool Radio5Visible
        {
            get { return radioButton5.Visible; }
            set { radioButton5.Visible = value; }
        }
        public bool Radio6Visible
        {
            get { return radioButton6.Visible; }
            set { radioButton6.Visible = value; }
        }
        public bool Radio7Visible
        {
            get { return radioButton7.Visible; }
            set { radioButton7.Visible = value; }
        }
        public bool Radio8Visible
        {
            get { return radioButton8.Visible; }
            set { radioButton8.Visible = value; }
        }
        public bool Radio9Visible
        {
            get { return radioButton9.Visible; }
            set { radioButton9.Visible = value; }
        }
        public bool Radio10Visible
        {
            get { return radioButton10.Visible; }
            set { radioButton10.Visible = value; }
        }
        public bool Radio11Visible
        {
            get { return radioButton11.Visible; }
            set { radioButton11.Visible = value; }
        }
        public bool Radio12Visible
        {
            get { return radioButton12.Visible; }
            set { radioButton12.Visible = value; }
        }
        public bool Radio13Visible
        {
            get { return radioButton13.Visible; }
            set { radioButton13.Visible = value; }
        }
        public bool Radio14Visible
        {
            get { return radioButton14.Visible; }
            set { radioButton14.Visible = value; }
        }
        public bool Radio15Visible
        {
            get { return radioButton15.Visible; }
            set { radioButton15.Visible = value; }
        }

        /// <summary>
        /// Moves the caption within the control. The designer places it at (3, 3), above the first
        /// row of buttons at y = 22.
        /// </summary>
        public Point GroupNamePosition
        {
            get { return label1.Location; }
            set { label1.Location = value; }
        }

        /// <summary>
        /// The designer lays the buttons out in four columns at x = 3, 62, 111 and 166, with rows
        /// at y = 22, 42, 62 and 82. Index n sits in column n / 4 and row n % 4; for example,
        /// radioButton9 is at (111, 42). The control stays 223 by 116, so a button moved outside
        /// that area is clipped unless the control is enlarged.
        /// </summary>
        public Point Radio0Location
        {
            get { return radioButton0.Location; }
            set { radioButton0.Location = value; }
        }
        public Point Radio1Location
        {
            get { return radioButton1.Location; }
            set { radioButton1.Location = value; }
        }
        public Point Radio2Location
        {
            get { return radioButton2.Location; }
            set { radioButton2.Location = value; }
        }
        public Point Radio3Location
        {
            get { return radioButton3.Location; }
            set { radioButton3.Location = value; }
        }
        public Point Radio4Location
        {
            get { return radioButton4.Location; }
            set { radioButton4.Location = value; }
        }
        public Point Radio5Location
        {
            get { return radioButton5.Location; }
            set { radioButton5.Location = value; }
        }
        public Point Radio6Location
        {
            get { return radioButton6.Location; }
            set { radioButton6.Location = value; }
        }
        public Point Radio7Location
        {
            get { return radioButton7.Location; }
            set { radioButton7.Location = value; }
        }
        public Point Radio8Location
        {
            get { return radioButton8.Location; }
            set { radioButton8.Location = value; }
        }
        public Point Radio9Location
        {
            get { return radioButton9.Location; }
            set { radioButton9.Location = value; }
        }
        public Point Radio10Location
        {
            get { return radioButton10.Location; }
            set { radioButton10.Location = value; }
        }
        public Point Radio11Location
        {
            get { return radioButton11.Location; }
            set { radioButton11.Location = value; }
        }
        public Point Radio12Location
        {
            get { return radioButton12.Location; }
            set { radioButton12.Location = value; }
        }
        public Point Radio13Location
        {
            get { return radioButton13.Location; }
            set { radioButton13.Location = value; }
        }
        public Point Radio14Location
        {
            get { return radioButton14.Location; }
            set { radioButton14.Location = value; }
        }
        public Point Radio15Location
        {
            get { return radioButton15.Location; }
            set { radioButton15.Location = value; }
        }

        /// <summary>
        /// Applies one appearance to all sixteen buttons. For example, Appearance.Button turns the
        /// whole grid into push-style toggles.
        /// </summary>
        public Appearance RadioAppearance
        {
            // Reads radioButton15 only. This matches every button as long as appearances are
            // changed through this property, since nothing else here sets them one by one.
            get { return radioButton15.Appearance; }
            set
            {
                radioButton15.Appearance = value;
                radioButton14.Appearance = value;
                radioButton13.Appearance = value;
                radioButton12.Appearance = value;
                radioButton11.Appearance = value;
                radioButton10.Appearance = value;
                radioButton9.Appearance = value;
                radioButton8.Appearance = value;
                radioButton7.Appearance = value;
                radioButton6.Appearance = value;
                radioButton5.Appearance = value;
                radioButton4.Appearance = value;
                radioButton3.Appearance = value;
                radioButton2.Appearance = value;
                radioButton1.Appearance = value;
                radioButton0.Appearance = value;
            }
        }

        /// <summary>
        /// Wraps the control's own border, not the buttons' borders; the designer starts it at
        /// Fixed3D.
        /// </summary>
        public BorderStyle RadioBorderStyle
        {
            get { return this.BorderStyle; }
            set { this.BorderStyle = value; }
        }
        /// <summary>
        /// Like RadioAppearance, this writes all sixteen buttons but reads back just one. The
        /// designer gives the three-digit buttons 43 by 17 and the four-digit ones 49 by 17, so
        /// after a set they all share one size.
        /// </summary>
        public Size RadioSize
        {
            // The getter reports radioButton0's size, which matches the others only after the
            // setter has run.
            get { return radioButton0.Size; }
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
                radioButton8.Size = value;
                radioButton9.Size = value;
                radioButton10.Size = value;
                radioButton11.Size = value;
                radioButton12.Size = value;
                radioButton13.Size = value;
                radioButton14.Size = value;
                radioButton15.Size = value;
            }
        }

        /// <summary>
        /// The designer turns this on, so the label sizes itself to its text. While it stays true,
        /// a size given through GroupNameSize is replaced by the size the text needs.
        /// </summary>
        public bool GroupNameAutoSize
        {
            get { return label1.AutoSize; }
            set { label1.AutoSize = value; }
        }
        /// <summary>
        /// Takes effect as a fixed size once GroupNameAutoSize is false, for example to give a long
        /// caption a set width.
        /// </summary>
        public Size GroupNameSize
        {
            get { return label1.Size; }
            set { label1.Size = value; }
        }
    }
}
