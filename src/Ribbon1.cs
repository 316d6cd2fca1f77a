/*
 * Adds an Excel ribbon whose combo boxes and check boxes keep their current choices in static
 * properties, and whose button turns a one-column selection into a new worksheet of regression,
 * wave, remainder and projection columns with a line chart. Ribbon1_Load seeds each combo box and
 * its property together. Each combo box TextChanged handler accepts only text equal to one of its
 * item labels and otherwise restores a fixed fallback. The check box Click handlers keep their
 * groups mutually exclusive. button1_Click reads the properties at click time, validates the
 * selection, calls Functions.TheWaveMatrix and Functions.TheUltimateWavePredictor, writes one
 * object array to the sheet in a single assignment, and charts the wave columns.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;                  //  MessageBox class
using System.Timers;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Ribbon;

namespace GalmeNo
{
    public partial class Ribbon1 : OfficeRibbon
    {
        //===== Define Variables =====
        public static int combBox1Selection { get; set; }     // Regression Type
        /// <summary>
        /// Besides being passed to TheWaveMatrix, this wave count n sets the output width (n + 5
        /// columns), the number of chart series and the minimum row count, max(10, n + 2).
        /// </summary>
        public static int combBox2Selection { get; set; }     // Number of Waves
        /// <summary>
        /// button1_Click passes this to TheWaveMatrix as its third argument.
        /// </summary>
        public static int combBox3Selection { get; set; }     // BMA Iterations
        /// <summary>
        /// Passed to TheWaveMatrix as its fourth argument.
        /// </summary>
        public static double combBox4Selection { get; set; }  // Precision of BMA Degree
        /// <summary>
        /// Passed to TheWaveMatrix as its sixth argument.
        /// </summary>
        public static double combBox5Selection { get; set; }  // Wave to BMA RMS Ratio
        /// <summary>
        /// Passed to TheWaveMatrix as its seventh argument.
        /// </summary>
        public static double combBox6Selection { get; set; }  // Amplitude to Frequency Ratio
        /// <summary>
        /// How many of the most recent values of each column feed the predictor; when the input has
        /// fewer rows than this, all rows are used.
        /// </summary>
        public static int combBox7Selection { get; set; }     // Projection Search Depth
        /// <summary>
        /// Passed unchanged to Functions.TheUltimateWavePredictor for every predictor-based
        /// projection cell.
        /// </summary>
        public static int combBox8Selection { get; set; }     // Projection Node Level
        /// <summary>
        /// Seconds between timer1 ticks; Ribbon1_Load multiplies it by 1000 to get the Interval in
        /// milliseconds.
        /// </summary>
        public static int combBox9Selection { get; set; }
        /// <summary>
        /// 1, 2 or 3, set by checkBox1 to checkBox3 and passed to TheWaveMatrix just ahead of the
        /// two ratios.
        /// </summary>
        public static int checkbox1to3Selection { get; set; }
        /// <summary>
        /// 1 (checkBox4) fills 1500 projection rows below the data, each with a random remainder
        /// formula; 2 (checkBox5) fills only the first projection row.
        /// </summary>
        public static int checkbox4to5Selection { get; set; }
        public static int checkbox7to8Selection { get; set; }
        /// <summary>
        /// Read when button1_Click copies cells into xValues; a value other than 1 or 2 leaves that
        /// array at its zero defaults.
        /// </summary>
        public static int checkbox9to10Selection { get; set; }

        public Ribbon1()
        {
            InitializeComponent();
        }

        // -------------------------------------------------------
        // startup - Initialise startup values when workbook opens
        // -------------------------------------------------------
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
            // ========================================
            // ===== Initialise startup conditions =====
            // ========================================

            // --- Configure the Combo Box 1 Starting Value ---
            this.comboBox1.Text = "Linear";
            // Each control's Text and its static property are set as a pair so the displayed
            // choice and the value button1_Click reads agree from the start; 1 is the code
            // comboBox1_TextChanged gives Linear.
            combBox1Selection = 1;

            // --- Configure the Combo Box 2 Starting Value ---
            this.comboBox2.Text = "8";
            combBox2Selection = 8;

            // --- Configure the Combo Box 3 Starting Value ---
            this.comboBox3.Text = "8";
            combBox3Selection = 8;

            // --- Configure the Combo Box 4 Starting Value ---
            this.comboBox4.Text = "0.001";
            combBox4Selection = 0.001;

            // --- Configure the Combo Box 5 Starting Value ---
            this.comboBox5.Text = "0.50";
            combBox5Selection = 0.5;

            // --- Configure the Combo Box 6 Starting Value ---
            this.comboBox6.Text = "0.50";
            combBox6Selection = 0.5;

            // --- Configure the Combo Box 7 Starting Value ---
            this.comboBox7.Text = "25";
            combBox7Selection = 25;

            // --- Configure the Combo Box 8 Starting Value ---
            this.comboBox8.Text = "25";
            combBox8Selection = 25;

            // --- Configure the Combo Box 9 Starting Value ---
            this.comboBox9.Text = "3";
            combBox9Selection = 3;
            // With the default of 3 this gives an Interval of 3000 ms.
            this.timer1.Interval = combBox9Selection * 1000;

            // --- Configure the Check Boxes Starting Values ---
            checkbox1to3Selection = 1;
            // These match the values checkBox1 and checkBox4 write when clicked, so both groups
            // start on their first choice.
            checkbox4to5Selection = 1;
            checkbox7to8Selection = 1;
            // Value 2 makes the input load top-down, and 1 reverses it; checkBox9 and checkBox10
            // set it.
            checkbox9to10Selection = 2;
        }

        /// <summary>
        /// Maps the four regression names to codes 1 to 4, which button1_Click uses to pick the
        /// projection formula and to reject non-positive data for codes 3 and 4. Any other text,
        /// such as a typed value, is replaced with Linear and code 1.
        /// </summary>
        private void comboBox1_TextChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonComboBox tmpRCB = sender as RibbonComboBox;
            // The raw text is tested first; when the sender is comboBox1, its text reads Linear
            // after the reset, so the Linear test below sets 1 again.
            if ((tmpRCB.Text != "Linear") && (tmpRCB.Text != "Logarithmic") && (tmpRCB.Text != "Exponential") && (tmpRCB.Text != "Power"))
            {
                this.comboBox1.Text = "Linear";
                combBox1Selection = 1;
            }
            if (tmpRCB.Text == "Linear")
            {
                combBox1Selection = 1;
            }
            if (tmpRCB.Text == "Logarithmic")
            {
                combBox1Selection = 2;
            }
            if (tmpRCB.Text == "Exponential")
            {
                combBox1Selection = 3;
            }
            if (tmpRCB.Text == "Power")
            {
                combBox1Selection = 4;
            }
        }

        /// <summary>
        /// Accepts the text only when it equals one of the box's item labels, then parses it as an
        /// integer; anything else restores 8. Example: typing 12 when no item is labelled 12 puts 8
        /// back in both the box and combBox2Selection.
        /// </summary>
        private void comboBox2_TextChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonComboBox comboBox = sender as RibbonComboBox;

            bool good = false;
            // Scans every item without stopping early; good ends true if any label matches
            // exactly, with case and spacing counted, since string == compares ordinally.
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Text == comboBox.Items[i].Label)
                {
                    good = true;
                }
            }

            if (good)
            {
                this.comboBox2.Text = comboBox.Text;
                // Convert.ToInt32 throws on text that is not an integer, so this relies on every
                // item label being a whole number.
                combBox2Selection = Convert.ToInt32(comboBox.Text);
            }
            else
            {
                this.comboBox2.Text = "8";
                combBox2Selection = 8;
            }
        }

        /// <summary>
        /// Same matching rule as comboBox2, falling back to 8. The value is passed to the wave
        /// matrix as the number of BMA iterations.
        /// </summary>
        private void comboBox3_TextChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonComboBox comboBox = sender as RibbonComboBox;

            bool good = false;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Text == comboBox.Items[i].Label)
                {
                    good = true;
                }
            }

            if (good)
            {
                this.comboBox3.Text = comboBox.Text;
                // Same parse as comboBox2, so a matching label that is not an integer would throw
                // here.
                combBox3Selection = Convert.ToInt32(comboBox.Text);
            }
            else
            {
                this.comboBox3.Text = "8";
                combBox3Selection = 8;
            }
        }

        /// <summary>
        /// Checkboxes 1 to 3 act as one radio group: a click clears the others and keeps this one
        /// checked even when it is clicked again. Choice 1 enables both ratio boxes.
        /// </summary>
        private void checkBox1_Click(object sender, RibbonControlEventArgs e)
        {
            checkbox1to3Selection = 1;
            this.checkBox2.Checked = false;
            this.checkBox3.Checked = false;
            // Both other boxes were just cleared, so this test always passes; it re-checks
            // checkBox1 even when the click itself unchecked it.
            if ((!this.checkBox2.Checked) && (!this.checkBox3.Checked))
            {
                this.checkBox1.Checked = true;
            }
            this.comboBox5.Enabled = true;
            this.comboBox6.Enabled = true;
        }

        /// <summary>
        /// Choice 2 leaves only the wave to BMA RMS ratio (comboBox5) active.
        /// </summary>
        private void checkBox2_Click(object sender, RibbonControlEventArgs e)
        {
            this.checkBox1.Checked = false;
            checkbox1to3Selection = 2;
            this.checkBox3.Checked = false;
            if ((!this.checkBox1.Checked) && (!this.checkBox3.Checked))
            {
                this.checkBox2.Checked = true;
            }
            this.comboBox5.Enabled = true;
            // button1_Click prints Amp / Freq = None whenever checkBox2 or checkBox3 is checked,
            // in line with this box being disabled.
            this.comboBox6.Enabled = false;
        }

        /// <summary>
        /// Choice 3 disables both ratio boxes, and the headers then show None.
        /// </summary>
        private void checkBox3_Click(object sender, RibbonControlEventArgs e)
        {
            this.checkBox1.Checked = false;
            this.checkBox2.Checked = false;
            checkbox1to3Selection = 3;
            if ((!this.checkBox1.Checked) && (!this.checkBox2.Checked))
            {
                this.checkBox3.Checked = true;
            }
            this.comboBox5.Enabled = false;
            this.comboBox6.Enabled = false;
        }

        /// <summary>
        /// Validation order: a sheet and a range selection must exist, exactly one column, at least
        /// NeededPoints rows, then no blanks, no non-numeric cells, and no values at or below 0
        /// when the regression is Exponential or Power. Only after every check passes does it pause
        /// the timer, add a sheet, write the output and draw the chart.
        /// </summary>
        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            // Set Cursor to Hour Glass
            XlMousePointer Original_cursor = Globals.ThisAddIn.Application.Cursor;
            // The finally block restores the saved cursor on every exit, including the early
            // return for non-positive data and any exception thrown by Excel.
            try
            {
                Globals.ThisAddIn.Application.Cursor = XlMousePointer.xlWait;

                // ===================================================
                // ===== Check whether more than 1 columns of data =====
                // ===================================================
                int count = 0;                                         // Count of valid data
                double[] xValues;                                      // Values of valid data
                bool ErrorMissing = false;                             // Error Missing
                bool ErrorNonNumeric = false;                          // Error Non-Numeric
                bool ErrorNonPositive = false;                         // Error Non-Positive
                int NeededPoints = 0;                                  // Needed Points

                // Selection is cast with as, so when a chart or shape is selected instead of cells
                // the result is null and nothing further happens.
                Range InputRange = Globals.ThisAddIn.Application.Selection as Range;
                if (Globals.ThisAddIn.Application.ActiveSheet != null && InputRange != null)
                {
                    // count is the number of rows in the selection, blank or not; the array sizes,
                    // the output range and the formulas below are all derived from it.
                    count = InputRange.Rows.Count;

                    // ===== Calculate the Needed Points =====
                    if (2 + combBox2Selection < 10)
                    {
                        // NeededPoints is max(10, n + 2) for n waves: 8 waves need 10 rows, 16
                        // waves need 18.
                        NeededPoints = 10;
                    }
                    else
                    {
                        NeededPoints = 2 + combBox2Selection;
                    }

                    xValues = new double[count];                     // Values of valid data

                    // A multi-column selection is rejected before any cell is read.
                    if (InputRange.Columns.Count > 1)
                    {
                        MessageBox.Show("Too many columns selected" + Environment.NewLine + Environment.NewLine +
                            "Please select only one column of data.", "Too Many Columns");
                    }
                    else
                    {
                        Range LastTemp;

                        // ===== Loop: Do Some Basic Data Error Checks =====
                        if (count >= NeededPoints)
                        {
                            // The scan runs only when there are enough rows, so a short selection
                            // reports its row count rather than cell errors. It does not stop at
                            // the first bad cell; it sets flags that are reported below in a fixed
                            // order.
                            for (int Index1 = 1; Index1 <= count; Index1++)
                            {
                                // Range indexing is 1-based and relative to the selection's
                                // top-left cell, so [1, 1] is the first selected cell.
                                LastTemp = InputRange[Index1, 1] as Range;

                                // Blank cells read back as null and numbers as double; any other
                                // value (text, TRUE/FALSE, an error) counts as non-numeric. Numbers
                                // are cast to double here and again when loading.
                                if (LastTemp.Value2 == null)
                                {
                                    ErrorMissing = true;
                                }
                                else if (!(LastTemp.Value2 is double))
                                {
                                    ErrorNonNumeric = true;
                                }
                                else if (((double)LastTemp.Value2) <= 0)
                                {
                                    ErrorNonPositive = true;
                                }
                            }
                        }

                        // Only one message is shown per click, in priority order: too few rows,
                        // missing data, non-numeric data, then non-positive data.
                        if (count < NeededPoints)
                        {
                            MessageBox.Show("Not enough data selected." + Environment.NewLine + Environment.NewLine +
                                "Please select at least " + NeededPoints + " rows of data.", "Not Enough Data");
                        }
                        else if (ErrorMissing)
                        {
                            MessageBox.Show("There is some missing data in the selection." + Environment.NewLine + Environment.NewLine +
                                "Please check your selected data for any missing values.", "Missing Data");
                        }
                        else if (ErrorNonNumeric)
                        {
                            MessageBox.Show("Some of the selection contains non-numeric data." + Environment.NewLine + Environment.NewLine +
                                "Please only select cells with numbers.", "Non-Numeric Data");
                        }
                        else
                        {
                            if (ErrorNonPositive)
                            {
                                // Non-positive values block only code 3 (Exponential) and code 4
                                // (Power); Linear and Logarithmic proceed with the same data.
                                if ((combBox1Selection == 3) || (combBox1Selection == 4))
                                {
                                    MessageBox.Show("Some of the selection contains values less than or equal to 0." + Environment.NewLine + Environment.NewLine +
                                        "Please select either Linear or Logarithmic for this kind of data.", "Incorrect Regression Type");
                                    // Returning here skips the timer, sheet and status bar
                                    // changes; the finally block still restores the cursor.
                                    return;
                                }
                            }

                            // ===== Set The Timer =====
                            bool TimerWasOn = timer1.Enabled;
                            // The timer is stopped during generation and turned back on at the end
                            // only if it was running beforehand.
                            if (TimerWasOn)
                            {
                                timer1.Enabled = false;
                            }

                            // ===== Display A Status Bar Message =====
                            Globals.ThisAddIn.Application.StatusBar = "Generating The Wave Matrix: now";
                            // The ifs are not chained, so the last threshold reached wins: 5000
                            // rows pass 1024, 2048 and 4096 and end on the 'may take a while'
                            // message.
                            if (count >= 1024)
                            {
                                Globals.ThisAddIn.Application.StatusBar = "Generating The Wave Matrix: one moment";
                            }
                            if (count >= 2048)
                            {
                                Globals.ThisAddIn.Application.StatusBar = "Generating The Wave Matrix: may take a few seconds";
                            }
                            if (count >= 4096)
                            {
                                Globals.ThisAddIn.Application.StatusBar = "Generating The Wave Matrix: may take a while";
                            }
                            if (count >= 8192)
                            {
                                Globals.ThisAddIn.Application.StatusBar = "Generating The Wave Matrix: may take a some time";
                            }
                            if (count >= 16384)
                            {
                                Globals.ThisAddIn.Application.StatusBar = "Generating The Wave Matrix: this is going to take a long time";
                            }
                            if (count >= 16384 * 2)
                            {
                                Globals.ThisAddIn.Application.StatusBar = "Generating The Wave Matrix: WOW, this will take a long, long time";
                            }

                            // ===== Load The Data =====
                            for (int Index2 = 1; Index2 <= count; Index2++)
                            {
                                // With 1 the loop reads bottom-up: for 10 rows, xValues[0] comes
                                // from the selection's row 10 and xValues[9] from row 1. With 2
                                // the order matches the sheet.
                                if (checkbox9to10Selection == 1)
                                {
                                    LastTemp = InputRange[count + 1 - Index2, 1] as Range;
                                    xValues[Index2 - 1] = (double)LastTemp.Value2;
                                }

                                if (checkbox9to10Selection == 2)
                                {
                                    LastTemp = InputRange[Index2, 1] as Range;
                                    xValues[Index2 - 1] = (double)LastTemp.Value2;
                                }
                            }

                            // == Generate The Wave Matrix ==
                            double[][] TheWaveArray = Functions.TheWaveMatrix(xValues, combBox1Selection, combBox3Selection, combBox4Selection, checkbox1to3Selection, combBox5Selection, combBox6Selection, combBox2Selection);

                            // ============================
                            // A C  T  U  A  L       Output
                            // ============================

                            // ===== Add a New Worksheet =====
                            Globals.ThisAddIn.Application.Sheets.Add(missing, missing, missing, missing);

                            // ===== Build The Output Range =====
                            Range TheOutputRange = Globals.ThisAddIn.Application.get_Range(Functions.ColString(3) + 4 + ":" + Functions.ColString(combBox2Selection + 5 + 2) + (count + 1505 + 3), missing);
                            // The range just built starts at sheet row 4 in the column
                            // Functions.ColString(3) names and spans count + 1505 rows by n + 5
                            // columns, exactly the size of TheOutputStrings, so array cell [r, c]
                            // lands on sheet row r + 4, column c + 3. Sheets.Add leaves the new
                            // sheet active, so get_Range refers to that sheet.
                            TheOutputRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;

                            // ===== Build The Output String Array =====
                            object[,] TheOutputStrings = new object[count + 1505, combBox2Selection + 5];
                            // The count + 1505 rows are 5 header rows, count data rows and 1500
                            // projection rows. Every cell starts as '-'; the pass below overwrites
                            // nearly all of them, and the '-' remains only in row 2 under each
                            // Wave column, where there is no B coefficient.
                            for (int Index2 = 0; Index2 < combBox2Selection + 5; Index2++)
                            {
                                for (int Index1 = 0; Index1 < count + 1505; Index1++)
                                {

                                    TheOutputStrings[Index1, Index2] = "-";

                                }
                            }

                            // ===== Build The Output String Array =====
                            for (int Index2 = 0; Index2 < combBox2Selection + 5; Index2++)
                            {
                                // Columns by array index c, for n waves: 0 labels, 1 Index, 2
                                // Regression, 3 to n + 2 Wave 1 to Wave n, n + 3 Remainder, n + 4
                                // Data. Rows: 0 to 2 coefficients and settings, 3 blank, 4
                                // headers, 5 to count + 4 data, then projections.
                                for (int Index1 = 0; Index1 < count + 1505; Index1++)
                                {
                                    // Headers
                                    if (Index2 == 0)
                                    {
                                        if (Index1 < count + 4)
                                        {
                                            TheOutputStrings[Index1, Index2] = "";
                                        }
                                        else if (Index1 == (count + 4))
                                        {
                                            // Placed on the last data row, count + 4; the row
                                            // below it carries the projection label.
                                            TheOutputStrings[Index1, Index2] = "↑ Wave Martix & Data ↑";
                                        }
                                        else if (Index1 == (count + 5))
                                        {
                                            if (checkbox4to5Selection == 1)
                                            {
                                                TheOutputStrings[Index1, Index2] = "↓ Quantum Projections ↓";
                                            }
                                            else
                                            {
                                                TheOutputStrings[Index1, Index2] = "─ Classic Projection →";
                                            }
                                        }
                                        else
                                        {
                                            TheOutputStrings[Index1, Index2] = "";
                                        }
                                    }

                                    // Header
                                    else if (Index2 == 1)
                                    {
                                        // The Type, A and B labels line up with the coefficient
                                        // rows 0 to 2 in the columns to the right.
                                        if (Index1 == 0)                            // Type = 
                                        {
                                            TheOutputStrings[Index1, Index2] = "Type =";
                                        }
                                        else if (Index1 == 1)                    // a =
                                        {
                                            TheOutputStrings[Index1, Index2] = "A =";
                                        }
                                        else if (Index1 == 2)                    // b =
                                        {
                                            TheOutputStrings[Index1, Index2] = "B =";
                                        }
                                        else if (Index1 == 3)                    // ""
                                        {
                                            TheOutputStrings[Index1, Index2] = "";
                                        }
                                        else if (Index1 == 4)                    // Index
                                        {
                                            TheOutputStrings[Index1, Index2] = "Index";
                                        }
                                        else if ((Index1 > 4) && (Index1 <= count + 4))                    // Index 1 to count
                                        {
                                            // Data rows are numbered 1 to count; every projection
                                            // row carries count + 1, the index being forecast.
                                            TheOutputStrings[Index1, Index2] = Index1 - 4;
                                        }
                                        else if ((Index1 > count + 4) && (checkbox4to5Selection == 1))      // Index 
                                        {
                                            TheOutputStrings[Index1, Index2] = count + 1;
                                        }
                                        else if ((Index1 == count + 5) && (checkbox4to5Selection == 2))      // Index 
                                        {
                                            TheOutputStrings[Index1, Index2] = count + 1;
                                        }
                                        else
                                        {
                                            TheOutputStrings[Index1, Index2] = "";
                                        }
                                    }

                                    // Wave Matrix Names Along Index2
                                    else if ((Index2 >= 2) && (Index2 <= combBox2Selection + 3))
                                    {
                                        // ===== Index1 = 0 =====
                                        if (Index1 == 0)
                                        {
                                            if (Index2 == 2)
                                            {
                                                // Row 0 names each column's content: the regression
                                                // type as shown in comboBox1, BMA Degree 1 to n, and
                                                // the remainder kind chosen by checkBox1 to
                                                // checkBox3.
                                                TheOutputStrings[Index1, Index2] = comboBox1.Text;
                                            }
                                            else if ((Index2 >= 3) && (Index2 <= combBox2Selection + 2))
                                            {
                                                TheOutputStrings[Index1, Index2] = "BMA Degree " + (Index2 - 2);
                                            }
                                            else if (Index2 == combBox2Selection + 3)
                                            {
                                                if (checkBox1.Checked)
                                                {
                                                    TheOutputStrings[Index1, Index2] = "Amplitude & Frequency";
                                                }
                                                else if (checkBox2.Checked)
                                                {
                                                    TheOutputStrings[Index1, Index2] = "Amplitude Only";
                                                }
                                                else
                                                {
                                                    TheOutputStrings[Index1, Index2] = "Frequency Only";
                                                }
                                            }
                                        }

                                        // ===== Index1 = 1 =====
                                        else if (Index1 == 1)
                                        {
                                            if (Index2 == 2)
                                            {
                                                // Row 0 of TheWaveArray holds the regression
                                                // coefficients A and B at [0][0] and [0][1], and
                                                // wave k's value at [0][k + 1].
                                                TheOutputStrings[Index1, Index2] = TheWaveArray[0][0];
                                            }
                                            else if ((Index2 >= 3) && (Index2 <= combBox2Selection + 2))
                                            {
                                                TheOutputStrings[Index1, Index2] = TheWaveArray[0][Index2 - 1];
                                            }
                                            else if (Index2 == combBox2Selection + 3)
                                            {
                                                if (checkBox3.Checked)
                                                {
                                                    TheOutputStrings[Index1, Index2] = "Wave / BMA = None";
                                                }
                                                else
                                                {
                                                    // This prints the combo box text rather than
                                                    // combBox5Selection, so the header shows exactly
                                                    // what the box displays.
                                                    TheOutputStrings[Index1, Index2] = "Wave / BMA = " + comboBox5.Text;
                                                }
                                            }
                                        }

                                        // ===== Index1 = 2 =====
                                        else if (Index1 == 2)
                                        {
                                            if (Index2 == 2)
                                            {
                                                TheOutputStrings[Index1, Index2] = TheWaveArray[0][1];
                                            }
                                            else if (Index2 == combBox2Selection + 3)
                                            {
                                                if ((checkBox2.Checked) || (checkBox3.Checked))
                                                {
                                                    TheOutputStrings[Index1, Index2] = "Amp / Freq = None";
                                                }
                                                else
                                                {
                                                    TheOutputStrings[Index1, Index2] = "Amp / Freq = " + comboBox6.Text;
                                                }
                                            }
                                        }

                                        // ===== Index1 = 3 =====
                                        else if (Index1 == 3)
                                        {
                                            TheOutputStrings[Index1, Index2] = "";
                                        }

                                        // ===== Index1 = 4 =====
                                        else if (Index1 == 4)                    // Degree Headers
                                        {
                                            if (Index2 == 2)
                                            {
                                                TheOutputStrings[Index1, Index2] = "Regression";
                                            }
                                            else if ((Index2 >= 3) && (Index2 <= combBox2Selection + 2))      // Wave Martix Assorted Headers
                                            {
                                                // Row 4 is the first row of the chart's source
                                                // range, so Wave 1 to Wave n become the series
                                                // names.
                                                TheOutputStrings[Index1, Index2] = "Wave " + (Index2 - 2);
                                            }
                                            else                             // Projection Title
                                            {
                                                TheOutputStrings[Index1, Index2] = "Remainder";
                                            }
                                        }

                                        // ===== Index1 = 5->(count+4) =====
                                        else if (((Index1 >= 5) && (Index1 <= count + 4)))
                                        {
                                            // Column c reads TheWaveArray[c - 1], so Regression is
                                            // TheWaveArray[1], Wave k is TheWaveArray[k + 1] and
                                            // Remainder is TheWaveArray[n + 2]; data row r reads
                                            // element r - 5.
                                            TheOutputStrings[Index1, Index2] = TheWaveArray[Index2 - 1][
                                                Index1 - 5
                                                ];
                                        }

                                        // ===== Index1 = (count+5)->(count+4+SearchDepth) =====
                                        else if (   // Use Projection Search Depth If Quantum Projection Is On: checkbox4to5Selection = 1
                                            (
                                                (Index1 > count + 4) && (checkbox4to5Selection == 1)
                                            ) ||   // Use Wave Slider: checkbox4to5Selection = 2
                                            (
                                                (Index1 == count + 5) && (checkbox4to5Selection == 2)
                                            ))
                                        {
                                            // When the input has fewer rows than the search depth,
                                            // the whole column feeds the predictor; otherwise only
                                            // its last combBox7Selection values do, in the branch
                                            // below.
                                            if (count < combBox7Selection)
                                            {
                                                double[] tmpArray = new double[count];              // One Mulitplied Wave Form
                                                for (int Index3 = 0; Index3 < count; Index3++)
                                                {
                                                    tmpArray[Index3] = TheWaveArray[Index2 - 1][Index3];  // Grab The Waves
                                                }

                                                // ===== Regression Wave Projections =====
                                                if (Index2 == 2)
                                                {
                                                    // The regression is extended one step past the data,
                                                    // to x = count + 1: Linear A + Bx, Logarithmic A + B
                                                    // ln x, Exponential A e^(Bx), Power A x^B. With 100
                                                    // rows and Linear, the cell holds A + 101B.
                                                    if (combBox1Selection == 1)
                                                    {
                                                        TheOutputStrings[Index1, Index2] = TheWaveArray[0][0] + TheWaveArray[0][1] * (count + 1);
                                                    }
                                                    else if (combBox1Selection == 2)
                                                    {
                                                        TheOutputStrings[Index1, Index2] = TheWaveArray[0][0] + TheWaveArray[0][1] * Math.Log(count + 1);
                                                    }
                                                    else if (combBox1Selection == 3)
                                                    {
                                                        TheOutputStrings[Index1, Index2] = TheWaveArray[0][0] * Math.Exp(TheWaveArray[0][1] * (count + 1));
                                                    }
                                                    else if (combBox1Selection == 4)
                                                    {
                                                        TheOutputStrings[Index1, Index2] = TheWaveArray[0][0] * Math.Pow(count + 1, TheWaveArray[0][1]);
                                                    }

                                                }

                                                // ===== BMA Wave Projections =====
                                                else if ((Index2 > 2) && (Index2 < combBox2Selection + 3))
                                                {
                                                    // Each wave column's projection is whatever the
                                                    // predictor returns for that column's window at the
                                                    // chosen node level.
                                                    TheOutputStrings[Index1, Index2] = Functions.TheUltimateWavePredictor(tmpArray, combBox8Selection);
                                                }

                                                // ===== Residual Wave Projections =====
                                                else
                                                {
                                                    // In quantum mode the remainder is a live formula
                                                    // rather than a number: it draws a random index from
                                                    // 1 to count, and LOOKUP returns the remainder on
                                                    // that index's row. ColString(4) is array column 1
                                                    // (Index) and ColString(n + 6) is array column n + 3
                                                    // (Remainder), both over sheet rows 9 to count + 8,
                                                    // the data rows.
                                                    if (checkbox4to5Selection == 1)                  // If Quantum Projection Is On
                                                    {
                                                        TheOutputStrings[Index1, Index2] =
                                                            "=LOOKUP(INT(" + count + " * RAND()) + 1,$" + Functions.ColString(4) + "$9:$"
                                                            + Functions.ColString(4) + "$" + (count + 8)
                                                            + ",$" + Functions.ColString(combBox2Selection + 3 + 3) + "$9:$"
                                                            + Functions.ColString(combBox2Selection + 3 + 3) + "$" + (count + 8) + ")";
                                                    }
                                                    else  // If Classic Projection Is On
                                                    {
                                                        // Classic mode projects the remainder with the same
                                                        // predictor as the waves, once, on the single
                                                        // projection row.
                                                        TheOutputStrings[Index1, Index2] = Functions.TheUltimateWavePredictor(tmpArray, combBox8Selection);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                double[] tmpArray = new double[combBox7Selection];              // One Mulitplied Wave Form
                                                for (int Index3 = 0; Index3 < combBox7Selection; Index3++)
                                                {
                                                    // The offset count - depth keeps the most recent
                                                    // values: with count 100 and depth 25, tmpArray[0]
                                                    // is element 75 and tmpArray[24] is element 99.
                                                    tmpArray[Index3] = TheWaveArray[Index2 - 1][Index3 + (count - combBox7Selection)];  // Grab The Waves
                                                }

                                                // ===== Regression Wave Projections =====
                                                if (Index2 == 2)
                                                {
                                                    // Same four projection formulas as the short-input
                                                    // branch, evaluated at count + 1.
                                                    if (combBox1Selection == 1)
                                                    {
                                                        TheOutputStrings[Index1, Index2] = TheWaveArray[0][0] + TheWaveArray[0][1] * (count + 1);
                                                    }
                                                    else if (combBox1Selection == 2)
                                                    {
                                                        TheOutputStrings[Index1, Index2] = TheWaveArray[0][0] + TheWaveArray[0][1] * Math.Log(count + 1);
                                                    }
                                                    else if (combBox1Selection == 3)
                                                    {
                                                        TheOutputStrings[Index1, Index2] = TheWaveArray[0][0] * Math.Exp(TheWaveArray[0][1] * (count + 1));
                                                    }
                                                    else if (combBox1Selection == 4)
                                                    {
                                                        TheOutputStrings[Index1, Index2] = TheWaveArray[0][0] * Math.Pow(count + 1, TheWaveArray[0][1]);
                                                    }
                                                }

                                                // ===== BMA Wave Projections =====
                                                else if ((Index2 > 2) && (Index2 < combBox2Selection + 3))
                                                {
                                                    TheOutputStrings[Index1, Index2] = Functions.TheUltimateWavePredictor(tmpArray, combBox8Selection);
                                                }

                                                // ===== Residual Wave Projections =====
                                                else
                                                {
                                                    if (checkbox4to5Selection == 1)                  // If Quantum Projection Is On
                                                    {
                                                        TheOutputStrings[Index1, Index2] =
                                                            "=LOOKUP(INT(" + count + " * RAND()) + 1,$" + Functions.ColString(4) + "$9:$"
                                                            + Functions.ColString(4) + "$" + (count + 8)
                                                            + ",$" + Functions.ColString(combBox2Selection + 3 + 3) + "$9:$"
                                                            + Functions.ColString(combBox2Selection + 3 + 3) + "$" + (count + 8) + ")";
                                                    }
                                                    else  // If Classic Projection Is On
                                                    {
                                                        TheOutputStrings[Index1, Index2] = Functions.TheUltimateWavePredictor(tmpArray, combBox8Selection);
                                                    }
                                                }
                                            }
                                        }

                                        else                                                    // Empty Cells
                                        {
                                            // Reached only in classic mode, for the rows below the
                                            // single projection row.
                                            TheOutputStrings[Index1, Index2] = "";
                                        }
                                    }

                                    else if (Index1 <= 2)       // Heading Cell Outputs
                                    {
                                        // Only the last column, n + 4, reaches this branch, so its
                                        // top three rows show the predictor label and the depth
                                        // and level as displayed in comboBox7 and comboBox8.
                                        if (Index2 == combBox2Selection + 4)
                                        {
                                            if (Index1 == 0)
                                            {
                                                TheOutputStrings[Index1, Index2] = "Predictor";
                                            }
                                            else if (Index1 == 1)
                                            {
                                                TheOutputStrings[Index1, Index2] = "Depth = " + comboBox7.Text;
                                            }
                                            else if (Index1 == 2)
                                            {
                                                TheOutputStrings[Index1, Index2] = "Level = " + comboBox8.Text;
                                            }
                                        }
                                    }

                                    // ===== Grab Data Index1 = 3 =====
                                    else if (Index1 == 3)               // Space Between Cells
                                    {
                                        TheOutputStrings[Index1, Index2] = "";
                                    }

                                    // ===== Grab Data Index1 = 4 =====
                                    else if (Index1 == 4)               // Input Header
                                    {
                                        TheOutputStrings[Index1, Index2] = "Data";
                                    }

                                    // ===== Grab Data Index1 = 5->(count+4) =====
                                    else if ((((Index1 > 4) && (checkbox4to5Selection == 1)) ||
                                        (((Index1 <= count + 5) && (checkbox4to5Selection == 2)))))
                                    {
                                        // Each Data cell sums its own sheet row from ColString(5)
                                        // to ColString(n + 6), that is Regression, every Wave and
                                        // Remainder; array row r is sheet row r + 4. In quantum
                                        // mode this runs to the last row, so each projection row's
                                        // total includes its own random remainder draw.
                                        TheOutputStrings[Index1, Index2] = "=SUM(" + Functions.ColString(5) + (Index1 + 4)
                                            + ":" + Functions.ColString(3 + combBox2Selection + 3) + (Index1 + 4) + ")";
                                    }

                                    else
                                    {
                                        TheOutputStrings[Index1, Index2] = "";
                                    }
                                }
                            }
                            // One assignment writes the whole array; strings beginning with = are
                            // entered by Excel as formulas, so the LOOKUP and SUM cells calculate
                            // on the sheet.
                            TheOutputRange.Value2 = TheOutputStrings;

                            // Widths are fitted after the values are written, because AutoFit
                            // sizes columns to the content already present.
                            TheOutputRange.Columns.AutoFit();

                            // ===== Add A Chart =====
                            // == Determine Current Worksheet ==
                            Worksheet tmpWS = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
                            ChartObjects xlCharts = (ChartObjects)tmpWS.ChartObjects(missing);
                            // The chart sits 5 points to the right of the output range and 75
                            // points below its top, and is 1024 by 448 points.
                            ChartObject myChart = xlCharts.Add(5 + (double)(TheOutputRange.Left) + (double)(TheOutputRange.Width),
                                75 + (double)(TheOutputRange.Top), 1024, 448);
                            Chart tmpChart = myChart.Chart;

                            // --- Charting Range ---
                            Range chartRange = Globals.ThisAddIn.Application.get_Range(Functions.ColString(6) + 8 + ":" + Functions.ColString(combBox2Selection + 5) + (count + 5 + 4), missing);

                            // ===== Chart Options =====
                            tmpChart.SetSourceData(chartRange, missing);
                            // The source range runs from ColString(6) row 8 to ColString(n + 5)
                            // row count + 9, which is array columns 3 to n + 2 (the waves only)
                            // and rows 4 to count + 5: the Wave headers, all data rows and the
                            // first projection row.
                            tmpChart.ChartType = XlChartType.xlLine;
                            tmpChart.HasTitle = true;
                            tmpChart.ChartTitle.Text = "Waves";

                            // --- Scale X Axis Minor and Major Ticks ---
                            Axis xAxis = (Axis)tmpChart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary);
                            // Tick labels are placed at the low end of the value axis, below the
                            // plot, even where the waves go negative.
                            xAxis.TickLabelPosition = XlTickLabelPosition.xlTickLabelPositionLow;
                            xAxis.MajorTickMark = XlTickMark.xlTickMarkNone;

                            // --- Define Series, Line Form, Etc. ---
                            for (int i = 1; i <= combBox2Selection; i++)
                            {
                                // Series 1 to n match the n wave columns in the source range, so
                                // this loop count has to equal the wave count used to build that
                                // range.
                                Series series1 = (Series)tmpChart.SeriesCollection(i);
                                series1.Smooth = true;
                                series1.Format.Line.Weight = 2;
                                series1.Border.Color = JADEColor.HCBPtoRGB(0, 0, 0, 0);
                                // The first argument steps evenly with the series: for 8 waves it
                                // is 0, 0.125 and so on up to 0.875.
                                series1.Format.Line.ForeColor.RGB = JADEColor.HCBPtoRGB((i - 1.0) /
                                    combBox2Selection, 0.75, 0.5 - 0.0833, 0.5);
                            }

                            // ===== User Information =====
                            Globals.ThisAddIn.Application.StatusBar = "The Wave Matrix is Complete";
                            if (TimerWasOn)
                            {
                                timer1.Enabled = true;
                            }
                        }
                    }
                }
            }
            finally
            {
                // 	Restore the cursor back to what it was
                Globals.ThisAddIn.Application.Cursor = Original_cursor;
            }
        }

        /// <summary>
        /// The text must match an item label. Otherwise the BMA degree precision resets to 0.001.
        /// </summary>
        private void comboBox4_TextChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonComboBox comboBox = sender as RibbonComboBox;

            bool good = false;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Text == comboBox.Items[i].Label)
                {
                    good = true;
                }
            }

            if (good)
            {
                this.comboBox4.Text = comboBox.Text;
                combBox4Selection = Convert.ToDouble(comboBox.Text);
            }
            else
            {
                this.comboBox4.Text = "0.001";
                combBox4Selection = 0.001;
            }
        }

        /// <summary>
        /// On text that matches no item label, the wave to BMA RMS ratio resets to 0.70.
        /// </summary>
        private void comboBox5_TextChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonComboBox comboBox = sender as RibbonComboBox;

            bool good = false;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Text == comboBox.Items[i].Label)
                {
                    good = true;
                }
            }

            if (good)
            {
                this.comboBox5.Text = comboBox.Text;
                combBox5Selection = Convert.ToDouble(comboBox.Text);
            }
            else
            {
                // This fallback, 0.70, differs from the 0.50 that Ribbon1_Load sets.
                this.comboBox5.Text = "0.70";
                combBox5Selection = 0.7;
            }
        }

        /// <summary>
        /// On text that matches no item label, the amplitude to frequency ratio resets to 0.50.
        /// </summary>
        private void comboBox6_TextChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonComboBox comboBox = sender as RibbonComboBox;

            bool good = false;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Text == comboBox.Items[i].Label)
                {
                    good = true;
                }
            }

            if (good)
            {
                this.comboBox6.Text = comboBox.Text;
                combBox6Selection = Convert.ToDouble(comboBox.Text);
            }
            else
            {
                this.comboBox6.Text = "0.50";
                combBox6Selection = 0.5;
            }
        }

        /// <summary>
        /// Selects quantum projections (1) and clears checkBox5; as with checkBox1, the clicked box
        /// is re-checked, so the pair never ends with neither box checked.
        /// </summary>
        private void checkBox4_Click(object sender, RibbonControlEventArgs e)
        {
            checkbox4to5Selection = 1;
            this.checkBox5.Checked = false;
            if ((!this.checkBox5.Checked))
            {
                this.checkBox4.Checked = true;
            }
        }

        /// <summary>
        /// Selects classic projection (2): button1_Click then writes one projection row and runs
        /// the predictor on the remainder instead of the random LOOKUP.
        /// </summary>
        private void checkBox5_Click(object sender, RibbonControlEventArgs e)
        {
            checkbox4to5Selection = 2;
            this.checkBox4.Checked = false;
            if ((!this.checkBox4.Checked))
            {
                this.checkBox5.Checked = true;
            }
        }

        /// <summary>
        /// Same label match and integer parse as comboBox2. The fallback here is 3, while
        /// Ribbon1_Load starts the box at 25.
        /// </summary>
        private void comboBox7_TextChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonComboBox comboBox = sender as RibbonComboBox;

            bool good = false;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Text == comboBox.Items[i].Label)
                {
                    good = true;
                }
            }

            if (good)
            {
                this.comboBox7.Text = comboBox.Text;
                combBox7Selection = Convert.ToInt32(comboBox.Text);
            }
            else
            {
                this.comboBox7.Text = "3";
                combBox7Selection = 3;
            }
        }

        /// <summary>
        /// Node level for the predictor; unmatched text falls back to 5, while Ribbon1_Load starts
        /// the box at 25.
        /// </summary>
        private void comboBox8_TextChanged(object sender, RibbonControlEventArgs e)
        {
            RibbonComboBox comboBox = sender as RibbonComboBox;

            bool good = false;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Text == comboBox.Items[i].Label)
                {
                    good = true;
                }
            }

            if (good)
            {
                this.comboBox8.Text = comboBox.Text;
                combBox8Selection = Convert.ToInt32(comboBox.Text);
            }
            else
            {
                this.comboBox8.Text = "5";
                combBox8Selection = 5;
            }
        }
    }
}
