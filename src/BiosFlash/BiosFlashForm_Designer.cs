/*
 * Builds the BiosFlashForm window: a fixed dialog with no control box that holds the logo, the
 * BIOS information group, the update and backup rows with their progress bars, the history list
 * and the About and Exit buttons. It wires their Click, Load and FormClosing events to the
 * handlers in the other part of the class. Its sample texts are replaced at load.
 */
namespace BiosFlash
{
    partial class BiosFlashForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ContextMenuStrip treeview_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem modifyToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip listview_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem modifyToolStripMenuItem1;
        private System.Windows.Forms.GroupBox groupBoxHistoryRecord;
        /// <summary>
        /// Log written by AddListBoxItemAndScrollDown; UIInitialize clears its sample lines.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxHistoryRecord;
        private System.Windows.Forms.GroupBox groupBoxBiosInformation;
        private System.Windows.Forms.Label labelROMIDtext;
        private System.Windows.Forms.Label labelBuildDate;
        private System.Windows.Forms.Label labelBIOSVersion;
        private System.Windows.Forms.Label labelROMType;

        private System.Windows.Forms.Button ClearMsgBoxbutton;
        private System.Windows.Forms.Button Exitbutton;
        private System.Windows.Forms.Button Help_button;
        /// <summary>
        /// Labels despite their names; GetBiosInformation sets their text.
        /// </summary>
        private System.Windows.Forms.Label BuildDatetextBox;
        private System.Windows.Forms.Label BIOSVersiontextBox;
        private System.Windows.Forms.Label ROMIDtextBox;
        private System.Windows.Forms.Label ROMTypetextBox;
        
        private System.Windows.Forms.GroupBox groupBoxBiosFlash;
        private System.Windows.Forms.Label SaveFileAsFlashRomProgress_label;
        /// <summary>
        /// Captioned Save...; starts the backup.
        /// </summary>
        private System.Windows.Forms.Button LoadProgAndSave2Filebutton;
        /// <summary>
        /// Captioned Open...; starts the update.
        /// </summary>
        private System.Windows.Forms.Button SaveBinFileAsFlashRombutton;
        private System.Windows.Forms.Label labelLoadAndSave2File;
        private System.Windows.Forms.Label labelSaveAsFlashRom;
        /// <summary>
        /// Updated by DefWndProc from epf's progress messages.
        /// </summary>
        private System.Windows.Forms.ProgressBar LoadAndSave2FileprogressBar;
        private System.Windows.Forms.ProgressBar SaveAsFlashRomprogressBar;

