namespace Beaver.Nest.Controls
{
    partial class FeatureControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FeatureControl
            // 
            this.Name = "FeatureControl";
            this.Size = new System.Drawing.Size(200, 480);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
