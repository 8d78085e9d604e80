/*
 * AutoCAD loads this class as an extension application and calls Initialize, which builds a
 * palette set with three tabs, adds layers and a text style to the current drawing's database, and
 * appends a menu whose items send command strings. The palette set and nest control are kept in
 * static properties so the NEST command and the focus callback can reach them later. InitPalette
 * has to run before either of those is used, since both read PaletteSet without creating it.
 */
using System;
using System.Drawing;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Windows;
using Beaver.Core.CadEx;
using Beaver.Nest.Controls;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace Beaver.Nest.Plugin
{
	public class Main : CadBase, IExtensionApplication
	{
		/// <summary>
		/// 选项板
		/// </summary>
		public static PaletteSet PaletteSet { get; set; }

		public static NestControl NestControl { get; set; }

		#region IExtensionApplication 成员

		public void Initialize()
		{
			InitPalette();
			InitDrawEnvironment();
			InitMenu();
			Editor.WriteMessage("海狸套料");
		}

		public void Terminate()
		{
		}

		/// <summary>
		/// 初始化选项板
		/// </summary>
		private void InitPalette()
		{
			// A fixed GUID lets AutoCAD recognise the same palette set in later sessions and
			// restore its saved layout.
			PaletteSet = new PaletteSet("", new Guid("105f8cb8-72ea-483c-8ee1-2f166dbf8ff9"))
			{
				MinimumSize = new Size(200, 500), 
				Size = new Size(200, 500),
				DockEnabled = DockSides.Left | DockSides.Right, 
				Style = PaletteSetStyles.NameEditable | PaletteSetStyles.ShowTabForSingle | PaletteSetStyles.ShowAutoHideButton | PaletteSetStyles.ShowCloseButton, 
				KeepFocus = false
			};
			PaletteSet.Name = "海狸套料";
			NestControl = new NestControl()
			{
				ComboBoxDropDownAction = SetPaletteSetKeepFocus, 
				AutoScroll = true
			};
			// The account tab's reload callback is wired to the nest control's LoadData, so the
			// nest control has to exist before this line.
			AccountControl accountControl = new AccountControl()
			{
				ComboBoxDropDownAction = SetPaletteSetKeepFocus, 
				ReLoadDataAction = NestControl.LoadData, 
				AutoScroll = true
			};
			PaletteSet.Add("账户", accountControl);
			PaletteSet.Add("套料", NestControl);
			PaletteSet.Add("工具", new FeatureControl());
			PaletteSet.Visible = true;
			// Index 0 is the first tab added, the account tab.
			PaletteSet.Activate(0);
		}

		/// <summary>
		/// Focus is only changed while the palette is docked; a floating palette keeps its
		/// KeepFocus value whatever the controls pass in.
		/// </summary>
		private void SetPaletteSetKeepFocus(bool keepFocus)
		{
			if (PaletteSet.Dock != DockSides.None)
				PaletteSet.KeepFocus = keepFocus;
		}

		/// <summary>
		/// 初始化绘图环境
		/// </summary>
		private void InitDrawEnvironment()
		{
			//指定数据的特殊图层，好方便用户进行图层选择，以提升工作效率
			LayerEx.AddLayer(Database, "轮廓线", 1);
			LayerEx.AddLayer(Database, "文字", 2);
			LayerEx.AddLayer(Database, "折弯线", 3);
			LayerEx.AddLayer(Database, "铝板", 4);
			LayerEx.AddLayer(Database, "钢龙骨", 5);
			LayerEx.AddLayer(Database, "标注线", 6);
			LayerEx.AddLayer(Database, "面积", 7);
			LayerEx.AddLayer(Database, "错误", 115);
			LayerEx.AddLayer(Database, "激光标识", 4);
			LayerEx.AddLayer(Database, "激光外框", 5);
			LayerEx.AddLayer(Database, "转塔外框", 115);
			// Makes the newly added NestText style the drawing's current text style.
			Database.Textstyle = Database.AddTextStyle("NestText", 40);
		}

		/// <summary>
		/// 初始化自定义菜单
		/// </summary>
		private void InitMenu()
		{
			AcadApplication ad = Application.AcadApplication as AcadApplication;
			// Uses the menus of the first loaded menu group.
			var menus = ad.MenuGroups.Item(0).Menus;
			var beaverMenu = menus.Add("海狸");
			// Count + 1 appends each item after the existing ones, and the trailing newline
			// submits the command the way Enter would.
			beaverMenu.AddMenuItem(beaverMenu.Count + 1, "套料", "NEST\n");
			beaverMenu.AddMenuItem(beaverMenu.Count + 1, "参数", "USET\n");
			var toolMenu = beaverMenu.AddSubMenu(beaverMenu.Count + 1, "工具");
			// Positions inside the submenu are counted from toolMenu, so each tool goes after the
			// ones already added.
			toolMenu.AddMenuItem(toolMenu.Count + 1, "合并DXF", "MDXF\n");
			toolMenu.AddMenuItem(toolMenu.Count + 1, "Z轴归零", "ZAE\n");
			toolMenu.AddMenuItem(toolMenu.Count + 1, "统一标高", "TYBG\n");
			toolMenu.AddMenuItem(toolMenu.Count + 1, "水平摆正", "NLS\n");
			toolMenu.AddMenuItem(toolMenu.Count + 1, "重叠删除", "NOD\n");
			toolMenu.AddMenuItem(toolMenu.Count + 1, "快速并线", "NJL\n");
			toolMenu.AddMenuItem(toolMenu.Count + 1, "快速分层", "NRL\n");
			toolMenu.AddMenuItem(toolMenu.Count + 1, "文本互转", "NTC\n");
			beaverMenu.AddSeparator(beaverMenu.Count + 1);
			beaverMenu.AddMenuItem(beaverMenu.Count + 1, "关于  ", "HLGY\n");
			// Places the new menu after the last entry already on the menu bar.
			beaverMenu.InsertInMenuBar(ad.MenuBar.Count + 1);
		}

		#endregion

		/// <summary>
		/// 打开套料选项面板集
		/// </summary>
		[CommandMethod("NEST")]
		public void OpenNestPaletteSet()
		{
			// Only shows the palette created in Initialize.
			PaletteSet.Visible = true;
		}
	}
}
