// Stand-in for the CAD host's palette window (Autodesk.AutoCAD.Windows.PaletteSet): a tool window
// with one tab per added control. Closing it hides it, as the host does.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    [Flags]
    public enum DockSides
    {
        None = 0,
        Left = 1,
        Right = 2
    }

    [Flags]
    public enum PaletteSetStyles
    {
        ShowAutoHideButton = 2,
        ShowCloseButton = 8,
        NameEditable = 16,
        ShowTabForSingle = 64
    }

    /// <summary>
    /// A set of palettes shown as tabs of one tool window.
    /// </summary>
    public class PaletteSet
    {
        private readonly Form window = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false };
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public PaletteSet(string name, Guid toolId)
        {
            window.Text = name;
            window.Controls.Add(tabs);
            window.FormClosing += (sender, e) =>
            {
                e.Cancel = true;
                window.Hide();
            };
        }

        public string Name
        {
            get => window.Text;
            set => window.Text = value;
        }

        public Size MinimumSize
        {
            get => window.MinimumSize;
            set => window.MinimumSize = value;
        }

        public Size Size
        {
            get => window.Size;
            set => window.Size = value;
        }

        public DockSides DockEnabled { get; set; }

        public PaletteSetStyles Style { get; set; }

        /// <summary>
        /// Whether the palette keeps the focus while the mouse leaves it.
        /// </summary>
        public bool KeepFocus { get; set; }

        /// <summary>
        /// Where the palette is docked; None while it floats.
        /// </summary>
        public DockSides Dock { get; set; }

        public bool Visible
        {
            get => window.Visible;
            set => window.Visible = value;
        }

        public void Add(string name, Control control)
        {
            var page = new TabPage(name);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabs.TabPages.Add(page);
        }

        public void Activate(int index)
        {
            tabs.SelectedIndex = index;
        }
    }
}
