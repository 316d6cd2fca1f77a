/*
 * Ribbon handlers for a one-column projection, a reversed copy of a column onto a new sheet, and
 * timed or manual workbook recalculation. The projection and copy buttons run the same checks on
 * the current selection: one column, no blank cells and only numeric values. Each shows a single
 * message box for the first failed check and stops there. Both buttons switch timer1 off while
 * reading cells and restore the mouse cursor in a finally block. The fields combBox2Selection,
 * combBox7Selection, combBox8Selection and checkbox9to10Selection set the minimum row count,
 * window length, the predictor's second argument and the read direction.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Interop.Excel;

namespace GalmeNo {
    public partial class Ribbon1 {

        /// <summary>
        /// Type.Missing stands in for omitted optional COM arguments, here the four Sheets.Add
        /// parameters and get_Range's second cell.
        /// </summary>
        static object missing = System.Type.Missing;

        //QUICK PROJECTION BUTTON
        private void button2_Click(object sender, RibbonControlEventArgs e) {
            // Saves the current cursor so the finally block can restore it on every exit,
            // including after a message box or an exception.
            Excel.XlMousePointer cursor = Globals.ThisAddIn.Application.Cursor;
            try {
                Globals.ThisAddIn.Application.Cursor = Excel.XlMousePointer.xlWait;

                Excel.Range range = Globals.ThisAddIn.Application.Selection as Excel.Range;

                // Selection is cast with as, so a selection that is not a range, such as a chart
                // or shape, gives null and the handler does nothing.
                if (Globals.ThisAddIn.Application.ActiveSheet != null && range != null) {
                    int numRows = range.Rows.Count;
                    int neededPoints;
                    bool hasBlank = false;
                    bool hasNonNumeric = false;
                    // At least 10 rows are required, or combBox2Selection + 2 when that is larger;
                    // for example, combBox2Selection 12 needs 14 rows.
                    if (combBox2Selection + 2 < 10) {
                        neededPoints = 10;
                    }
                    else
                        neededPoints = combBox2Selection + 2;


                    if (range.Columns.Count > 1) {
                        MessageBox.Show("Too many columns selected" + Environment.NewLine + Environment.NewLine + "Please select only one column of data.", "Too Many Columns");
                    }
                    else {
                        Excel.Range data2;
                        for (int i = 1; i <= numRows; i++) {
                            data2 = range[i, 1] as Excel.Range;
                            // Every cell is scanned before any message, so one blank or non-numeric
                            // cell (text, TRUE/FALSE, an error) anywhere fails the whole selection.
                            if (data2.Value2 == null)
                                hasBlank = true;
                            else if (!(data2.Value2 is double)) {
                                hasNonNumeric = true;
                            }
                        }

                        // The checks run in this order, so a selection that is both too short and
                        // has blanks reports only the shortage.
                        if (numRows < neededPoints) {
                            MessageBox.Show("Not enough data selected." + Environment.NewLine + Environment.NewLine + "Please select at least " + neededPoints + " rows of data.", "Not Enough Data");
                        }
                        else if (hasBlank) {
                            MessageBox.Show("There is some missing data in the selection." + Environment.NewLine + Environment.NewLine + "Please check your selected data for any missing values.", "Missing Data");
                        }
                        else if (hasNonNumeric) {
                            MessageBox.Show("Some of the selection contains non-numeric data." + Environment.NewLine + Environment.NewLine + "Please only select cells with numbers.", "Non-Numeric Data");
                        }
                        else {                       
                            // timer1 is switched off so its tick does not recalculate the workbook
                            // during the read. It is turned back on afterwards only if it was on
                            // before.
                            bool timerWasOn = timer1.Enabled;
                            if (timerWasOn) 
                                timer1.Enabled = false;


                            Excel.Range data;
                            // The window holds min(numRows, combBox7Selection) values. A shorter
                            // selection is used whole, with direction 1 reading it bottom-up.
                            if (numRows < combBox7Selection) {
                                double[] window = new double[numRows];
                                for (int i = 1; i <= numRows; i++) {
                                    if (checkbox9to10Selection == 1) {
                                        // Direction 1 reads bottom-up, so window[0] is the last
                                        // selected row.
                                        data = range[numRows + 1 - i, 1] as Excel.Range;
                                        // The checks above let only doubles through to the cast.
                                        window[i - 1] = (double)data.Value2;
                                    }
                                    // If checkbox9to10Selection is neither 1 nor 2, no cell is
                                    // read and the predictor receives a window of zeros.
                                    if (checkbox9to10Selection == 2) {
                                        data = range[i, 1] as Excel.Range;
                                        window[i - 1] = (double)data.Value2;
                                    }
                                }
                                // The predictor's result is shown in editBox1 as text from
                                // Convert.ToString, which formats with the current culture.
                                editBox1.Text = Convert.ToString(Functions.TheUltimateWavePredictor(window, combBox8Selection));

                            }
                            else {
                                // With a longer selection, direction 1 takes the first
                                // combBox7Selection rows in reverse and direction 2 takes the last
                                // combBox7Selection rows in order. For 20 rows and
                                // combBox7Selection 8, direction 1 reads rows 8 down to 1 and
                                // direction 2 reads rows 13 to 20.
                                double[] window = new double[combBox7Selection];
                                for (int i = 1; i <= combBox7Selection; i++) {
                                    if (checkbox9to10Selection == 1) {
                                        data = range[combBox7Selection + 1 - i, 1] as Excel.Range;
                                        window[i - 1] = (double)data.Value2;
                                    }
                                    if (checkbox9to10Selection == 2) {
                                        data = range[i + (numRows - combBox7Selection), 1] as Excel.Range;
                                        window[i - 1] = (double)data.Value2;
                                    }
                                }
                                editBox1.Text = Convert.ToString(Functions.TheUltimateWavePredictor(window, combBox8Selection));
                            }


                            if (timerWasOn) 
                                timer1.Enabled = true;
                        }
                    }
                }
            }
            finally {
                Globals.ThisAddIn.Application.Cursor = cursor;
            }

        }

        private void button3_Click(object sender, RibbonControlEventArgs e) {
            // Manual recalculation runs only while the timer is off; otherwise the click does
            // nothing.
            if (timer1.Enabled == false) Globals.ThisAddIn.Application.Calculate();
        }

        private void checkBox6_Click(object sender, RibbonControlEventArgs e) {
            // Flips both settings together, so the manual button and the timer stay in opposite
            // states as long as they start that way.
            button3.Enabled = !button3.Enabled;
            timer1.Enabled = !timer1.Enabled;
        }

        private void comboBox9_TextChanged(object sender, RibbonControlEventArgs e) {
            RibbonComboBox comboBox = sender as RibbonComboBox;
            bool good = false;

            // Typed text is accepted only if it exactly matches an item label; anything else
            // resets the box to 5. Every item label must parse as an integer for Convert.ToInt32.
            for (int i = 0; i < comboBox.Items.Count; i++) {
                if (comboBox.Text == comboBox.Items[i].Label) good = true;
            }

            if (good) {
                comboBox9.Text = comboBox.Text;
                combBox9Selection = Convert.ToInt32(comboBox.Text);
            }
            else {
                comboBox9.Text = "5";
                combBox9Selection = 5;
            }

            // The interval is in milliseconds, so a choice of 10 gives 10000. A running timer is
            // stopped, given the new interval and started again.
            if (timer1.Enabled) {
                timer1.Enabled = false;
                timer1.Interval = combBox9Selection * 1000;
                timer1.Enabled = true;
            }
            else
                timer1.Interval = combBox9Selection * 1000;

        }

        private void timer1_Tick(object sender, EventArgs e) {
            // Application.Calculate recalculates all open workbooks on each tick.
            Globals.ThisAddIn.Application.Calculate();
        }

        private void button4_Click(object sender, RibbonControlEventArgs e) {
            Excel.XlMousePointer cursor = Globals.ThisAddIn.Application.Cursor;
            try {
                Globals.ThisAddIn.Application.Cursor = Excel.XlMousePointer.xlWait;

                Excel.Range range = Globals.ThisAddIn.Application.Selection as Excel.Range;

                // Same selection checks as the projection button, but with no minimum row count.
                if (Globals.ThisAddIn.Application.ActiveSheet != null && range != null) {
                    int numRows = range.Rows.Count;
                    bool hasBlank = false;
                    bool hasNonNumeric = false;


                    if (range.Columns.Count > 1) {
                        MessageBox.Show("Too many columns selected" + Environment.NewLine + Environment.NewLine + "Please select only one column of data.", "Too Many Columns");
                    }
                    else {
                        Excel.Range data2;
                        for (int i = 1; i <= numRows; i++) {
                            data2 = range[i, 1] as Excel.Range;
                            if (data2.Value2 == null)
                                hasBlank = true;
                            else if (!(data2.Value2 is double)) {
                                hasNonNumeric = true;
                            }
                        }

                        if (hasBlank) {
                            MessageBox.Show("There is some missing data in the selection." + Environment.NewLine + Environment.NewLine + "Please check your selected data for any missing values.", "Missing Data");
                        }
                        else if (hasNonNumeric) {
                            MessageBox.Show("Some of the selection contains non-numeric data." + Environment.NewLine + Environment.NewLine + "Please only select cells with numbers.", "Non-Numeric Data");
                        }
                        else {

                            bool timerWasOn = timer1.Enabled;
                            if (timerWasOn)
                                timer1.Enabled = false;

                            // Fills the array from the bottom, so the first selected row ends up
                            // in the last slot. For values 3, 5 and 7, the new sheet gets 7, 5 and
                            // 3 in A1:A3.
                            object[,] arr = new object[numRows, 1];
                            for (int i = 0; i < numRows; i++) {
                                Excel.Range r = range[i + 1, 1] as Excel.Range;
                                arr[numRows - i - 1, 0] = r.Value2;
                            }

                            // All cells are read before the sheet is added. Sheets.Add makes the
                            // new sheet active, and the unqualified get_Range below then addresses
                            // that sheet, writing the whole column in one call.
                            string dataRange = "A1:A" + Convert.ToString(numRows);
                            Globals.ThisAddIn.Application.Sheets.Add(missing, missing, missing, missing);
                            Excel.Range r2 = Globals.ThisAddIn.Application.get_Range(dataRange, missing);
                            r2.Value2 = arr;


                            if (timerWasOn)
                                timer1.Enabled = true;

                        }
                    }
                }
            }
            finally {
                Globals.ThisAddIn.Application.Cursor = cursor;
            }
        }

        private void checkBox7_Click(object sender, RibbonControlEventArgs e) {
            // checkBox7 and checkBox8 act as a pair: a click records its choice, unchecks the
            // partner and checks itself again. This way a click on an already checked box cannot
            // leave both unchecked.
            checkbox7to8Selection = 1;
            checkBox8.Checked = false;
            if (checkBox8.Checked == false) 
                checkBox7.Checked = true;
        }

        private void checkBox8_Click(object sender, RibbonControlEventArgs e) {
            checkbox7to8Selection = 2;
            checkBox7.Checked = false;
            if (checkBox7.Checked == false)
                checkBox8.Checked = true;
        }
        private void checkBox9_Click(object sender, RibbonControlEventArgs e) {
            // The same pairing for checkBox9 and checkBox10, whose value 1 or 2 sets the read
            // direction in button2_Click.
            checkbox9to10Selection = 1;
            checkBox10.Checked = false;
            if (checkBox10.Checked == false)
                checkBox9.Checked = true;
        }

        private void checkBox10_Click(object sender, RibbonControlEventArgs e) {
            checkbox9to10Selection = 2;
            checkBox9.Checked = false;
            if (checkBox9.Checked == false)
                checkBox10.Checked = true;
        }



    }

}
