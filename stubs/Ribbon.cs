/*
 * Stand-in for the Office ribbon of Visual Studio Tools for Office (Microsoft.Office.Tools.Ribbon
 * and Microsoft.Office.Core.RibbonControlSize), which is not served here and whose host does not run
 * here. Plain control classes with the members that the ribbon's designer file and handlers use,
 * plus what Office does as host: PerformLoad raises the ribbon's Load, and PerformClick clicks a
 * control (a check box flips Checked before its Click, as in Office).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular = 0,
        RibbonControlSizeLarge = 1
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    using Microsoft.Office.Core;

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonControlEventArgs : EventArgs
    {
    }

    /// <summary>Layout calls of the designer file, which do nothing here.</summary>
    public class RibbonComponent : Component
    {
        public string Name { get; set; }
        public string Label { get; set; }

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class OfficeRibbon : RibbonComponent
    {
        public OfficeRibbon()
        {
            Tabs = new List<RibbonTab>();
        }

        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; private set; }

        public event EventHandler<RibbonUIEventArgs> Load;

        /// <summary>What Office does once it shows the ribbon.</summary>
        public void PerformLoad()
        {
            if (Load != null)
            {
                Load(this, new RibbonUIEventArgs());
            }
        }
    }

    public class RibbonTab : RibbonComponent
    {
        public RibbonTab()
        {
            Groups = new List<RibbonGroup>();
        }

        public string KeyTip { get; set; }
        public List<RibbonGroup> Groups { get; private set; }
    }

    public class RibbonGroup : RibbonComponent
    {
        public RibbonGroup()
        {
            Items = new List<RibbonControl>();
        }

        public List<RibbonControl> Items { get; private set; }
    }

    public class RibbonControl : RibbonComponent
    {
        public RibbonControl()
        {
            Enabled = true;
            Visible = true;
        }

        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public string ScreenTip { get; set; }
        public string OfficeImageId { get; set; }
        public bool ShowImage { get; set; }
        public RibbonControlSize ControlSize { get; set; }

        public event EventHandler<RibbonControlEventArgs> Click;

        /// <summary>What Office does when the user clicks the control.</summary>
        public virtual void PerformClick()
        {
            if (Click != null)
            {
                Click(this, new RibbonControlEventArgs());
            }
        }
    }

    public class RibbonButton : RibbonControl
    {
    }

    public class RibbonSeparator : RibbonControl
    {
    }

    public class RibbonCheckBox : RibbonControl
    {
        public bool Checked { get; set; }

        public override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    public class RibbonMenu : RibbonControl
    {
        public RibbonMenu()
        {
            Items = new List<RibbonControl>();
        }

        public List<RibbonControl> Items { get; private set; }
    }
}
