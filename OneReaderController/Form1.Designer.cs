namespace OneReaderController
{
    partial class Form1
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ReaderNameTextBox = new System.Windows.Forms.TextBox();
            this.ReaderIPTextBox = new System.Windows.Forms.TextBox();
            this.ReaderPortTextBox = new System.Windows.Forms.TextBox();
            this.AddReaderButton = new System.Windows.Forms.Button();
            this.ReadersListBox = new System.Windows.Forms.ListBox();
            this.ConnectButton = new System.Windows.Forms.Button();
            this.DisconnectButton = new System.Windows.Forms.Button();
            this.CapabilitiesLabel = new System.Windows.Forms.Label();
            this.SetReaderConfigButton = new System.Windows.Forms.Button();
            this.AddROSpecButton = new System.Windows.Forms.Button();
            this.ROSpecListBox = new OneReaderController.myListbox();
            this.EnableROSpecButton = new System.Windows.Forms.Button();
            this.StartROSpecButton = new System.Windows.Forms.Button();
            this.StopROSpecButton = new System.Windows.Forms.Button();
            this.DisableROSpecButton = new System.Windows.Forms.Button();
            this.DeleteROSpecButton = new System.Windows.Forms.Button();
            this.SynchroniseButton = new System.Windows.Forms.Button();
            this.TagListBox = new System.Windows.Forms.ListBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "IP";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Port";
            // 
            // ReaderNameTextBox
            // 
            this.ReaderNameTextBox.Location = new System.Drawing.Point(52, 12);
            this.ReaderNameTextBox.Name = "ReaderNameTextBox";
            this.ReaderNameTextBox.Size = new System.Drawing.Size(130, 20);
            this.ReaderNameTextBox.TabIndex = 3;
            // 
            // ReaderIPTextBox
            // 
            this.ReaderIPTextBox.Location = new System.Drawing.Point(52, 38);
            this.ReaderIPTextBox.Name = "ReaderIPTextBox";
            this.ReaderIPTextBox.Size = new System.Drawing.Size(130, 20);
            this.ReaderIPTextBox.TabIndex = 4;
            // 
            // ReaderPortTextBox
            // 
            this.ReaderPortTextBox.Location = new System.Drawing.Point(52, 64);
            this.ReaderPortTextBox.Name = "ReaderPortTextBox";
            this.ReaderPortTextBox.Size = new System.Drawing.Size(50, 20);
            this.ReaderPortTextBox.TabIndex = 5;
            this.ReaderPortTextBox.Text = "5084";
            // 
            // AddReaderButton
            // 
            this.AddReaderButton.Location = new System.Drawing.Point(107, 62);
            this.AddReaderButton.Name = "AddReaderButton";
            this.AddReaderButton.Size = new System.Drawing.Size(75, 23);
            this.AddReaderButton.TabIndex = 6;
            this.AddReaderButton.Text = "Add Reader";
            this.AddReaderButton.UseVisualStyleBackColor = true;
            this.AddReaderButton.Click += new System.EventHandler(this.AddReaderButton_Click);
            // 
            // ReadersListBox
            // 
            this.ReadersListBox.FormattingEnabled = true;
            this.ReadersListBox.Location = new System.Drawing.Point(12, 93);
            this.ReadersListBox.Name = "ReadersListBox";
            this.ReadersListBox.Size = new System.Drawing.Size(170, 160);
            this.ReadersListBox.TabIndex = 7;
            this.ReadersListBox.SelectedIndexChanged += new System.EventHandler(this.ReadersListBox_SelectedIndexChanged);
            // 
            // ConnectButton
            // 
            this.ConnectButton.Location = new System.Drawing.Point(12, 259);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(82, 23);
            this.ConnectButton.TabIndex = 8;
            this.ConnectButton.Text = "Connect";
            this.ConnectButton.UseVisualStyleBackColor = true;
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // DisconnectButton
            // 
            this.DisconnectButton.Location = new System.Drawing.Point(100, 259);
            this.DisconnectButton.Name = "DisconnectButton";
            this.DisconnectButton.Size = new System.Drawing.Size(82, 23);
            this.DisconnectButton.TabIndex = 9;
            this.DisconnectButton.Text = "Disconnect";
            this.DisconnectButton.UseVisualStyleBackColor = true;
            this.DisconnectButton.Click += new System.EventHandler(this.DisconnectButton_Click);
            // 
            // CapabilitiesLabel
            // 
            this.CapabilitiesLabel.Location = new System.Drawing.Point(12, 290);
            this.CapabilitiesLabel.Name = "CapabilitiesLabel";
            this.CapabilitiesLabel.Size = new System.Drawing.Size(170, 70);
            this.CapabilitiesLabel.TabIndex = 10;
            // 
            // SetReaderConfigButton
            // 
            this.SetReaderConfigButton.Location = new System.Drawing.Point(12, 366);
            this.SetReaderConfigButton.Name = "SetReaderConfigButton";
            this.SetReaderConfigButton.Size = new System.Drawing.Size(170, 23);
            this.SetReaderConfigButton.TabIndex = 11;
            this.SetReaderConfigButton.Text = "Set Reader Config";
            this.SetReaderConfigButton.UseVisualStyleBackColor = true;
            this.SetReaderConfigButton.Click += new System.EventHandler(this.SetReaderConfigButton_Click);
            // 
            // AddROSpecButton
            // 
            this.AddROSpecButton.Location = new System.Drawing.Point(12, 395);
            this.AddROSpecButton.Name = "AddROSpecButton";
            this.AddROSpecButton.Size = new System.Drawing.Size(170, 23);
            this.AddROSpecButton.TabIndex = 12;
            this.AddROSpecButton.Text = "Add ROSpec";
            this.AddROSpecButton.UseVisualStyleBackColor = true;
            this.AddROSpecButton.Click += new System.EventHandler(this.AddROSpecButton_Click);
            // 
            // ROSpecListBox
            // 
            this.ROSpecListBox.FormattingEnabled = true;
            this.ROSpecListBox.Location = new System.Drawing.Point(194, 12);
            this.ROSpecListBox.Name = "ROSpecListBox";
            this.ROSpecListBox.Size = new System.Drawing.Size(160, 316);
            this.ROSpecListBox.TabIndex = 13;
            // 
            // EnableROSpecButton
            // 
            this.EnableROSpecButton.Location = new System.Drawing.Point(194, 337);
            this.EnableROSpecButton.Name = "EnableROSpecButton";
            this.EnableROSpecButton.Size = new System.Drawing.Size(77, 23);
            this.EnableROSpecButton.TabIndex = 14;
            this.EnableROSpecButton.Text = "Enable";
            this.EnableROSpecButton.UseVisualStyleBackColor = true;
            this.EnableROSpecButton.Click += new System.EventHandler(this.EnableROSpecButton_Click);
            // 
            // StartROSpecButton
            // 
            this.StartROSpecButton.Location = new System.Drawing.Point(277, 337);
            this.StartROSpecButton.Name = "StartROSpecButton";
            this.StartROSpecButton.Size = new System.Drawing.Size(77, 23);
            this.StartROSpecButton.TabIndex = 15;
            this.StartROSpecButton.Text = "Start";
            this.StartROSpecButton.UseVisualStyleBackColor = true;
            this.StartROSpecButton.Click += new System.EventHandler(this.StartROSpecButton_Click);
            // 
            // StopROSpecButton
            // 
            this.StopROSpecButton.Location = new System.Drawing.Point(194, 366);
            this.StopROSpecButton.Name = "StopROSpecButton";
            this.StopROSpecButton.Size = new System.Drawing.Size(77, 23);
            this.StopROSpecButton.TabIndex = 16;
            this.StopROSpecButton.Text = "Stop";
            this.StopROSpecButton.UseVisualStyleBackColor = true;
            this.StopROSpecButton.Click += new System.EventHandler(this.StopROSpecButton_Click);
            // 
            // DisableROSpecButton
            // 
            this.DisableROSpecButton.Location = new System.Drawing.Point(277, 366);
            this.DisableROSpecButton.Name = "DisableROSpecButton";
            this.DisableROSpecButton.Size = new System.Drawing.Size(77, 23);
            this.DisableROSpecButton.TabIndex = 17;
            this.DisableROSpecButton.Text = "Disable";
            this.DisableROSpecButton.UseVisualStyleBackColor = true;
            this.DisableROSpecButton.Click += new System.EventHandler(this.DisableROSpecButton_Click);
            // 
            // DeleteROSpecButton
            // 
            this.DeleteROSpecButton.Location = new System.Drawing.Point(194, 395);
            this.DeleteROSpecButton.Name = "DeleteROSpecButton";
            this.DeleteROSpecButton.Size = new System.Drawing.Size(77, 23);
            this.DeleteROSpecButton.TabIndex = 18;
            this.DeleteROSpecButton.Text = "Delete";
            this.DeleteROSpecButton.UseVisualStyleBackColor = true;
            this.DeleteROSpecButton.Click += new System.EventHandler(this.DeleteROSpecButton_Click);
            // 
            // SynchroniseButton
            // 
            this.SynchroniseButton.Location = new System.Drawing.Point(277, 395);
            this.SynchroniseButton.Name = "SynchroniseButton";
            this.SynchroniseButton.Size = new System.Drawing.Size(77, 23);
            this.SynchroniseButton.TabIndex = 19;
            this.SynchroniseButton.Text = "Synchronise";
            this.SynchroniseButton.UseVisualStyleBackColor = true;
            this.SynchroniseButton.Click += new System.EventHandler(this.SynchroniseButton_Click);
            // 
            // TagListBox
            // 
            this.TagListBox.FormattingEnabled = true;
            this.TagListBox.HorizontalScrollbar = true;
            this.TagListBox.Location = new System.Drawing.Point(366, 12);
            this.TagListBox.Name = "TagListBox";
            this.TagListBox.Size = new System.Drawing.Size(322, 407);
            this.TagListBox.TabIndex = 20;
            // 
            // StatusLabel
            // 
            this.StatusLabel.Location = new System.Drawing.Point(12, 428);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(676, 17);
            this.StatusLabel.TabIndex = 21;
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.TagListBox);
            this.Controls.Add(this.SynchroniseButton);
            this.Controls.Add(this.DeleteROSpecButton);
            this.Controls.Add(this.DisableROSpecButton);
            this.Controls.Add(this.StopROSpecButton);
            this.Controls.Add(this.StartROSpecButton);
            this.Controls.Add(this.EnableROSpecButton);
            this.Controls.Add(this.ROSpecListBox);
            this.Controls.Add(this.AddROSpecButton);
            this.Controls.Add(this.SetReaderConfigButton);
            this.Controls.Add(this.CapabilitiesLabel);
            this.Controls.Add(this.DisconnectButton);
            this.Controls.Add(this.ConnectButton);
            this.Controls.Add(this.ReadersListBox);
            this.Controls.Add(this.AddReaderButton);
            this.Controls.Add(this.ReaderPortTextBox);
            this.Controls.Add(this.ReaderIPTextBox);
            this.Controls.Add(this.ReaderNameTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "ONE Vice Controller";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ReaderNameTextBox;
        private System.Windows.Forms.TextBox ReaderIPTextBox;
        private System.Windows.Forms.TextBox ReaderPortTextBox;
        private System.Windows.Forms.Button AddReaderButton;
        private System.Windows.Forms.ListBox ReadersListBox;
        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.Button DisconnectButton;
        private System.Windows.Forms.Label CapabilitiesLabel;
        private System.Windows.Forms.Button SetReaderConfigButton;
        private System.Windows.Forms.Button AddROSpecButton;
        private myListbox ROSpecListBox;
        private System.Windows.Forms.Button EnableROSpecButton;
        private System.Windows.Forms.Button StartROSpecButton;
        private System.Windows.Forms.Button StopROSpecButton;
        private System.Windows.Forms.Button DisableROSpecButton;
        private System.Windows.Forms.Button DeleteROSpecButton;
        private System.Windows.Forms.Button SynchroniseButton;
        private System.Windows.Forms.ListBox TagListBox;
        private System.Windows.Forms.Label StatusLabel;
    }
}
