namespace FieldServiceTool
{
    partial class PKParameterReader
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PKParameterReader));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ExtractButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.versionComboBox = new System.Windows.Forms.ComboBox();
            this.unZipParameterButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SimpleExtractView = new System.Windows.Forms.Button();
            this.viewGeneralButton = new System.Windows.Forms.Button();
            this.buttonTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.compareGroup = new System.Windows.Forms.GroupBox();
            this.viewParametersButton = new System.Windows.Forms.Button();
            this.ManualSQLBox = new System.Windows.Forms.CheckBox();
            this.ModelBox = new System.Windows.Forms.ComboBox();
            this.SerialBox = new System.Windows.Forms.TextBox();
            this.SerialRadioBtn = new System.Windows.Forms.RadioButton();
            this.ModelRadioBtn = new System.Windows.Forms.RadioButton();
            this.EnableCompareCheck = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.compareGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(19, 236);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(335, 150);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.Visible = false;
            // 
            // ExtractButton
            // 
            this.ExtractButton.Enabled = false;
            this.ExtractButton.Location = new System.Drawing.Point(203, 59);
            this.ExtractButton.Name = "ExtractButton";
            this.ExtractButton.Size = new System.Drawing.Size(128, 34);
            this.ExtractButton.TabIndex = 10;
            this.ExtractButton.Text = "View Version Parameters";
            this.ExtractButton.UseVisualStyleBackColor = true;
            this.ExtractButton.Click += new System.EventHandler(this.ExtractButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(205, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Select Parameter Version";
            // 
            // versionComboBox
            // 
            this.versionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.versionComboBox.FormattingEnabled = true;
            this.versionComboBox.Items.AddRange(new object[] {
            "No Folders Available"});
            this.versionComboBox.Location = new System.Drawing.Point(203, 32);
            this.versionComboBox.Name = "versionComboBox";
            this.versionComboBox.Size = new System.Drawing.Size(128, 21);
            this.versionComboBox.TabIndex = 8;
            // 
            // unZipParameterButton
            // 
            this.unZipParameterButton.Location = new System.Drawing.Point(6, 32);
            this.unZipParameterButton.Name = "unZipParameterButton";
            this.unZipParameterButton.Size = new System.Drawing.Size(136, 59);
            this.unZipParameterButton.TabIndex = 7;
            this.unZipParameterButton.Text = "Extract Parameter File";
            this.unZipParameterButton.UseVisualStyleBackColor = true;
            this.unZipParameterButton.Click += new System.EventHandler(this.UnZipOpenParamBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.unZipParameterButton);
            this.groupBox1.Controls.Add(this.ExtractButton);
            this.groupBox1.Controls.Add(this.versionComboBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(13, 122);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(341, 108);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Version Select Options";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.SimpleExtractView);
            this.groupBox2.Controls.Add(this.viewGeneralButton);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(342, 100);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "View Error Data";
            // 
            // SimpleExtractView
            // 
            this.SimpleExtractView.Location = new System.Drawing.Point(7, 25);
            this.SimpleExtractView.Name = "SimpleExtractView";
            this.SimpleExtractView.Size = new System.Drawing.Size(136, 59);
            this.SimpleExtractView.TabIndex = 7;
            this.SimpleExtractView.Text = "Extract And View Latest Parameter File";
            this.SimpleExtractView.UseVisualStyleBackColor = true;
            this.SimpleExtractView.Click += new System.EventHandler(this.SimpleExtractView_Click);
            // 
            // viewGeneralButton
            // 
            this.viewGeneralButton.Location = new System.Drawing.Point(196, 25);
            this.viewGeneralButton.Name = "viewGeneralButton";
            this.viewGeneralButton.Size = new System.Drawing.Size(136, 59);
            this.viewGeneralButton.TabIndex = 8;
            this.viewGeneralButton.Text = "View General Information";
            this.viewGeneralButton.UseVisualStyleBackColor = true;
            this.viewGeneralButton.Click += new System.EventHandler(this.viewGeneralInfo_Click);
            // 
            // compareGroup
            // 
            this.compareGroup.Controls.Add(this.viewParametersButton);
            this.compareGroup.Controls.Add(this.ManualSQLBox);
            this.compareGroup.Controls.Add(this.ModelBox);
            this.compareGroup.Controls.Add(this.SerialBox);
            this.compareGroup.Controls.Add(this.SerialRadioBtn);
            this.compareGroup.Controls.Add(this.ModelRadioBtn);
            this.compareGroup.Controls.Add(this.EnableCompareCheck);
            this.compareGroup.Location = new System.Drawing.Point(361, 51);
            this.compareGroup.Name = "compareGroup";
            this.compareGroup.Size = new System.Drawing.Size(252, 162);
            this.compareGroup.TabIndex = 13;
            this.compareGroup.TabStop = false;
            this.compareGroup.Text = "Compare Parameters to Default Parameter";
            // 
            // viewParametersButton
            // 
            this.viewParametersButton.Enabled = false;
            this.viewParametersButton.Location = new System.Drawing.Point(51, 121);
            this.viewParametersButton.Name = "viewParametersButton";
            this.viewParametersButton.Size = new System.Drawing.Size(128, 34);
            this.viewParametersButton.TabIndex = 11;
            this.viewParametersButton.Text = "View Default Parameters";
            this.viewParametersButton.UseVisualStyleBackColor = true;
            this.viewParametersButton.Click += new System.EventHandler(this.viewParametersButton_Click);
            // 
            // ManualSQLBox
            // 
            this.ManualSQLBox.AutoSize = true;
            this.ManualSQLBox.Location = new System.Drawing.Point(39, 42);
            this.ManualSQLBox.Name = "ManualSQLBox";
            this.ManualSQLBox.Size = new System.Drawing.Size(171, 17);
            this.ManualSQLBox.TabIndex = 15;
            this.ManualSQLBox.Text = "Manual Model/Serial Selection";
            this.ManualSQLBox.UseVisualStyleBackColor = true;
            // 
            // ModelBox
            // 
            this.ModelBox.FormattingEnabled = true;
            this.ModelBox.Location = new System.Drawing.Point(6, 93);
            this.ModelBox.Name = "ModelBox";
            this.ModelBox.Size = new System.Drawing.Size(98, 21);
            this.ModelBox.TabIndex = 14;
            this.ModelBox.SelectedIndexChanged += new System.EventHandler(this.ModelBox_SelectedIndexChanged);
            // 
            // SerialBox
            // 
            this.SerialBox.Location = new System.Drawing.Point(132, 92);
            this.SerialBox.Name = "SerialBox";
            this.SerialBox.Size = new System.Drawing.Size(104, 20);
            this.SerialBox.TabIndex = 4;
            this.SerialBox.TextChanged += new System.EventHandler(this.SerialBox_TextChanged);
            // 
            // SerialRadioBtn
            // 
            this.SerialRadioBtn.AutoSize = true;
            this.SerialRadioBtn.Location = new System.Drawing.Point(132, 71);
            this.SerialRadioBtn.Name = "SerialRadioBtn";
            this.SerialRadioBtn.Size = new System.Drawing.Size(102, 17);
            this.SerialRadioBtn.TabIndex = 2;
            this.SerialRadioBtn.TabStop = true;
            this.SerialRadioBtn.Text = "Use Boiler Serial";
            this.SerialRadioBtn.UseVisualStyleBackColor = true;
            this.SerialRadioBtn.CheckedChanged += new System.EventHandler(this.SerialRadioBtn_CheckedChanged);
            // 
            // ModelRadioBtn
            // 
            this.ModelRadioBtn.AutoSize = true;
            this.ModelRadioBtn.Location = new System.Drawing.Point(6, 71);
            this.ModelRadioBtn.Name = "ModelRadioBtn";
            this.ModelRadioBtn.Size = new System.Drawing.Size(105, 17);
            this.ModelRadioBtn.TabIndex = 1;
            this.ModelRadioBtn.TabStop = true;
            this.ModelRadioBtn.Text = "Use Boiler Model";
            this.ModelRadioBtn.UseVisualStyleBackColor = true;
            this.ModelRadioBtn.CheckedChanged += new System.EventHandler(this.ModelRadioBtn_CheckedChanged);
            // 
            // EnableCompareCheck
            // 
            this.EnableCompareCheck.AutoSize = true;
            this.EnableCompareCheck.Location = new System.Drawing.Point(39, 19);
            this.EnableCompareCheck.Name = "EnableCompareCheck";
            this.EnableCompareCheck.Size = new System.Drawing.Size(154, 17);
            this.EnableCompareCheck.TabIndex = 0;
            this.EnableCompareCheck.Text = "Enable Default Comparison";
            this.EnableCompareCheck.UseVisualStyleBackColor = true;
            this.EnableCompareCheck.CheckedChanged += new System.EventHandler(this.enableCompareBox_CheckedChanged);
            // 
            // PKParameterReader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 233);
            this.Controls.Add(this.compareGroup);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PKParameterReader";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SOLNEVO Field Service Tool - Parameter Reader";
            this.Load += new System.EventHandler(this.PKParameterReader_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.compareGroup.ResumeLayout(false);
            this.compareGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button ExtractButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox versionComboBox;
        private System.Windows.Forms.Button unZipParameterButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button SimpleExtractView;
        private System.Windows.Forms.Button viewGeneralButton;
        private System.Windows.Forms.ToolTip buttonTooltip;
        private System.Windows.Forms.GroupBox compareGroup;
        private System.Windows.Forms.CheckBox EnableCompareCheck;
        private System.Windows.Forms.RadioButton SerialRadioBtn;
        private System.Windows.Forms.RadioButton ModelRadioBtn;
        private System.Windows.Forms.ComboBox ModelBox;
        private System.Windows.Forms.TextBox SerialBox;
        private System.Windows.Forms.CheckBox ManualSQLBox;
        private System.Windows.Forms.Button viewParametersButton;
    }
}
