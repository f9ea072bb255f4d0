using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;

namespace FieldServiceTool
{
    partial class FieldTicketDefaultsChanger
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldTicketDefaultsChanger));
            this.commentsDefaultGrid = new System.Windows.Forms.DataGridView();
            this.ConfirmCommentButton = new System.Windows.Forms.Button();
            this.NewCommentsOnlyRadioBtn = new System.Windows.Forms.RadioButton();
            this.AcceptedCommentsOnlyRadioBtn = new System.Windows.Forms.RadioButton();
            this.RejectedCommentsOnlyRadioBtn = new System.Windows.Forms.RadioButton();
            this.AllComments = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.EditCommentButton = new System.Windows.Forms.Button();
            this.ItemTextEdited = new System.Windows.Forms.TextBox();
            this.MarkComment = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.commentsDefaultGrid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // commentsDefaultGrid
            // 
            this.commentsDefaultGrid.AllowUserToAddRows = false;
            this.commentsDefaultGrid.AllowUserToDeleteRows = false;
            this.commentsDefaultGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commentsDefaultGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.commentsDefaultGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.commentsDefaultGrid.Location = new System.Drawing.Point(0, 0);
            this.commentsDefaultGrid.MultiSelect = false;
            this.commentsDefaultGrid.Name = "commentsDefaultGrid";
            this.commentsDefaultGrid.ReadOnly = true;
            this.commentsDefaultGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.commentsDefaultGrid.Size = new System.Drawing.Size(562, 205);
            this.commentsDefaultGrid.TabIndex = 1;
            this.commentsDefaultGrid.SelectionChanged += new System.EventHandler(this.commentsDefaultGrid_SelectionChanged);
            // 
            // ConfirmCommentButton
            // 
            this.ConfirmCommentButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ConfirmCommentButton.Enabled = false;
            this.ConfirmCommentButton.Location = new System.Drawing.Point(230, 211);
            this.ConfirmCommentButton.Name = "ConfirmCommentButton";
            this.ConfirmCommentButton.Size = new System.Drawing.Size(152, 48);
            this.ConfirmCommentButton.TabIndex = 21;
            this.ConfirmCommentButton.Text = "Confirm Comment";
            this.ConfirmCommentButton.UseVisualStyleBackColor = true;
            this.ConfirmCommentButton.Click += new System.EventHandler(this.ConfirmCommentButton_Click);
            // 
            // NewCommentsOnlyRadioBtn
            // 
            this.NewCommentsOnlyRadioBtn.AutoSize = true;
            this.NewCommentsOnlyRadioBtn.Location = new System.Drawing.Point(12, 22);
            this.NewCommentsOnlyRadioBtn.Name = "NewCommentsOnlyRadioBtn";
            this.NewCommentsOnlyRadioBtn.Size = new System.Drawing.Size(99, 17);
            this.NewCommentsOnlyRadioBtn.TabIndex = 23;
            this.NewCommentsOnlyRadioBtn.TabStop = true;
            this.NewCommentsOnlyRadioBtn.Text = "New Comments";
            this.NewCommentsOnlyRadioBtn.UseVisualStyleBackColor = true;
            this.NewCommentsOnlyRadioBtn.CheckedChanged += new System.EventHandler(this.NewCommentsOnlyRadioBtn_CheckedChanged);
            // 
            // AcceptedCommentsOnlyRadioBtn
            // 
            this.AcceptedCommentsOnlyRadioBtn.AutoSize = true;
            this.AcceptedCommentsOnlyRadioBtn.Location = new System.Drawing.Point(12, 45);
            this.AcceptedCommentsOnlyRadioBtn.Name = "AcceptedCommentsOnlyRadioBtn";
            this.AcceptedCommentsOnlyRadioBtn.Size = new System.Drawing.Size(123, 17);
            this.AcceptedCommentsOnlyRadioBtn.TabIndex = 24;
            this.AcceptedCommentsOnlyRadioBtn.TabStop = true;
            this.AcceptedCommentsOnlyRadioBtn.Text = "Accepted Comments";
            this.AcceptedCommentsOnlyRadioBtn.UseVisualStyleBackColor = true;
            this.AcceptedCommentsOnlyRadioBtn.CheckedChanged += new System.EventHandler(this.AcceptedCommentsOnlyRadioBtn_CheckedChanged);
            // 
            // RejectedCommentsOnlyRadioBtn
            // 
            this.RejectedCommentsOnlyRadioBtn.AutoSize = true;
            this.RejectedCommentsOnlyRadioBtn.Location = new System.Drawing.Point(12, 68);
            this.RejectedCommentsOnlyRadioBtn.Name = "RejectedCommentsOnlyRadioBtn";
            this.RejectedCommentsOnlyRadioBtn.Size = new System.Drawing.Size(120, 17);
            this.RejectedCommentsOnlyRadioBtn.TabIndex = 25;
            this.RejectedCommentsOnlyRadioBtn.TabStop = true;
            this.RejectedCommentsOnlyRadioBtn.Text = "Rejected Comments";
            this.RejectedCommentsOnlyRadioBtn.UseVisualStyleBackColor = true;
            this.RejectedCommentsOnlyRadioBtn.CheckedChanged += new System.EventHandler(this.RejectedCommentsOnlyRadioBtn_CheckedChanged);
            // 
            // AllComments
            // 
            this.AllComments.AutoSize = true;
            this.AllComments.Location = new System.Drawing.Point(12, 89);
            this.AllComments.Name = "AllComments";
            this.AllComments.Size = new System.Drawing.Size(88, 17);
            this.AllComments.TabIndex = 26;
            this.AllComments.TabStop = true;
            this.AllComments.Text = "All Comments";
            this.AllComments.UseVisualStyleBackColor = true;
            this.AllComments.CheckedChanged += new System.EventHandler(this.AllComments_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.NewCommentsOnlyRadioBtn);
            this.groupBox1.Controls.Add(this.AllComments);
            this.groupBox1.Controls.Add(this.AcceptedCommentsOnlyRadioBtn);
            this.groupBox1.Controls.Add(this.RejectedCommentsOnlyRadioBtn);
            this.groupBox1.Location = new System.Drawing.Point(12, 211);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 187);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // EditCommentButton
            // 
            this.EditCommentButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EditCommentButton.Enabled = false;
            this.EditCommentButton.Location = new System.Drawing.Point(308, 300);
            this.EditCommentButton.Name = "EditCommentButton";
            this.EditCommentButton.Size = new System.Drawing.Size(152, 41);
            this.EditCommentButton.TabIndex = 28;
            this.EditCommentButton.Text = "Edit Comment";
            this.EditCommentButton.UseVisualStyleBackColor = true;
            this.EditCommentButton.Click += new System.EventHandler(this.EditCommentButton_Click);
            // 
            // ItemTextEdited
            // 
            this.ItemTextEdited.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemTextEdited.Location = new System.Drawing.Point(218, 349);
            this.ItemTextEdited.MaxLength = 100;
            this.ItemTextEdited.Multiline = true;
            this.ItemTextEdited.Name = "ItemTextEdited";
            this.ItemTextEdited.Size = new System.Drawing.Size(332, 45);
            this.ItemTextEdited.TabIndex = 29;
            this.ItemTextEdited.TextChanged += new System.EventHandler(this.ItemTextEdited_TextChanged);
            // 
            // MarkComment
            // 
            this.MarkComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MarkComment.Enabled = false;
            this.MarkComment.Location = new System.Drawing.Point(398, 211);
            this.MarkComment.Name = "MarkComment";
            this.MarkComment.Size = new System.Drawing.Size(152, 48);
            this.MarkComment.TabIndex = 30;
            this.MarkComment.Text = "Mark Comment As a Solution";
            this.MarkComment.UseVisualStyleBackColor = true;
            this.MarkComment.Click += new System.EventHandler(this.MarkComment_Click);
            // 
            // FieldTicketDefaultsChanger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 401);
            this.Controls.Add(this.MarkComment);
            this.Controls.Add(this.ItemTextEdited);
            this.Controls.Add(this.EditCommentButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ConfirmCommentButton);
            this.Controls.Add(this.commentsDefaultGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FieldTicketDefaultsChanger";
            this.Text = "FieldTicketDefaultsChanger";
            ((System.ComponentModel.ISupportInitialize)(this.commentsDefaultGrid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridView commentsDefaultGrid;
        private System.Windows.Forms.Button ConfirmCommentButton;
        private System.Windows.Forms.RadioButton NewCommentsOnlyRadioBtn;
        private System.Windows.Forms.RadioButton AcceptedCommentsOnlyRadioBtn;
        private System.Windows.Forms.RadioButton RejectedCommentsOnlyRadioBtn;
        private System.Windows.Forms.RadioButton AllComments;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button EditCommentButton;
        private System.Windows.Forms.TextBox ItemTextEdited;
        private System.Windows.Forms.Button MarkComment;
    }
    
}
