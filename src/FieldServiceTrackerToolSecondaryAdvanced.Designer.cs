namespace FieldServiceTool
{
    partial class FieldServiceTrackerToolSecondaryAdvanced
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldServiceTrackerToolSecondaryAdvanced));
            this.secondaryIssuesGrid = new System.Windows.Forms.DataGridView();
            this.CustomAddBtn = new System.Windows.Forms.Button();
            this.CustomIssueBox = new System.Windows.Forms.TextBox();
            this.modifyCommentBtn = new System.Windows.Forms.Button();
            this.SuggestCommentBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryIssuesGrid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // secondaryIssuesGrid
            // 
            this.secondaryIssuesGrid.AllowUserToAddRows = false;
            this.secondaryIssuesGrid.AllowUserToDeleteRows = false;
            this.secondaryIssuesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secondaryIssuesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.secondaryIssuesGrid.Location = new System.Drawing.Point(0, 0);
            this.secondaryIssuesGrid.MultiSelect = false;
            this.secondaryIssuesGrid.Name = "secondaryIssuesGrid";
            this.secondaryIssuesGrid.ReadOnly = true;
            this.secondaryIssuesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.secondaryIssuesGrid.Size = new System.Drawing.Size(562, 222);
            this.secondaryIssuesGrid.TabIndex = 0;
            this.secondaryIssuesGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.secondaryIssuesrid_CellContentClick);
            // 
            // CustomAddBtn
            // 
            this.CustomAddBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CustomAddBtn.Enabled = false;
            this.CustomAddBtn.Location = new System.Drawing.Point(24, 112);
            this.CustomAddBtn.Name = "CustomAddBtn";
            this.CustomAddBtn.Size = new System.Drawing.Size(166, 53);
            this.CustomAddBtn.TabIndex = 17;
            this.CustomAddBtn.Text = "Custom Add";
            this.CustomAddBtn.UseVisualStyleBackColor = true;
            this.CustomAddBtn.Click += new System.EventHandler(this.CustomAddBtn_Click);
            // 
            // CustomIssueBox
            // 
            this.CustomIssueBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CustomIssueBox.Location = new System.Drawing.Point(24, 18);
            this.CustomIssueBox.Multiline = true;
            this.CustomIssueBox.Name = "CustomIssueBox";
            this.CustomIssueBox.Size = new System.Drawing.Size(166, 77);
            this.CustomIssueBox.TabIndex = 18;
            this.CustomIssueBox.TextChanged += new System.EventHandler(this.CustomIssueBox_TextChanged);
            // 
            // modifyCommentBtn
            // 
            this.modifyCommentBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.modifyCommentBtn.Enabled = false;
            this.modifyCommentBtn.Location = new System.Drawing.Point(228, 18);
            this.modifyCommentBtn.Name = "modifyCommentBtn";
            this.modifyCommentBtn.Size = new System.Drawing.Size(152, 77);
            this.modifyCommentBtn.TabIndex = 19;
            this.modifyCommentBtn.Text = "Disable Comment";
            this.modifyCommentBtn.UseVisualStyleBackColor = true;
            this.modifyCommentBtn.Click += new System.EventHandler(this.button2_Click);
            // 
            // SuggestCommentBtn
            // 
            this.SuggestCommentBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SuggestCommentBtn.Enabled = false;
            this.SuggestCommentBtn.Location = new System.Drawing.Point(398, 18);
            this.SuggestCommentBtn.Name = "SuggestCommentBtn";
            this.SuggestCommentBtn.Size = new System.Drawing.Size(152, 77);
            this.SuggestCommentBtn.TabIndex = 20;
            this.SuggestCommentBtn.Text = "Suggest Comment For Default";
            this.SuggestCommentBtn.UseVisualStyleBackColor = true;
            this.SuggestCommentBtn.Click += new System.EventHandler(this.SuggestCommentBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CustomAddBtn);
            this.groupBox1.Controls.Add(this.CustomIssueBox);
            this.groupBox1.Controls.Add(this.SuggestCommentBtn);
            this.groupBox1.Controls.Add(this.modifyCommentBtn);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 228);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(562, 192);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // FieldServiceTrackerToolSecondaryAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 420);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.secondaryIssuesGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FieldServiceTrackerToolSecondaryAdvanced";
            this.Text = "Additional Comments: Advanced Menu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FieldServiceTrackerToolSecondaryAdvanced_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.secondaryIssuesGrid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView secondaryIssuesGrid;
        private System.Windows.Forms.Button CustomAddBtn;
        private System.Windows.Forms.TextBox CustomIssueBox;
        private System.Windows.Forms.Button modifyCommentBtn;
        private System.Windows.Forms.Button SuggestCommentBtn;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
