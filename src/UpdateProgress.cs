/*
 * Shows a fixed dialog that reports download progress for a version named in its title. Each call
 * to updateDownloadProgress sets the bar and shows done and total size in MB. At most about once
 * per second it also samples throughput into a running average shown in megabits per second. The
 * constructor starts the sampling clock and byte count from zero.
 */
namespace FieldServiceTool {
    using System;
    using System.Windows.Forms;

    public class UpdateProgress : Form {
        private const int bytesPerMB = 0x100000;
        private System.ComponentModel.IContainer components;
        private DateTime lastUpdateTime;
        private long lastDoneBytes;
        private double averageDownloadSpeed;
        private ProgressBar downloadProgressBar;
        private Label updateStateLabel;
        private Label sizeLabel;
        private Label speedLabel;

        public UpdateProgress(string text) {
            this.InitializeComponent();
            this.Text = "Downloading Version " + text;
            this.lastUpdateTime = DateTime.Now;
            this.lastDoneBytes = 0;
            this.averageDownloadSpeed = 0;
        }

        /// <summary>
        /// newPercentage goes straight into ProgressBar.Value, which with the default 0 to 100
        /// range throws for values outside it.
        /// </summary>
        public void updateDownloadProgress(int newPercentage, long doneBytes, long totalBytes) {
            this.downloadProgressBar.Value = newPercentage;

            float doneMbytes = doneBytes / (float)bytesPerMB;
            float totalMbytes = totalBytes / (float)bytesPerMB;
            this.sizeLabel.Text = "(" + doneMbytes.ToString("n1") + " MB/" + totalMbytes.ToString("n1") + "MB)";

            TimeSpan timediff = DateTime.Now - this.lastUpdateTime;
            // Between samples the speed label repeats the previous average.
            if (timediff.TotalSeconds > 1) {
                // Bytes since the last sample times 8, over seconds times bytesPerMB, give megabits
                // per second: 2 MB in 2 s gives 8 Mb/s.
                double speed = (doneBytes - this.lastDoneBytes) * 8 / (timediff.TotalSeconds * bytesPerMB);
                // Averaging with the old value halves the weight of earlier samples each time:
                // starting at 0, samples of 8 then 4 give 4 then 4.
                this.averageDownloadSpeed = (speed + this.averageDownloadSpeed) / 2;
                this.lastUpdateTime = DateTime.Now;
                this.lastDoneBytes = doneBytes;
            }
            this.speedLabel.Text = "(" + this.averageDownloadSpeed.ToString("n1") + " Mb/s)";
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(UpdateProgress));
            this.downloadProgressBar = new ProgressBar();
            this.updateStateLabel = new Label();
            this.sizeLabel = new Label();
            this.speedLabel = new Label();
            base.SuspendLayout();
            this.downloadProgressBar.Location = new System.Drawing.Point(12, 25);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(260, 23);
            this.downloadProgressBar.TabIndex = 0;
            this.updateStateLabel.AutoSize = true;
            this.updateStateLabel.Location = new System.Drawing.Point(12, 9);
            this.updateStateLabel.Name = "updateStateLabel";
            this.updateStateLabel.Size = new System.Drawing.Size(114, 13);
            this.updateStateLabel.TabIndex = 1;
            this.updateStateLabel.Text = "Downloading update...";
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(9, 52);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(86, 13);
            this.sizeLabel.TabIndex = 2;
            this.sizeLabel.Text = "(0.0 MB/0.0 MB)";
            this.speedLabel.AutoSize = true;
            this.speedLabel.Location = new System.Drawing.Point(216, 52);
            this.speedLabel.Name = "speedLabel";
            this.speedLabel.Size = new System.Drawing.Size(56, 13);
            this.speedLabel.TabIndex = 3;
            this.speedLabel.Text = "(0.0 Mb/s)";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(285, 70);
            base.Controls.Add(this.speedLabel);
            base.Controls.Add(this.sizeLabel);
            base.Controls.Add(this.updateStateLabel);
            base.Controls.Add(this.downloadProgressBar);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (System.Drawing.Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "UpdateProgress";
            this.Text = "UpdateProgress";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
