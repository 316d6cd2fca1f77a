using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace GalmeNo.Tests
{
    public class RibbonTests
    {
        private static double Selection(int comboBox)
        {
            // The property prefix is "combBox", not "comboBox", and it must match exactly or
            // GetProperty returns null. Converting to double lets int and double settings be
            // checked against one array.
            return Convert.ToDouble(typeof(Ribbon1).GetProperty("combBox" + comboBox + "Selection").GetValue(null));
        }

        private static object[] Row(Host host, int row, char first, int count)
        {
            // Builds addresses such as D5..J5 by stepping the column letter, so it only works
            // within single-letter columns.
            return Enumerable.Range(0, count).Select(c => host.Cell("" + (char)(first + c) + row)).ToArray();
        }

        [Fact]
        public void LoadSetsTheDefaultsTheRibbonShows()
        {
            // Every public static setting is zeroed first, because statics outlive a test;
            // otherwise defaults left by another test would pass even if Load set nothing.
            // ChangeType lets one zero fit both int and double properties.
            foreach (PropertyInfo setting in typeof(Ribbon1).GetProperties(BindingFlags.Public | BindingFlags.Static))
                setting.SetValue(null, Convert.ChangeType(0, setting.PropertyType));

            var host = Host.WithColumn(Host.Wave(12));

            Assert.Equal(new[] { "Linear", "8", "8", "0.001", "0.50", "0.50", "25", "25", "3" },
                Enumerable.Range(1, 9).Select(i => host.Control<RibbonComboBox>("comboBox" + i).Text));
            Assert.Equal(new[] { 1, 8, 8, 0.001, 0.5, 0.5, 25, 25, 3 }, Enumerable.Range(1, 9).Select(Selection));
            Assert.Equal(new[] { 1, 1, 1, 2 }, new[] { Ribbon1.checkbox1to3Selection, Ribbon1.checkbox4to5Selection, Ribbon1.checkbox7to8Selection, Ribbon1.checkbox9to10Selection });
            Assert.Equal(3000, host.Ribbon.timer1.Interval);
        }

        /// <summary>
        /// Each row holds a listed entry, an unlisted one, and the value the box falls back to. The
        /// fallback is not always the Load default: box 5 falls back to 0.70, while its default is
        /// 0.50.
        /// </summary>
        [Theory]
        [InlineData(1, "Power", 4, "Cubic", "Linear", 1)]
        [InlineData(2, "12", 12, "0", "8", 8)]
        [InlineData(3, "128", 128, "129", "8", 8)]
        [InlineData(4, "0.000001", 0.000001, "0.5", "0.001", 0.001)]
        [InlineData(5, "0.99", 0.99, "1.00", "0.70", 0.7)]
        [InlineData(6, "0.00", 0.0, "1.01", "0.50", 0.5)]
        [InlineData(7, "85", 85, "86", "3", 3)]
        [InlineData(8, "1", 1, "", "5", 5)]
        [InlineData(9, "10", 10, "11", "5", 5)]
        public void SettingsTakeListedValuesAndFallBackOnOthers(int comboBox, string listed, double value, string unlisted, string fallback, double fallbackValue)
        {
            var host = Host.WithColumn(Host.Wave(12));
            var box = host.Control<RibbonComboBox>("comboBox" + comboBox);

            host.Do(box.Name + "=" + listed);
            Assert.Equal(listed, box.Text);
            Assert.Equal(value, Selection(comboBox));

            host.Do(box.Name + "=" + unlisted);
            Assert.Equal(fallback, box.Text);
            Assert.Equal(fallbackValue, Selection(comboBox));
        }

        /// <summary>
        /// Clicking a box that is already checked must leave it checked. The clicks are applied in
        /// order.
        /// </summary>
        [Theory]
        [InlineData("checkBox1 checkBox2 checkBox3", "checkBox2", 2, "checkbox1to3Selection")]
        [InlineData("checkBox1 checkBox2 checkBox3", "checkBox3 checkBox3", 3, "checkbox1to3Selection")]
        [InlineData("checkBox1 checkBox2 checkBox3", "checkBox1", 1, "checkbox1to3Selection")]
        [InlineData("checkBox4 checkBox5", "checkBox5 checkBox5", 2, "checkbox4to5Selection")]
        [InlineData("checkBox4 checkBox5", "checkBox5 checkBox4", 1, "checkbox4to5Selection")]
        [InlineData("checkBox7 checkBox8", "checkBox7 checkBox7", 1, "checkbox7to8Selection")]
        [InlineData("checkBox7 checkBox8", "checkBox7 checkBox8", 2, "checkbox7to8Selection")]
        [InlineData("checkBox9 checkBox10", "checkBox9 checkBox9", 1, "checkbox9to10Selection")]
        [InlineData("checkBox9 checkBox10", "checkBox9 checkBox10 checkBox10", 2, "checkbox9to10Selection")]
        public void OptionGroupsKeepExactlyOneChecked(string group, string clicks, int chosen, string selection)
        {
            var host = Host.WithColumn(Host.Wave(12)).Do(clicks.Split(' '));

            Assert.Equal(group.Split(' ').Select((name, i) => i == chosen - 1),
                group.Split(' ').Select(name => host.Control<RibbonCheckBox>(name).Checked));
            Assert.Equal(chosen, typeof(Ribbon1).GetProperty(selection).GetValue(null));
        }

        [Theory]
        [InlineData("checkBox2", true, false)]
        [InlineData("checkBox3", false, false)]
        [InlineData("checkBox3 checkBox1", true, true)]
        public void WaveFindAlgorithmEnablesItsRatios(string clicks, bool waveRatio, bool amplitudeRatio)
        {
            // Clicking checkBox1 after checkBox3 has to re-enable both ratio boxes.
            var host = Host.WithColumn(Host.Wave(12)).Do(clicks.Split(' '));

            Assert.Equal(waveRatio, host.Control<RibbonComboBox>("comboBox5").Enabled);
            Assert.Equal(amplitudeRatio, host.Control<RibbonComboBox>("comboBox6").Enabled);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GenerateWaveMatrixWritesTheMatrixProjectionsAndChart(bool classic)
        {
            object[] data = Host.Wave(30);
            var host = Host.WithColumn(data).Do(classic ? new[] { "comboBox2=3", "checkBox5" } : new[] { "comboBox2=3" });
            host.Do("button1");
            double[][] matrix = Functions.TheWaveMatrix(data.Cast<double>().ToArray(), 1, 8, 0.001, 1, 0.5, 0.5, 3);
            // Skipping the first 5 of the 30 values leaves 25 points, the same as the Depth = 25
            // written on the sheet.
            Func<int, double> project = wave => Functions.TheUltimateWavePredictor(matrix[wave].Skip(5).ToArray(), 25);

            var sheet = (Worksheet)host.Excel.ActiveSheet;
            Assert.Same(host.Excel.Sheets[1], sheet);
            // Quantum mode fills projection rows 39 through 1538, which is 1500 rows. Classic mode
            // fills row 39 only.
            Assert.Equal(classic ? "C4:J39" : "C4:J1538", sheet.UsedRange.Address);
            Assert.Equal(new object[] { "Type =", "Linear", "BMA Degree 1", "BMA Degree 2", "BMA Degree 3", "Amplitude & Frequency", "Predictor" }, Row(host, 4, 'D', 7));
            Assert.Equal(new object[] { "A =", matrix[0][0], matrix[0][2], matrix[0][3], matrix[0][4], "Wave / BMA = 0.50", "Depth = 25" }, Row(host, 5, 'D', 7));
            Assert.Equal(new object[] { "B =", matrix[0][1], "-", "-", "-", "Amp / Freq = 0.50", "Level = 25" }, Row(host, 6, 'D', 7));
            Assert.Equal(new object[] { "Index", "Regression", "Wave 1", "Wave 2", "Wave 3", "Remainder", "Data" }, Row(host, 8, 'D', 7));
            for (int i = 1; i <= 30; i++)
                Assert.Equal(new object[] { (double)i, matrix[1][i - 1], matrix[2][i - 1], matrix[3][i - 1], matrix[4][i - 1], matrix[5][i - 1], "=SUM(E" + (i + 8) + ":I" + (i + 8) + ")" }, Row(host, i + 8, 'D', 7));
            Assert.Equal("↑ Wave Martix & Data ↑", host.Cell("C38"));

            // The quantum rows draw a random remainder from data rows 9..38, so recalculation
            // changes their value and only the formula text can be compared.
            string remainder = "=LOOKUP(INT(30 * RAND()) + 1,$D$9:$D$38,$I$9:$I$38)";
            foreach (int row in classic ? new[] { 39 } : new[] { 39, 1538 })
                Assert.Equal(new object[] { 31.0, matrix[0][0] + matrix[0][1] * 31, project(2), project(3), project(4), classic ? project(5) : (object)remainder, "=SUM(E" + row + ":I" + row + ")" }, Row(host, row, 'D', 7));
            Assert.Equal(classic ? "─ Classic Projection →" : "↓ Quantum Projections ↓", host.Cell("C39"));

            Chart chart = ((ChartObjects)sheet.ChartObjects(Type.Missing)).Single().Chart;
            Assert.Equal(new object[] { XlChartType.xlLine, "Waves", 3 }, new object[] { chart.ChartType, chart.ChartTitle.Text, chart.SeriesCount });
            for (int i = 1; i <= 3; i++)
            {
                var series = (Series)chart.SeriesCollection(i);
                string column = "" + (char)('E' + i);
                // Series i plots the Wave i column, so i = 1 gives F8:F39. Even in quantum mode
                // the series stop at the first projection row.
                Assert.Equal(column + "8:" + column + "39", series.Values.Address);
                Assert.True(series.Smooth);
                // Hues are spaced a third apart: 0, 1/3 and 2/3.
                Assert.Equal(JADEColor.HCBPtoRGB((i - 1) / 3.0, 0.75, 0.5 - 0.0833, 0.5), series.Format.Line.ForeColor.RGB);
            }
            Assert.Equal("The Wave Matrix is Complete", host.Excel.StatusBar);
            Assert.Equal(XlMousePointer.xlDefault, host.Excel.Cursor);
        }

        [Theory]
        [InlineData(30, "", 25, 30)]
        [InlineData(30, "checkBox9", 4, -1)]
        [InlineData(12, "", 0, 12)]
        [InlineData(12, "checkBox9", 11, -1)]
        public void QuickProjectionPredictsFromTheWindowInTheDataDirection(int rows, string direction, int first, int last)
        {
            object[] data = Host.Wave(rows);
            var host = Host.WithColumn(data).Do("comboBox7=" + (rows == 30 ? "5" : "25"), "comboBox8=3");
            if (direction != "") host.Do(direction);
            host.Do("button2");

            int step = last > first ? 1 : -1;
            // The window holds |last − first| values read from first toward last. With 30 rows and
            // depth 5 that is indices 25..29; reversed, it is 4 down to 0. A depth of 25 over 12
            // rows takes all 12.
            double[] window = Enumerable.Range(0, Math.Abs(last - first)).Select(i => (double)data[first + step * i]).ToArray();
            Assert.Equal(Convert.ToString(Functions.TheUltimateWavePredictor(window, 3)), host.Control<RibbonEditBox>("editBox1").Text);
        }

        [Fact]
        public void ManualRecalculateOnlyWhileAutoIsOffAndTheTimerRecalculatesAtItsInterval()
        {
            var host = Host.WithColumn(Host.Wave(12)).Do("button3");
            Assert.Equal(1, host.Excel.CalculationCount);

            // With checkBox6 on, button3 is disabled and its click must not add a recalculation.
            host.Do("comboBox9=1", "checkBox6", "button3");
            var clock = Stopwatch.StartNew();
            try
            {
                Assert.False(host.Control<RibbonButton>("button3").Enabled);
                while (host.Excel.CalculationCount < 3 && clock.Elapsed.TotalSeconds < 10) Host.Wait(0.05);
                Assert.Equal(3, host.Excel.CalculationCount);
                Assert.InRange(clock.Elapsed.TotalSeconds, 1.9, 4);
            }
            finally
            {
                // Turning automatic recalculation off in finally stops the timer even when an
                // assertion fails, so it cannot keep counting into later tests.
                host.Do("checkBox6");
            }
            host.Do("button3");
            Assert.Equal(4, host.Excel.CalculationCount);
        }

        [Fact]
        public void LotteryCopiesTheSelectionReversedToANewSheet()
        {
            var host = Host.WithColumn(1.0, 2.5, 3.0, 4.0).Do("button4");

            Assert.Equal(2, host.Excel.Sheets.Count);
            Assert.Equal("A1:A4", ((Worksheet)host.Excel.ActiveSheet).UsedRange.Address);
            Assert.Equal(new object[] { 4.0, 3.0, 2.5, 1.0 }, new[] { "A1", "A2", "A3", "A4" }.Select(host.Cell));
        }

        // A spec such as "rows=10 blank=2 text=3 comboBox1=Power" makes a column of rising positive
        // values with a blank cell in row 2 and text in row 3 (zero=N puts 0 there, bool=N TRUE,
        // error=N #N/A, cols=2 adds a second column), then types the settings.
        [Theory]
        [InlineData("button1", "cols=2 rows=9 blank=1", "Too Many Columns", "only one column")]
        [InlineData("button1", "rows=9 blank=1", "Not Enough Data", "at least 10 rows")]
        [InlineData("button1", "rows=13 comboBox2=12", "Not Enough Data", "at least 14 rows")]
        [InlineData("button1", "rows=10 text=2 blank=3 zero=4", "Missing Data", "missing values")]
        [InlineData("button1", "rows=10 text=3 zero=4 comboBox1=Power", "Non-Numeric Data", "only select cells with numbers")]
        [InlineData("button1", "rows=10 bool=4", "Non-Numeric Data", "only select cells with numbers")]
        [InlineData("button1", "rows=10 zero=4 comboBox1=Exponential", "Incorrect Regression Type", "less than or equal to 0")]
        [InlineData("button1", "rows=10 zero=4 comboBox1=Logarithmic", null, null)]
        [InlineData("button2", "cols=2 rows=9 blank=1", "Too Many Columns", "only one column")]
        [InlineData("button2", "rows=9 blank=1", "Not Enough Data", "at least 10 rows")]
        [InlineData("button2", "rows=13 comboBox2=12", "Not Enough Data", "at least 14 rows")]
        [InlineData("button2", "rows=10 text=2 blank=3", "Missing Data", "missing values")]
        [InlineData("button2", "rows=10 text=3", "Non-Numeric Data", "only select cells with numbers")]
        [InlineData("button2", "rows=10 error=9", "Non-Numeric Data", "only select cells with numbers")]
        [InlineData("button4", "cols=2 rows=3 blank=1", "Too Many Columns", "only one column")]
        [InlineData("button4", "rows=3 text=2 blank=3", "Missing Data", "missing values")]
        [InlineData("button4", "rows=3 text=3", "Non-Numeric Data", "only select cells with numbers")]
        [InlineData("button4", "rows=3 error=2", "Non-Numeric Data", "only select cells with numbers")]
        public void InputChecksShowTheirMessageAndAddNoSheet(string button, string spec, string caption, string text)
        {
            // Every token must be key=value, and a repeated key makes ToDictionary throw.
            var settings = spec.Split(' ').Select(s => s.Split('=')).ToDictionary(s => s[0], s => s[1]);
            // A missing key reads as 0, which means "not placed", since positions count from 1.
            Func<string, int> at = key => settings.ContainsKey(key) ? int.Parse(settings[key]) : 0;
            object[] values = Host.Wave(at("rows"));
            if (at("blank") > 0) values[at("blank") - 1] = null;
            if (at("text") > 0) values[at("text") - 1] = "n/a";
            if (at("zero") > 0) values[at("zero") - 1] = 0.0;
            if (at("bool") > 0) values[at("bool") - 1] = true;
            if (at("error") > 0) values[at("error") - 1] = new ErrorWrapper(-2146826246);
            var cells = new object[values.Length, Math.Max(1, at("cols"))];
            // Every column of a row gets the same value. With cols=2, i = 5 lands in row 2, column
            // 1.
            for (int i = 0; i < cells.Length; i++) cells[i / cells.GetLength(1), i % cells.GetLength(1)] = values[i / cells.GetLength(1)];
            var host = new Host(cells).Do(settings.Keys.Where(k => k.StartsWith("comboBox")).Select(k => k + "=" + settings[k]).ToArray());

            // The caption is null when no message box was shown.
            string[] shown = Host.MessageBoxOf(() => host.Do(button));

            Assert.Equal(caption, shown[0]);
            if (text != null) Assert.Contains(text, shown[1]);
            // Input that is accepted, such as a zero under Logarithmic, adds the output sheet.
            Assert.Equal(caption == null ? 2 : 1, host.Excel.Sheets.Count);
            // Rejected input must leave the quick projection box empty.
            Assert.Null(host.Control<RibbonEditBox>("editBox1").Text);
        }

        [Theory]
        [InlineData("button1")]
        [InlineData("button2")]
        [InlineData("button4")]
        public void ASelectedChartIsNoInputAndAddsNoSheet(string button)
        {
            var host = Host.WithColumn(Host.Wave(12));
            // A chart selection is not a range, so it is ignored without a message.
            host.Excel.Selection = new ChartObjects().Add(0, 0, 100, 100).Chart;

            Assert.Null(Host.MessageBoxOf(() => host.Do(button))[0]);
            Assert.Equal(1, host.Excel.Sheets.Count);
            Assert.Null(host.Control<RibbonEditBox>("editBox1").Text);
        }
    }
}
