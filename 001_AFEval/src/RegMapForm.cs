/*
 * Shows the AFERegister table of Global.DeviceDS in a grid and ties it to the board through wvdll.
 * Writes follow the table's ColumnChanged event rather than the grid, so a change to the value
 * column made by any code reaches the board while Global.WV5AutoWrite is true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AFEval.Common;

namespace AFEval
{
    /// <summary>
    /// The register tool: lists the registers of Global.DeviceDS. Read takes their values from the
    /// board, and while Global.WV5AutoWrite is true a changed value is written to the board.
    /// </summary>
    public class RegMapForm : Form
    {
        private DataGridView registerGrid;
        private Button readButton;
        private DataTable registers;

        public RegMapForm()
        {
            this.Name = "RegMapForm";
            this.Text = "Register Map";
            this.Size = new System.Drawing.Size(400, 300);

            registers = Global.DeviceDS.Tables["AFERegister"];
            registerGrid = new DataGridView();
            registerGrid.Name = "registerGrid";
            registerGrid.Dock = DockStyle.Fill;
            registerGrid.AllowUserToAddRows = false;
            registerGrid.AllowUserToDeleteRows = false;
            // Only the three columns built below appear, whatever other columns the table holds.
            registerGrid.AutoGenerateColumns = false;
            foreach (string column in new string[] { "name", "address", "value" })
            {
                DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
                gridColumn.Name = column;
                gridColumn.HeaderText = column;
                gridColumn.DataPropertyName = column;
                gridColumn.ReadOnly = column != "value";
                registerGrid.Columns.Add(gridColumn);
            }
            registerGrid.DataSource = registers;

            readButton = new Button();
            readButton.Name = "readButton";
            readButton.Text = "Read";
            readButton.Dock = DockStyle.Top;
            readButton.Click += new EventHandler(readButton_Click);

            // The Fill grid is added before the Top button, so the button docks first and the grid
            // takes the space left under it.
            this.Controls.Add(registerGrid);
            this.Controls.Add(readButton);

            registers.ColumnChanged += new DataColumnChangeEventHandler(registers_ColumnChanged);
            // The table belongs to Global.DeviceDS and outlives this form, so the handler is
            // removed on close; otherwise a closed form would keep writing edits to the board.
            this.FormClosed += delegate { registers.ColumnChanged -= registers_ColumnChanged; };
        }

        public void ReadButtonPerformClick()
        {
            readButton.PerformClick();
        }

        private void readButton_Click(object sender, EventArgs e)
        {
            if (!wvdll.WV5InUse)
                return;
            // A value read from the board is not written back to it.
            Global.WV5AutoWrite = false;
            foreach (DataRow row in registers.Rows)
            {
                // Values are kept as decimal text, and each assignment raises ColumnChanged, which
                // skips the write while auto-write is off.
                row["value"] = wvdll.ReadFPGAReg(Convert.ToInt32(row["address"])).ToString();
            }
            Global.WV5AutoWrite = true;
        }

        private void registers_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (Global.WV5AutoWrite && e.Column.ColumnName == "value")
            {
                wvdll.WriteFPGAReg(Convert.ToInt32(e.Row["address"]), Convert.ToInt32(e.ProposedValue));
            }
        }
    }
}
