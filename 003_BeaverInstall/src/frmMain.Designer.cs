namespace Beaver.Install
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.label_CadList = new System.Windows.Forms.Label();
            this.listBoxAutoCAD = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listBoxBeaver = new System.Windows.Forms.ListBox();
            this.button_load = new CCWin.SkinControl.SkinButton();
            this.button_unload = new CCWin.SkinControl.SkinButton();
            this.btnUpdate = new CCWin.SkinControl.SkinButton();
            this.btnDirectory = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // label_CadList
            // 
            this.label_CadList.AutoSize = true;
            this.label_CadList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CadList.Location = new System.Drawing.Point(97, 53);
            this.label_CadList.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_CadList.Name = "label_CadList";
            this.label_CadList.Size = new System.Drawing.Size(123, 20);
            this.label_CadList.TabIndex = 8;
            this.label_CadList.Text = "已安装的CAD版本";
            // 
            // listBoxAutoCAD
            // 
            this.listBoxAutoCAD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBoxAutoCAD.FormattingEnabled = true;
            this.listBoxAutoCAD.ItemHeight = 21;
            this.listBoxAutoCAD.Location = new System.Drawing.Point(101, 86);
            this.listBoxAutoCAD.Margin = new System.Windows.Forms.Padding(2);
            this.listBoxAutoCAD.Name = "listBoxAutoCAD";
            this.listBoxAutoCAD.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxAutoCAD.Size = new System.Drawing.Size(397, 109);
            this.listBoxAutoCAD.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(97, 211);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "可选海狸插件程序";
            // 
            // listBoxBeaver
            // 
            this.listBoxBeaver.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBoxBeaver.FormattingEnabled = true;
            this.listBoxBeaver.ItemHeight = 21;
            this.listBoxBeaver.Location = new System.Drawing.Point(101, 248);
            this.listBoxBeaver.Margin = new System.Windows.Forms.Padding(2);
            this.listBoxBeaver.Name = "listBoxBeaver";
            this.listBoxBeaver.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxBeaver.Size = new System.Drawing.Size(397, 109);
            this.listBoxBeaver.TabIndex = 16;
            // 
            // button_load
            // 
            this.button_load.BackColor = System.Drawing.Color.Transparent;
            this.button_load.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_load.BackRectangle = new System.Drawing.Rectangle(50, 23, 50, 23);
            this.button_load.BaseColor = System.Drawing.Color.FromArgb(24, 21, 26);
            this.button_load.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.button_load.DownBack = global::Beaver.Install.Properties.Resources.hover;
            this.button_load.DownBaseColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.button_load.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.button_load.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_load.ForeColor = System.Drawing.Color.White;
            this.button_load.Location = new System.Drawing.Point(318, 383);
            this.button_load.Margin = new System.Windows.Forms.Padding(0);
            this.button_load.MouseBack = global::Beaver.Install.Properties.Resources.hover;
            this.button_load.MouseBaseColor = System.Drawing.Color.FromArgb(114, 169, 44);
            this.button_load.Name = "button_load";
            this.button_load.NormlBack = global::Beaver.Install.Properties.Resources.normal;
            this.button_load.Size = new System.Drawing.Size(130, 30);
            this.button_load.TabIndex = 177;
            this.button_load.Text = "安  装";
            this.button_load.UseVisualStyleBackColor = false;
            this.button_load.Click += new System.EventHandler(this.button_load_Click);
            // 
            // button_unload
            // 
            this.button_unload.BackColor = System.Drawing.Color.Transparent;
            this.button_unload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_unload.BackRectangle = new System.Drawing.Rectangle(50, 23, 50, 23);
            this.button_unload.BaseColor = System.Drawing.Color.FromArgb(24, 21, 26);
            this.button_unload.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.button_unload.DownBack = global::Beaver.Install.Properties.Resources.cancel_down;
            this.button_unload.DownBaseColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.button_unload.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.button_unload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_unload.ForeColor = System.Drawing.Color.Black;
            this.button_unload.Location = new System.Drawing.Point(125, 383);
            this.button_unload.Margin = new System.Windows.Forms.Padding(0);
            this.button_unload.MouseBack = global::Beaver.Install.Properties.Resources.cancel_hover;
            this.button_unload.MouseBaseColor = System.Drawing.Color.FromArgb(114, 169, 44);
            this.button_unload.Name = "button_unload";
            this.button_unload.NormlBack = global::Beaver.Install.Properties.Resources.cancel_normal;
            this.button_unload.Size = new System.Drawing.Size(130, 30);
            this.button_unload.TabIndex = 198;
            this.button_unload.Text = "卸 载";
            this.button_unload.UseVisualStyleBackColor = false;
            this.button_unload.Click += new System.EventHandler(this.button_unload_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUpdate.BackRectangle = new System.Drawing.Rectangle(50, 23, 50, 23);
            this.btnUpdate.BaseColor = System.Drawing.Color.FromArgb(24, 21, 26);
            this.btnUpdate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnUpdate.DownBack = global::Beaver.Install.Properties.Resources.hover;
            this.btnUpdate.DownBaseColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnUpdate.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnUpdate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.Location = new System.Drawing.Point(368, 206);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdate.MouseBack = global::Beaver.Install.Properties.Resources.hover;
            this.btnUpdate.MouseBaseColor = System.Drawing.Color.FromArgb(114, 169, 44);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.NormlBack = global::Beaver.Install.Properties.Resources.normal;
            this.btnUpdate.Size = new System.Drawing.Size(130, 30);
            this.btnUpdate.TabIndex = 199;
            this.btnUpdate.Text = "在线更新";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDirectory
            // 
            this.btnDirectory.BackColor = System.Drawing.Color.Transparent;
            this.btnDirectory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDirectory.BackRectangle = new System.Drawing.Rectangle(50, 23, 50, 23);
            this.btnDirectory.BaseColor = System.Drawing.Color.FromArgb(24, 21, 26);
            this.btnDirectory.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDirectory.DownBack = global::Beaver.Install.Properties.Resources.cancel_down;
            this.btnDirectory.DownBaseColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnDirectory.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnDirectory.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDirectory.ForeColor = System.Drawing.Color.Black;
            this.btnDirectory.Location = new System.Drawing.Point(368, 48);
            this.btnDirectory.Margin = new System.Windows.Forms.Padding(0);
            this.btnDirectory.MouseBack = global::Beaver.Install.Properties.Resources.cancel_hover;
            this.btnDirectory.MouseBaseColor = System.Drawing.Color.FromArgb(114, 169, 44);
            this.btnDirectory.Name = "btnDirectory";
            this.btnDirectory.NormlBack = global::Beaver.Install.Properties.Resources.cancel_normal;
            this.btnDirectory.Size = new System.Drawing.Size(130, 30);
            this.btnDirectory.TabIndex = 200;
            this.btnDirectory.Text = "安装目录";
            this.btnDirectory.UseVisualStyleBackColor = false;
            this.btnDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(610, 440);
            this.Controls.Add(this.btnDirectory);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.button_unload);
            this.Controls.Add(this.button_load);
            this.Controls.Add(this.listBoxBeaver);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_CadList);
            this.Controls.Add(this.listBoxAutoCAD);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "海狸-安装程序";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_CadList;
        private System.Windows.Forms.ListBox listBoxAutoCAD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBoxBeaver;
        private CCWin.SkinControl.SkinButton button_load;
        private CCWin.SkinControl.SkinButton button_unload;
        private CCWin.SkinControl.SkinButton btnUpdate;
        private CCWin.SkinControl.SkinButton btnDirectory;
    }
}
