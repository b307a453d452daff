namespace AFEval
{
    partial class SystemConfigForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemConfigForm));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker_WV5 = new System.ComponentModel.BackgroundWorker();
            this.startAsyncButton = new System.Windows.Forms.Button();
            this.cancelAsyncButton = new System.Windows.Forms.Button();
            this.resultLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.groupBoxWVInfo = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelMemory = new System.Windows.Forms.Label();
            this.labelPID = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelVID = new System.Windows.Forms.Label();
            this.labelWVDescription = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxDUTInfo = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelEBDescription = new System.Windows.Forms.Label();
            this.labelDUT = new System.Windows.Forms.Label();
            this.checkBoxWVOnline = new System.Windows.Forms.CheckBox();
            this.chooseOfflineDeviceButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.labelOfflineDeviceStatus = new System.Windows.Forms.Label();
            this.treeView_AvailableDevices = new System.Windows.Forms.TreeView();
            this.groupBoxWVInfo.SuspendLayout();
            this.groupBoxDUTInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // backgroundWorker_WV5
            // 
            this.backgroundWorker_WV5.WorkerReportsProgress = true;
            this.backgroundWorker_WV5.WorkerSupportsCancellation = true;
            this.backgroundWorker_WV5.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_WV5_DoWork);
            this.backgroundWorker_WV5.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_WV5_RunWorkerCompleted);
            this.backgroundWorker_WV5.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_WV5_ProgressChanged);
            // 
            // startAsyncButton
            // 
            resources.ApplyResources(this.startAsyncButton, "startAsyncButton");
            this.startAsyncButton.Name = "startAsyncButton";
            this.startAsyncButton.UseVisualStyleBackColor = true;
            this.startAsyncButton.Click += new System.EventHandler(this.startAsyncButton_Click);
            // 
            // cancelAsyncButton
            // 
            resources.ApplyResources(this.cancelAsyncButton, "cancelAsyncButton");
            this.cancelAsyncButton.Name = "cancelAsyncButton";
            this.cancelAsyncButton.UseVisualStyleBackColor = true;
            this.cancelAsyncButton.Click += new System.EventHandler(this.cancelAsyncButton_Click);
            // 
            // resultLabel
            // 
            resources.ApplyResources(this.resultLabel, "resultLabel");
            this.resultLabel.Name = "resultLabel";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // groupBoxWVInfo
            // 
            this.groupBoxWVInfo.Controls.Add(this.label5);
            this.groupBoxWVInfo.Controls.Add(this.label2);
            this.groupBoxWVInfo.Controls.Add(this.label4);
            this.groupBoxWVInfo.Controls.Add(this.label3);
            this.groupBoxWVInfo.Controls.Add(this.labelMemory);
            this.groupBoxWVInfo.Controls.Add(this.labelPID);
            this.groupBoxWVInfo.Controls.Add(this.labelVersion);
            this.groupBoxWVInfo.Controls.Add(this.labelVID);
            this.groupBoxWVInfo.Controls.Add(this.labelWVDescription);
            this.groupBoxWVInfo.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxWVInfo, "groupBoxWVInfo");
            this.groupBoxWVInfo.Name = "groupBoxWVInfo";
            this.groupBoxWVInfo.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Name = "label3";
            // 
            // labelMemory
            // 
            resources.ApplyResources(this.labelMemory, "labelMemory");
            this.labelMemory.Name = "labelMemory";
            // 
            // labelPID
            // 
            resources.ApplyResources(this.labelPID, "labelPID");
            this.labelPID.Name = "labelPID";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // labelVID
            // 
            resources.ApplyResources(this.labelVID, "labelVID");
            this.labelVID.Name = "labelVID";
            // 
            // labelWVDescription
            // 
            resources.ApplyResources(this.labelWVDescription, "labelWVDescription");
            this.labelWVDescription.Name = "labelWVDescription";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Name = "label1";
            // 
            // groupBoxDUTInfo
            // 
            this.groupBoxDUTInfo.Controls.Add(this.label7);
            this.groupBoxDUTInfo.Controls.Add(this.label6);
            this.groupBoxDUTInfo.Controls.Add(this.labelEBDescription);
            this.groupBoxDUTInfo.Controls.Add(this.labelDUT);
            resources.ApplyResources(this.groupBoxDUTInfo, "groupBoxDUTInfo");
            this.groupBoxDUTInfo.Name = "groupBoxDUTInfo";
            this.groupBoxDUTInfo.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Name = "label6";
            // 
            // labelEBDescription
            // 
            resources.ApplyResources(this.labelEBDescription, "labelEBDescription");
            this.labelEBDescription.Name = "labelEBDescription";
            // 
            // labelDUT
            // 
            resources.ApplyResources(this.labelDUT, "labelDUT");
            this.labelDUT.Name = "labelDUT";
            // 
            // checkBoxWVOnline
            // 
            resources.ApplyResources(this.checkBoxWVOnline, "checkBoxWVOnline");
            this.checkBoxWVOnline.Image = global::AFEval.Properties.Resources.wv5offline;
            this.checkBoxWVOnline.Name = "checkBoxWVOnline";
            this.checkBoxWVOnline.UseVisualStyleBackColor = false;
            this.checkBoxWVOnline.CheckStateChanged += new System.EventHandler(this.checkBoxWVOnline_CheckStateChanged);
            // 
            // chooseOfflineDeviceButton
            // 
            resources.ApplyResources(this.chooseOfflineDeviceButton, "chooseOfflineDeviceButton");
            this.chooseOfflineDeviceButton.Name = "chooseOfflineDeviceButton";
            this.chooseOfflineDeviceButton.UseVisualStyleBackColor = true;
            this.chooseOfflineDeviceButton.Click += new System.EventHandler(this.chooseOfflineDeviceButton_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xml";
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // labelOfflineDeviceStatus
            // 
            resources.ApplyResources(this.labelOfflineDeviceStatus, "labelOfflineDeviceStatus");
            this.labelOfflineDeviceStatus.Name = "labelOfflineDeviceStatus";
            // 
            // treeView_AvailableDevices
            // 
            resources.ApplyResources(this.treeView_AvailableDevices, "treeView_AvailableDevices");
            this.treeView_AvailableDevices.Name = "treeView_AvailableDevices";
            this.treeView_AvailableDevices.ShowLines = false;
            this.treeView_AvailableDevices.ShowPlusMinus = false;
            this.treeView_AvailableDevices.ShowRootLines = false;
            this.treeView_AvailableDevices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AvailableDevices_AfterSelect);
            // 
            // SystemConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okButton;
            this.ControlBox = false;
            this.Controls.Add(this.treeView_AvailableDevices);
            this.Controls.Add(this.chooseOfflineDeviceButton);
            this.Controls.Add(this.checkBoxWVOnline);
            this.Controls.Add(this.groupBoxDUTInfo);
            this.Controls.Add(this.groupBoxWVInfo);
            this.Controls.Add(this.labelOfflineDeviceStatus);
            this.Controls.Add(this.resultLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelAsyncButton);
            this.Controls.Add(this.startAsyncButton);
            this.Controls.Add(this.progressBar1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.groupBoxWVInfo.ResumeLayout(false);
            this.groupBoxWVInfo.PerformLayout();
            this.groupBoxDUTInfo.ResumeLayout(false);
            this.groupBoxDUTInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker_WV5;
        private System.Windows.Forms.Button startAsyncButton;
        private System.Windows.Forms.Button cancelAsyncButton;
        private System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox groupBoxWVInfo;
        private System.Windows.Forms.GroupBox groupBoxDUTInfo;
        private System.Windows.Forms.CheckBox checkBoxWVOnline;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelWVDescription;
        private System.Windows.Forms.Label labelMemory;
        private System.Windows.Forms.Label labelPID;
        private System.Windows.Forms.Label labelVID;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelEBDescription;
        private System.Windows.Forms.Label labelDUT;
        private System.Windows.Forms.Button chooseOfflineDeviceButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label labelOfflineDeviceStatus;
        private System.Windows.Forms.TreeView treeView_AvailableDevices;
    }
}
