namespace ViewContainerControl
{
    partial class ViewContainerUC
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelPage = new System.Windows.Forms.Panel();
            this.menuUC = new MenuControl.MenuUC();
            this.panelMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.menuUC);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(230, 568);
            this.panelMenu.TabIndex = 0;
            // 
            // panelPage
            // 
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPage.Location = new System.Drawing.Point(230, 0);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(586, 568);
            this.panelPage.TabIndex = 1;
            // 
            // menuUC
            // 
            this.menuUC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.menuUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuUC.Location = new System.Drawing.Point(0, 0);
            this.menuUC.Name = "menuUC";
            this.menuUC.Size = new System.Drawing.Size(230, 568);
            this.menuUC.TabIndex = 0;
            // 
            // ViewContainerUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelPage);
            this.Controls.Add(this.panelMenu);
            this.Name = "ViewContainerUC";
            this.Size = new System.Drawing.Size(816, 568);
            this.panelMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Panel panelPage;
        private MenuControl.MenuUC menuUC;
    }
}
