using System;
using System.Windows.Forms;

namespace FieldServiceTool
{
    partial class FieldServiceTrackerToolMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldServiceTrackerToolMain));
            this.newTicketButton = new System.Windows.Forms.Button();
            this.OpenIncidentButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TicketGridView = new System.Windows.Forms.DataGridView();
            this.dateTimeaAfterPicker = new System.Windows.Forms.DateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.dateTimeBeforePicker = new System.Windows.Forms.DateTimePicker();
            this.RefreshTickets = new System.Windows.Forms.Button();
            this.ChangeEmail = new System.Windows.Forms.CheckBox();
            this.UnResolveRadioBtn = new System.Windows.Forms.RadioButton();
            this.resolveRadioBtn = new System.Windows.Forms.RadioButton();
            this.BothRadioBtn = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TicketGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // newTicketButton
            // 
            this.newTicketButton.Location = new System.Drawing.Point(12, 46);
            this.newTicketButton.Name = "newTicketButton";
            this.newTicketButton.Size = new System.Drawing.Size(118, 36);
            this.newTicketButton.TabIndex = 0;
            this.newTicketButton.Text = "Create New Ticket";
            this.newTicketButton.UseVisualStyleBackColor = true;
            this.newTicketButton.Click += new System.EventHandler(this.newTicketButton_Click);
            // 
            // OpenIncidentButton
            // 
            this.OpenIncidentButton.Location = new System.Drawing.Point(12, 94);
            this.OpenIncidentButton.Name = "OpenIncidentButton";
            this.OpenIncidentButton.Size = new System.Drawing.Size(118, 36);
            this.OpenIncidentButton.TabIndex = 1;
            this.OpenIncidentButton.Text = "Open Existing Incident";
            this.OpenIncidentButton.UseVisualStyleBackColor = true;
            this.OpenIncidentButton.Click += new System.EventHandler(this.OpenIncidentButton_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.TicketGridView);
            this.panel1.Location = new System.Drawing.Point(0, 168);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(664, 200);
            this.panel1.TabIndex = 13;
            // 
            // TicketGridView
            // 
            this.TicketGridView.AllowUserToAddRows = false;
            this.TicketGridView.AllowUserToDeleteRows = false;
            this.TicketGridView.AllowUserToResizeRows = false;
            this.TicketGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TicketGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TicketGridView.Location = new System.Drawing.Point(0, 0);
            this.TicketGridView.MultiSelect = false;
            this.TicketGridView.Name = "TicketGridView";
            this.TicketGridView.ReadOnly = true;
            this.TicketGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.TicketGridView.Size = new System.Drawing.Size(664, 200);
            this.TicketGridView.TabIndex = 0;
            this.TicketGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OpenTicketCell);
            // 
            // dateTimeaAfterPicker
            // 
            this.dateTimeaAfterPicker.Location = new System.Drawing.Point(441, 52);
            this.dateTimeaAfterPicker.Name = "dateTimeaAfterPicker";
            this.dateTimeaAfterPicker.Size = new System.Drawing.Size(200, 20);
            this.dateTimeaAfterPicker.TabIndex = 14;
            this.dateTimeaAfterPicker.ValueChanged += new System.EventHandler(this.dateTimeaAfterPicker_ValueChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(441, 29);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(140, 17);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.Text = "Only Show Tickets After";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(441, 94);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(149, 17);
            this.checkBox2.TabIndex = 16;
            this.checkBox2.Text = "Only Show Tickets Before";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(244, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Boiler Serial Number Search";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(245, 101);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(138, 20);
            this.textBox1.TabIndex = 18;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // dateTimeBeforePicker
            // 
            this.dateTimeBeforePicker.Location = new System.Drawing.Point(441, 112);
            this.dateTimeBeforePicker.Name = "dateTimeBeforePicker";
            this.dateTimeBeforePicker.Size = new System.Drawing.Size(200, 20);
            this.dateTimeBeforePicker.TabIndex = 19;
            this.dateTimeBeforePicker.ValueChanged += new System.EventHandler(this.dateTimeBeforePicker_ValueChanged);
            // 
            // RefreshTickets
            // 
            this.RefreshTickets.Location = new System.Drawing.Point(247, 36);
            this.RefreshTickets.Name = "RefreshTickets";
            this.RefreshTickets.Size = new System.Drawing.Size(118, 36);
            this.RefreshTickets.TabIndex = 22;
            this.RefreshTickets.Text = "Refresh Ticket List";
            this.RefreshTickets.UseVisualStyleBackColor = true;
            this.RefreshTickets.Click += new System.EventHandler(this.RefreshTickets_Click);
            // 
            // ChangeEmail
            // 
            this.ChangeEmail.AutoSize = true;
            this.ChangeEmail.Location = new System.Drawing.Point(12, 12);
            this.ChangeEmail.Name = "ChangeEmail";
            this.ChangeEmail.Size = new System.Drawing.Size(180, 17);
            this.ChangeEmail.TabIndex = 23;
            this.ChangeEmail.Text = "Send Me Emails on New Tickets";
            this.ChangeEmail.UseVisualStyleBackColor = true;
            this.ChangeEmail.CheckedChanged += new System.EventHandler(this.ChangeEmail_CheckedChanged);
            // 
            // UnResolveRadioBtn
            // 
            this.UnResolveRadioBtn.AutoSize = true;
            this.UnResolveRadioBtn.Location = new System.Drawing.Point(361, 142);
            this.UnResolveRadioBtn.Name = "UnResolveRadioBtn";
            this.UnResolveRadioBtn.Size = new System.Drawing.Size(122, 17);
            this.UnResolveRadioBtn.TabIndex = 25;
            this.UnResolveRadioBtn.Text = "UnResolved Tickets";
            this.UnResolveRadioBtn.UseVisualStyleBackColor = true;
            this.UnResolveRadioBtn.CheckedChanged += new System.EventHandler(this.UnResolveRadioBtn_CheckedChanged);
            // 
            // resolveRadioBtn
            // 
            this.resolveRadioBtn.AutoSize = true;
            this.resolveRadioBtn.Location = new System.Drawing.Point(247, 142);
            this.resolveRadioBtn.Name = "resolveRadioBtn";
            this.resolveRadioBtn.Size = new System.Drawing.Size(108, 17);
            this.resolveRadioBtn.TabIndex = 24;
            this.resolveRadioBtn.Text = "Resolved Tickets";
            this.resolveRadioBtn.UseVisualStyleBackColor = true;
            this.resolveRadioBtn.CheckedChanged += new System.EventHandler(this.resolveRadioBtn_CheckedChanged);
            // 
            // BothRadioBtn
            // 
            this.BothRadioBtn.AutoSize = true;
            this.BothRadioBtn.Checked = true;
            this.BothRadioBtn.Location = new System.Drawing.Point(156, 142);
            this.BothRadioBtn.Name = "BothRadioBtn";
            this.BothRadioBtn.Size = new System.Drawing.Size(74, 17);
            this.BothRadioBtn.TabIndex = 26;
            this.BothRadioBtn.TabStop = true;
            this.BothRadioBtn.Text = "All Tickets";
            this.BothRadioBtn.UseVisualStyleBackColor = true;
            this.BothRadioBtn.CheckedChanged += new System.EventHandler(this.BothRadioBtn_CheckedChanged);
            // 
            // FieldServiceTrackerToolMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 368);
            this.Controls.Add(this.BothRadioBtn);
            this.Controls.Add(this.UnResolveRadioBtn);
            this.Controls.Add(this.resolveRadioBtn);
            this.Controls.Add(this.ChangeEmail);
            this.Controls.Add(this.RefreshTickets);
            this.Controls.Add(this.dateTimeBeforePicker);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.dateTimeaAfterPicker);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.OpenIncidentButton);
            this.Controls.Add(this.newTicketButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(672, 406);
            this.Name = "FieldServiceTrackerToolMain";
            this.Text = "FieldServiceTrackerToolMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FieldServiceTrackerToolMain_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TicketGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button newTicketButton;
        private Button OpenIncidentButton;
        private Panel panel1;
        private DataGridView TicketGridView;
        private DateTimePicker dateTimeaAfterPicker;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private Label label1;
        private TextBox textBox1;
        private DateTimePicker dateTimeBeforePicker;
        private Button RefreshTickets;
        private CheckBox ChangeEmail;
        private RadioButton UnResolveRadioBtn;
        private RadioButton resolveRadioBtn;
        private RadioButton BothRadioBtn;
    }
}
