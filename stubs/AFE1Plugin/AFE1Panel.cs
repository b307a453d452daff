// STAND-IN: part of the stand-in AFE1 device plugin. The device panel, which puts each AFEvalCommon
// control to work on the registers of def/AFE1.xml through Global.RegisterBS.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AFEval.Common;

namespace AFE1Plugin
{
    public class AFE1Panel : Form
    {
        private Radio2Bit inputRadio = new Radio2Bit();
        private Radio3Bit filterRadio = new Radio3Bit();
        private SliderXBit gainSlider = new SliderXBit();
        private PixelSlider16 offsetSlider = new PixelSlider16();
        private Radio4bit modeRadio = new Radio4bit();
        private Scope scope = new Scope();
        private Button captureButton = new Button();

        public AFE1Panel()
        {
            Name = "AFE1Panel";
            Text = "AFE1";
            ClientSize = new Size(700, 540);

            // CONTROL: a 2-bit field at bit 0 and a 3-bit field at bit 2.
            inputRadio.Name = "inputRadio";
            inputRadio.GroupName = "Input";
            inputRadio.Location = new Point(8, 8);
            inputRadio.BitLSB = 0;
            inputRadio.DataRegBS = Global.RegisterBS[0, 0];
            filterRadio.Name = "filterRadio";
            filterRadio.GroupName = "Filter";
            filterRadio.Location = new Point(144, 8);
            filterRadio.BitLSB = 2;
            filterRadio.DataRegBS = Global.RegisterBS[0, 0];

            // GAIN, and OFFSET as a 10-bit value across OFFSET_MSB and OFFSET_LSB.
            gainSlider.Name = "gainSlider";
            gainSlider.Location = new Point(8, 126);
            gainSlider.MaxValue = 200;
            gainSlider.DataRegBS = Global.RegisterBS[0, 1];
            offsetSlider.Name = "offsetSlider";
            offsetSlider.Location = new Point(8, 170);
            offsetSlider.BitWidth = 10;
            offsetSlider.XFactor = 2;
            offsetSlider.ToolTipPrefix = "Offset ";
            offsetSlider.MSBByteBS = Global.RegisterBS[0, 2];
            offsetSlider.LSBByteBS = Global.RegisterBS[0, 3];

            // MODE, set from the selector's value.
            modeRadio.Name = "modeRadio";
            modeRadio.GroupName = "Mode";
            modeRadio.Location = new Point(408, 8);
            modeRadio.Size = new Size(284, 116);
            modeRadio.Value = Convert.ToByte(((DataRowView)Global.RegisterBS[0, 4].Current)["value"]);
            modeRadio.ValueChanged += new EventHandler(modeRadio_ValueChanged);

            captureButton.Name = "captureButton";
            captureButton.Text = "Capture";
            captureButton.Location = new Point(8, 204);
            captureButton.Click += new EventHandler(captureButton_Click);
            scope.Name = "scope";
            scope.AutoSize = false;
            scope.Location = new Point(8, 234);
            scope.Size = new Size(620, 296);

            Controls.AddRange(new Control[] { inputRadio, filterRadio, gainSlider, offsetSlider, modeRadio, captureButton, scope });

            // Mono's data bindings do not carry a new value of a register's row into the other
            // controls bound to it (.NET's do), so while the panel is open it resets the binding
            // source of each register that changes.
            DataTable registers = Global.DeviceDS.Tables["AFERegister"];
            registers.RowChanged += new DataRowChangeEventHandler(registers_RowChanged);
            FormClosed += delegate { registers.RowChanged -= registers_RowChanged; };
        }

        private void registers_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            for (int n = 0; n <= 4; n++)
            {
                DataRowView register = Global.RegisterBS[0, n].Current as DataRowView;
                if (register == null || register.Row != e.Row)
                    continue;
                Global.RegisterBS[0, n].ResetBindings(false);
                if (n == 4)
                    modeRadio.Value = Convert.ToByte(register["value"]);
            }
        }

        private void modeRadio_ValueChanged(object sender, EventArgs e)
        {
            ((DataRowView)Global.RegisterBS[0, 4].Current)["value"] = modeRadio.Value.ToString();
            Global.RegisterBS[0, 4].EndEdit();
        }

        private void captureButton_Click(object sender, EventArgs e)
        {
            int[] samples = new int[256];
            if (wvdll.ReadData(ref samples, samples.Length, 1))
            {
                Waveform waveform = new Waveform();
                waveform.DrawMode = Waveform.DrawModeType.Analog;
                waveform.YData = new double[samples.Length];
                waveform.XData = new double[samples.Length];
                for (int i = 0; i < samples.Length; i++)
                {
                    waveform.XData[i] = i;
                    waveform.YData[i] = samples[i];
                }
                scope.Plots = new Waveform[] { waveform };
                scope.XGridStart = waveform.XMinValue;
                scope.XGridEnd = waveform.XMaxValue;
                scope.XGridDivisions = (scope.XGridEnd - scope.XGridStart) / 8;
                scope.YGridStart = waveform.YMinValue;
                scope.YGridEnd = waveform.YMaxValue;
                scope.YGridDivisions = (scope.YGridEnd - scope.YGridStart) / 8;
                scope.Invalidate();
            }
        }
    }
}
