// Stand-in for the Office ribbon runtime (Microsoft.Office.Tools.Ribbon), which the host
// (Excel with the Office tools) provides and which does not run here. It holds what the
// ribbon designer sets on each control and, host-side, raises the events that Office raises
// when the ribbon loads and when a user types into or clicks a control.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.Office.Tools.Ribbon
{
    public enum RibbonBoxStyle { Horizontal, Vertical }

    public class RibbonControlEventArgs : EventArgs { }

    public class RibbonUIEventArgs : EventArgs { }

    public class RibbonControl
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public bool Enabled { get; set; } = true;
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class OfficeRibbon : RibbonControl
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public string RibbonType { get; set; }
        public event EventHandler<RibbonUIEventArgs> Load;

        // Host side: Office raises Load once the ribbon is created.
        public void PerformLoad() { Load?.Invoke(this, new RibbonUIEventArgs()); }

        // Host side: the control with this Name, looked up through Tabs, Groups and Items.
        public RibbonControl FindControl(string name)
        {
            var pending = new Stack<RibbonControl>(Tabs);
            while (pending.Count > 0)
            {
                RibbonControl control = pending.Pop();
                if (control.Name == name) return control;
                if (control is RibbonTab tab) foreach (RibbonGroup group in tab.Groups) pending.Push(group);
                if (control is RibbonGroup parent) foreach (RibbonControl item in parent.Items) pending.Push(item);
            }
            return null;
        }
    }

    public class RibbonTab : RibbonControl
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonControl
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonBox : RibbonGroup
    {
        public RibbonBoxStyle BoxStyle { get; set; }
    }

    public class RibbonLabel : RibbonControl { }

    public class RibbonDropDownItem
    {
        public string Label { get; set; }
        public Image Image { get; set; }
    }

    public class RibbonEditBox : RibbonControl
    {
        public string Text { get; set; }
        public int MaxLength { get; set; }
        public event EventHandler<RibbonControlEventArgs> TextChanged;

        // Host side: a user types text into the box. Setting Text from code raises no event.
        public void TypeText(string text)
        {
            Text = text;
            TextChanged?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonComboBox : RibbonEditBox
    {
        public List<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
    }

    public class RibbonButton : RibbonControl
    {
        public event EventHandler<RibbonControlEventArgs> Click;

        // Host side: a user clicks the control; Office ignores clicks on a disabled one.
        public virtual void PerformClick()
        {
            if (Enabled) Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonCheckBox : RibbonButton
    {
        public bool Checked { get; set; }

        public override void PerformClick()
        {
            if (!Enabled) return;
            Checked = !Checked;
            base.PerformClick();
        }
    }
}
