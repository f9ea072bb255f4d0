namespace FieldServiceTool
{
    partial class MainMenu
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
            this.ticketTrackerButton = new System.Windows.Forms.Button();
            this.parameterReaderButton = new System.Windows.Forms.Button();
            this.errorViewerButton = new System.Windows.Forms.Button();
            this.commentDefaultsButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ticketTrackerButton
            // 
            this.ticketTrackerButton.Location = new System.Drawing.Point(12, 12);
            this.ticketTrackerButton.Name = "ticketTrackerButton";
            this.ticketTrackerButton.Size = new System.Drawing.Size(200, 36);
            this.ticketTrackerButton.TabIndex = 0;
            this.ticketTrackerButton.Text = "Field Service Tickets";
            this.ticketTrackerButton.UseVisualStyleBackColor = true;
            this.ticketTrackerButton.Click += new System.EventHandler(this.ticketTrackerButton_Click);
            // 
            // parameterReaderButton
            // 
            this.parameterReaderButton.Location = new System.Drawing.Point(12, 54);
            this.parameterReaderButton.Name = "parameterReaderButton";
            this.parameterReaderButton.Size = new System.Drawing.Size(200, 36);
            this.parameterReaderButton.TabIndex = 1;
            this.parameterReaderButton.Text = "Parameter Reader";
            this.parameterReaderButton.UseVisualStyleBackColor = true;
            this.parameterReaderButton.Click += new System.EventHandler(this.parameterReaderButton_Click);
            // 
            // errorViewerButton
            // 
            this.errorViewerButton.Location = new System.Drawing.Point(12, 96);
            this.errorViewerButton.Name = "errorViewerButton";
            this.errorViewerButton.Size = new System.Drawing.Size(200, 36);
            this.errorViewerButton.TabIndex = 2;
            this.errorViewerButton.Text = "Error Viewer";
            this.errorViewerButton.UseVisualStyleBackColor = true;
            this.errorViewerButton.Click += new System.EventHandler(this.errorViewerButton_Click);
            // 
            // commentDefaultsButton
            // 
            this.commentDefaultsButton.Location = new System.Drawing.Point(12, 138);
            this.commentDefaultsButton.Name = "commentDefaultsButton";
            this.commentDefaultsButton.Size = new System.Drawing.Size(200, 36);
            this.commentDefaultsButton.TabIndex = 3;
            this.commentDefaultsButton.Text = "Suggested Comments";
            this.commentDefaultsButton.UseVisualStyleBackColor = true;
            this.commentDefaultsButton.Click += new System.EventHandler(this.commentDefaultsButton_Click);
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 186);
            this.Controls.Add(this.commentDefaultsButton);
            this.Controls.Add(this.errorViewerButton);
            this.Controls.Add(this.parameterReaderButton);
            this.Controls.Add(this.ticketTrackerButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainMenu";
            this.Text = "Field Service Tool";
            this.Shown += new System.EventHandler(this.MainMenu_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button ticketTrackerButton;
        private System.Windows.Forms.Button parameterReaderButton;
        private System.Windows.Forms.Button errorViewerButton;
        private System.Windows.Forms.Button commentDefaultsButton;
    }
}
