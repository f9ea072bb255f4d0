namespace FieldServiceTool
{
    partial class PKParameterReaderDetailedViewer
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
            this.infoLabel = new System.Windows.Forms.Label();
            this.groupPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.subGroupPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.selectedLabel = new System.Windows.Forms.Label();
            this.parameterGridView = new System.Windows.Forms.DataGridView();
            this.parameterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.defaultColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.parameterGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // infoLabel
            // 
            this.infoLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.infoLabel.Location = new System.Drawing.Point(0, 0);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Padding = new System.Windows.Forms.Padding(6, 6, 6, 0);
            this.infoLabel.Size = new System.Drawing.Size(684, 52);
            this.infoLabel.TabIndex = 0;
            // 
            // groupPanel
            // 
            this.groupPanel.AutoSize = true;
            this.groupPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel.Location = new System.Drawing.Point(0, 52);
            this.groupPanel.MinimumSize = new System.Drawing.Size(0, 32);
            this.groupPanel.Name = "groupPanel";
            this.groupPanel.Size = new System.Drawing.Size(684, 32);
            this.groupPanel.TabIndex = 1;
            // 
            // subGroupPanel
            // 
            this.subGroupPanel.AutoSize = true;
            this.subGroupPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.subGroupPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.subGroupPanel.Location = new System.Drawing.Point(0, 84);
            this.subGroupPanel.MinimumSize = new System.Drawing.Size(0, 32);
            this.subGroupPanel.Name = "subGroupPanel";
            this.subGroupPanel.Size = new System.Drawing.Size(684, 32);
            this.subGroupPanel.TabIndex = 2;
            // 
            // selectedLabel
            // 
            this.selectedLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectedLabel.Location = new System.Drawing.Point(0, 116);
            this.selectedLabel.Name = "selectedLabel";
            this.selectedLabel.Padding = new System.Windows.Forms.Padding(6, 4, 6, 0);
            this.selectedLabel.Size = new System.Drawing.Size(684, 24);
            this.selectedLabel.TabIndex = 3;
            // 
            // parameterGridView
            // 
            this.parameterGridView.AllowUserToAddRows = false;
            this.parameterGridView.AllowUserToDeleteRows = false;
            this.parameterGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.parameterGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.parameterGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.parameterColumn,
            this.valueColumn,
            this.defaultColumn});
            this.parameterGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parameterGridView.Location = new System.Drawing.Point(0, 140);
            this.parameterGridView.Name = "parameterGridView";
            this.parameterGridView.ReadOnly = true;
            this.parameterGridView.RowHeadersVisible = false;
            this.parameterGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.parameterGridView.Size = new System.Drawing.Size(684, 321);
            this.parameterGridView.TabIndex = 4;
            this.parameterGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.parameterGridView_CellFormatting);
            // 
            // parameterColumn
            // 
            this.parameterColumn.DataPropertyName = "Parameter";
            this.parameterColumn.HeaderText = "Parameter";
            this.parameterColumn.Name = "parameterColumn";
            this.parameterColumn.ReadOnly = true;
            // 
            // valueColumn
            // 
            this.valueColumn.DataPropertyName = "Param Value";
            this.valueColumn.HeaderText = "Value";
            this.valueColumn.Name = "valueColumn";
            this.valueColumn.ReadOnly = true;
            // 
            // defaultColumn
            // 
            this.defaultColumn.DataPropertyName = "Default Value";
            this.defaultColumn.HeaderText = "Default Value";
            this.defaultColumn.Name = "defaultColumn";
            this.defaultColumn.ReadOnly = true;
            // 
            // PKParameterReaderDetailedViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.parameterGridView);
            this.Controls.Add(this.selectedLabel);
            this.Controls.Add(this.subGroupPanel);
            this.Controls.Add(this.groupPanel);
            this.Controls.Add(this.infoLabel);
            this.Name = "PKParameterReaderDetailedViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parameter Viewer";
            ((System.ComponentModel.ISupportInitialize)(this.parameterGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.FlowLayoutPanel groupPanel;
        private System.Windows.Forms.FlowLayoutPanel subGroupPanel;
        private System.Windows.Forms.Label selectedLabel;
        private System.Windows.Forms.DataGridView parameterGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn defaultColumn;
    }
}
