namespace Beaver.Unfold.Install
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.button_unload = new System.Windows.Forms.Button();
            this.button_load = new System.Windows.Forms.Button();
            this.label_CadList = new System.Windows.Forms.Label();
            this.listBoxAutoCAD = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listBoxBeaver = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // button_unload
            // 
            this.button_unload.Location = new System.Drawing.Point(231, 335);
            this.button_unload.Margin = new System.Windows.Forms.Padding(2);
            this.button_unload.Name = "button_unload";
            this.button_unload.Size = new System.Drawing.Size(82, 29);
            this.button_unload.TabIndex = 9;
            this.button_unload.Text = "卸载";
            this.button_unload.UseVisualStyleBackColor = true;
            this.button_unload.Click += new System.EventHandler(this.button_unload_Click);
            // 
            // button_load
            // 
            this.button_load.Location = new System.Drawing.Point(103, 335);
            this.button_load.Margin = new System.Windows.Forms.Padding(2);
            this.button_load.Name = "button_load";
            this.button_load.Size = new System.Drawing.Size(82, 29);
            this.button_load.TabIndex = 10;
            this.button_load.Text = "安装";
            this.button_load.UseVisualStyleBackColor = true;
            this.button_load.Click += new System.EventHandler(this.button_load_Click);
            // 
            // label_CadList
            // 
            this.label_CadList.AutoSize = true;
            this.label_CadList.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CadList.Location = new System.Drawing.Point(24, 28);
            this.label_CadList.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_CadList.Name = "label_CadList";
            this.label_CadList.Size = new System.Drawing.Size(121, 15);
            this.label_CadList.TabIndex = 8;
            this.label_CadList.Text = "已安装的CAD版本";
            // 
            // listBoxAutoCAD
            // 
            this.listBoxAutoCAD.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBoxAutoCAD.FormattingEnabled = true;
            this.listBoxAutoCAD.ItemHeight = 16;
            this.listBoxAutoCAD.Location = new System.Drawing.Point(52, 62);
            this.listBoxAutoCAD.Margin = new System.Windows.Forms.Padding(2);
            this.listBoxAutoCAD.Name = "listBoxAutoCAD";
            this.listBoxAutoCAD.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxAutoCAD.Size = new System.Drawing.Size(335, 100);
            this.listBoxAutoCAD.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(24, 178);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 15);
            this.label1.TabIndex = 15;
            this.label1.Text = "可选海狸插件程序";
            // 
            // listBoxBeaver
            // 
            this.listBoxBeaver.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBoxBeaver.FormattingEnabled = true;
            this.listBoxBeaver.ItemHeight = 16;
            this.listBoxBeaver.Location = new System.Drawing.Point(52, 212);
            this.listBoxBeaver.Margin = new System.Windows.Forms.Padding(2);
            this.listBoxBeaver.Name = "listBoxBeaver";
            this.listBoxBeaver.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxBeaver.Size = new System.Drawing.Size(335, 100);
            this.listBoxBeaver.TabIndex = 16;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 391);
            this.Controls.Add(this.listBoxBeaver);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_unload);
            this.Controls.Add(this.button_load);
            this.Controls.Add(this.label_CadList);
            this.Controls.Add(this.listBoxAutoCAD);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "海狸-安装程序";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_unload;
        private System.Windows.Forms.Button button_load;
        private System.Windows.Forms.Label label_CadList;
        private System.Windows.Forms.ListBox listBoxAutoCAD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBoxBeaver;
    }
}
