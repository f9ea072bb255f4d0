namespace FieldServiceTool
{
    partial class ErrorViewer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorViewer));
            this.errorButton = new System.Windows.Forms.Button();
            this.lockoutView = new System.Windows.Forms.DataGridView();
            this.lockoutLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.holdView = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.eventView = new System.Windows.Forms.DataGridView();
            this.errorLayout = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.lockoutView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.holdView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventView)).BeginInit();
            this.errorLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorButton
            // 
            this.errorButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.errorButton.Location = new System.Drawing.Point(759, 312);
            this.errorButton.Name = "errorButton";
            this.errorButton.Size = new System.Drawing.Size(65, 41);
            this.errorButton.TabIndex = 1;
            this.errorButton.Text = "View Error";
            this.errorButton.UseVisualStyleBackColor = true;
            this.errorButton.Click += new System.EventHandler(this.errorButton_Click);
            // 
            // lockoutView
            // 
            this.lockoutView.AllowUserToAddRows = false;
            this.lockoutView.AllowUserToDeleteRows = false;
            this.lockoutView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.lockoutView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lockoutView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lockoutView.Location = new System.Drawing.Point(101, 13);
            this.lockoutView.MultiSelect = false;
            this.lockoutView.Name = "lockoutView";
            this.lockoutView.ReadOnly = true;
            this.lockoutView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lockoutView.Size = new System.Drawing.Size(652, 209);
            this.lockoutView.TabIndex = 0;
            this.lockoutView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.lockoutView_CellMouseDoubleClick);
            this.lockoutView.SelectionChanged += new System.EventHandler(this.lockoutView_SelectionChanged);
            // 
            // lockoutLabel
            // 
            this.lockoutLabel.AutoSize = true;
            this.lockoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lockoutLabel.Location = new System.Drawing.Point(13, 10);
            this.lockoutLabel.Name = "lockoutLabel";
            this.lockoutLabel.Size = new System.Drawing.Size(82, 20);
            this.lockoutLabel.TabIndex = 2;
            this.lockoutLabel.Text = "Lockouts";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 225);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Holds";
            // 
            // holdView
            // 
            this.holdView.AllowUserToAddRows = false;
            this.holdView.AllowUserToDeleteRows = false;
            this.holdView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.holdView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.holdView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.holdView.Location = new System.Drawing.Point(101, 228);
            this.holdView.MultiSelect = false;
            this.holdView.Name = "holdView";
            this.holdView.ReadOnly = true;
            this.holdView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.holdView.Size = new System.Drawing.Size(652, 209);
            this.holdView.TabIndex = 3;
            this.holdView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.holdView_CellMouseDoubleClick);
            this.holdView.SelectionChanged += new System.EventHandler(this.holdView_SelectionChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 440);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Events";
            // 
            // eventView
            // 
            this.eventView.AllowUserToAddRows = false;
            this.eventView.AllowUserToDeleteRows = false;
            this.eventView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.eventView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.eventView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventView.Location = new System.Drawing.Point(101, 443);
            this.eventView.MultiSelect = false;
            this.eventView.Name = "eventView";
            this.eventView.ReadOnly = true;
            this.eventView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.eventView.Size = new System.Drawing.Size(652, 210);
            this.eventView.TabIndex = 5;
            this.eventView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.eventView_CellMouseDoubleClick);
            this.eventView.SelectionChanged += new System.EventHandler(this.eventView_SelectionChanged);
            // 
            // errorLayout
            // 
            this.errorLayout.ColumnCount = 3;
            this.errorLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.errorLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.errorLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.errorLayout.Controls.Add(this.lockoutLabel, 0, 0);
            this.errorLayout.Controls.Add(this.label1, 0, 1);
            this.errorLayout.Controls.Add(this.eventView, 1, 2);
            this.errorLayout.Controls.Add(this.label2, 0, 2);
            this.errorLayout.Controls.Add(this.holdView, 1, 1);
            this.errorLayout.Controls.Add(this.lockoutView, 1, 0);
            this.errorLayout.Controls.Add(this.errorButton, 2, 1);
            this.errorLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorLayout.Location = new System.Drawing.Point(0, 0);
            this.errorLayout.Name = "errorLayout";
            this.errorLayout.Padding = new System.Windows.Forms.Padding(10);
            this.errorLayout.RowCount = 3;
            this.errorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.errorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.errorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.errorLayout.Size = new System.Drawing.Size(837, 666);
            this.errorLayout.TabIndex = 8;
            // 
            // ErrorViewer
            // 
            this.AcceptButton = this.errorButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 666);
            this.Controls.Add(this.errorLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ErrorViewer";
            this.Text = "SOLNEVO Field Service Tool - Errors";
            this.Load += new System.EventHandler(this.ErrorViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lockoutView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.holdView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventView)).EndInit();
            this.errorLayout.ResumeLayout(false);
            this.errorLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button errorButton;
        private System.Windows.Forms.DataGridView lockoutView;
        private System.Windows.Forms.Label lockoutLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView holdView;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView eventView;
        private System.Windows.Forms.TableLayoutPanel errorLayout;




    }
}
