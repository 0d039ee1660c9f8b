// Stands in for Syncfusion's WinForms ribbon, written from this program's callers:
// only the types and members they use, built on the Windows Forms TabControl and ToolStrip.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>A row of tabs, one per <see cref="ToolStripTabItem"/> added through <see cref="Header"/>.</summary>
    public class RibbonControlAdv : TabControl, ISupportInitialize
    {
        public RibbonControlAdv()
        {
            Header = new RibbonHeader(this);
        }

        public RibbonHeader Header { get; }

        public new DockStyleEx Dock
        {
            get => (DockStyleEx)base.Dock;
            set => base.Dock = (DockStyle)value;
        }

        // Set by the designer. This ribbon has no application menu, quick access panel, header
        // image or themes, so these have no effect here.
        public ContextMenuStrip OfficeMenu { get; } = new ContextMenuStrip();
        public ToolStripEx.ColorScheme OfficeColorScheme { get; set; }
        public Font MenuButtonFont { get; set; }
        public string MenuButtonText { get; set; }
        public Color MenuColor { get; set; }
        public PictureBoxSizeMode QuickPanelImageLayout { get; set; }
        public bool QuickPanelVisible { get; set; }
        public RibbonHeaderImage RibbonHeaderImage { get; set; }
        public bool ShowRibbonDisplayOptionButton { get; set; }
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public RibbonThemeStyle ThemeStyle { get; } = new RibbonThemeStyle();

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                OfficeMenu.Dispose();
            base.Dispose(disposing);
        }
    }

    public class RibbonHeader
    {
        private readonly RibbonControlAdv ribbon;

        internal RibbonHeader(RibbonControlAdv ribbon)
        {
            this.ribbon = ribbon;
        }

        /// <summary>Adds the item as the ribbon's last tab.</summary>
        public void AddMainItem(ToolStripTabItem item) => ribbon.TabPages.Add(item);
    }

    /// <summary>A ribbon tab, captioned with its Text, showing its <see cref="Panel"/>.</summary>
    public class ToolStripTabItem : TabPage
    {
        public ToolStripTabItem()
        {
            Controls.Add(Panel);
        }

        /// <summary>Holds the tab's tool strips.</summary>
        public Panel Panel { get; } = new Panel { Dock = DockStyle.Fill };
    }

    /// <summary>A tool strip for a ribbon tab's panel.</summary>
    public class ToolStripEx : ToolStrip
    {
        public ToolStripEx()
        {
            GripStyle = ToolStripGripStyle.Hidden;
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            // The strip's layout squeezes hosted controls to its own height, so it grows to fit
            // the tallest one.
            if (e.Item is ToolStripControlHost host)
            {
                int height = host.Control.Height + host.Margin.Vertical + Padding.Vertical;
                if (height > Height)
                {
                    AutoSize = false;
                    Height = height;
                }
            }
        }

        public enum ColorScheme
        {
            Managed,
        }
    }

    public enum DockStyleEx
    {
        Top = DockStyle.Top,
    }

    public enum RibbonHeaderImage
    {
        None,
    }

    public class RibbonSystemText
    {
        public string QuickAccessDialogDropDownName { get; set; }
        public string RenameDisplayLabelText { get; set; }
    }

    public class RibbonThemeStyle
    {
        public MoreCommandsStyle MoreCommandsStyle { get; } = new MoreCommandsStyle();
    }

    public class MoreCommandsStyle
    {
        public Color PropertyGridViewBorderColor { get; set; }
    }
}
