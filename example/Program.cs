// Plays the host's part, as Excel with the Office ribbon runtime would, over the stand-ins in
// stubs/: it fills column A from a text file and selects it, loads the add-in, performs the
// ribbon actions given as arguments, then prints the status bar, the Quick Projection box, the
// recalculations and every sheet with its charts.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Ribbon;

namespace GalmeNo.Example
{
    internal static class Program
    {
        /// <summary>
        /// COM automation and the Windows Forms calls made later (MessageBox, DoEvents) need a
        /// single-threaded apartment thread.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            var excel = new Microsoft.Office.Interop.Excel.Application();
            string[] lines = File.ReadAllLines(args[0]);
            var column = new object[lines.Length, 1];
            for (int i = 0; i < lines.Length; i++)
            {
                double number;
                bool truth;
                // A line is tried first as an invariant-culture number, then as TRUE/FALSE, so "1"
                // becomes a double, never a boolean. A line reading "#N/A" is stored as an
                // ErrorWrapper rather than as text, and anything else stays a string.
                column[i, 0] = double.TryParse(lines[i], NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number
                    : bool.TryParse(lines[i], out truth) ? (object)truth : lines[i] == "#N/A" ? new ErrorWrapper(-2146826246) : (object)lines[i];
            }
            Range selection = excel.get_Range("A1:A" + lines.Length, Type.Missing);
            selection.Value2 = column;
            // The selection is set before the add-in and ribbon load because the ribbon handlers
            // read Application.Selection rather than a fixed range.
            excel.Selection = selection;

            new ThisAddIn(excel);
            var ribbon = new Ribbon1();
            ribbon.PerformLoad();

            foreach (string action in args.Skip(1))
            {
                string[] parts = action.Split('=');
                // Each argument is "wait=seconds", "chart", "name=text" typed into an edit box, or
                // a bare control name clicked as a button, run in the order given.
                if (parts[0] == "wait")
                {
                    DateTime end = DateTime.Now.AddSeconds(double.Parse(parts[1], CultureInfo.InvariantCulture));
                    while (DateTime.Now < end)
                    {
                        // Pumping messages while waiting lets timer1's ticks be handled on this
                        // thread; sleeping alone would hold them until the wait ends.
                        System.Windows.Forms.Application.DoEvents();
                        Thread.Sleep(10);
                    }
                }
                else if (parts[0] == "chart")
                    excel.Selection = ((ChartObjects)((Worksheet)excel.ActiveSheet).ChartObjects(Type.Missing))[0].Chart;
                else if (parts.Length == 2)
                    ((RibbonEditBox)ribbon.FindControl(parts[0])).TypeText(parts[1]);
                else
                    ((RibbonButton)ribbon.FindControl(parts[0])).PerformClick();
            }

            Console.WriteLine("Status bar: " + excel.StatusBar);
            Console.WriteLine("editBox1: " + ((RibbonEditBox)ribbon.FindControl("editBox1")).Text);
            Console.WriteLine("Recalculations: " + excel.CalculationCount);
            foreach (Worksheet sheet in excel.Sheets)
            {
                Range used = sheet.UsedRange;
                Console.WriteLine("== " + sheet.Name + " " + used.Address);
                // Row and column indexes are relative to UsedRange, so a used range starting at B2
                // prints from B2.
                for (int row = 1; row <= used.Rows.Count; row++)
                    Console.WriteLine(string.Join("\t", Enumerable.Range(1, used.Columns.Count)
                        .Select(c => Convert.ToString(((Range)used[row, c]).Value2, CultureInfo.InvariantCulture))));
                foreach (ChartObject chartObject in (ChartObjects)sheet.ChartObjects(Type.Missing))
                {
                    Chart chart = chartObject.Chart;
                    Console.WriteLine("Chart \"" + chart.ChartTitle.Text + "\", " + chart.ChartType + ", " + chart.SeriesCount + " series");
                    for (int i = 1; i <= chart.SeriesCount; i++)
                    {
                        var series = (Series)chart.SeriesCollection(i);
                        Console.WriteLine("  " + series.Values.Address + " smooth " + series.Smooth + " colour " + series.Format.Line.ForeColor.RGB);
                    }
                }
            }
        }
    }
}
