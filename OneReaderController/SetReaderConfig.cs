/*
 * Lets the user build an LLRP SET_READER_CONFIG message through a tabbed form where each tab pairs
 * an Enable checkbox with a property grid. The constructor creates one parameter object per
 * section. Load binds those objects to the grids and adds per-port and per-antenna properties
 * sized from the counts on Form1.SelectedReader. The checkbox handlers keep each grid's Enabled
 * state in step with its box. Clicking Send turns every checked section into message parameters,
 * sets DialogResult to OK and closes, after which the caller reads SetConfigMessage; before Send
 * is clicked that property returns null.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LLRP.DataType;
#endregion

namespace OneReaderController
{
    /// <summary>
    /// GUI to make Set Reader Config operations
    /// </summary>
    public class SetReaderConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns components created with it, such as the validation context menu strip, so that
        /// Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // Values to validate in the parameters
        private System.Windows.Forms.ContextMenu ValidationContextMenu;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.ContextMenuStrip ValidationcontextMenuStrip;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;

        /// <summary>
        /// Backing object for the Reader Event Notification grid; each event property is tri-state,
        /// and Send turns every value other than NotSpecified into one EventNotificationState
        /// entry.
        /// </summary>
        private SetReaderConfigParam Param;
        /// <summary>
        /// Each section object below is created in the constructor, bound to its grid in Load,
        /// edited through that grid, and read back only when Send is clicked.
        /// </summary>
        private SetReaderConfig_Keepalive_Param keepaliveParams;
        private SetReaderConfig_ROReport_Param ROReportParams;
        private SetReaderConfig_AccessReportSpec_Param AccessReportParams;
        private SetReaderConfig_EventandReport_Param EventAndReportParams;
        /// <summary>
        /// Gains PortNumber/GPOData property pairs in Load, one pair per GPO port the selected
        /// reader reports.
        /// </summary>
        private SetReaderConfig_GPOWriteData_Param GPOWriteParams;
        /// <summary>
        /// Gains one Port property per GPI in Load, so its shape depends on the reader's NumGPI at
        /// load time.
        /// </summary>
        private SetReaderConfig_GPIPortCurrentState_Param GPIPortParams;
        /// <summary>
        /// Gains Gain/Connected pairs in Load, one pair per antenna up to the reader's maxAntenna.
        /// </summary>
        private SetReaderConfig_AntennaProperties AntennaPropertiesParams;

        private System.Windows.Forms.TabControl SetReaderConfTabControl;
        private System.Windows.Forms.TabPage ReaderEventNotificationTabPage;
        private System.Windows.Forms.TabPage AntennaConfigTabPage;
        private System.Windows.Forms.TabPage ROReportSpecTabPage;
        private System.Windows.Forms.TabPage AccessReportSpecTabPage;
        private System.Windows.Forms.TabPage KeepAliveSpecTabPage;
        private System.Windows.Forms.TabPage GPOWriteDataParamTabPage;
        private System.Windows.Forms.TabPage GPIPortCurrentStateParamTabPage;
        private System.Windows.Forms.TabPage EventAndReportParamTabPage;
        private System.Windows.Forms.TabPage AntennaPropTabPage;

        #region Form atributes
        private System.Windows.Forms.CheckBox EnableReaderEventNotificationCheckBox;
        private PropertyGrid ReaderEventNotificationPropertyGrid; 
        private System.Windows.Forms.PropertyGrid KeepaliveSpecPropertyGrip;
        private System.Windows.Forms.CheckBox EnableKeepaliveSpecParameterCheckBox;
        private System.Windows.Forms.PropertyGrid ROReportSpecPropertyGrid;
        private System.Windows.Forms.CheckBox EnableROReportSpecCheckBox;
        private System.Windows.Forms.CheckBox EnableAccessReportSpecCheckbox;
        private System.Windows.Forms.PropertyGrid AccessReportSpecPropertygrid;
        private System.Windows.Forms.CheckBox EnableEventAndReportParamCheckbox;
        private System.Windows.Forms.PropertyGrid EventAndReportPropertygrid;
        private System.Windows.Forms.CheckBox EnableGPOWriteDataCheckbox;
        private System.Windows.Forms.CheckBox EnableGPIPortCurrentStateCheckbox;
        private myPropertyGrid GPOWriteDataPropertygrid;
        private myPropertyGrid GPIPortPropertygrid;
        private System.Windows.Forms.CheckBox EnableAntennaPropertiesCheckbox;
        private myPropertyGrid AntennaPropertiesPropertyGrid;
        private myPropertyGrid AntennaConfigurationPropertyGrid;
        private System.Windows.Forms.CheckBox EnableAntennaConfigurationcheckBox;

        #endregion
        /// <summary>
        /// Send builds the message from the checked sections and closes the form with
        /// DialogResult.OK.
        /// </summary>
        private System.Windows.Forms.Button sendConfigButton;
        /// <summary>
        /// Unlike the Enable boxes, this starts unchecked; its state is copied into the message on
        /// every Send.
        /// </summary>
        private System.Windows.Forms.CheckBox ResetToFactorycheckBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Every section's Enable checkbox starts checked, so by default every section is sent. The
        /// GPO and GPI boxes get both Click and CheckedChanged handlers, and the Click handler
        /// undoes a check when the reader has no ports of that kind.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ValidationcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.ValidationContextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.SetReaderConfTabControl = new System.Windows.Forms.TabControl();
            this.ReaderEventNotificationTabPage = new System.Windows.Forms.TabPage();
            this.EnableReaderEventNotificationCheckBox = new System.Windows.Forms.CheckBox();
            this.ReaderEventNotificationPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.AntennaPropTabPage = new System.Windows.Forms.TabPage();
            this.AntennaPropertiesPropertyGrid = new myPropertyGrid();
            this.EnableAntennaPropertiesCheckbox = new System.Windows.Forms.CheckBox();
            this.AntennaConfigTabPage = new System.Windows.Forms.TabPage();
            this.EnableAntennaConfigurationcheckBox = new System.Windows.Forms.CheckBox();
            this.AntennaConfigurationPropertyGrid = new myPropertyGrid();
            this.ROReportSpecTabPage = new System.Windows.Forms.TabPage();
            this.ROReportSpecPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.EnableROReportSpecCheckBox = new System.Windows.Forms.CheckBox();
            this.AccessReportSpecTabPage = new System.Windows.Forms.TabPage();
            this.AccessReportSpecPropertygrid = new System.Windows.Forms.PropertyGrid();
            this.EnableAccessReportSpecCheckbox = new System.Windows.Forms.CheckBox();
            this.KeepAliveSpecTabPage = new System.Windows.Forms.TabPage();
            this.KeepaliveSpecPropertyGrip = new System.Windows.Forms.PropertyGrid();
            this.EnableKeepaliveSpecParameterCheckBox = new System.Windows.Forms.CheckBox();
            this.GPOWriteDataParamTabPage = new System.Windows.Forms.TabPage();
            this.GPOWriteDataPropertygrid = new myPropertyGrid();
            this.EnableGPOWriteDataCheckbox = new System.Windows.Forms.CheckBox();
            this.GPIPortCurrentStateParamTabPage = new System.Windows.Forms.TabPage();
            this.GPIPortPropertygrid = new myPropertyGrid();
            this.EnableGPIPortCurrentStateCheckbox = new System.Windows.Forms.CheckBox();
            this.EventAndReportParamTabPage = new System.Windows.Forms.TabPage();
            this.EventAndReportPropertygrid = new System.Windows.Forms.PropertyGrid();
            this.EnableEventAndReportParamCheckbox = new System.Windows.Forms.CheckBox();
            this.sendConfigButton = new System.Windows.Forms.Button();
            this.ResetToFactorycheckBox = new System.Windows.Forms.CheckBox();
            this.ValidationcontextMenuStrip.SuspendLayout();
            this.SetReaderConfTabControl.SuspendLayout();
            this.ReaderEventNotificationTabPage.SuspendLayout();
            this.AntennaPropTabPage.SuspendLayout();
            this.AntennaConfigTabPage.SuspendLayout();
            this.ROReportSpecTabPage.SuspendLayout();
            this.AccessReportSpecTabPage.SuspendLayout();
            this.KeepAliveSpecTabPage.SuspendLayout();
            this.GPOWriteDataParamTabPage.SuspendLayout();
            this.GPIPortCurrentStateParamTabPage.SuspendLayout();
            this.EventAndReportParamTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ValidationcontextMenuStrip
            // 
            this.ValidationcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox1});
            this.ValidationcontextMenuStrip.Name = "ValidationcontextMenuStrip";
            this.ValidationcontextMenuStrip.Size = new System.Drawing.Size(182, 29);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Items.AddRange(new object[] {
            "Enable",
            "Disable",
            "No Need"});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 21);
            // 
            // ValidationContextMenu
            // 
            this.ValidationContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Enable";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "Disable";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "No Need";
            // 
            // SetReaderConfTabControl
            // 
            this.SetReaderConfTabControl.Controls.Add(this.ReaderEventNotificationTabPage);
            this.SetReaderConfTabControl.Controls.Add(this.AntennaPropTabPage);
            this.SetReaderConfTabControl.Controls.Add(this.AntennaConfigTabPage);
            this.SetReaderConfTabControl.Controls.Add(this.ROReportSpecTabPage);
            this.SetReaderConfTabControl.Controls.Add(this.AccessReportSpecTabPage);
            this.SetReaderConfTabControl.Controls.Add(this.KeepAliveSpecTabPage);
            this.SetReaderConfTabControl.Controls.Add(this.GPOWriteDataParamTabPage);
            this.SetReaderConfTabControl.Controls.Add(this.GPIPortCurrentStateParamTabPage);
            this.SetReaderConfTabControl.Controls.Add(this.EventAndReportParamTabPage);
            this.SetReaderConfTabControl.Location = new System.Drawing.Point(12, 36);
            this.SetReaderConfTabControl.Name = "SetReaderConfTabControl";
            this.SetReaderConfTabControl.SelectedIndex = 0;
            this.SetReaderConfTabControl.Size = new System.Drawing.Size(455, 358);
            this.SetReaderConfTabControl.TabIndex = 3;
            // 
            // ReaderEventNotificationTabPage
            // 
            this.ReaderEventNotificationTabPage.Controls.Add(this.EnableReaderEventNotificationCheckBox);
            this.ReaderEventNotificationTabPage.Controls.Add(this.ReaderEventNotificationPropertyGrid);
            this.ReaderEventNotificationTabPage.Location = new System.Drawing.Point(4, 22);
            this.ReaderEventNotificationTabPage.Name = "ReaderEventNotificationTabPage";
            this.ReaderEventNotificationTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ReaderEventNotificationTabPage.Size = new System.Drawing.Size(447, 332);
            this.ReaderEventNotificationTabPage.TabIndex = 0;
            this.ReaderEventNotificationTabPage.Text = "Reader Event Notification Spec";
            this.ReaderEventNotificationTabPage.UseVisualStyleBackColor = true;
            // 
            // EnableReaderEventNotificationCheckBox
            // 
            this.EnableReaderEventNotificationCheckBox.AutoSize = true;
            this.EnableReaderEventNotificationCheckBox.Checked = true;
            this.EnableReaderEventNotificationCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableReaderEventNotificationCheckBox.Location = new System.Drawing.Point(3, 3);
            this.EnableReaderEventNotificationCheckBox.Name = "EnableReaderEventNotificationCheckBox";
            this.EnableReaderEventNotificationCheckBox.Size = new System.Drawing.Size(59, 17);
            this.EnableReaderEventNotificationCheckBox.TabIndex = 3;
            this.EnableReaderEventNotificationCheckBox.Text = "Enable";
            this.EnableReaderEventNotificationCheckBox.UseVisualStyleBackColor = true;
            this.EnableReaderEventNotificationCheckBox.CheckedChanged += new System.EventHandler(this.EnableReaderEventNotificationCheckBox_CheckedChanged);
            // 
            // ReaderEventNotificationPropertyGrid
            // 
            this.ReaderEventNotificationPropertyGrid.Location = new System.Drawing.Point(6, 26);
            this.ReaderEventNotificationPropertyGrid.Name = "ReaderEventNotificationPropertyGrid";
            this.ReaderEventNotificationPropertyGrid.Size = new System.Drawing.Size(435, 300);
            this.ReaderEventNotificationPropertyGrid.TabIndex = 2;
            this.ReaderEventNotificationPropertyGrid.ToolbarVisible = false;
            // 
            // AntennaPropTabPage
            // 
            this.AntennaPropTabPage.Controls.Add(this.AntennaPropertiesPropertyGrid);
            this.AntennaPropTabPage.Controls.Add(this.EnableAntennaPropertiesCheckbox);
            this.AntennaPropTabPage.Location = new System.Drawing.Point(4, 22);
            this.AntennaPropTabPage.Name = "AntennaPropTabPage";
            this.AntennaPropTabPage.Size = new System.Drawing.Size(447, 332);
            this.AntennaPropTabPage.TabIndex = 8;
            this.AntennaPropTabPage.Text = "Antenna Properties";
            this.AntennaPropTabPage.UseVisualStyleBackColor = true;
            // 
            // AntennaPropertiesPropertyGrid
            // 
            this.AntennaPropertiesPropertyGrid.Location = new System.Drawing.Point(4, 27);
            this.AntennaPropertiesPropertyGrid.Name = "AntennaPropertiesPropertyGrid";
            this.AntennaPropertiesPropertyGrid.Size = new System.Drawing.Size(440, 302);
            this.AntennaPropertiesPropertyGrid.TabIndex = 1;
            this.AntennaPropertiesPropertyGrid.ToolbarVisible = false;
            // 
            // EnableAntennaPropertiesCheckbox
            // 
            this.EnableAntennaPropertiesCheckbox.AutoSize = true;
            this.EnableAntennaPropertiesCheckbox.Checked = true;
            this.EnableAntennaPropertiesCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableAntennaPropertiesCheckbox.Location = new System.Drawing.Point(4, 4);
            this.EnableAntennaPropertiesCheckbox.Name = "EnableAntennaPropertiesCheckbox";
            this.EnableAntennaPropertiesCheckbox.Size = new System.Drawing.Size(59, 17);
            this.EnableAntennaPropertiesCheckbox.TabIndex = 0;
            this.EnableAntennaPropertiesCheckbox.Text = "Enable";
            this.EnableAntennaPropertiesCheckbox.UseVisualStyleBackColor = true;
            this.EnableAntennaPropertiesCheckbox.CheckedChanged += new System.EventHandler(this.EnableAntennaPropertiesCheckbox_CheckedChanged);
            // 
            // AntennaConfigTabPage
            // 
            this.AntennaConfigTabPage.Controls.Add(this.EnableAntennaConfigurationcheckBox);
            this.AntennaConfigTabPage.Controls.Add(this.AntennaConfigurationPropertyGrid);
            this.AntennaConfigTabPage.Location = new System.Drawing.Point(4, 22);
            this.AntennaConfigTabPage.Name = "AntennaConfigTabPage";
            this.AntennaConfigTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AntennaConfigTabPage.Size = new System.Drawing.Size(447, 332);
            this.AntennaConfigTabPage.TabIndex = 1;
            this.AntennaConfigTabPage.Text = "Antenna Configuration";
            this.AntennaConfigTabPage.UseVisualStyleBackColor = true;
            // 
            // EnableAntennaConfigurationcheckBox
            // 
            this.EnableAntennaConfigurationcheckBox.AutoSize = true;
            this.EnableAntennaConfigurationcheckBox.Checked = true;
            this.EnableAntennaConfigurationcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableAntennaConfigurationcheckBox.Location = new System.Drawing.Point(6, 6);
            this.EnableAntennaConfigurationcheckBox.Name = "EnableAntennaConfigurationcheckBox";
            this.EnableAntennaConfigurationcheckBox.Size = new System.Drawing.Size(59, 17);
            this.EnableAntennaConfigurationcheckBox.TabIndex = 2;
            this.EnableAntennaConfigurationcheckBox.Text = "Enable";
            this.EnableAntennaConfigurationcheckBox.UseVisualStyleBackColor = true;
            this.EnableAntennaConfigurationcheckBox.CheckedChanged += new System.EventHandler(this.EnableAntennaConfigurationcheckBox_CheckedChanged);
            // 
            // AntennaConfigurationPropertyGrid
            // 
            this.AntennaConfigurationPropertyGrid.Location = new System.Drawing.Point(6, 29);
            this.AntennaConfigurationPropertyGrid.Name = "AntennaConfigurationPropertyGrid";
            this.AntennaConfigurationPropertyGrid.Size = new System.Drawing.Size(435, 297);
            this.AntennaConfigurationPropertyGrid.TabIndex = 1;
            this.AntennaConfigurationPropertyGrid.ToolbarVisible = false;
            // 
            // ROReportSpecTabPage
            // 
            this.ROReportSpecTabPage.Controls.Add(this.ROReportSpecPropertyGrid);
            this.ROReportSpecTabPage.Controls.Add(this.EnableROReportSpecCheckBox);
            this.ROReportSpecTabPage.Location = new System.Drawing.Point(4, 22);
            this.ROReportSpecTabPage.Name = "ROReportSpecTabPage";
            this.ROReportSpecTabPage.Size = new System.Drawing.Size(447, 332);
            this.ROReportSpecTabPage.TabIndex = 2;
            this.ROReportSpecTabPage.Text = "ROReport Spec";
            this.ROReportSpecTabPage.UseVisualStyleBackColor = true;
            // 
            // ROReportSpecPropertyGrid
            // 
            this.ROReportSpecPropertyGrid.Location = new System.Drawing.Point(4, 28);
            this.ROReportSpecPropertyGrid.Name = "ROReportSpecPropertyGrid";
            this.ROReportSpecPropertyGrid.Size = new System.Drawing.Size(440, 301);
            this.ROReportSpecPropertyGrid.TabIndex = 1;
            this.ROReportSpecPropertyGrid.ToolbarVisible = false;
            // 
            // EnableROReportSpecCheckBox
            // 
            this.EnableROReportSpecCheckBox.AutoSize = true;
            this.EnableROReportSpecCheckBox.Checked = true;
            this.EnableROReportSpecCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableROReportSpecCheckBox.Location = new System.Drawing.Point(4, 4);
            this.EnableROReportSpecCheckBox.Name = "EnableROReportSpecCheckBox";
            this.EnableROReportSpecCheckBox.Size = new System.Drawing.Size(59, 17);
            this.EnableROReportSpecCheckBox.TabIndex = 0;
            this.EnableROReportSpecCheckBox.Text = "Enable";
            this.EnableROReportSpecCheckBox.UseVisualStyleBackColor = true;
            this.EnableROReportSpecCheckBox.CheckedChanged += new System.EventHandler(this.EnableROReportSpecCheckBox_CheckedChanged);
            // 
            // AccessReportSpecTabPage
            // 
            this.AccessReportSpecTabPage.Controls.Add(this.AccessReportSpecPropertygrid);
            this.AccessReportSpecTabPage.Controls.Add(this.EnableAccessReportSpecCheckbox);
            this.AccessReportSpecTabPage.Location = new System.Drawing.Point(4, 22);
            this.AccessReportSpecTabPage.Name = "AccessReportSpecTabPage";
            this.AccessReportSpecTabPage.Size = new System.Drawing.Size(447, 332);
            this.AccessReportSpecTabPage.TabIndex = 3;
            this.AccessReportSpecTabPage.Text = "AccessReport Spec";
            this.AccessReportSpecTabPage.UseVisualStyleBackColor = true;
            // 
            // AccessReportSpecPropertygrid
            // 
            this.AccessReportSpecPropertygrid.Location = new System.Drawing.Point(4, 27);
            this.AccessReportSpecPropertygrid.Name = "AccessReportSpecPropertygrid";
            this.AccessReportSpecPropertygrid.Size = new System.Drawing.Size(440, 302);
            this.AccessReportSpecPropertygrid.TabIndex = 1;
            this.AccessReportSpecPropertygrid.ToolbarVisible = false;
            // 
            // EnableAccessReportSpecCheckbox
            // 
            this.EnableAccessReportSpecCheckbox.AutoSize = true;
            this.EnableAccessReportSpecCheckbox.Checked = true;
            this.EnableAccessReportSpecCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableAccessReportSpecCheckbox.Location = new System.Drawing.Point(4, 4);
            this.EnableAccessReportSpecCheckbox.Name = "EnableAccessReportSpecCheckbox";
            this.EnableAccessReportSpecCheckbox.Size = new System.Drawing.Size(59, 17);
            this.EnableAccessReportSpecCheckbox.TabIndex = 0;
            this.EnableAccessReportSpecCheckbox.Text = "Enable";
            this.EnableAccessReportSpecCheckbox.UseVisualStyleBackColor = true;
            this.EnableAccessReportSpecCheckbox.CheckedChanged += new System.EventHandler(this.EnableAccessReportSpecCheckbox_CheckedChanged);
            // 
            // KeepAliveSpecTabPage
            // 
            this.KeepAliveSpecTabPage.Controls.Add(this.KeepaliveSpecPropertyGrip);
            this.KeepAliveSpecTabPage.Controls.Add(this.EnableKeepaliveSpecParameterCheckBox);
            this.KeepAliveSpecTabPage.Location = new System.Drawing.Point(4, 22);
            this.KeepAliveSpecTabPage.Name = "KeepAliveSpecTabPage";
            this.KeepAliveSpecTabPage.Size = new System.Drawing.Size(447, 332);
            this.KeepAliveSpecTabPage.TabIndex = 4;
            this.KeepAliveSpecTabPage.Text = "Keepkalive Spec Parameters";
            this.KeepAliveSpecTabPage.UseVisualStyleBackColor = true;
            // 
            // KeepaliveSpecPropertyGrip
            // 
            this.KeepaliveSpecPropertyGrip.Location = new System.Drawing.Point(4, 27);
            this.KeepaliveSpecPropertyGrip.Name = "KeepaliveSpecPropertyGrip";
            this.KeepaliveSpecPropertyGrip.Size = new System.Drawing.Size(440, 302);
            this.KeepaliveSpecPropertyGrip.TabIndex = 3;
            this.KeepaliveSpecPropertyGrip.ToolbarVisible = false;
            // 
            // EnableKeepaliveSpecParameterCheckBox
            // 
            this.EnableKeepaliveSpecParameterCheckBox.AutoSize = true;
            this.EnableKeepaliveSpecParameterCheckBox.Checked = true;
            this.EnableKeepaliveSpecParameterCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableKeepaliveSpecParameterCheckBox.Location = new System.Drawing.Point(4, 4);
            this.EnableKeepaliveSpecParameterCheckBox.Name = "EnableKeepaliveSpecParameterCheckBox";
            this.EnableKeepaliveSpecParameterCheckBox.Size = new System.Drawing.Size(59, 17);
            this.EnableKeepaliveSpecParameterCheckBox.TabIndex = 0;
            this.EnableKeepaliveSpecParameterCheckBox.Text = "Enable";
            this.EnableKeepaliveSpecParameterCheckBox.UseVisualStyleBackColor = true;
            this.EnableKeepaliveSpecParameterCheckBox.CheckedChanged += new System.EventHandler(this.EnableKeepaliveSpecParameterCheckBox_CheckedChanged);
            // 
            // GPOWriteDataParamTabPage
            // 
            this.GPOWriteDataParamTabPage.Controls.Add(this.GPOWriteDataPropertygrid);
            this.GPOWriteDataParamTabPage.Controls.Add(this.EnableGPOWriteDataCheckbox);
            this.GPOWriteDataParamTabPage.Location = new System.Drawing.Point(4, 22);
            this.GPOWriteDataParamTabPage.Name = "GPOWriteDataParamTabPage";
            this.GPOWriteDataParamTabPage.Size = new System.Drawing.Size(447, 332);
            this.GPOWriteDataParamTabPage.TabIndex = 5;
            this.GPOWriteDataParamTabPage.Text = "GPO WriteData Parameters";
            this.GPOWriteDataParamTabPage.UseVisualStyleBackColor = true;
            // 
            // GPOWriteDataPropertygrid
            // 
            this.GPOWriteDataPropertygrid.Location = new System.Drawing.Point(4, 27);
            this.GPOWriteDataPropertygrid.Name = "GPOWriteDataPropertygrid";
            this.GPOWriteDataPropertygrid.Size = new System.Drawing.Size(440, 302);
            this.GPOWriteDataPropertygrid.TabIndex = 1;
            this.GPOWriteDataPropertygrid.ToolbarVisible = false;
            // 
            // EnableGPOWriteDataCheckbox
            // 
            this.EnableGPOWriteDataCheckbox.AutoSize = true;
            this.EnableGPOWriteDataCheckbox.Checked = true;
            this.EnableGPOWriteDataCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableGPOWriteDataCheckbox.Location = new System.Drawing.Point(4, 4);
            this.EnableGPOWriteDataCheckbox.Name = "EnableGPOWriteDataCheckbox";
            this.EnableGPOWriteDataCheckbox.Size = new System.Drawing.Size(59, 17);
            this.EnableGPOWriteDataCheckbox.TabIndex = 0;
            this.EnableGPOWriteDataCheckbox.Text = "Enable";
            this.EnableGPOWriteDataCheckbox.UseVisualStyleBackColor = true;
            this.EnableGPOWriteDataCheckbox.Click += new System.EventHandler(this.EnableGPOWriteDataCheckbox_Click);
            this.EnableGPOWriteDataCheckbox.CheckedChanged += new System.EventHandler(this.EnableGPOWriteDataCheckbox_CheckedChanged);
            // 
            // GPIPortCurrentStateParamTabPage
            // 
            this.GPIPortCurrentStateParamTabPage.Controls.Add(this.GPIPortPropertygrid);
            this.GPIPortCurrentStateParamTabPage.Controls.Add(this.EnableGPIPortCurrentStateCheckbox);
            this.GPIPortCurrentStateParamTabPage.Location = new System.Drawing.Point(4, 22);
            this.GPIPortCurrentStateParamTabPage.Name = "GPIPortCurrentStateParamTabPage";
            this.GPIPortCurrentStateParamTabPage.Size = new System.Drawing.Size(447, 332);
            this.GPIPortCurrentStateParamTabPage.TabIndex = 6;
            this.GPIPortCurrentStateParamTabPage.Text = "GPI Port Current State Parameter";
            this.GPIPortCurrentStateParamTabPage.UseVisualStyleBackColor = true;
            // 
            // GPIPortPropertygrid
            // 
            this.GPIPortPropertygrid.Location = new System.Drawing.Point(3, 27);
            this.GPIPortPropertygrid.Name = "GPIPortPropertygrid";
            this.GPIPortPropertygrid.Size = new System.Drawing.Size(441, 302);
            this.GPIPortPropertygrid.TabIndex = 1;
            this.GPIPortPropertygrid.ToolbarVisible = false;
            // 
            // EnableGPIPortCurrentStateCheckbox
            // 
            this.EnableGPIPortCurrentStateCheckbox.AutoSize = true;
            this.EnableGPIPortCurrentStateCheckbox.Checked = true;
            this.EnableGPIPortCurrentStateCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableGPIPortCurrentStateCheckbox.Location = new System.Drawing.Point(4, 4);
            this.EnableGPIPortCurrentStateCheckbox.Name = "EnableGPIPortCurrentStateCheckbox";
            this.EnableGPIPortCurrentStateCheckbox.Size = new System.Drawing.Size(59, 17);
            this.EnableGPIPortCurrentStateCheckbox.TabIndex = 0;
            this.EnableGPIPortCurrentStateCheckbox.Text = "Enable";
            this.EnableGPIPortCurrentStateCheckbox.UseVisualStyleBackColor = true;
            this.EnableGPIPortCurrentStateCheckbox.Click += new System.EventHandler(this.EnableGPIPortCurrentStateCheckbox_Click);
            this.EnableGPIPortCurrentStateCheckbox.CheckedChanged += new System.EventHandler(this.EnableGPIPortCurrentStateCheckbox_CheckedChanged);
            // 
            // EventAndReportParamTabPage
            // 
            this.EventAndReportParamTabPage.Controls.Add(this.EventAndReportPropertygrid);
            this.EventAndReportParamTabPage.Controls.Add(this.EnableEventAndReportParamCheckbox);
            this.EventAndReportParamTabPage.Location = new System.Drawing.Point(4, 22);
            this.EventAndReportParamTabPage.Name = "EventAndReportParamTabPage";
            this.EventAndReportParamTabPage.Size = new System.Drawing.Size(447, 332);
            this.EventAndReportParamTabPage.TabIndex = 7;
            this.EventAndReportParamTabPage.Text = "Event And Report Parameters";
            this.EventAndReportParamTabPage.UseVisualStyleBackColor = true;
            // 
            // EventAndReportPropertygrid
            // 
            this.EventAndReportPropertygrid.Location = new System.Drawing.Point(4, 27);
            this.EventAndReportPropertygrid.Name = "EventAndReportPropertygrid";
            this.EventAndReportPropertygrid.Size = new System.Drawing.Size(440, 302);
            this.EventAndReportPropertygrid.TabIndex = 1;
            this.EventAndReportPropertygrid.ToolbarVisible = false;
            // 
            // EnableEventAndReportParamCheckbox
            // 
            this.EnableEventAndReportParamCheckbox.AutoSize = true;
            this.EnableEventAndReportParamCheckbox.Checked = true;
            this.EnableEventAndReportParamCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableEventAndReportParamCheckbox.Location = new System.Drawing.Point(4, 4);
            this.EnableEventAndReportParamCheckbox.Name = "EnableEventAndReportParamCheckbox";
            this.EnableEventAndReportParamCheckbox.Size = new System.Drawing.Size(59, 17);
            this.EnableEventAndReportParamCheckbox.TabIndex = 0;
            this.EnableEventAndReportParamCheckbox.Text = "Enable";
            this.EnableEventAndReportParamCheckbox.UseVisualStyleBackColor = true;
            this.EnableEventAndReportParamCheckbox.CheckedChanged += new System.EventHandler(this.EnableEventAndReportParamCheckbox_CheckedChanged_1);
            // 
            // sendConfigButton
            // 
            this.sendConfigButton.Location = new System.Drawing.Point(12, 400);
            this.sendConfigButton.Name = "sendConfigButton";
            this.sendConfigButton.Size = new System.Drawing.Size(75, 23);
            this.sendConfigButton.TabIndex = 4;
            this.sendConfigButton.Text = "Send";
            this.sendConfigButton.UseVisualStyleBackColor = true;
            this.sendConfigButton.Click += new System.EventHandler(this.sendConfigButton_Click);
            // 
            // ResetToFactorycheckBox
            // 
            this.ResetToFactorycheckBox.AutoSize = true;
            this.ResetToFactorycheckBox.Location = new System.Drawing.Point(13, 13);
            this.ResetToFactorycheckBox.Name = "ResetToFactorycheckBox";
            this.ResetToFactorycheckBox.Size = new System.Drawing.Size(145, 17);
            this.ResetToFactorycheckBox.TabIndex = 5;
            this.ResetToFactorycheckBox.Text = "Reset To Factory Default";
            this.ResetToFactorycheckBox.UseVisualStyleBackColor = true;
            // 
            // SetReaderConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 433);
            this.Controls.Add(this.ResetToFactorycheckBox);
            this.Controls.Add(this.sendConfigButton);
            this.Controls.Add(this.SetReaderConfTabControl);
            this.Name = "SetReaderConfig";
            this.Text = "SetReaderConfig";
            this.Load += new System.EventHandler(this.SetReaderConfig_Load);
            this.ValidationcontextMenuStrip.ResumeLayout(false);
            this.SetReaderConfTabControl.ResumeLayout(false);
            this.ReaderEventNotificationTabPage.ResumeLayout(false);
            this.ReaderEventNotificationTabPage.PerformLayout();
            this.AntennaPropTabPage.ResumeLayout(false);
            this.AntennaPropTabPage.PerformLayout();
            this.AntennaConfigTabPage.ResumeLayout(false);
            this.AntennaConfigTabPage.PerformLayout();
            this.ROReportSpecTabPage.ResumeLayout(false);
            this.ROReportSpecTabPage.PerformLayout();
            this.AccessReportSpecTabPage.ResumeLayout(false);
            this.AccessReportSpecTabPage.PerformLayout();
            this.KeepAliveSpecTabPage.ResumeLayout(false);
            this.KeepAliveSpecTabPage.PerformLayout();
            this.GPOWriteDataParamTabPage.ResumeLayout(false);
            this.GPOWriteDataParamTabPage.PerformLayout();
            this.GPIPortCurrentStateParamTabPage.ResumeLayout(false);
            this.GPIPortCurrentStateParamTabPage.PerformLayout();
            this.EventAndReportParamTabPage.ResumeLayout(false);
            this.EventAndReportParamTabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Functions
        /// <summary>
        /// Remains null until Send is clicked; each click replaces it with a newly built message.
        /// </summary>
        private LLRP.MSG_SET_READER_CONFIG msg;

        /// <summary>
        /// Make a constructor
        /// </summary>
        public SetReaderConfig()
        {
            // Controls must exist before anything else touches them. The parameter objects are
            // created here but only bound to grids in Load, once the reader's port counts can be
            // read.
            InitializeComponent();
            // Make attribute objects
            Param = new SetReaderConfigParam();
            keepaliveParams = new SetReaderConfig_Keepalive_Param();
            ROReportParams = new SetReaderConfig_ROReport_Param();
            AccessReportParams = new SetReaderConfig_AccessReportSpec_Param();
            EventAndReportParams = new SetReaderConfig_EventandReport_Param();
            GPOWriteParams = new SetReaderConfig_GPOWriteData_Param();
            GPIPortParams = new SetReaderConfig_GPIPortCurrentState_Param();
            AntennaPropertiesParams = new SetReaderConfig_AntennaProperties();
        }

        /// <summary>
        /// Form is loaded
        /// </summary>
        private void SetReaderConfig_Load(object sender, EventArgs e)
        {
            // Binding the object lets the grid edit its properties directly, so whatever the user
            // changes is already in Param by the time Send reads it.
            ReaderEventNotificationPropertyGrid.SelectedObject = Param;

            KeepaliveSpecPropertyGrip.SelectedObject = keepaliveParams;

            ROReportSpecPropertyGrid.SelectedObject = ROReportParams;

            AccessReportSpecPropertygrid.SelectedObject = AccessReportParams;

            EventAndReportPropertygrid.SelectedObject = EventAndReportParams;

            // With no GPO ports the section is unchecked and its grid disabled; Send then skips
            // GPOWriteData altogether.
            if (Form1.SelectedReader.NumGPO == 0)
            {
                // Unchecking also raises CheckedChanged, which disables the grid by itself; the
                // next line sets the same state directly.
                EnableGPOWriteDataCheckbox.Checked = false;
                GPOWriteDataPropertygrid.Enabled = false;
            }
            else
            {
                // Properties are added before SelectedObject is assigned so the grid shows them
                // when it binds. For example, NumGPO = 2 adds PortNumber1, GPOData1, PortNumber2
                // and GPOData2, each pair tagged with the text "GPO Port 1" or "GPO Port 2".
                for (int i = 1; i <= Form1.SelectedReader.NumGPO; i++)
                {
                    GPOWriteParams.PublicProperties.Add(new myProperty("PortNumber" + i, "GPO Port " + i));
                    GPOWriteParams.PublicProperties.Add(new myProperty("GPOData" + i, "GPO Port " + i));
                }
            }

            GPOWriteDataPropertygrid.SelectedObject = GPOWriteParams;

            // Handled the same way as GPO: with zero inputs the section is unchecked and disabled,
            // and nothing is added to the object.
            if (Form1.SelectedReader.NumGPI == 0)
            {
                EnableGPIPortCurrentStateCheckbox.Checked = false;
                GPIPortPropertygrid.Enabled = false;
            }
            else
            {
                // Adds Port1 to PortN, so index k in GPIPortParams.States matches the property
                // named Port k.
                for (int i = 1; i <= Form1.SelectedReader.NumGPI; i++)
                {
                    GPIPortParams.PublicProperties.Add(new myProperty("Port" + i, "Enable GPI Port " + i));
                }
            }

            GPIPortPropertygrid.SelectedObject = GPIPortParams;

            // There is no zero check here; if maxAntenna is 0 the loop adds nothing and the grid
            // shows no antenna properties.
            for (int i = 1; i <= Form1.SelectedReader.maxAntenna; i++)
            {
                AntennaPropertiesParams.PublicProperties.Add(new myProperty("Gain" + i, "Antenna " + i));
                AntennaPropertiesParams.PublicProperties.Add(new myProperty("Connected" + i, "Antenna " + i));
            }
            AntennaPropertiesPropertyGrid.SelectedObject = AntennaPropertiesParams;
        }

        /// <summary>
        /// The grid's Enabled state mirrors the checkbox, so the user cannot edit a section that
        /// Send will skip. The other CheckedChanged handlers below follow the same pattern.
        /// </summary>
        private void EnableReaderEventNotificationCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (EnableReaderEventNotificationCheckBox.Checked)
            {
                ReaderEventNotificationPropertyGrid.Enabled = true;
            }
            else
            {
                ReaderEventNotificationPropertyGrid.Enabled = false;
            }
        }

        /// <summary>
        /// A new message is built on each click. Sections whose checkbox is cleared are left unset
        /// on the message and are not sent.
        /// </summary>
        private void sendConfigButton_Click(object sender, EventArgs e)
        {
            //MSG_SET_READER_CONFIG

            msg = new LLRP.MSG_SET_READER_CONFIG();
            if (EnableReaderEventNotificationCheckBox.Checked)
            {// Only send it is enabled
                // i counts the states collected in List, and j is the write position used when
                // copying them into the array. The array is sized only after every check, so its
                // length matches exactly the number of states that were specified.
                int i = 0;
                int j = 0;
                // Collects states in the order they are checked below. For example, if only
                // AntennaEvent and GPIEvent are specified, i = 2 and the array holds the antenna
                // state first, then the GPI state.
                System.Collections.ArrayList List = new System.Collections.ArrayList();
                msg.ReaderEventNotificationSpec = new LLRP.PARAM_ReaderEventNotificationSpec();
                // Each block below applies the same tri-state rule: NotSpecified leaves the event
                // out, Enable sends NotificationState true, and any other value sends false.
                if (Param.AISpecDetailedEndEvent != SetReaderConfigParam.validation.NotSpecified)
                {// Contain the parameter
                    i++;
                    LLRP.PARAM_EventNotificationState tmp = new LLRP.PARAM_EventNotificationState();
                    tmp.EventType = LLRP.ENUM_NotificationEventType.AISpecDetailedEndEvent;
                    if (Param.AISpecDetailedEndEvent == SetReaderConfigParam.validation.Enable)
                        tmp.NotificationState = true;
                    else
                        tmp.NotificationState = false;
                    List.Add(tmp);
                }
                if (Param.AISpecEndEvent != SetReaderConfigParam.validation.NotSpecified)
                {// Contain the parameter
                    i++;
                    LLRP.PARAM_EventNotificationState tmp = new LLRP.PARAM_EventNotificationState();
                    tmp.EventType = LLRP.ENUM_NotificationEventType.AISpecEndEvent;
                    if (Param.AISpecEndEvent == SetReaderConfigParam.validation.Enable)
                        tmp.NotificationState = true;
                    else
                        tmp.NotificationState = false;
                    List.Add(tmp);
                }
                if (Param.AntennaEvent != SetReaderConfigParam.validation.NotSpecified)
                {// Contain the parameter
                    i++;
                    LLRP.PARAM_EventNotificationState tmp = new LLRP.PARAM_EventNotificationState();
                    tmp.EventType = LLRP.ENUM_NotificationEventType.AntennaEvent;
                    if (Param.AntennaEvent == SetReaderConfigParam.validation.Enable)
                        tmp.NotificationState = true;
                    else
                        tmp.NotificationState = false;
                    List.Add(tmp);
                }
                if (Param.BufferFill != SetReaderConfigParam.validation.NotSpecified)
                {// Contain the parameter
                    i++;
                    LLRP.PARAM_EventNotificationState tmp = new LLRP.PARAM_EventNotificationState();
                    tmp.EventType = LLRP.ENUM_NotificationEventType.BufferFill;
                    if (Param.BufferFill == SetReaderConfigParam.validation.Enable)
                        tmp.NotificationState = true;
                    else
                        tmp.NotificationState = false;
                    List.Add(tmp);
                }
                if (Param.GPIEvent != SetReaderConfigParam.validation.NotSpecified)
                {// Contain the parameter
                    i++;
                    LLRP.PARAM_EventNotificationState tmp = new LLRP.PARAM_EventNotificationState();
                    tmp.EventType = LLRP.ENUM_NotificationEventType.GPIEvent;
                    if (Param.GPIEvent == SetReaderConfigParam.validation.Enable)
                        tmp.NotificationState = true;
                    else
                        tmp.NotificationState = false;
                    List.Add(tmp);
                }
                // The grid's NextChannel property is mapped to the HopEvent notification type.
                if (Param.NextChannel != SetReaderConfigParam.validation.NotSpecified)
                {// Contain the parameter
                    i++;
                    LLRP.PARAM_EventNotificationState tmp = new LLRP.PARAM_EventNotificationState();
                    tmp.EventType = LLRP.ENUM_NotificationEventType.HopEvent;
                    if (Param.NextChannel == SetReaderConfigParam.validation.Enable)
                        tmp.NotificationState = true;
                    else
                        tmp.NotificationState = false;
                    List.Add(tmp);
                }
                if (Param.ReaderExceptionEvent != SetReaderConfigParam.validation.NotSpecified)
                {// Contain the parameter
                    i++;
                    LLRP.PARAM_EventNotificationState tmp = new LLRP.PARAM_EventNotificationState();
                    tmp.EventType = LLRP.ENUM_NotificationEventType.ReaderExceptionEvent;
                    if (Param.ReaderExceptionEvent == SetReaderConfigParam.validation.Enable)
                        tmp.NotificationState = true;
                    else
                        tmp.NotificationState = false;
                    List.Add(tmp);
                }
                if (Param.RFSurveyEvent != SetReaderConfigParam.validation.NotSpecified)
                {// Contain the parameter
                    i++;
                    LLRP.PARAM_EventNotificationState tmp = new LLRP.PARAM_EventNotificationState();
                    tmp.EventType = LLRP.ENUM_NotificationEventType.RFSurveyEvent;
                    if (Param.RFSurveyEvent == SetReaderConfigParam.validation.Enable)
                        tmp.NotificationState = true;
                    else
                        tmp.NotificationState = false;
                    List.Add(tmp);
                }
                if (Param.ROSpecEvent != SetReaderConfigParam.validation.NotSpecified)
                {// Contain the parameter
                    i++;
                    LLRP.PARAM_EventNotificationState tmp = new LLRP.PARAM_EventNotificationState();
                    tmp.EventType = LLRP.ENUM_NotificationEventType.ROSpecEvent;
                    if (Param.ROSpecEvent == SetReaderConfigParam.validation.Enable)
                        tmp.NotificationState = true;
                    else
                        tmp.NotificationState = false;
                    List.Add(tmp);
                }
                // If every event is NotSpecified, i is 0 and an empty array is attached, but the
                // spec object itself is still sent.
                msg.ReaderEventNotificationSpec.EventNotificationState = new LLRP.PARAM_EventNotificationState[i];
                foreach (LLRP.PARAM_EventNotificationState x in List)
                {
                    msg.ReaderEventNotificationSpec.EventNotificationState[j] = x;
                    j++;
                }

            }//EnableReaderEventNotificationCheckBox

            if (EnableKeepaliveSpecParameterCheckBox.Checked)
            {/*EnableKeepaliveSpecParameterCheckBox*/
                msg.KeepaliveSpec = new LLRP.PARAM_KeepaliveSpec();
                // Trigger type and period are copied as they stand, with no check between them.
                msg.KeepaliveSpec.KeepaliveTriggerType = keepaliveParams.KeepaliveType;
                msg.KeepaliveSpec.PeriodicTriggerValue = keepaliveParams.Period;
            }

            if (EnableROReportSpecCheckBox.Checked)
            {/*EnableROReportSpecCheckBox*/
                msg.ROReportSpec = new LLRP.PARAM_ROReportSpec( );
                msg.ROReportSpec.ROReportTrigger = ROReportParams.TriggerType;
                // The N count from the grid is narrowed to ushort to fit the message field.
                msg.ROReportSpec.N = (ushort)ROReportParams.N;

                // The content selector is always created when this section is enabled, and each
                // Enable flag from the grid is copied into it one to one.
                msg.ROReportSpec.TagReportContentSelector = new LLRP.PARAM_TagReportContentSelector();
                //TagReportContentSelector
                msg.ROReportSpec.TagReportContentSelector.EnableAccessSpecID = ROReportParams.EnableAccessSpecID;
                msg.ROReportSpec.TagReportContentSelector.EnableAntennaID = ROReportParams.EnableAntennaID;
                msg.ROReportSpec.TagReportContentSelector.EnableChannelIndex = ROReportParams.EnableChannelIndex;
                msg.ROReportSpec.TagReportContentSelector.EnableFirstSeenTimestamp = ROReportParams.EnableFirstSeenTimestamp;
                msg.ROReportSpec.TagReportContentSelector.EnableInventoryParameterSpecID = ROReportParams.EnableInventoryParameterSpecID;
                msg.ROReportSpec.TagReportContentSelector.EnableLastSeenTimestamp = ROReportParams.EnableLastSeenTimestamp;
                msg.ROReportSpec.TagReportContentSelector.EnablePeakRSSI = ROReportParams.EnablePeakRSSI;
                msg.ROReportSpec.TagReportContentSelector.EnableROSpecID = ROReportParams.EnableROSpecID;
                msg.ROReportSpec.TagReportContentSelector.EnableSpecIndex = ROReportParams.EnableSpecIndex;
                msg.ROReportSpec.TagReportContentSelector.EnableTagSeenCount = ROReportParams.EnableTagSeenCount;
                
                // EPC MEMORY SELECTOR
                msg.ROReportSpec.TagReportContentSelector.AirProtocolEPCMemorySelector = new LLRP.UNION_AirProtocolEPCMemorySelector();
                if ( ROReportParams.AirProtocolSpecificEPCMemorySelector == LLRP.ENUM_AirProtocols.EPCGlobalClass1Gen2 )
                {
                    LLRP.PARAM_C1G2EPCMemorySelector tmp = new LLRP.PARAM_C1G2EPCMemorySelector();
                    tmp.EnableCRC = ROReportParams.EnableCRC;
                    tmp.EnablePCBits = ROReportParams.EnablePCBits;
                    msg.ROReportSpec.TagReportContentSelector.AirProtocolEPCMemorySelector.Add(tmp);
                }
            }/*EnableROReportSpecCheckBox*/

            if (EnableAccessReportSpecCheckbox.Checked)
            {/*EnableAccessReportSpecCheckbox*/
                msg.AccessReportSpec = new LLRP.PARAM_AccessReportSpec();
                // Only the trigger is copied; no other access report fields are set.
                msg.AccessReportSpec.AccessReportTrigger = AccessReportParams.TriggerType;
            }/*EnableAccessReportSpecCheckbox*/
            
            if (EnableEventAndReportParamCheckbox.Checked)
            {/*EnableEventAndReportParamCheckbox*/
                msg.EventsAndReports = new LLRP.PARAM_EventsAndReports();
                // A single flag controls whether events and reports are held when the connection
                // is re-established.
                msg.EventsAndReports.HoldEventsAndReportsUponReconnect = EventAndReportParams.HoldEventAndReport; 
            }/*EnableEventAndReportParamCheckbox*/

            if (EnableGPOWriteDataCheckbox.Checked)
            {/*EnableGPOWriteDataCheckbox*/
                int i = 0;
                // The array is sized by the reader's NumGPO at send time, and grid index i+1 fills
                // slot i. For example, NumGPO = 2 reads PortNumber[1] and GPOData[1] into slot 0,
                // and PortNumber[2] and GPOData[2] into slot 1.
                msg.GPOWriteData = new LLRP.PARAM_GPOWriteData[Form1.SelectedReader.NumGPO];
                for (i = 0; i < Form1.SelectedReader.NumGPO; i++)
                {
                    msg.GPOWriteData[i] = new LLRP.PARAM_GPOWriteData();
                    msg.GPOWriteData[i].GPOPortNumber = GPOWriteParams.PortNumber[i+1];
                    msg.GPOWriteData[i].GPOData = GPOWriteParams.GPOData[i+1];
                }
            }/*EnableGPOWriteDataCheckbox*/

            if (EnableGPIPortCurrentStateCheckbox.Checked)
            {/*EnableGPIPortCurrentStateCheckbox*/
                int i = 0;
                msg.GPIPortCurrentState = new LLRP.PARAM_GPIPortCurrentState[Form1.SelectedReader.NumGPI];
                for (i = 0; i < Form1.SelectedReader.NumGPI; i++)
                {
                    msg.GPIPortCurrentState[i] = new LLRP.PARAM_GPIPortCurrentState();
                    // Config comes from the grid, but the port number is set from the loop
                    // position i+1, not from any user entry.
                    msg.GPIPortCurrentState[i].Config = GPIPortParams.States[i+1];
                    msg.GPIPortCurrentState[i].GPIPortNum = Convert.ToUInt16(i+1);
                }
            }/*EnableGPIPortCurrentStateCheckbox*/

            if (EnableAntennaPropertiesCheckbox.Checked)
            {/*EnableAntennaPropertiesCheckbox*/
                int i = 0;
                // One entry is built per antenna up to maxAntenna; the AntennaID is the loop
                // position i+1, and connected and gain are read from index i+1 of the grid object.
                msg.AntennaProperties = new LLRP.PARAM_AntennaProperties[Form1.SelectedReader.maxAntenna];
                for (i = 0; i < Form1.SelectedReader.maxAntenna; i++)
                {
                    msg.AntennaProperties[i] = new LLRP.PARAM_AntennaProperties();
                    msg.AntennaProperties[i].AntennaConnected = AntennaPropertiesParams.Enable[i+1];
                    msg.AntennaProperties[i].AntennaGain = AntennaPropertiesParams.Gain[i+1];
                    msg.AntennaProperties[i].AntennaID = Convert.ToUInt16(i+1);
                }
            }/*EnableAntennaPropertiesCheckbox*/

            // Copied whether or not any section is enabled, so a message with every section
            // unchecked can still carry the reset request.
            msg.ResetToFactoryDefault = ResetToFactorycheckBox.Checked;

            // Setting OK signals the caller that msg is ready. If the form is closed any other
            // way, DialogResult is not OK, and msg is null unless Send was clicked earlier.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void EnableKeepaliveSpecParameterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ( EnableKeepaliveSpecParameterCheckBox.Checked )
                KeepaliveSpecPropertyGrip.Enabled = true;
            else
                KeepaliveSpecPropertyGrip.Enabled = false;
        }

        private void EnableAccessReportSpecCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableAccessReportSpecCheckbox.Checked)
                AccessReportSpecPropertygrid.Enabled = true;
            else
                AccessReportSpecPropertygrid.Enabled = false;
        }

        private void EnableROReportSpecCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableROReportSpecCheckBox.Checked)
                ROReportSpecPropertyGrid.Enabled = true;
            else
                ROReportSpecPropertyGrid.Enabled = false;
        }

        private void EnableEventAndReportParamCheckbox_CheckedChanged_1(object sender, EventArgs e)
        {
            if (EnableEventAndReportParamCheckbox.Checked)
                EventAndReportPropertygrid.Enabled = true;
            else
                EventAndReportPropertygrid.Enabled = false;
        }

        private void EnableGPOWriteDataCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableGPOWriteDataCheckbox.Checked)
                GPOWriteDataPropertygrid.Enabled = true;
            else
                GPOWriteDataPropertygrid.Enabled = false;
        }

        /// <summary>
        /// A CheckBox toggles Checked, and raises CheckedChanged, before Click fires. With zero GPO
        /// ports, checking the box therefore first enables the grid, then this handler unchecks it,
        /// which disables the grid again, and shows an error.
        /// </summary>
        private void EnableGPOWriteDataCheckbox_Click(object sender, EventArgs e)
        {
            if (Form1.SelectedReader.NumGPO == 0)
            {
                EnableGPOWriteDataCheckbox.Checked = false;
                MessageBox.Show("Impossible to enable GPO Write Data Spec, this feature is not supported by the reader", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void EnableGPIPortCurrentStateCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableGPIPortCurrentStateCheckbox.Checked)
                GPIPortPropertygrid.Enabled = true;
            else
                GPIPortPropertygrid.Enabled = false;
        }

        /// <summary>
        /// Works the same way as the GPO Click handler, for a reader with no GPI ports.
        /// </summary>
        private void EnableGPIPortCurrentStateCheckbox_Click(object sender, EventArgs e)
        {
            if (Form1.SelectedReader.NumGPI == 0)
            {
                EnableGPIPortCurrentStateCheckbox.Checked = false;
                MessageBox.Show("Impossible to enable GPI config, this feature is not supported by the reader", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void EnableAntennaPropertiesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableAntennaPropertiesCheckbox.Checked)
                AntennaPropertiesPropertyGrid.Enabled = true;
            else
                AntennaPropertiesPropertyGrid.Enabled = false;
        }

        /// <summary>
        /// This only toggles the grid; Send reads nothing from this tab.
        /// </summary>
        private void EnableAntennaConfigurationcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableAntennaConfigurationcheckBox.Checked)
            {
                AntennaConfigurationPropertyGrid.Enabled = true;
            }
            else
                AntennaConfigurationPropertyGrid.Enabled = false;
        }

        /// <summary>
        /// Extract the message
        /// </summary>
        public LLRP.MSG_SET_READER_CONFIG SetConfigMessage
        {
            // Returns the message built by the most recent Send, or null if Send was never
            // clicked.
            get { return msg; }
        }

        #endregion
    }
}
