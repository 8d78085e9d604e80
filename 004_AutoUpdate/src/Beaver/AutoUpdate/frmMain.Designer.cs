namespace Beaver.AutoUpdate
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.dgvDownLoad = new CCWin.SkinControl.SkinDataGridView();
            this.col_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Down = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_SUM = new CCWin.SkinControl.SkinLabel();
            this.lbl_Size = new CCWin.SkinControl.SkinLabel();
            this.pb_All = new CCWin.SkinControl.SkinProgressBar();
            this.cb_Start = new CCWin.SkinControl.SkinCheckBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.lbl_Error = new CCWin.SkinControl.SkinLabel();
            this.btn_Ok = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDownLoad
            // 
            this.dgvDownLoad.AllowUserToAddRows = false;
            this.dgvDownLoad.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(231, 246, 253);
            this.dgvDownLoad.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDownLoad.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvDownLoad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDownLoad.ColumnFont = null;
            this.dgvDownLoad.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(247, 246, 239);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDownLoad.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDownLoad.ColumnHeadersHeight = 26;
            this.dgvDownLoad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDownLoad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_FileName,
            this.col_Size,
            this.col_Down,
            this.DocId});
            this.dgvDownLoad.ColumnSelectForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(59, 188, 240);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDownLoad.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDownLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvDownLoad.EnableHeadersVisualStyles = false;
            this.dgvDownLoad.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dgvDownLoad.HeadFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvDownLoad.HeadSelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDownLoad.Location = new System.Drawing.Point(4, 31);
            this.dgvDownLoad.Name = "dgvDownLoad";
            this.dgvDownLoad.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDownLoad.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDownLoad.RowHeadersVisible = false;
            this.dgvDownLoad.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDownLoad.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDownLoad.RowTemplate.Height = 32;
            this.dgvDownLoad.Size = new System.Drawing.Size(602, 320);
            this.dgvDownLoad.TabIndex = 216;
            this.dgvDownLoad.TitleBack = null;
            this.dgvDownLoad.TitleBackColorBegin = System.Drawing.Color.White;
            this.dgvDownLoad.TitleBackColorEnd = System.Drawing.Color.White;
            // 
            // col_FileName
            // 
            this.col_FileName.DataPropertyName = "DocName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.col_FileName.DefaultCellStyle = dataGridViewCellStyle6;
            this.col_FileName.FillWeight = 80F;
            this.col_FileName.HeaderText = "文件名";
            this.col_FileName.Name = "col_FileName";
            this.col_FileName.Width = 110;
            // 
            // col_Size
            // 
            this.col_Size.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Size.DataPropertyName = "FileSizeString";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.col_Size.DefaultCellStyle = dataGridViewCellStyle7;
            this.col_Size.FillWeight = 80F;
            this.col_Size.HeaderText = "大小";
            this.col_Size.Name = "col_Size";
            this.col_Size.ReadOnly = true;
            // 
            // col_Down
            // 
            this.col_Down.DataPropertyName = "SynSpeed";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_Down.DefaultCellStyle = dataGridViewCellStyle8;
            this.col_Down.FillWeight = 65F;
            this.col_Down.HeaderText = "已下载";
            this.col_Down.Name = "col_Down";
            this.col_Down.ReadOnly = true;
            this.col_Down.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_Down.Width = 60;
            // 
            // DocId
            // 
            this.DocId.HeaderText = "DocId";
            this.DocId.Name = "DocId";
            this.DocId.Visible = false;
            // 
            // lbl_SUM
            // 
            this.lbl_SUM.AutoSize = true;
            this.lbl_SUM.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SUM.BorderColor = System.Drawing.Color.White;
            this.lbl_SUM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SUM.Location = new System.Drawing.Point(7, 372);
            this.lbl_SUM.Name = "lbl_SUM";
            this.lbl_SUM.Size = new System.Drawing.Size(83, 21);
            this.lbl_SUM.TabIndex = 217;
            this.lbl_SUM.Text = "文件：0/0";
            this.lbl_SUM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Size
            // 
            this.lbl_Size.AutoSize = true;
            this.lbl_Size.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Size.BorderColor = System.Drawing.Color.White;
            this.lbl_Size.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Size.Location = new System.Drawing.Point(351, 372);
            this.lbl_Size.Name = "lbl_Size";
            this.lbl_Size.Size = new System.Drawing.Size(123, 21);
            this.lbl_Size.TabIndex = 218;
            this.lbl_Size.Text = "大小:0MB/0MB";
            this.lbl_Size.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pb_All
            // 
            this.pb_All.Back = null;
            this.pb_All.BackColor = System.Drawing.Color.Transparent;
            this.pb_All.BarBack = null;
            this.pb_All.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pb_All.ForeColor = System.Drawing.Color.Red;
            this.pb_All.Location = new System.Drawing.Point(4, 417);
            this.pb_All.Name = "pb_All";
            this.pb_All.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pb_All.Size = new System.Drawing.Size(602, 23);
            this.pb_All.TabIndex = 219;
            // 
            // cb_Start
            // 
            this.cb_Start.AutoSize = true;
            this.cb_Start.BackColor = System.Drawing.Color.Transparent;
            this.cb_Start.BaseColor = System.Drawing.Color.FromArgb(114, 169, 44);
            this.cb_Start.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cb_Start.DownBack = null;
            this.cb_Start.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_Start.LightEffect = false;
            this.cb_Start.Location = new System.Drawing.Point(7, 454);
            this.cb_Start.MouseBack = null;
            this.cb_Start.Name = "cb_Start";
            this.cb_Start.NormlBack = null;
            this.cb_Start.SelectedDownBack = null;
            this.cb_Start.SelectedMouseBack = null;
            this.cb_Start.SelectedNormlBack = null;
            this.cb_Start.Size = new System.Drawing.Size(159, 21);
            this.cb_Start.TabIndex = 220;
            this.cb_Start.Text = "更新完毕自动启动主程序";
            this.cb_Start.UseVisualStyleBackColor = false;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // lbl_Error
            // 
            this.lbl_Error.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lbl_Error.AutoSize = true;
            this.lbl_Error.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Error.BorderColor = System.Drawing.Color.White;
            this.lbl_Error.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Error.ForeColor = System.Drawing.Color.Red;
            this.lbl_Error.Location = new System.Drawing.Point(169, 456);
            this.lbl_Error.Name = "lbl_Error";
            this.lbl_Error.Size = new System.Drawing.Size(0, 17);
            this.lbl_Error.TabIndex = 222;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_Ok.BackColor = System.Drawing.Color.Transparent;
            this.btn_Ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_Ok.BackRectangle = new System.Drawing.Rectangle(50, 23, 50, 23);
            this.btn_Ok.BaseColor = System.Drawing.Color.FromArgb(24, 21, 26);
            this.btn_Ok.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Ok.DownBack = null;
            this.btn_Ok.DownBaseColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btn_Ok.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btn_Ok.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Ok.ForeColor = System.Drawing.Color.White;
            this.btn_Ok.Location = new System.Drawing.Point(445, 448);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Ok.MouseBack = ((System.Drawing.Image)(resources.GetObject("btn_Ok.MouseBack")));
            this.btn_Ok.MouseBaseColor = System.Drawing.Color.FromArgb(114, 169, 44);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.NormlBack = ((System.Drawing.Image)(resources.GetObject("btn_Ok.NormlBack")));
            this.btn_Ok.Size = new System.Drawing.Size(161, 33);
            this.btn_Ok.TabIndex = 223;
            this.btn_Ok.Text = "启动主程序";
            this.btn_Ok.UseVisualStyleBackColor = false;
            this.btn_Ok.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(610, 486);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.lbl_Error);
            this.Controls.Add(this.cb_Start);
            this.Controls.Add(this.pb_All);
            this.Controls.Add(this.lbl_Size);
            this.Controls.Add(this.lbl_SUM);
            this.Controls.Add(this.dgvDownLoad);
            this.Name = "frmMain";
            this.Text = "自动更新";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinDataGridView dgvDownLoad;
        private CCWin.SkinControl.SkinLabel lbl_SUM;
        private CCWin.SkinControl.SkinLabel lbl_Size;
        private CCWin.SkinControl.SkinProgressBar pb_All;
        private CCWin.SkinControl.SkinCheckBox cb_Start;
        private System.Windows.Forms.Timer timer;
        private CCWin.SkinControl.SkinLabel lbl_Error;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Down;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocId;
        private CCWin.SkinControl.SkinButton btn_Ok;
    }
}
