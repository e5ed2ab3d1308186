namespace WindowsFormsApp1
{
    partial class MelsaBex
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MelsaBex));
            this.UpdateListButton = new System.Windows.Forms.Button();
            this.ProcessListCombo = new System.Windows.Forms.ComboBox();
            this.AttachButton = new System.Windows.Forms.Button();
            this.CurrentProcess = new System.Windows.Forms.Label();
            this.CurrentPIDLabel = new System.Windows.Forms.Label();
            this.CurrentCharacterLabel = new System.Windows.Forms.Label();
            this.InstanceIDLabel = new System.Windows.Forms.Label();
            this.CurrentServerLabel = new System.Windows.Forms.Label();
            this.CurrentDatacenterLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CurrentCharacter = new System.Windows.Forms.Label();
            this.InstanceID = new System.Windows.Forms.Label();
            this.CurrentServer = new System.Windows.Forms.Label();
            this.CurrentDatacenter = new System.Windows.Forms.Label();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.About1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.About2 = new System.Windows.Forms.Label();
            this.UpdateNotice = new System.Windows.Forms.Label();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.UpdatePanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.NewVersionLabel = new System.Windows.Forms.Label();
            this.NotesLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LinkLabel = new System.Windows.Forms.LinkLabel();
            this.VersionNumberLabel = new System.Windows.Forms.Label();
            this.MainPanel.SuspendLayout();
            this.UpdatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdateListButton
            // 
            this.UpdateListButton.ForeColor = System.Drawing.Color.Black;
            this.UpdateListButton.Location = new System.Drawing.Point(238, 0);
            this.UpdateListButton.Name = "UpdateListButton";
            this.UpdateListButton.Size = new System.Drawing.Size(75, 21);
            this.UpdateListButton.TabIndex = 0;
            this.UpdateListButton.Text = "Update List";
            this.UpdateListButton.UseVisualStyleBackColor = true;
            this.UpdateListButton.Click += new System.EventHandler(this.UpdateListButton_Click);
            // 
            // ProcessListCombo
            // 
            this.ProcessListCombo.ForeColor = System.Drawing.Color.Black;
            this.ProcessListCombo.FormattingEnabled = true;
            this.ProcessListCombo.Location = new System.Drawing.Point(74, 0);
            this.ProcessListCombo.Name = "ProcessListCombo";
            this.ProcessListCombo.Size = new System.Drawing.Size(158, 21);
            this.ProcessListCombo.TabIndex = 1;
            // 
            // AttachButton
            // 
            this.AttachButton.ForeColor = System.Drawing.Color.Black;
            this.AttachButton.Location = new System.Drawing.Point(319, 0);
            this.AttachButton.Name = "AttachButton";
            this.AttachButton.Size = new System.Drawing.Size(56, 21);
            this.AttachButton.TabIndex = 2;
            this.AttachButton.Text = "Attatch";
            this.AttachButton.UseVisualStyleBackColor = true;
            this.AttachButton.Click += new System.EventHandler(this.AttachButton_Click);
            // 
            // CurrentProcess
            // 
            this.CurrentProcess.AutoSize = true;
            this.CurrentProcess.ForeColor = System.Drawing.Color.White;
            this.CurrentProcess.Location = new System.Drawing.Point(100, 23);
            this.CurrentProcess.Name = "CurrentProcess";
            this.CurrentProcess.Size = new System.Drawing.Size(33, 13);
            this.CurrentProcess.TabIndex = 3;
            this.CurrentProcess.Text = "None";
            // 
            // CurrentPIDLabel
            // 
            this.CurrentPIDLabel.AutoSize = true;
            this.CurrentPIDLabel.ForeColor = System.Drawing.Color.White;
            this.CurrentPIDLabel.Location = new System.Drawing.Point(3, 23);
            this.CurrentPIDLabel.Name = "CurrentPIDLabel";
            this.CurrentPIDLabel.Size = new System.Drawing.Size(99, 13);
            this.CurrentPIDLabel.TabIndex = 5;
            this.CurrentPIDLabel.Text = "Current Process ID:";
            // 
            // CurrentCharacterLabel
            // 
            this.CurrentCharacterLabel.AutoSize = true;
            this.CurrentCharacterLabel.ForeColor = System.Drawing.Color.White;
            this.CurrentCharacterLabel.Location = new System.Drawing.Point(3, 38);
            this.CurrentCharacterLabel.Name = "CurrentCharacterLabel";
            this.CurrentCharacterLabel.Size = new System.Drawing.Size(56, 13);
            this.CurrentCharacterLabel.TabIndex = 6;
            this.CurrentCharacterLabel.Text = "Character:";
            // 
            // InstanceIDLabel
            // 
            this.InstanceIDLabel.AutoSize = true;
            this.InstanceIDLabel.ForeColor = System.Drawing.Color.White;
            this.InstanceIDLabel.Location = new System.Drawing.Point(3, 52);
            this.InstanceIDLabel.Name = "InstanceIDLabel";
            this.InstanceIDLabel.Size = new System.Drawing.Size(65, 13);
            this.InstanceIDLabel.TabIndex = 7;
            this.InstanceIDLabel.Text = "Instance ID:";
            // 
            // CurrentServerLabel
            // 
            this.CurrentServerLabel.AutoSize = true;
            this.CurrentServerLabel.ForeColor = System.Drawing.Color.White;
            this.CurrentServerLabel.Location = new System.Drawing.Point(202, 23);
            this.CurrentServerLabel.Name = "CurrentServerLabel";
            this.CurrentServerLabel.Size = new System.Drawing.Size(41, 13);
            this.CurrentServerLabel.TabIndex = 8;
            this.CurrentServerLabel.Text = "Server:";
            // 
            // CurrentDatacenterLabel
            // 
            this.CurrentDatacenterLabel.AutoSize = true;
            this.CurrentDatacenterLabel.ForeColor = System.Drawing.Color.White;
            this.CurrentDatacenterLabel.Location = new System.Drawing.Point(202, 38);
            this.CurrentDatacenterLabel.Name = "CurrentDatacenterLabel";
            this.CurrentDatacenterLabel.Size = new System.Drawing.Size(63, 13);
            this.CurrentDatacenterLabel.TabIndex = 9;
            this.CurrentDatacenterLabel.Text = "Datacenter:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(3, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Process List:";
            // 
            // CurrentCharacter
            // 
            this.CurrentCharacter.AutoSize = true;
            this.CurrentCharacter.ForeColor = System.Drawing.Color.White;
            this.CurrentCharacter.Location = new System.Drawing.Point(59, 38);
            this.CurrentCharacter.Name = "CurrentCharacter";
            this.CurrentCharacter.Size = new System.Drawing.Size(33, 13);
            this.CurrentCharacter.TabIndex = 11;
            this.CurrentCharacter.Text = "None";
            // 
            // InstanceID
            // 
            this.InstanceID.AutoSize = true;
            this.InstanceID.ForeColor = System.Drawing.Color.White;
            this.InstanceID.Location = new System.Drawing.Point(66, 52);
            this.InstanceID.Name = "InstanceID";
            this.InstanceID.Size = new System.Drawing.Size(33, 13);
            this.InstanceID.TabIndex = 12;
            this.InstanceID.Text = "None";
            // 
            // CurrentServer
            // 
            this.CurrentServer.AutoSize = true;
            this.CurrentServer.ForeColor = System.Drawing.Color.White;
            this.CurrentServer.Location = new System.Drawing.Point(243, 23);
            this.CurrentServer.Name = "CurrentServer";
            this.CurrentServer.Size = new System.Drawing.Size(33, 13);
            this.CurrentServer.TabIndex = 13;
            this.CurrentServer.Text = "None";
            // 
            // CurrentDatacenter
            // 
            this.CurrentDatacenter.AutoSize = true;
            this.CurrentDatacenter.ForeColor = System.Drawing.Color.White;
            this.CurrentDatacenter.Location = new System.Drawing.Point(265, 38);
            this.CurrentDatacenter.Name = "CurrentDatacenter";
            this.CurrentDatacenter.Size = new System.Drawing.Size(33, 13);
            this.CurrentDatacenter.TabIndex = 14;
            this.CurrentDatacenter.Text = "None";
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Interval = 500;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // About1
            // 
            this.About1.AutoSize = true;
            this.About1.Location = new System.Drawing.Point(5, 75);
            this.About1.Name = "About1";
            this.About1.Size = new System.Drawing.Size(94, 13);
            this.About1.TabIndex = 15;
            this.About1.Text = "By: QuasaZa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(-21, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(415, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "____________________________________________________________________";
            // 
            // About2
            // 
            this.About2.AutoSize = true;
            this.About2.Location = new System.Drawing.Point(317, 75);
            this.About2.Name = "About2";
            this.About2.Size = new System.Drawing.Size(45, 13);
            this.About2.TabIndex = 17;
            this.About2.Text = "Version:";
            // 
            // UpdateNotice
            // 
            this.UpdateNotice.BackColor = System.Drawing.Color.Black;
            this.UpdateNotice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateNotice.ForeColor = System.Drawing.Color.Red;
            this.UpdateNotice.Location = new System.Drawing.Point(108, 75);
            this.UpdateNotice.Name = "UpdateNotice";
            this.UpdateNotice.Size = new System.Drawing.Size(151, 13);
            this.UpdateNotice.TabIndex = 18;
            this.UpdateNotice.Text = "UPDATE REQUIRED";
            this.UpdateNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UpdateNotice.Visible = false;
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.label7);
            this.MainPanel.Controls.Add(this.UpdateListButton);
            this.MainPanel.Controls.Add(this.ProcessListCombo);
            this.MainPanel.Controls.Add(this.CurrentDatacenter);
            this.MainPanel.Controls.Add(this.AttachButton);
            this.MainPanel.Controls.Add(this.CurrentServer);
            this.MainPanel.Controls.Add(this.CurrentProcess);
            this.MainPanel.Controls.Add(this.InstanceID);
            this.MainPanel.Controls.Add(this.CurrentPIDLabel);
            this.MainPanel.Controls.Add(this.CurrentCharacter);
            this.MainPanel.Controls.Add(this.CurrentCharacterLabel);
            this.MainPanel.Controls.Add(this.InstanceIDLabel);
            this.MainPanel.Controls.Add(this.CurrentDatacenterLabel);
            this.MainPanel.Controls.Add(this.CurrentServerLabel);
            this.MainPanel.Location = new System.Drawing.Point(3, 3);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(381, 69);
            this.MainPanel.TabIndex = 19;
            // 
            // UpdatePanel
            // 
            this.UpdatePanel.Controls.Add(this.label5);
            this.UpdatePanel.Controls.Add(this.NewVersionLabel);
            this.UpdatePanel.Controls.Add(this.NotesLabel);
            this.UpdatePanel.Controls.Add(this.label4);
            this.UpdatePanel.Controls.Add(this.label3);
            this.UpdatePanel.Controls.Add(this.label2);
            this.UpdatePanel.Controls.Add(this.LinkLabel);
            this.UpdatePanel.Location = new System.Drawing.Point(3, 0);
            this.UpdatePanel.Name = "UpdatePanel";
            this.UpdatePanel.Size = new System.Drawing.Size(381, 68);
            this.UpdatePanel.TabIndex = 20;
            this.UpdatePanel.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(217, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "There is an update available, please update.";
            // 
            // NewVersionLabel
            // 
            this.NewVersionLabel.AutoSize = true;
            this.NewVersionLabel.Location = new System.Drawing.Point(71, 21);
            this.NewVersionLabel.Name = "NewVersionLabel";
            this.NewVersionLabel.Size = new System.Drawing.Size(33, 13);
            this.NewVersionLabel.TabIndex = 5;
            this.NewVersionLabel.Text = "None";
            // 
            // NotesLabel
            // 
            this.NotesLabel.AutoSize = true;
            this.NotesLabel.Location = new System.Drawing.Point(39, 34);
            this.NotesLabel.MaximumSize = new System.Drawing.Size(300, 34);
            this.NotesLabel.Name = "NotesLabel";
            this.NotesLabel.Size = new System.Drawing.Size(33, 13);
            this.NotesLabel.TabIndex = 4;
            this.NotesLabel.Text = "None";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Notes:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(155, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Link:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "New Version:";
            // 
            // LinkLabel
            // 
            this.LinkLabel.AutoSize = true;
            this.LinkLabel.Location = new System.Drawing.Point(187, 21);
            this.LinkLabel.Name = "LinkLabel";
            this.LinkLabel.Size = new System.Drawing.Size(33, 13);
            this.LinkLabel.TabIndex = 0;
            this.LinkLabel.TabStop = true;
            this.LinkLabel.Text = "None";
            this.LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_LinkClicked);
            // 
            // VersionNumberLabel
            // 
            this.VersionNumberLabel.AutoSize = true;
            this.VersionNumberLabel.Location = new System.Drawing.Point(360, 75);
            this.VersionNumberLabel.Name = "VersionNumberLabel";
            this.VersionNumberLabel.Size = new System.Drawing.Size(13, 13);
            this.VersionNumberLabel.TabIndex = 21;
            this.VersionNumberLabel.Text = "0";
            // 
            // MelsaBex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(384, 91);
            this.Controls.Add(this.VersionNumberLabel);
            this.Controls.Add(this.About2);
            this.Controls.Add(this.About1);
            this.Controls.Add(this.UpdateNotice);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.UpdatePanel);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 130);
            this.MinimumSize = new System.Drawing.Size(400, 130);
            this.Name = "MelsaBex";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "QuasaZa\'s Instance Tracker";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.UpdatePanel.ResumeLayout(false);
            this.UpdatePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button UpdateListButton;
        private System.Windows.Forms.ComboBox ProcessListCombo;
        private System.Windows.Forms.Button AttachButton;
        private System.Windows.Forms.Label CurrentProcess;
        private System.Windows.Forms.Label CurrentPIDLabel;
        private System.Windows.Forms.Label CurrentCharacterLabel;
        private System.Windows.Forms.Label InstanceIDLabel;
        private System.Windows.Forms.Label CurrentServerLabel;
        private System.Windows.Forms.Label CurrentDatacenterLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label CurrentCharacter;
        private System.Windows.Forms.Label InstanceID;
        private System.Windows.Forms.Label CurrentServer;
        private System.Windows.Forms.Label CurrentDatacenter;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.Label About1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label About2;
        private System.Windows.Forms.Label UpdateNotice;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.Panel UpdatePanel;
        private System.Windows.Forms.Label NewVersionLabel;
        private System.Windows.Forms.Label NotesLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel LinkLabel;
        private System.Windows.Forms.Label VersionNumberLabel;
        private System.Windows.Forms.Label label5;
    }
}
