namespace GalmeNo
{
    /// <summary>
    /// The add-in as Excel loads it: it holds Excel's Application and makes itself
    /// Globals.ThisAddIn for the ribbon.
    /// </summary>
    public partial class ThisAddIn
    {
        public ThisAddIn(Microsoft.Office.Interop.Excel.Application application)
        {
            this.Application = application;
            Globals.ThisAddIn = this;
        }

        internal Microsoft.Office.Interop.Excel.Application Application { get; private set; }
    }

    internal sealed partial class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
