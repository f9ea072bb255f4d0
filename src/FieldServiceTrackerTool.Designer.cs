namespace FieldServiceTool
{
    partial class FieldServiceTrackerTool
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldServiceTrackerTool));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PrimaryIssueTextbox = new System.Windows.Forms.TextBox();
            this.ticketLabel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SiteTextBox = new System.Windows.Forms.Label();
            this.OriginalContactTextBox = new System.Windows.Forms.Label();
            this.DateSubmittedTextBox = new System.Windows.Forms.Label();
            this.DateResolvedTextBox = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.CommonIssuesBox = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.secondaryIssuesGrid = new System.Windows.Forms.DataGridView();
            this.secondaryAddButton = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.PersonDataGridView = new System.Windows.Forms.DataGridView();
            this.ParameterComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SaveParamButton = new System.Windows.Forms.Button();
            this.ViewParamButton = new System.Windows.Forms.Button();
            this.MakeActiveButton = new System.Windows.Forms.Button();
            this.MakeInActivebutton = new System.Windows.Forms.Button();
            this.BoilerSerialNumber = new System.Windows.Forms.GroupBox();
            this.SerialNumberBoilerText = new System.Windows.Forms.TextBox();
            this.FileComboBox = new System.Windows.Forms.ComboBox();
            this.ViewFileButton = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.SaveFileToFolder = new System.Windows.Forms.Button();
            this.OpenLocationButton = new System.Windows.Forms.Button();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.ResolveButton = new System.Windows.Forms.Button();
            this.CloseWindowBtn = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryIssuesGrid)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PersonDataGridView)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.BoilerSerialNumber.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.PrimaryIssueTextbox);
            this.groupBox1.Location = new System.Drawing.Point(12, 167);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(469, 85);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Primary Issue";
            // 
            // PrimaryIssueTextbox
            // 
            this.PrimaryIssueTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PrimaryIssueTextbox.Location = new System.Drawing.Point(3, 16);
            this.PrimaryIssueTextbox.Multiline = true;
            this.PrimaryIssueTextbox.Name = "PrimaryIssueTextbox";
            this.PrimaryIssueTextbox.ReadOnly = true;
            this.PrimaryIssueTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.PrimaryIssueTextbox.Size = new System.Drawing.Size(463, 66);
            this.PrimaryIssueTextbox.TabIndex = 0;
            // 
            // ticketLabel
            // 
            this.ticketLabel.AutoSize = true;
            this.ticketLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ticketLabel.Location = new System.Drawing.Point(3, 3);
            this.ticketLabel.Name = "ticketLabel";
            this.ticketLabel.Size = new System.Drawing.Size(59, 20);
            this.ticketLabel.TabIndex = 11;
            this.ticketLabel.Text = "Ticket :";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Location = new System.Drawing.Point(12, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(341, 106);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Ticket Information";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.SiteTextBox);
            this.panel1.Controls.Add(this.OriginalContactTextBox);
            this.panel1.Controls.Add(this.DateSubmittedTextBox);
            this.panel1.Controls.Add(this.DateResolvedTextBox);
            this.panel1.Controls.Add(this.ticketLabel);
            this.panel1.Location = new System.Drawing.Point(4, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(332, 86);
            this.panel1.TabIndex = 0;
            // 
            // SiteTextBox
            // 
            this.SiteTextBox.AutoSize = true;
            this.SiteTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SiteTextBox.Location = new System.Drawing.Point(3, 23);
            this.SiteTextBox.Name = "SiteTextBox";
            this.SiteTextBox.Size = new System.Drawing.Size(41, 20);
            this.SiteTextBox.TabIndex = 15;
            this.SiteTextBox.Text = "Site:";
            // 
            // OriginalContactTextBox
            // 
            this.OriginalContactTextBox.AutoSize = true;
            this.OriginalContactTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OriginalContactTextBox.Location = new System.Drawing.Point(1, 79);
            this.OriginalContactTextBox.Name = "OriginalContactTextBox";
            this.OriginalContactTextBox.Size = new System.Drawing.Size(69, 20);
            this.OriginalContactTextBox.TabIndex = 14;
            this.OriginalContactTextBox.Text = "Contact:";
            // 
            // DateSubmittedTextBox
            // 
            this.DateSubmittedTextBox.AutoSize = true;
            this.DateSubmittedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateSubmittedTextBox.Location = new System.Drawing.Point(2, 40);
            this.DateSubmittedTextBox.Name = "DateSubmittedTextBox";
            this.DateSubmittedTextBox.Size = new System.Drawing.Size(70, 20);
            this.DateSubmittedTextBox.TabIndex = 12;
            this.DateSubmittedTextBox.Text = "Created:";
            // 
            // DateResolvedTextBox
            // 
            this.DateResolvedTextBox.AutoSize = true;
            this.DateResolvedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateResolvedTextBox.Location = new System.Drawing.Point(1, 59);
            this.DateResolvedTextBox.Name = "DateResolvedTextBox";
            this.DateResolvedTextBox.Size = new System.Drawing.Size(79, 20);
            this.DateResolvedTextBox.TabIndex = 13;
            this.DateResolvedTextBox.Text = "Resolved:";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.CommonIssuesBox);
            this.groupBox4.Controls.Add(this.button1);
            this.groupBox4.Controls.Add(this.secondaryIssuesGrid);
            this.groupBox4.Controls.Add(this.secondaryAddButton);
            this.groupBox4.Location = new System.Drawing.Point(12, 258);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(469, 192);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Additional Comments";
            // 
            // CommonIssuesBox
            // 
            this.CommonIssuesBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CommonIssuesBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CommonIssuesBox.FormattingEnabled = true;
            this.CommonIssuesBox.Items.AddRange(new object[] {
            "-Please Select an Issue-"});
            this.CommonIssuesBox.Location = new System.Drawing.Point(3, 136);
            this.CommonIssuesBox.Name = "CommonIssuesBox";
            this.CommonIssuesBox.Size = new System.Drawing.Size(460, 21);
            this.CommonIssuesBox.TabIndex = 16;
            this.CommonIssuesBox.SelectedIndexChanged += new System.EventHandler(this.CommonIssuesBox_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(251, 160);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(212, 27);
            this.button1.TabIndex = 15;
            this.button1.Text = "Advanced";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // secondaryIssuesGrid
            // 
            this.secondaryIssuesGrid.AllowUserToAddRows = false;
            this.secondaryIssuesGrid.AllowUserToDeleteRows = false;
            this.secondaryIssuesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secondaryIssuesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.secondaryIssuesGrid.Location = new System.Drawing.Point(3, 16);
            this.secondaryIssuesGrid.Name = "secondaryIssuesGrid";
            this.secondaryIssuesGrid.ReadOnly = true;
            this.secondaryIssuesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.secondaryIssuesGrid.Size = new System.Drawing.Size(463, 117);
            this.secondaryIssuesGrid.TabIndex = 0;
            this.secondaryIssuesGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ShowEntirety);
            this.secondaryIssuesGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ShowEntirety);
            // 
            // secondaryAddButton
            // 
            this.secondaryAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.secondaryAddButton.Enabled = false;
            this.secondaryAddButton.Location = new System.Drawing.Point(0, 160);
            this.secondaryAddButton.Name = "secondaryAddButton";
            this.secondaryAddButton.Size = new System.Drawing.Size(245, 26);
            this.secondaryAddButton.TabIndex = 14;
            this.secondaryAddButton.Text = "Quick Add";
            this.secondaryAddButton.UseVisualStyleBackColor = true;
            this.secondaryAddButton.Click += new System.EventHandler(this.secondaryAddButton_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.PersonDataGridView);
            this.groupBox5.Location = new System.Drawing.Point(512, 274);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(231, 134);
            this.groupBox5.TabIndex = 12;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Active Persons";
            // 
            // PersonDataGridView
            // 
            this.PersonDataGridView.AllowUserToAddRows = false;
            this.PersonDataGridView.AllowUserToDeleteRows = false;
            this.PersonDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PersonDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PersonDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PersonDataGridView.Location = new System.Drawing.Point(3, 16);
            this.PersonDataGridView.Name = "PersonDataGridView";
            this.PersonDataGridView.ReadOnly = true;
            this.PersonDataGridView.Size = new System.Drawing.Size(225, 115);
            this.PersonDataGridView.TabIndex = 0;
            // 
            // ParameterComboBox
            // 
            this.ParameterComboBox.FormattingEnabled = true;
            this.ParameterComboBox.Location = new System.Drawing.Point(18, 19);
            this.ParameterComboBox.Name = "ParameterComboBox";
            this.ParameterComboBox.Size = new System.Drawing.Size(207, 21);
            this.ParameterComboBox.TabIndex = 15;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.SaveParamButton);
            this.groupBox2.Controls.Add(this.ViewParamButton);
            this.groupBox2.Controls.Add(this.ParameterComboBox);
            this.groupBox2.Location = new System.Drawing.Point(512, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(231, 119);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Parameters";
            // 
            // SaveParamButton
            // 
            this.SaveParamButton.Location = new System.Drawing.Point(18, 87);
            this.SaveParamButton.Name = "SaveParamButton";
            this.SaveParamButton.Size = new System.Drawing.Size(207, 23);
            this.SaveParamButton.TabIndex = 19;
            this.SaveParamButton.Text = "Save Parameter To Boiler File";
            this.SaveParamButton.UseVisualStyleBackColor = true;
            this.SaveParamButton.Click += new System.EventHandler(this.SaveParamButton_Click);
            // 
            // ViewParamButton
            // 
            this.ViewParamButton.Location = new System.Drawing.Point(18, 54);
            this.ViewParamButton.Name = "ViewParamButton";
            this.ViewParamButton.Size = new System.Drawing.Size(207, 23);
            this.ViewParamButton.TabIndex = 15;
            this.ViewParamButton.Text = "View Parameter Set";
            this.ViewParamButton.UseVisualStyleBackColor = true;
            this.ViewParamButton.Click += new System.EventHandler(this.ViewParamButton_Click);
            // 
            // MakeActiveButton
            // 
            this.MakeActiveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MakeActiveButton.Location = new System.Drawing.Point(515, 411);
            this.MakeActiveButton.Name = "MakeActiveButton";
            this.MakeActiveButton.Size = new System.Drawing.Size(105, 23);
            this.MakeActiveButton.TabIndex = 16;
            this.MakeActiveButton.Text = "Make Me Active";
            this.MakeActiveButton.UseVisualStyleBackColor = true;
            this.MakeActiveButton.Click += new System.EventHandler(this.MakeActiveButton_Click);
            // 
            // MakeInActivebutton
            // 
            this.MakeInActivebutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MakeInActivebutton.Location = new System.Drawing.Point(638, 411);
            this.MakeInActivebutton.Name = "MakeInActivebutton";
            this.MakeInActivebutton.Size = new System.Drawing.Size(105, 23);
            this.MakeInActivebutton.TabIndex = 17;
            this.MakeInActivebutton.Text = "Make Me Inactive";
            this.MakeInActivebutton.UseVisualStyleBackColor = true;
            this.MakeInActivebutton.Click += new System.EventHandler(this.MakeInActivebutton_Click);
            // 
            // BoilerSerialNumber
            // 
            this.BoilerSerialNumber.Controls.Add(this.SerialNumberBoilerText);
            this.BoilerSerialNumber.Location = new System.Drawing.Point(12, 119);
            this.BoilerSerialNumber.Name = "BoilerSerialNumber";
            this.BoilerSerialNumber.Size = new System.Drawing.Size(210, 45);
            this.BoilerSerialNumber.TabIndex = 11;
            this.BoilerSerialNumber.TabStop = false;
            this.BoilerSerialNumber.Text = "Boiler Serial Number";
            // 
            // SerialNumberBoilerText
            // 
            this.SerialNumberBoilerText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.SerialNumberBoilerText.Location = new System.Drawing.Point(6, 14);
            this.SerialNumberBoilerText.Name = "SerialNumberBoilerText";
            this.SerialNumberBoilerText.ReadOnly = true;
            this.SerialNumberBoilerText.Size = new System.Drawing.Size(185, 26);
            this.SerialNumberBoilerText.TabIndex = 16;
            // 
            // FileComboBox
            // 
            this.FileComboBox.FormattingEnabled = true;
            this.FileComboBox.Location = new System.Drawing.Point(18, 19);
            this.FileComboBox.Name = "FileComboBox";
            this.FileComboBox.Size = new System.Drawing.Size(207, 21);
            this.FileComboBox.TabIndex = 15;
            // 
            // ViewFileButton
            // 
            this.ViewFileButton.Location = new System.Drawing.Point(18, 54);
            this.ViewFileButton.Name = "ViewFileButton";
            this.ViewFileButton.Size = new System.Drawing.Size(207, 23);
            this.ViewFileButton.TabIndex = 15;
            this.ViewFileButton.Text = "View File";
            this.ViewFileButton.UseVisualStyleBackColor = true;
            this.ViewFileButton.Click += new System.EventHandler(this.ViewFileButton_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.SaveFileToFolder);
            this.groupBox6.Controls.Add(this.OpenLocationButton);
            this.groupBox6.Controls.Add(this.ViewFileButton);
            this.groupBox6.Controls.Add(this.FileComboBox);
            this.groupBox6.Location = new System.Drawing.Point(512, 134);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(231, 134);
            this.groupBox6.TabIndex = 20;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Ticket Files -Errors/Pictures/ETC-";
            // 
            // SaveFileToFolder
            // 
            this.SaveFileToFolder.Location = new System.Drawing.Point(18, 105);
            this.SaveFileToFolder.Name = "SaveFileToFolder";
            this.SaveFileToFolder.Size = new System.Drawing.Size(207, 23);
            this.SaveFileToFolder.TabIndex = 21;
            this.SaveFileToFolder.Text = "Save File To Folder";
            this.SaveFileToFolder.UseVisualStyleBackColor = true;
            this.SaveFileToFolder.Click += new System.EventHandler(this.SaveFileToFolder_Click);
            // 
            // OpenLocationButton
            // 
            this.OpenLocationButton.Location = new System.Drawing.Point(18, 81);
            this.OpenLocationButton.Name = "OpenLocationButton";
            this.OpenLocationButton.Size = new System.Drawing.Size(207, 23);
            this.OpenLocationButton.TabIndex = 20;
            this.OpenLocationButton.Text = "Open Location";
            this.OpenLocationButton.UseVisualStyleBackColor = true;
            this.OpenLocationButton.Click += new System.EventHandler(this.OpenLocationButton_Click);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(371, 22);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(108, 32);
            this.RefreshButton.TabIndex = 21;
            this.RefreshButton.Text = "Refresh Ticket";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // ResolveButton
            // 
            this.ResolveButton.Location = new System.Drawing.Point(371, 59);
            this.ResolveButton.Name = "ResolveButton";
            this.ResolveButton.Size = new System.Drawing.Size(108, 32);
            this.ResolveButton.TabIndex = 22;
            this.ResolveButton.Text = "Resolve Ticket";
            this.ResolveButton.UseVisualStyleBackColor = true;
            this.ResolveButton.Click += new System.EventHandler(this.ResolveButton_Click);
            // 
            // CloseWindowBtn
            // 
            this.CloseWindowBtn.Location = new System.Drawing.Point(371, 99);
            this.CloseWindowBtn.Name = "CloseWindowBtn";
            this.CloseWindowBtn.Size = new System.Drawing.Size(108, 32);
            this.CloseWindowBtn.TabIndex = 23;
            this.CloseWindowBtn.Text = "Close Window";
            this.CloseWindowBtn.UseVisualStyleBackColor = true;
            this.CloseWindowBtn.Click += new System.EventHandler(this.CloseWindowBtn_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(371, 136);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(108, 32);
            this.button2.TabIndex = 24;
            this.button2.Text = "Runout Data";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // FieldServiceTrackerTool
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 447);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.CloseWindowBtn);
            this.Controls.Add(this.ResolveButton);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.BoilerSerialNumber);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.MakeInActivebutton);
            this.Controls.Add(this.MakeActiveButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FieldServiceTrackerTool";
            this.Text = "FieldServiceTrackerTool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FieldServiceTrackerTool_FormClosing);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FSTT_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FSTT_DragEnter);
            this.DragLeave += new System.EventHandler(this.FSTT_DragLeave);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondaryIssuesGrid)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PersonDataGridView)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.BoilerSerialNumber.ResumeLayout(false);
            this.BoilerSerialNumber.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox PrimaryIssueTextbox;
        private System.Windows.Forms.Label ticketLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView secondaryIssuesGrid;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.DataGridView PersonDataGridView;
        private System.Windows.Forms.Button secondaryAddButton;
        private System.Windows.Forms.ComboBox ParameterComboBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button ViewParamButton;
        private System.Windows.Forms.Label DateResolvedTextBox;
        private System.Windows.Forms.Label DateSubmittedTextBox;
        private System.Windows.Forms.Label OriginalContactTextBox;
        private System.Windows.Forms.Button MakeActiveButton;
        private System.Windows.Forms.Button MakeInActivebutton;
        private System.Windows.Forms.GroupBox BoilerSerialNumber;
        private System.Windows.Forms.Button SaveParamButton;
        private System.Windows.Forms.ComboBox FileComboBox;
        private System.Windows.Forms.Button ViewFileButton;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button OpenLocationButton;
        private System.Windows.Forms.Button RefreshButton;
        private System.Windows.Forms.Button SaveFileToFolder;
        private System.Windows.Forms.Button ResolveButton;
        private System.Windows.Forms.ComboBox CommonIssuesBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox SerialNumberBoilerText;
        private System.Windows.Forms.Button CloseWindowBtn;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label SiteTextBox;
    }
}
