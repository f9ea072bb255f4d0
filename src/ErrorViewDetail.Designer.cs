namespace FieldServiceTool
{
    partial class ErrorViewDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorViewDetail));
            this.detailLayout = new System.Windows.Forms.TableLayoutPanel();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameBox = new System.Windows.Forms.TextBox();
            this.numberLabel = new System.Windows.Forms.Label();
            this.numberBox = new System.Windows.Forms.TextBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.dateBox = new System.Windows.Forms.TextBox();
            this.entryLabel = new System.Windows.Forms.Label();
            this.entryList = new System.Windows.Forms.ListBox();
            this.detailLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // detailLayout
            // 
            this.detailLayout.ColumnCount = 2;
            this.detailLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.detailLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.detailLayout.Controls.Add(this.nameLabel, 0, 0);
            this.detailLayout.Controls.Add(this.nameBox, 1, 0);
            this.detailLayout.Controls.Add(this.numberLabel, 0, 1);
            this.detailLayout.Controls.Add(this.numberBox, 1, 1);
            this.detailLayout.Controls.Add(this.dateLabel, 0, 2);
            this.detailLayout.Controls.Add(this.dateBox, 1, 2);
            this.detailLayout.Controls.Add(this.entryLabel, 0, 3);
            this.detailLayout.Controls.Add(this.entryList, 1, 3);
            this.detailLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailLayout.Location = new System.Drawing.Point(0, 0);
            this.detailLayout.Name = "detailLayout";
            this.detailLayout.Padding = new System.Windows.Forms.Padding(10);
            this.detailLayout.RowCount = 4;
            this.detailLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.detailLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.detailLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.detailLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.detailLayout.Size = new System.Drawing.Size(584, 461);
            this.detailLayout.TabIndex = 0;
            // 
            // nameLabel
            // 
            this.nameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameLabel.Location = new System.Drawing.Point(13, 13);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(55, 20);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Name";
            // 
            // nameBox
            // 
            this.nameBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameBox.Location = new System.Drawing.Point(90, 13);
            this.nameBox.Name = "nameBox";
            this.nameBox.ReadOnly = true;
            this.nameBox.Size = new System.Drawing.Size(481, 20);
            this.nameBox.TabIndex = 1;
            // 
            // numberLabel
            // 
            this.numberLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numberLabel.AutoSize = true;
            this.numberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberLabel.Location = new System.Drawing.Point(13, 39);
            this.numberLabel.Name = "numberLabel";
            this.numberLabel.Size = new System.Drawing.Size(71, 20);
            this.numberLabel.TabIndex = 2;
            this.numberLabel.Text = "Number";
            // 
            // numberBox
            // 
            this.numberBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBox.Location = new System.Drawing.Point(90, 39);
            this.numberBox.Name = "numberBox";
            this.numberBox.ReadOnly = true;
            this.numberBox.Size = new System.Drawing.Size(481, 20);
            this.numberBox.TabIndex = 3;
            // 
            // dateLabel
            // 
            this.dateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateLabel.AutoSize = true;
            this.dateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateLabel.Location = new System.Drawing.Point(13, 65);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(46, 20);
            this.dateLabel.TabIndex = 4;
            this.dateLabel.Text = "Date";
            // 
            // dateBox
            // 
            this.dateBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateBox.Location = new System.Drawing.Point(90, 65);
            this.dateBox.Name = "dateBox";
            this.dateBox.ReadOnly = true;
            this.dateBox.Size = new System.Drawing.Size(481, 20);
            this.dateBox.TabIndex = 5;
            // 
            // entryLabel
            // 
            this.entryLabel.AutoSize = true;
            this.entryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.entryLabel.Location = new System.Drawing.Point(13, 88);
            this.entryLabel.Name = "entryLabel";
            this.entryLabel.Size = new System.Drawing.Size(66, 20);
            this.entryLabel.TabIndex = 6;
            this.entryLabel.Text = "Entries";
            // 
            // entryList
            // 
            this.entryList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entryList.FormattingEnabled = true;
            this.entryList.HorizontalScrollbar = true;
            this.entryList.Location = new System.Drawing.Point(90, 91);
            this.entryList.Name = "entryList";
            this.entryList.Size = new System.Drawing.Size(481, 357);
            this.entryList.TabIndex = 7;
            // 
            // ErrorViewDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.detailLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ErrorViewDetail";
            this.Text = "SOLNEVO Field Service Tool - Error Detail";
            this.Load += new System.EventHandler(this.ErrorViewDetail_Load);
            this.detailLayout.ResumeLayout(false);
            this.detailLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel detailLayout;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameBox;
        private System.Windows.Forms.Label numberLabel;
        private System.Windows.Forms.TextBox numberBox;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.TextBox dateBox;
        private System.Windows.Forms.Label entryLabel;
        private System.Windows.Forms.ListBox entryList;
    }
}
