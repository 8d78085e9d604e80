// Stand-in for the CAD program's main window: the menu bar that the plug-ins built (a click runs the
// item's macro), the drawing's layers and current text style, and a command line.
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Autodesk.AutoCAD
{
    public partial class HostForm : Form
    {
        public HostForm()
        {
            InitializeComponent();
            Application.DocumentManager.MdiActiveDocument.Editor.Written += message => txtHistory.AppendText(message + Environment.NewLine);
        }

        private void HostForm_Load(object sender, EventArgs e)
        {
            // Menus are read from the menu bar once, when the window loads, so a menu that a
            // command inserts later never shows here, unlike AutoCAD, whose menu bar shows an
            // InsertInMenuBar call at once.
            AcadMenuBar menuBar = ((AcadApplication)Application.AcadApplication).MenuBar;
            for (int i = 0; i < menuBar.Count; i++)
                menuStrip.Items.Add(MenuItem(menuBar.Item(i)));
            ShowDrawing();
        }

        private ToolStripMenuItem MenuItem(AcadPopupMenu menu)
        {
            var result = new ToolStripMenuItem(menu.Name);
            for (int i = 0; i < menu.Count; i++)
            {
                AcadPopupMenuItem item = menu.Item(i);
                if (item.SubMenu != null)
                    result.DropDownItems.Add(MenuItem(item.SubMenu));
                else if (item.Label == null)
                    result.DropDownItems.Add(new ToolStripSeparator());
                else
                    result.DropDownItems.Add(item.Label, null, (sender, e) => RunCommand(item.Macro));
            }
            return result;
        }

        /// <summary>
        /// Lists the layers with their colour numbers, and the current text style.
        /// </summary>
        private void ShowDrawing()
        {
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = database.TransactionManager.StartTransaction())
            {
                listLayers.Items.Clear();
                foreach (ObjectId id in (LayerTable)tr.GetObject(database.LayerTableId, OpenMode.ForRead))
                {
                    var layer = (LayerTableRecord)tr.GetObject(id, OpenMode.ForRead);
                    listLayers.Items.Add(layer.Name + "  " + layer.Color.ColorIndex);
                }
                var style = (TextStyleTableRecord)tr.GetObject(database.Textstyle, OpenMode.ForRead);
                lblTextStyle.Text = "当前文字样式: " + style.Name + " (" + style.TextSize + ")";
            }
        }

        private void RunCommand(string line)
        {
            txtHistory.AppendText("命令: " + line.Trim() + Environment.NewLine);
            Host.RunCommand(line);
            ShowDrawing();
        }

        private void txtCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            RunCommand(txtCommand.Text);
            txtCommand.Clear();
            e.SuppressKeyPress = true;
        }
    }
}
