using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalmeNo.Tests
{
    /// <summary>
    /// Does what Excel does for the add-in: a workbook whose first sheet holds the given cells,
    /// selected; ThisAddIn with that Application; Ribbon1 with its Load raised.
    /// </summary>
    internal sealed class Host
    {
        public readonly Microsoft.Office.Interop.Excel.Application Excel = new Microsoft.Office.Interop.Excel.Application();
        public readonly Ribbon1 Ribbon;

        public Host(object[,] cells)
        {
            Range selection = Excel.get_Range("A1:" + (char)('A' + cells.GetLength(1) - 1) + cells.GetLength(0), Type.Missing);
            selection.Value2 = cells;
            Excel.Selection = selection;
            new ThisAddIn(Excel);
            Ribbon = new Ribbon1();
            Ribbon.PerformLoad();
        }

        public static Host WithColumn(params object[] values)
        {
            var cells = new object[values.Length, 1];
            for (int i = 0; i < values.Length; i++) cells[i, 0] = values[i];
            return new Host(cells);
        }

        public static object[] Wave(int count)
        {
            return Enumerable.Range(1, count).Select(i => (object)(10 + 0.5 * i + 3 * Math.Sin(i * Math.PI / 4) + Math.Cos(i * 1.3))).ToArray();
        }

        public T Control<T>(string name) where T : RibbonControl
        {
            return (T)Ribbon.FindControl(name);
        }

        public Host Do(params string[] actions)
        {
            foreach (string action in actions)
            {
                string[] parts = action.Split('=');
                if (parts.Length == 2) Control<RibbonEditBox>(parts[0]).TypeText(parts[1]);
                else Control<RibbonButton>(action).PerformClick();
            }
            return this;
        }

        // A cell of the active sheet.
        public object Cell(string address)
        {
            return Excel.get_Range(address, Type.Missing).Value2;
        }

        // Runs Windows Forms' message loop, as Excel's runs between user actions.
        public static void Wait(double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Runs the action, closing the message box it shows; gives its caption and text, or nulls.
        public static string[] MessageBoxOf(Action action)
        {
            string[] shown = { null, null };
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    shown[0] = box.Text;
                    shown[1] = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Controls.OfType<Button>().First().PerformClick();
                };
                timer.Start();
                action();
                timer.Stop();
            }
            return shown;
        }
    }
}