        private System.Windows.Forms.PictureBox pictureBoxEBios;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label LoadAndSave2FileProgress_label;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list and context menus created with it in
            // InitializeComponent; base.Dispose disposes the form and its child controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BiosFlashForm));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.treeview_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listview_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxHistoryRecord = new System.Windows.Forms.GroupBox();
            this.ClearMsgBoxbutton = new System.Windows.Forms.Button();
            this.listBoxHistoryRecord = new System.Windows.Forms.ListBox();
            this.groupBoxBiosInformation = new System.Windows.Forms.GroupBox();
            this.pictureBoxEBios = new System.Windows.Forms.PictureBox();
            this.BuildDatetextBox = new System.Windows.Forms.Label();
            this.BIOSVersiontextBox = new System.Windows.Forms.Label();
            this.ROMIDtextBox = new System.Windows.Forms.Label();
            this.ROMTypetextBox = new System.Windows.Forms.Label();
            this.labelROMIDtext = new System.Windows.Forms.Label();
            this.labelBuildDate = new System.Windows.Forms.Label();
            this.labelBIOSVersion = new System.Windows.Forms.Label();
            this.labelROMType = new System.Windows.Forms.Label();
            this.Exitbutton = new System.Windows.Forms.Button();
            this.Help_button = new System.Windows.Forms.Button();
            this.groupBoxBiosFlash = new System.Windows.Forms.GroupBox();
            this.LoadAndSave2FileProgress_label = new System.Windows.Forms.Label();
            this.SaveFileAsFlashRomProgress_label = new System.Windows.Forms.Label();
            this.LoadProgAndSave2Filebutton = new System.Windows.Forms.Button();
            this.SaveBinFileAsFlashRombutton = new System.Windows.Forms.Button();
            this.labelLoadAndSave2File = new System.Windows.Forms.Label();
            this.labelSaveAsFlashRom = new System.Windows.Forms.Label();
            this.LoadAndSave2FileprogressBar = new System.Windows.Forms.ProgressBar();
            this.SaveAsFlashRomprogressBar = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.treeview_contextMenuStrip.SuspendLayout();
            this.listview_contextMenuStrip.SuspendLayout();
            this.groupBoxHistoryRecord.SuspendLayout();
            this.groupBoxBiosInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEBios)).BeginInit();
            this.groupBoxBiosFlash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "FolderClose.bmp");
            this.imageList.Images.SetKeyName(1, "folderop.ico");
            this.imageList.Images.SetKeyName(2, "Inactive.ico");
            this.imageList.Images.SetKeyName(3, "Active.ico");
            // 
            // treeview_contextMenuStrip
            // 
            this.treeview_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyToolStripMenuItem});
            this.treeview_contextMenuStrip.Name = "treeview_contextMenuStrip";
            this.treeview_contextMenuStrip.Size = new System.Drawing.Size(115, 26);
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.modifyToolStripMenuItem.Text = "Modify...";
            // 
            // listview_contextMenuStrip
            // 
            this.listview_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyToolStripMenuItem1});
            this.listview_contextMenuStrip.Name = "listview_contextMenuStrip";
            this.listview_contextMenuStrip.Size = new System.Drawing.Size(115, 26);
            // 
            // modifyToolStripMenuItem1
            // 
            this.modifyToolStripMenuItem1.Name = "modifyToolStripMenuItem1";
            this.modifyToolStripMenuItem1.Size = new System.Drawing.Size(114, 22);
            this.modifyToolStripMenuItem1.Text = "Modify...";
            // 
            // groupBoxHistoryRecord
            // 
            this.groupBoxHistoryRecord.Controls.Add(this.ClearMsgBoxbutton);
            this.groupBoxHistoryRecord.Controls.Add(this.listBoxHistoryRecord);
            this.groupBoxHistoryRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBoxHistoryRecord.Location = new System.Drawing.Point(13, 318);
            this.groupBoxHistoryRecord.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxHistoryRecord.Name = "groupBoxHistoryRecord";
            this.groupBoxHistoryRecord.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxHistoryRecord.Size = new System.Drawing.Size(514, 179);
            this.groupBoxHistoryRecord.TabIndex = 112;
            this.groupBoxHistoryRecord.TabStop = false;
            this.groupBoxHistoryRecord.Text = "History Record";
            // 
            // ClearMsgBoxbutton
            // 
            this.ClearMsgBoxbutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ClearMsgBoxbutton.Location = new System.Drawing.Point(423, 142);
            this.ClearMsgBoxbutton.Name = "ClearMsgBoxbutton";
            this.ClearMsgBoxbutton.Size = new System.Drawing.Size(75, 23);
            this.ClearMsgBoxbutton.TabIndex = 116;
            this.ClearMsgBoxbutton.Text = "Clear";
            this.ClearMsgBoxbutton.UseVisualStyleBackColor = true;
            this.ClearMsgBoxbutton.Click += new System.EventHandler(this.ClearMsgBoxbutton_Click);
            // 
            // listBoxHistoryRecord
            // 
            this.listBoxHistoryRecord.BackColor = System.Drawing.SystemColors.Window;
            this.listBoxHistoryRecord.Font = new System.Drawing.Font("Verdana", 9F);
            this.listBoxHistoryRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.listBoxHistoryRecord.FormattingEnabled = true;
            this.listBoxHistoryRecord.ItemHeight = 14;
            this.listBoxHistoryRecord.Items.AddRange(new object[] {
            "BIOS\'s binary file is loading now...",
            "BIOS\'s binary file is OK; file check sum :0x3a4b5f",
            "BIOS is Updating now..."});
            this.listBoxHistoryRecord.Location = new System.Drawing.Point(15, 34);
            this.listBoxHistoryRecord.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.listBoxHistoryRecord.Name = "listBoxHistoryRecord";
            this.listBoxHistoryRecord.ScrollAlwaysVisible = true;
            this.listBoxHistoryRecord.Size = new System.Drawing.Size(483, 102);
            this.listBoxHistoryRecord.TabIndex = 111;
            this.listBoxHistoryRecord.TabStop = false;
            // 
            // groupBoxBiosInformation
            // 
            this.groupBoxBiosInformation.Controls.Add(this.pictureBoxEBios);
            this.groupBoxBiosInformation.Controls.Add(this.BuildDatetextBox);
            this.groupBoxBiosInformation.Controls.Add(this.BIOSVersiontextBox);
            this.groupBoxBiosInformation.Controls.Add(this.ROMIDtextBox);
            this.groupBoxBiosInformation.Controls.Add(this.ROMTypetextBox);
            this.groupBoxBiosInformation.Controls.Add(this.labelROMIDtext);
            this.groupBoxBiosInformation.Controls.Add(this.labelBuildDate);
            this.groupBoxBiosInformation.Controls.Add(this.labelBIOSVersion);
            this.groupBoxBiosInformation.Controls.Add(this.labelROMType);
            this.groupBoxBiosInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBoxBiosInformation.Location = new System.Drawing.Point(14, 51);
            this.groupBoxBiosInformation.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxBiosInformation.Name = "groupBoxBiosInformation";
            this.groupBoxBiosInformation.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxBiosInformation.Size = new System.Drawing.Size(513, 155);
            this.groupBoxBiosInformation.TabIndex = 111;
            this.groupBoxBiosInformation.TabStop = false;
            this.groupBoxBiosInformation.Text = "BIOS Information";
            // 
            // pictureBoxEBios
            // 
            this.pictureBoxEBios.Image = global::BiosFlash.Properties.Resources.Embedded_BIOS_128x128;
            this.pictureBoxEBios.Location = new System.Drawing.Point(369, 33);
            this.pictureBoxEBios.Name = "pictureBoxEBios";
            this.pictureBoxEBios.Size = new System.Drawing.Size(128, 109);
            this.pictureBoxEBios.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxEBios.TabIndex = 71;
            this.pictureBoxEBios.TabStop = false;
            // 
            // BuildDatetextBox
            // 
            this.BuildDatetextBox.AutoSize = true;
            this.BuildDatetextBox.Location = new System.Drawing.Point(109, 115);
            this.BuildDatetextBox.Name = "BuildDatetextBox";
            this.BuildDatetextBox.Size = new System.Drawing.Size(81, 14);
            this.BuildDatetextBox.TabIndex = 70;
            this.BuildDatetextBox.Text = "11/28/2008";
            // 
            // BIOSVersiontextBox
            // 
            this.BIOSVersiontextBox.AutoSize = true;
            this.BIOSVersiontextBox.Location = new System.Drawing.Point(109, 86);
            this.BIOSVersiontextBox.Name = "BIOSVersiontextBox";
            this.BIOSVersiontextBox.Size = new System.Drawing.Size(43, 14);
            this.BIOSVersiontextBox.TabIndex = 69;
            this.BIOSVersiontextBox.Text = "V1.10";
            // 
            // ROMIDtextBox
            // 
            this.ROMIDtextBox.AutoSize = true;
            this.ROMIDtextBox.Location = new System.Drawing.Point(109, 60);
            this.ROMIDtextBox.Name = "ROMIDtextBox";
            this.ROMIDtextBox.Size = new System.Drawing.Size(146, 14);
            this.ROMIDtextBox.TabIndex = 68;
            this.ROMIDtextBox.Text = "SST 49LF004A/B /3.3V";
            // 
            // ROMTypetextBox
            // 
            this.ROMTypetextBox.AutoSize = true;
            this.ROMTypetextBox.Location = new System.Drawing.Point(110, 33);
            this.ROMTypetextBox.Name = "ROMTypetextBox";
            this.ROMTypetextBox.Size = new System.Drawing.Size(206, 14);
            this.ROMTypetextBox.TabIndex = 67;
            this.ROMTypetextBox.Text = "i855-W83627HF-6A69YAKEC-00";
            // 
            // labelROMIDtext
            // 
            this.labelROMIDtext.AutoSize = true;
            this.labelROMIDtext.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.labelROMIDtext.Location = new System.Drawing.Point(12, 60);
            this.labelROMIDtext.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelROMIDtext.Name = "labelROMIDtext";
            this.labelROMIDtext.Size = new System.Drawing.Size(78, 14);
            this.labelROMIDtext.TabIndex = 62;
            this.labelROMIDtext.Text = "ROM ID     :";
            this.labelROMIDtext.Click += new System.EventHandler(this.labelROMIDtext_Click);
            // 
            // labelBuildDate
            // 
            this.labelBuildDate.AutoSize = true;
            this.labelBuildDate.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.labelBuildDate.Location = new System.Drawing.Point(12, 115);
            this.labelBuildDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBuildDate.Name = "labelBuildDate";
            this.labelBuildDate.Size = new System.Drawing.Size(80, 14);
            this.labelBuildDate.TabIndex = 61;
            this.labelBuildDate.Text = "Build Date :";
            // 
            // labelBIOSVersion
            // 
            this.labelBIOSVersion.AutoSize = true;
            this.labelBIOSVersion.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.labelBIOSVersion.Location = new System.Drawing.Point(12, 86);
            this.labelBIOSVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBIOSVersion.Name = "labelBIOSVersion";
            this.labelBIOSVersion.Size = new System.Drawing.Size(79, 14);
            this.labelBIOSVersion.TabIndex = 60;
            this.labelBIOSVersion.Text = "Version     :";
            // 
            // labelROMType
            // 
            this.labelROMType.AutoSize = true;
            this.labelROMType.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.labelROMType.Location = new System.Drawing.Point(12, 33);
            this.labelROMType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelROMType.Name = "labelROMType";
            this.labelROMType.Size = new System.Drawing.Size(79, 14);
            this.labelROMType.TabIndex = 59;
            this.labelROMType.Text = "MB Model  :";
            // 
            // Exitbutton
            // 
            this.Exitbutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Exitbutton.Location = new System.Drawing.Point(452, 503);
            this.Exitbutton.Name = "Exitbutton";
            this.Exitbutton.Size = new System.Drawing.Size(75, 23);
            this.Exitbutton.TabIndex = 117;
            this.Exitbutton.Text = "Exit";
            this.Exitbutton.UseVisualStyleBackColor = true;
            this.Exitbutton.Click += new System.EventHandler(this.Exitbutton_Click);
            // 
            // Help_button
            // 
            this.Help_button.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Help_button.Location = new System.Drawing.Point(371, 503);
            this.Help_button.Name = "Help_button";
            this.Help_button.Size = new System.Drawing.Size(75, 23);
            this.Help_button.TabIndex = 118;
            this.Help_button.Text = "About...";
            this.Help_button.UseVisualStyleBackColor = true;
            this.Help_button.Click += new System.EventHandler(this.Help_button_Click);
            // 
            // groupBoxBiosFlash
            // 
            this.groupBoxBiosFlash.Controls.Add(this.LoadAndSave2FileProgress_label);
            this.groupBoxBiosFlash.Controls.Add(this.SaveFileAsFlashRomProgress_label);
            this.groupBoxBiosFlash.Controls.Add(this.LoadProgAndSave2Filebutton);
            this.groupBoxBiosFlash.Controls.Add(this.SaveBinFileAsFlashRombutton);
            this.groupBoxBiosFlash.Controls.Add(this.labelLoadAndSave2File);
            this.groupBoxBiosFlash.Controls.Add(this.labelSaveAsFlashRom);
            this.groupBoxBiosFlash.Controls.Add(this.LoadAndSave2FileprogressBar);
            this.groupBoxBiosFlash.Controls.Add(this.SaveAsFlashRomprogressBar);
            this.groupBoxBiosFlash.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBoxBiosFlash.Location = new System.Drawing.Point(14, 212);
            this.groupBoxBiosFlash.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxBiosFlash.Name = "groupBoxBiosFlash";
            this.groupBoxBiosFlash.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxBiosFlash.Size = new System.Drawing.Size(513, 100);
            this.groupBoxBiosFlash.TabIndex = 119;
            this.groupBoxBiosFlash.TabStop = false;
            this.groupBoxBiosFlash.Text = "BIOS Flash";
            // 
            // LoadAndSave2FileProgress_label
            // 
            this.LoadAndSave2FileProgress_label.AutoSize = true;
            this.LoadAndSave2FileProgress_label.BackColor = System.Drawing.Color.White;
            this.LoadAndSave2FileProgress_label.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.LoadAndSave2FileProgress_label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.LoadAndSave2FileProgress_label.Location = new System.Drawing.Point(238, 67);
            this.LoadAndSave2FileProgress_label.Name = "LoadAndSave2FileProgress_label";
            this.LoadAndSave2FileProgress_label.Size = new System.Drawing.Size(29, 13);
            this.LoadAndSave2FileProgress_label.TabIndex = 118;
            this.LoadAndSave2FileProgress_label.Text = "0%";
            this.LoadAndSave2FileProgress_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SaveFileAsFlashRomProgress_label
            // 
            this.SaveFileAsFlashRomProgress_label.AutoSize = true;
            this.SaveFileAsFlashRomProgress_label.BackColor = System.Drawing.Color.White;
            this.SaveFileAsFlashRomProgress_label.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.SaveFileAsFlashRomProgress_label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.SaveFileAsFlashRomProgress_label.Location = new System.Drawing.Point(238, 36);
            this.SaveFileAsFlashRomProgress_label.Name = "SaveFileAsFlashRomProgress_label";
            this.SaveFileAsFlashRomProgress_label.Size = new System.Drawing.Size(37, 13);
            this.SaveFileAsFlashRomProgress_label.TabIndex = 117;
            this.SaveFileAsFlashRomProgress_label.Text = "25%";
            this.SaveFileAsFlashRomProgress_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoadProgAndSave2Filebutton
            // 
            this.LoadProgAndSave2Filebutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LoadProgAndSave2Filebutton.Location = new System.Drawing.Point(422, 63);
            this.LoadProgAndSave2Filebutton.Name = "LoadProgAndSave2Filebutton";
            this.LoadProgAndSave2Filebutton.Size = new System.Drawing.Size(75, 23);
            this.LoadProgAndSave2Filebutton.TabIndex = 116;
            this.LoadProgAndSave2Filebutton.Text = "Save...";
            this.LoadProgAndSave2Filebutton.UseVisualStyleBackColor = true;
            this.LoadProgAndSave2Filebutton.Click += new System.EventHandler(this.LoadProgAndSave2Filebutton_Click);
            // 
            // SaveBinFileAsFlashRombutton
            // 
            this.SaveBinFileAsFlashRombutton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SaveBinFileAsFlashRombutton.Location = new System.Drawing.Point(422, 31);
            this.SaveBinFileAsFlashRombutton.Name = "SaveBinFileAsFlashRombutton";
            this.SaveBinFileAsFlashRombutton.Size = new System.Drawing.Size(75, 23);
            this.SaveBinFileAsFlashRombutton.TabIndex = 115;
            this.SaveBinFileAsFlashRombutton.Text = "Open...";
            this.SaveBinFileAsFlashRombutton.UseVisualStyleBackColor = true;
            this.SaveBinFileAsFlashRombutton.Click += new System.EventHandler(this.SaveBinFileAsFlashRombutton_Click);
            // 
            // labelLoadAndSave2File
            // 
            this.labelLoadAndSave2File.AutoSize = true;
            this.labelLoadAndSave2File.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.labelLoadAndSave2File.Location = new System.Drawing.Point(12, 67);
            this.labelLoadAndSave2File.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLoadAndSave2File.Name = "labelLoadAndSave2File";
            this.labelLoadAndSave2File.Size = new System.Drawing.Size(52, 14);
            this.labelLoadAndSave2File.TabIndex = 85;
            this.labelLoadAndSave2File.Text = "Backup";
            // 
            // labelSaveAsFlashRom
            // 
            this.labelSaveAsFlashRom.AutoSize = true;
            this.labelSaveAsFlashRom.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.labelSaveAsFlashRom.Location = new System.Drawing.Point(12, 35);
            this.labelSaveAsFlashRom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSaveAsFlashRom.Name = "labelSaveAsFlashRom";
            this.labelSaveAsFlashRom.Size = new System.Drawing.Size(53, 14);
            this.labelSaveAsFlashRom.TabIndex = 84;
            this.labelSaveAsFlashRom.Text = "Update";
            // 
            // LoadAndSave2FileprogressBar
            // 
            this.LoadAndSave2FileprogressBar.BackColor = System.Drawing.SystemColors.Window;
            this.LoadAndSave2FileprogressBar.Location = new System.Drawing.Point(94, 61);
            this.LoadAndSave2FileprogressBar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.LoadAndSave2FileprogressBar.Name = "LoadAndSave2FileprogressBar";
            this.LoadAndSave2FileprogressBar.Size = new System.Drawing.Size(316, 26);
            this.LoadAndSave2FileprogressBar.Step = 1;
            this.LoadAndSave2FileprogressBar.TabIndex = 83;
            // 
            // SaveAsFlashRomprogressBar
            // 
            this.SaveAsFlashRomprogressBar.BackColor = System.Drawing.SystemColors.Window;
            this.SaveAsFlashRomprogressBar.Location = new System.Drawing.Point(94, 29);
            this.SaveAsFlashRomprogressBar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SaveAsFlashRomprogressBar.Name = "SaveAsFlashRomprogressBar";
            this.SaveAsFlashRomprogressBar.Size = new System.Drawing.Size(316, 26);
            this.SaveAsFlashRomprogressBar.Step = 1;
            this.SaveAsFlashRomprogressBar.TabIndex = 82;
            this.SaveAsFlashRomprogressBar.Value = 25;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BiosFlash.Properties.Resources.Advantech_logo;
            this.pictureBox1.Location = new System.Drawing.Point(14, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(159, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 121;
            this.pictureBox1.TabStop = false;
            // 
            // BiosFlashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(542, 537);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxBiosInformation);
            this.Controls.Add(this.groupBoxBiosFlash);
            this.Controls.Add(this.groupBoxHistoryRecord);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Help_button);
            this.Controls.Add(this.Exitbutton);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BiosFlashForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BIOS Flash";
            this.Load += new System.EventHandler(this.BiosFlashForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BiosFlashForm_FormClosing);
            this.treeview_contextMenuStrip.ResumeLayout(false);
            this.listview_contextMenuStrip.ResumeLayout(false);
            this.groupBoxHistoryRecord.ResumeLayout(false);
            this.groupBoxBiosInformation.ResumeLayout(false);
            this.groupBoxBiosInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEBios)).EndInit();
            this.groupBoxBiosFlash.ResumeLayout(false);
            this.groupBoxBiosFlash.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
