/*
 * Selects whole rows in two grids, mirrors the current row index into a text box, and declares
 * three byte-field record layouts. In dataGrid2, buttons 15, 11 and 4 are disabled when the
 * current row's value in the column named by comboBox1 item 7 matches YSPFunctions entry 9 or 10.
 * dataGrid3 only gets selection and index display.
 */
namespace WindowsApplication2
{
	using System.Data;
	using System.Windows.Forms;
	using System;
	using Language;
    public partial class Switchpointprofile : System.Windows.Forms.Form
    {
		private void dataGrid2_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Selecting the row under the current cell keeps the highlight on the whole row as the
			// cell moves.
			dataGrid2.Select(dataGrid2.CurrentRowIndex);
			textBox5.Text = dataGrid2.CurrentRowIndex.ToString();
			// Only YSPFunctions entries 9 and 10 lock the buttons; any other value, or the blank
			// row past the table, turns them back on.
			if (dataGrid2.CurrentRowIndex < MyInfoTable2.Rows.Count && (MyInfoTable2.Rows[dataGrid2.CurrentRowIndex][comboBox1.Items[7].ToString()].ToString() == YSPFunctions[9] || MyInfoTable2.Rows[dataGrid2.CurrentRowIndex][comboBox1.Items[7].ToString()].ToString() == YSPFunctions[10]))
			{
				button15.Enabled = false;
				button11.Enabled = false;
				button4.Enabled = false;
			}
			else
			{
				button15.Enabled = true;
				button11.Enabled = true;
				button4.Enabled = true;
			}	
		}


		private void dataGrid3_CurrentCellChanged(object sender, System.EventArgs e)
		{
			dataGrid3.Select(dataGrid3.CurrentRowIndex);
			textBox6.Text = dataGrid3.CurrentRowIndex.ToString();
		}
		/// <summary>
		/// Every field in these structs is one byte, so each holds 0 to 255.
		/// </summary>
		struct DSPStruct
		{
			public byte hour;
			public byte quarter;
			public byte season;
			public byte daytype;
			public byte fuction;
		}
		struct NRSPStruct
		{
			public byte year;
			public byte month;
			public byte day;
			public byte fuction;
		}
		struct YSPStruct
		{
			public byte month;
			public byte day;
			public byte dayofweek;
			public byte fuction;
		}
		private void InfoGrid_CausesValidationChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
