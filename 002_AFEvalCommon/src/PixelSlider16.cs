/*
 * Lets a user pick a value of up to 16 bits with a slider or a numeric box, while two byte boxes
 * show and edit the same value split into a high and a low byte that are bound to outside data. A
 * change in any of the four controls goes through UpdateSliderValue, which rebuilds the value, its
 * masked high and low slider bytes and the stored byte fields, then writes all four controls back.
 * The ValueChanged handlers compare each control with those stored fields, so the write-back does
 * not recurse. BitWidth sets the masks that decide which bits of each byte belong to the slider
 * value, and XFactor scales the value into PixelValue, shown in the slider's tool tip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AFEval.Common
{
    public partial class PixelSlider16 : UserControl
    {
        public PixelSlider16()
        {
            InitializeComponent();
            // Moves both byte boxes to the back of the z-order; at their designer positions they
            // lie under the slider, and the LSB box, sent last, sits behind the MSB box.
            numericUpDown_MSB.SendToBack();
            numericUpDown_LSB.SendToBack();
        }

        private BindingSource lsbbyteBS = new BindingSource();
        public BindingSource LSBByteBS
        {
            get { return lsbbyteBS; }
            set
            {
                lsbbyteBS = value;
                numericUpDown_LSB.DataBindings.Clear();
                // Old bindings are cleared first so Value has a single binding, to the source's
                // value member, pushed to the source on every property change.
                numericUpDown_LSB.DataBindings.Add("Value", lsbbyteBS, "value", true, DataSourceUpdateMode.OnPropertyChanged);
                lsbbyteBS.BindingComplete += new BindingCompleteEventHandler(lsbbyteBS_BindingComplete);
            }
        }

        private void lsbbyteBS_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // Only a successful push from the box into the source is committed on the binding
            // manager; failed updates and pulls from the source are left alone.
            if ((e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
                && (e.Exception == null))
            { e.Binding.BindingManagerBase.EndCurrentEdit(); }
        }

        private BindingSource msbbyteBS = new BindingSource();
        public BindingSource MSBByteBS
        {
            get { return msbbyteBS; }
            set
            {
                msbbyteBS = value;
                numericUpDown_MSB.DataBindings.Clear();
                numericUpDown_MSB.DataBindings.Add("Value", msbbyteBS, "value", true, DataSourceUpdateMode.OnPropertyChanged);
                msbbyteBS.BindingComplete += new BindingCompleteEventHandler(msbbyteBS_BindingComplete);
            }
        }

        private void msbbyteBS_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if ((e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
                && (e.Exception == null))
            { e.Binding.BindingManagerBase.EndCurrentEdit(); }
        }

        public bool EnableToolTip { get { return toolTip_Pixel.Active; } set { toolTip_Pixel.Active = value;} }
        private string tooltip_prefix;
        public string ToolTipPrefix
        {
            // A null prefix reads back as an empty string.
            get { if(tooltip_prefix != null) return tooltip_prefix; return ""; }
            set { tooltip_prefix = value; }
        }
        private string tooltip_suffix;
        public string ToolTipSuffix
        {
            get { if (tooltip_suffix != null) return tooltip_suffix; return ""; }
            set { tooltip_suffix = value; }
        }
        public int TickSpacing { get { return trackBar_Value.TickFrequency; } set { trackBar_Value.TickFrequency = value; } }
        public Point SliderLocation { get { return trackBar_Value.Location; } set { trackBar_Value.Location = value; } }
        public Size SliderSize { get { return trackBar_Value.Size; } set { trackBar_Value.Size = value; } }
        public Point NumericLocation { get { return numericUpDown_Value.Location; } set { numericUpDown_Value.Location = value; } }
        public Size NumericSize { get { return numericUpDown_Value.Size; } set { numericUpDown_Value.Size = value; } }

        private byte lsbbyte;
        private byte sliderlsb;
        private byte lsbmask;
        private byte msbbyte;
        private byte slidermsb;
        private byte msbmask;
        private byte bitwidth;
        private byte xfactor;
        private int slidervalue;
        private int pixelvalue;

        public byte BitWidth
        {
            get { return bitwidth; }
            set
            {
                // A width of 0 falls back to 8, and anything above 16 is clamped to 16.
                if (value <= 0) bitwidth = 8;
                else if (value > 16) bitwidth = 16;
                else bitwidth = value;
                // The high-byte mask keeps only the bits above the eighth: width 12 gives 0xFF >>
                // 4 = 0x0F, so the high byte carries bits 8 to 11.
                if (bitwidth > 8) msbmask = (byte)(0xFF >> (8 - (bitwidth - 8)));
                else msbmask = 0;
                // Widths under 8 narrow the low-byte mask, e.g. 5 gives 0xFF >> 3 = 0x1F, and
                // leave the high mask at 0.
                if (bitwidth < 8) lsbmask = (byte)(0xFF >> (8 - bitwidth));
                else lsbmask = 0xFF;
                // Both value controls share the top value 2^width - 1, e.g. 4095 for 12 bits.
                trackBar_Value.Maximum = (int)(Math.Pow(2, bitwidth) - 1);
                numericUpDown_Value.Maximum = trackBar_Value.Maximum;
            }
        }

        [Description("Multiplication factor for Tool Tip pixel count display value")]
        public byte XFactor
        {
            get { return xfactor; }
            set
            {
                byte oldFactor = xfactor;
                xfactor = value;
                // The pixel value is recomputed and the event raised only on a real change; since
                // xfactor starts at 0, PixelValue stays 0 until a factor is set.
                if (xfactor != oldFactor)
                {
                    pixelvalue = slidervalue * xfactor;
                    if (PixelValueChanged != null) { PixelValueChanged(this, EventArgs.Empty); }
                }
            }
        }

        [Description("Actual Pixel value based off Slider value times x factor")]
        public int PixelValue { get { return pixelvalue; } }

        public event System.EventHandler SliderValueChanged;
        public event System.EventHandler PixelValueChanged;

        private void UpdateSliderValue(object sender)
        {
            // Slider and numeric box supply the whole value, which is split into masked high and
            // low slider bytes.
            if (sender.Equals(trackBar_Value))
            {
                slidervalue = trackBar_Value.Value;
                slidermsb = (byte)(((slidervalue & 0xFF00) >> 8) & msbmask);
                sliderlsb = (byte)(slidervalue & lsbmask);
            }
            else if (sender.Equals(numericUpDown_Value))
            {
                slidervalue = (int)numericUpDown_Value.Value;
                slidermsb = (byte)(((slidervalue & 0xFF00) >> 8) & msbmask);
                sliderlsb = (byte)(slidervalue & lsbmask);
            }
            else if (sender.Equals(numericUpDown_MSB))
            {
                // A byte box edit replaces only its own masked bits and takes the other half from
                // the stored byte field.
                slidermsb = (byte)((byte)numericUpDown_MSB.Value & msbmask);
                sliderlsb = (byte)(lsbbyte & lsbmask);
                slidervalue = (slidermsb << 8) | sliderlsb;
            }
            else if (sender.Equals(numericUpDown_LSB))
            {
                slidermsb = (byte)(msbbyte & msbmask);
                sliderlsb = (byte)((byte)numericUpDown_LSB.Value & lsbmask);
                slidervalue = (slidermsb << 8) | sliderlsb;
            }
            else
            {
                // Any other sender re-splits the value already stored.
                slidermsb = (byte)(((slidervalue & 0xFF00) >> 8) & msbmask);
                sliderlsb = (byte)(slidervalue & lsbmask);
            }
            pixelvalue = slidervalue * xfactor;
            // Bits outside the masks keep what the byte box shows now, and the slider bits are
            // ORed in: width 12, high box 0xA3 and slider 0x5C7 give 0xA5 high and 0xC7 low.
            msbbyte = (byte)((byte)numericUpDown_MSB.Value & ~msbmask);
            msbbyte |= slidermsb;
            lsbbyte = (byte)((byte)numericUpDown_LSB.Value & ~lsbmask);
            lsbbyte |= sliderlsb;
            // All fields are set before these writes, so the ValueChanged events they fire find
            // equal values and do not call back in here.
            numericUpDown_Value.Value = slidervalue;
            trackBar_Value.Value = slidervalue;
            numericUpDown_MSB.Value = msbbyte;
            numericUpDown_LSB.Value = lsbbyte;
            if (SliderValueChanged != null) { SliderValueChanged(this, EventArgs.Empty); }
            if (PixelValueChanged != null) { PixelValueChanged(this, EventArgs.Empty); }
        }

        private void trackBar_Value_ValueChanged(object sender, EventArgs e)
        {
            // Skips the writes that UpdateSliderValue makes itself.
            if (trackBar_Value.Value != slidervalue)
            {
                UpdateSliderValue(sender);
            }
        }

        private void numericUpDown_Value_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown_Value.Value != slidervalue)
            {
                UpdateSliderValue(sender);
            }
        }

        private void numericUpDown_LSB_ValueChanged(object sender, EventArgs e)
        {
            // Commits any pending edit on the bound source before the box value is compared with
            // the stored byte.
            lsbbyteBS.EndEdit();
            if (numericUpDown_LSB.Value != lsbbyte)
            {
                UpdateSliderValue(sender);
            }
        }

        private void numericUpDown_MSB_ValueChanged(object sender, EventArgs e)
        {
            msbbyteBS.EndEdit();
            if (numericUpDown_MSB.Value != msbbyte)
            {
                UpdateSliderValue(sender);
            }
        }

        private void trackBar_Value_MouseMove(object sender, MouseEventArgs e)
        {
            // The raw fields are used; C# concatenation treats a null prefix or suffix as empty,
            // giving the same text as the properties.
            toolTip_Pixel.SetToolTip(trackBar_Value, tooltip_prefix + pixelvalue.ToString() + tooltip_suffix);
        }
    }
}
