namespace OneReaderController
{
    partial class AddROSpecForm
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
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ValidateROSpecButton = new System.Windows.Forms.Button();
            this.AddROSpecPropertyGrid = new OneReaderController.myPropertyGrid();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "ROSpec Priority";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "ROBoundarySpec";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "ROSpecStartTrigger";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "ROSpecStartTriggerType";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(50, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "PeriodicTriggerValue";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(50, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "GPITriggerValue";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 205);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "ROSpecStopTrigger";
            // 
            // ValidateROSpecButton
            // 
            this.ValidateROSpecButton.Location = new System.Drawing.Point(12, 567);
            this.ValidateROSpecButton.Name = "ValidateROSpecButton";
            this.ValidateROSpecButton.Size = new System.Drawing.Size(75, 23);
            this.ValidateROSpecButton.TabIndex = 2;
            this.ValidateROSpecButton.Text = "Add";
            this.ValidateROSpecButton.UseVisualStyleBackColor = true;
            this.ValidateROSpecButton.Click += new System.EventHandler(this.ValidateROSpecButton_Click);
            // 
            // AddROSpecPropertyGrid
            // 
            this.AddROSpecPropertyGrid.Location = new System.Drawing.Point(12, 13);
            this.AddROSpecPropertyGrid.Name = "AddROSpecPropertyGrid";
            this.AddROSpecPropertyGrid.Size = new System.Drawing.Size(307, 548);
            this.AddROSpecPropertyGrid.TabIndex = 3;
            this.AddROSpecPropertyGrid.ToolbarVisible = false;
            // 
            // AddROSpecForm
            // 
            this.ClientSize = new System.Drawing.Size(331, 602);
            this.Controls.Add(this.AddROSpecPropertyGrid);
            this.Controls.Add(this.ValidateROSpecButton);
            this.Name = "AddROSpecForm";
            this.Load += new System.EventHandler(this.AddROSpecForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button ValidateROSpecButton;
        private myPropertyGrid AddROSpecPropertyGrid;
    }
}
