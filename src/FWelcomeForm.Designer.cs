namespace VitalPixels
{
    partial class FWelcomeForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FWelcomeForm));
            this.emptySampleButton = new System.Windows.Forms.Button();
            this.sampleImageButton = new System.Windows.Forms.Button();
            this.newButton = new System.Windows.Forms.Button();
            this.lastFileButton = new System.Windows.Forms.Button();
            this.welcomeLabel = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.openFileButton = new System.Windows.Forms.Button();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // emptySampleButton
            // 
            this.emptySampleButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.emptySampleButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(23771))));
            this.emptySampleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.emptySampleButton.Location = new System.Drawing.Point(10, 5);
            this.emptySampleButton.Name = StringTable.Get(23810);
            this.emptySampleButton.Padding = new System.Windows.Forms.Padding(5);
            this.emptySampleButton.Size = new System.Drawing.Size(216, 64);
            this.emptySampleButton.TabIndex = 0;
            this.emptySampleButton.Text = StringTable.Get(23837);
            this.emptySampleButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.emptySampleButton.UseVisualStyleBackColor = true;
            this.emptySampleButton.Click += new System.EventHandler(this.emptySampleButton_Click);
            // 
            // sampleImageButton
            // 
            this.sampleImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sampleImageButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(23862))));
            this.sampleImageButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sampleImageButton.Location = new System.Drawing.Point(10, 75);
            this.sampleImageButton.Name = StringTable.Get(23903);
            this.sampleImageButton.Padding = new System.Windows.Forms.Padding(5);
            this.sampleImageButton.Size = new System.Drawing.Size(216, 64);
            this.sampleImageButton.TabIndex = 1;
            this.sampleImageButton.Text = StringTable.Get(23932);
            this.sampleImageButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sampleImageButton.UseVisualStyleBackColor = true;
            this.sampleImageButton.Click += new System.EventHandler(this.sampleImageButton_Click);
            // 
            // newButton
            // 
            this.newButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.newButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(12308))));
            this.newButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.newButton.Location = new System.Drawing.Point(10, 285);
            this.newButton.Name = StringTable.Get(12335);
            this.newButton.Padding = new System.Windows.Forms.Padding(5);
            this.newButton.Size = new System.Drawing.Size(216, 64);
            this.newButton.TabIndex = 2;
            this.newButton.Text = StringTable.Get(23965);
            this.newButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // lastFileButton
            // 
            this.lastFileButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lastFileButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(23998))));
            this.lastFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lastFileButton.Location = new System.Drawing.Point(10, 145);
            this.lastFileButton.Name = StringTable.Get(24027);
            this.lastFileButton.Padding = new System.Windows.Forms.Padding(5);
            this.lastFileButton.Size = new System.Drawing.Size(216, 64);
            this.lastFileButton.TabIndex = 3;
            this.lastFileButton.Text = StringTable.Get(24044);
            this.lastFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lastFileButton.UseVisualStyleBackColor = true;
            this.lastFileButton.Click += new System.EventHandler(this.lastFileButton_Click);
            // 
            // welcomeLabel
            // 
            this.welcomeLabel.Font = new System.Drawing.Font(StringTable.Get(10669), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcomeLabel.Location = new System.Drawing.Point(149, 39);
            this.welcomeLabel.Name = StringTable.Get(4417);
            this.welcomeLabel.Size = new System.Drawing.Size(265, 107);
            this.welcomeLabel.TabIndex = 4;
            this.welcomeLabel.Text = StringTable.Get(24087);
            this.welcomeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.openFileButton);
            this.buttonPanel.Controls.Add(this.lastFileButton);
            this.buttonPanel.Controls.Add(this.emptySampleButton);
            this.buttonPanel.Controls.Add(this.sampleImageButton);
            this.buttonPanel.Controls.Add(this.newButton);
            this.buttonPanel.Location = new System.Drawing.Point(12, 162);
            this.buttonPanel.Name = StringTable.Get(943);
            this.buttonPanel.Size = new System.Drawing.Size(234, 358);
            this.buttonPanel.TabIndex = 5;
            // 
            // openFileButton
            // 
            this.openFileButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openFileButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(24206))));
            this.openFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.openFileButton.Location = new System.Drawing.Point(10, 215);
            this.openFileButton.Name = StringTable.Get(7325);
            this.openFileButton.Padding = new System.Windows.Forms.Padding(5);
            this.openFileButton.Size = new System.Drawing.Size(216, 64);
            this.openFileButton.TabIndex = 4;
            this.openFileButton.Text = StringTable.Get(24233);
            this.openFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.openFileButton.UseVisualStyleBackColor = true;
            this.openFileButton.Click += new System.EventHandler(this.openFileButton_Click);
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(24))));
            this.logoPictureBox.Location = new System.Drawing.Point(12, 30);
            this.logoPictureBox.Name = StringTable.Get(59);
            this.logoPictureBox.Size = new System.Drawing.Size(131, 124);
            this.logoPictureBox.TabIndex = 6;
            this.logoPictureBox.TabStop = false;
            this.logoPictureBox.Click += new System.EventHandler(this.logoPictureBox_Click);
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.toolTip.IsBalloon = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = StringTable.Get(20417);
            // 
            // FWelcomeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(479, 535);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.welcomeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(13670))));
            this.MinimizeBox = false;
            this.Name = StringTable.Get(24272);
            this.Opacity = 0.9D;
            this.Tag = StringTable.Get(24297);
            this.Text = StringTable.Get(24312);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FWelcomeForm_Load);
            this.Resize += new System.EventHandler(this.FWelcomeForm_Resize);
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button emptySampleButton;
        private System.Windows.Forms.Button sampleImageButton;
        private System.Windows.Forms.Button newButton;
        private System.Windows.Forms.Button lastFileButton;
        private System.Windows.Forms.Label welcomeLabel;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Button openFileButton;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
