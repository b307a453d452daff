/*
 * Tests the AFEvalCommon controls outside the program. Each control sits on its own shown form and
 * is bound to a one-row register table, and each expected register value is worked out bit by bit
 * from the field's position.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AFEval.Common;
using Xunit;

namespace AFEval.Tests
{
    [Collection("App")]
    public class ControlTests
    {
        /// <summary>A register row as the device definition holds it, and a binding source on it.</summary>
        private sealed class Register
        {
            public readonly DataRow Row;
            public readonly BindingSource Source;

            public Register(int value)
            {
                DataTable table = new DataTable("AFERegister");
                table.Columns.Add("name");
                table.Columns.Add("address");
                table.Columns.Add("value");
                Row = table.Rows.Add("R", "0", value.ToString());
                Source = new BindingSource();
                Source.DataSource = table;
            }

            /// <summary>
            /// Setting it resets the binding source, so the bound controls read the new value
            /// (.NET's bindings do that on the change itself; Mono's don't), as the AFE1 panel does.
            /// </summary>
            public int Value
            {
                get { return int.Parse((string)Row["value"]); }
                set
                {
                    Row["value"] = value.ToString();
                    Source.ResetBindings(false);
                }
            }
        }

        private static T Shown<T>(T control) where T : Control
        {
            // The control is put on a shown form so that it is created as in the program; the
            // tests never close these host forms.
            Form host = new Form();
            host.Controls.Add(control);
            host.Show();
            return control;
        }

        private static RadioButton Button(Control control, int value)
        {
            return (RadioButton)control.Controls["radioButton" + value];
        }

        [Fact]
        public void Radio2BitEditsOnlyItsFieldOfTheRegister()
        {
            Register register = new Register(0xA5);
            Radio2Bit radio = Shown(new Radio2Bit());
            radio.BitLSB = 4;
            radio.DataRegBS = register.Source;
            int changes = 0;
            radio.ValueChanged += delegate { changes++; };
            // 0xA5 is 1010 0101, and bits 5..4 hold 10, so the field reads 2.
            Assert.Equal(2, radio.Value);
            Assert.True(Button(radio, 2).Checked);

            radio.Value = 3;
            // Setting 3 clears bits 5..4 and ORs in 0x30, so 0x85 | 0x30 = 0xB5 and the other bits
            // stay.
            Assert.Equal(0xB5, register.Value);
            radio.Value = 4;
            // 4 does not fit in two bits, so it is ignored and raises no ValueChanged.
            Assert.Equal(0xB5, register.Value);
            // Checking button 1 gives 0x85 | 0x10 = 0x95; only this and the set to 3 raised
            // ValueChanged.
            Button(radio, 1).Checked = true;
            Assert.Equal(0x95, register.Value);
            Assert.Equal(2, changes);

            // 0x94 still has 01 in bits 5..4, so the field and the count stay; 0x84 has 00 and
            // raises the third change.
            register.Value = 0x94;
            Assert.True(Button(radio, 1).Checked);
            Assert.Equal(2, changes);
            register.Value = 0x84;
            Assert.True(Button(radio, 0).Checked);
            Assert.Equal(3, changes);

            Radio2Bit unbound = new Radio2Bit();
            unbound.Value = 2;
            unbound.Value = 5;
            Assert.Equal(2, unbound.Value);
        }

        [Fact]
        public void Radio3BitEditsOnlyItsFieldOfTheRegister()
        {
            Register register = new Register(0xA5);
            Radio3Bit radio = Shown(new Radio3Bit());
            radio.BitLSB = 3;
            radio.DataRegBS = register.Source;
            int changes = 0;
            radio.ValueChanged += delegate { changes++; };
            // With BitLSB 3, (0xA5 >> 3) & 7 = 4.
            Assert.Equal(4, radio.Value);
            Assert.True(Button(radio, 4).Checked);

            radio.Value = 6;
            // 0xA5 & ~0x38 = 0x85, and 0x85 | (6 << 3) = 0xB5; 8 does not fit in three bits and is
            // ignored.
            Assert.Equal(0xB5, register.Value);
            radio.Value = 8;
            Assert.Equal(0xB5, register.Value);
            Button(radio, 1).Checked = true;
            Assert.Equal(0x8D, register.Value);
            Assert.Equal(2, changes);

            // (0x8C >> 3) & 7 is 1, which is unchanged, while (0xBC >> 3) & 7 is 7.
            register.Value = 0x8C;
            Assert.True(Button(radio, 1).Checked);
            Assert.Equal(2, changes);
            register.Value = 0xBC;
            Assert.True(Button(radio, 7).Checked);
            Assert.Equal(3, changes);

            Radio3Bit unbound = new Radio3Bit();
            unbound.Value = 5;
            unbound.Value = 9;
            Assert.Equal(5, unbound.Value);
        }

        [Fact]
        public void PixelSlider16SplitsItsValueOverTheMasksOfBothRegisters()
        {
            Register msb = new Register(0xF5);
            Register lsb = new Register(0x10);
            PixelSlider16 slider = Shown(new PixelSlider16());
            slider.BitWidth = 10;
            slider.XFactor = 2;
            slider.MSBByteBS = msb.Source;
            slider.LSBByteBS = lsb.Source;
            // With 10 bits, the low two bits of the MSB byte lead: ((0xF5 & 3) << 8) | 0x10 =
            // 0x110, times XFactor 2.
            Assert.Equal(0x110 * 2, slider.PixelValue);

            ((TrackBar)slider.Controls["trackBar_Value"]).Value = 0x2AB;
            // 0x2AB puts 2 into the MSB byte's low two bits and keeps its upper six, so 0xF4 | 2 =
            // 0xF6, while 0xAB fills the whole LSB byte.
            Assert.Equal(0xF6, msb.Value);
            Assert.Equal(0xAB, lsb.Value);
            Assert.Equal(0x2AB * 2, slider.PixelValue);
            slider.XFactor = 3;
            Assert.Equal(0x2AB * 3, slider.PixelValue);

            slider.BitWidth = 6;
            lsb.Value = 0xC5;
            // With 6 bits, only the LSB byte's low six bits count: 0xC5 & 0x3F = 5.
            Assert.Equal(0x05 * 3, slider.PixelValue);
            ((TrackBar)slider.Controls["trackBar_Value"]).Value = 0x2A;
            // The LSB byte's upper two bits stay, so 0xC0 | 0x2A = 0xEA, and the MSB byte is left
            // as it was.
            Assert.Equal(0xEA, lsb.Value);
            Assert.Equal(0xF6, msb.Value);
        }

        [Fact]
        public void SliderXBitClampsToItsMaximum()
        {
            Register register = new Register(120);
            SliderXBit slider = Shown(new SliderXBit());
            slider.MaxValue = 200;
            slider.DataRegBS = register.Source;
            Assert.Equal(120, slider.SliderValue);

            register.Value = 250;
            // A register value over MaxValue is clamped, and the clamped value is written back to
            // the register.
            Assert.Equal(200, slider.SliderValue);
            Assert.Equal(200, register.Value);
            slider.SliderValue = 300;
            Assert.Equal(200, slider.SliderValue);
            slider.SliderValue = 50;
            Assert.Equal(50, slider.SliderValue);

            // A maximum above 255 reaches the register too.
            Register wide = new Register(0);
            SliderXBit wideSlider = Shown(new SliderXBit());
            wideSlider.MaxValue = 1000;
            wideSlider.DataRegBS = wide.Source;
            ((TrackBar)wideSlider.Controls["trackBar_Value"]).Value = 700;
            Assert.Equal(700, wide.Value);
        }

        [Fact]
        public void Radio4bitValueAndButtonsFollowEachOther()
        {
            Radio4bit radio = Shown(new Radio4bit());
            // Setting Value checks the matching button, and checking a button sets Value and
            // unchecks the one checked before.
            radio.Value = 9;
            Assert.True(Button(radio, 9).Checked);
            Button(radio, 3).Checked = true;
            Assert.Equal(3, radio.Value);
            Assert.False(Button(radio, 9).Checked);
        }

        [Fact]
        public void WaveformFindsTheFirstMinimumAndMaximum()
        {
            Waveform waveform = new Waveform();
            waveform.XData = new double[] { 3, 1, 1, 5, 5 };
            waveform.YData = new double[] { 2, 7, 7, -1, -1 };
            // Ties go to the first index: X has its minimum 1 at indexes 1 and 2, so XMinIndex is
            // 1, and its maximum 5 at 3 and 4, so XMaxIndex is 3.
            Assert.Equal(new double[] { 1, 1, 5, 3 }, new double[] { waveform.XMinIndex, waveform.XMinValue, waveform.XMaxValue, waveform.XMaxIndex });
            Assert.Equal(new double[] { 3, -1, 7, 1 }, new double[] { waveform.YMinIndex, waveform.YMinValue, waveform.YMaxValue, waveform.YMaxIndex });
        }

        private static int PlotPixels(Scope scope)
        {
            // Renders the scope off screen and counts the pixels exactly equal to red, the color
            // the tests give ColorDraw, so any red pixel is taken as part of the plot.
            Bitmap bitmap = new Bitmap(scope.Width, scope.Height);
            scope.DrawToBitmap(bitmap, new Rectangle(0, 0, scope.Width, scope.Height));
            int count = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                        count++;
            return count;
        }

        [Fact]
        public void ScopeDrawsADigitalPlotAndAnAnalogPlotOnlyWhenItsCountsAgree()
        {
            Scope scope = Shown(new Scope());
            scope.AutoSize = false;
            scope.Size = new Size(300, 200);
            scope.ColorDraw = Color.Red;
            Waveform waveform = new Waveform();
            waveform.DrawMode = Waveform.DrawModeType.Analog;
            waveform.XData = new double[] { 0, 1, 2, 3 };
            waveform.YData = new double[] { 0, 10, 5, 10 };
            scope.Plots = new Waveform[] { waveform };
            scope.XGridEnd = 3;
            scope.YGridEnd = 10;
            Assert.True(PlotPixels(scope) > 0);

            waveform.XData = new double[] { 0, 1, 2 };
            // Three X values against four Y values, so the analog plot is not drawn at all.
            Assert.Equal(0, PlotPixels(scope));

            // A digital plot (the default mode) is a line through its samples across the grid.
            Waveform digital = new Waveform();
            digital.XData = new double[] { 0, 1, 2, 3 };
            digital.YData = new double[] { 5, 5, 5, 5 };
            scope.Plots = new Waveform[] { digital };
            // A flat line across the 300-pixel-wide scope gives well over 100 red pixels.
            Assert.True(PlotPixels(scope) > 100);
        }
    }
}
