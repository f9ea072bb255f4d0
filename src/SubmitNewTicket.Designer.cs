namespace FieldServiceTool
{
    partial class SubmitNewTicket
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
            this.SerialNumberLabel = new System.Windows.Forms.Label();
            this.SerialNumberBox = new System.Windows.Forms.TextBox();
            this.SiteLabel = new System.Windows.Forms.Label();
            this.SiteBox = new System.Windows.Forms.TextBox();
            this.PrimaryIssueLabel = new System.Windows.Forms.Label();
            this.PrimaryIssueBox = new System.Windows.Forms.TextBox();
            this.SubmitButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SerialNumberLabel
            // 
            this.SerialNumberLabel.AutoSize = true;
            this.SerialNumberLabel.Location = new System.Drawing.Point(12, 15);
            this.SerialNumberLabel.Name = "SerialNumberLabel";
            this.SerialNumberLabel.Size = new System.Drawing.Size(113, 13);
            this.SerialNumberLabel.TabIndex = 0;
            this.SerialNumberLabel.Text = "Boiler Serial Number:";
            // 
            // SerialNumberBox
            // 
            this.SerialNumberBox.Location = new System.Drawing.Point(131, 12);
            this.SerialNumberBox.Name = "SerialNumberBox";
            this.SerialNumberBox.Size = new System.Drawing.Size(241, 20);
            this.SerialNumberBox.TabIndex = 1;
            this.SerialNumberBox.TextChanged += new System.EventHandler(this.requiredField_TextChanged);
            // 
            // SiteLabel
            // 
            this.SiteLabel.AutoSize = true;
            this.SiteLabel.Location = new System.Drawing.Point(12, 41);
            this.SiteLabel.Name = "SiteLabel";
            this.SiteLabel.Size = new System.Drawing.Size(28, 13);
            this.SiteLabel.TabIndex = 2;
            this.SiteLabel.Text = "Site:";
            // 
            // SiteBox
            // 
            this.SiteBox.Location = new System.Drawing.Point(131, 38);
            this.SiteBox.Name = "SiteBox";
            this.SiteBox.Size = new System.Drawing.Size(241, 20);
            this.SiteBox.TabIndex = 3;
            // 
            // PrimaryIssueLabel
            // 
            this.PrimaryIssueLabel.AutoSize = true;
            this.PrimaryIssueLabel.Location = new System.Drawing.Point(12, 67);
            this.PrimaryIssueLabel.Name = "PrimaryIssueLabel";
            this.PrimaryIssueLabel.Size = new System.Drawing.Size(73, 13);
            this.PrimaryIssueLabel.TabIndex = 4;
            this.PrimaryIssueLabel.Text = "Primary Issue:";
            // 
            // PrimaryIssueBox
            // 
            this.PrimaryIssueBox.Location = new System.Drawing.Point(131, 64);
            this.PrimaryIssueBox.Multiline = true;
            this.PrimaryIssueBox.Name = "PrimaryIssueBox";
            this.PrimaryIssueBox.Size = new System.Drawing.Size(241, 80);
            this.PrimaryIssueBox.TabIndex = 5;
            this.PrimaryIssueBox.TextChanged += new System.EventHandler(this.requiredField_TextChanged);
            // 
            // SubmitButton
            // 
            this.SubmitButton.Enabled = false;
            this.SubmitButton.Location = new System.Drawing.Point(297, 150);
            this.SubmitButton.Name = "SubmitButton";
            this.SubmitButton.Size = new System.Drawing.Size(75, 23);
            this.SubmitButton.TabIndex = 6;
            this.SubmitButton.Text = "Submit";
            this.SubmitButton.UseVisualStyleBackColor = true;
            this.SubmitButton.Click += new System.EventHandler(this.SubmitButton_Click);
            // 
            // SubmitNewTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 185);
            this.Controls.Add(this.SubmitButton);
            this.Controls.Add(this.PrimaryIssueBox);
            this.Controls.Add(this.PrimaryIssueLabel);
            this.Controls.Add(this.SiteBox);
            this.Controls.Add(this.SiteLabel);
            this.Controls.Add(this.SerialNumberBox);
            this.Controls.Add(this.SerialNumberLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SubmitNewTicket";
            this.Text = "Submit New Ticket";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label SerialNumberLabel;
        private System.Windows.Forms.TextBox SerialNumberBox;
        private System.Windows.Forms.Label SiteLabel;
        private System.Windows.Forms.TextBox SiteBox;
        private System.Windows.Forms.Label PrimaryIssueLabel;
        private System.Windows.Forms.TextBox PrimaryIssueBox;
        private System.Windows.Forms.Button SubmitButton;
    }
}
