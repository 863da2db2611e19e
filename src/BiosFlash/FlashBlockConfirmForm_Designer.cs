/*
 * Builds the block dialog's controls: three check boxes in a group box, then OK, Cancel and
 * Default buttons below it. OK and Cancel carry DialogResult values, so a click on either closes
 * the modal dialog. They are also the form's AcceptButton and CancelButton, so Enter and Escape
 * act as them. Only OK and Default get click handlers, and FormClosing is wired so that any close
 * other than OK resets the result.
 */
namespace BiosFlash
{
    partial class FlashBlockConfirmForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxFlashBlock;
        /// <summary>
        /// The check box texts "Boot Block", "DMI/ESCD Block" and "Main Block" are how the tests
        /// find these boxes, so renaming a text breaks them.
        /// </summary>
        private System.Windows.Forms.CheckBox BootBlockcheckBox;
        private System.Windows.Forms.CheckBox DMIESCDBlockcheckBox;
        private System.Windows.Forms.CheckBox MainBlockcheckBox;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Button Cancelbutton;
        private System.Windows.Forms.Button Defaultbutton;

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
            this.groupBoxFlashBlock = new System.Windows.Forms.GroupBox();
            this.BootBlockcheckBox = new System.Windows.Forms.CheckBox();
            this.DMIESCDBlockcheckBox = new System.Windows.Forms.CheckBox();
            this.MainBlockcheckBox = new System.Windows.Forms.CheckBox();
            this.OKbutton = new System.Windows.Forms.Button();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.Defaultbutton = new System.Windows.Forms.Button();
            this.groupBoxFlashBlock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFlashBlock
            // 
            this.groupBoxFlashBlock.Controls.Add(this.BootBlockcheckBox);
            this.groupBoxFlashBlock.Controls.Add(this.DMIESCDBlockcheckBox);
            this.groupBoxFlashBlock.Controls.Add(this.MainBlockcheckBox);
            this.groupBoxFlashBlock.Location = new System.Drawing.Point(12, 12);
            this.groupBoxFlashBlock.Name = "groupBoxFlashBlock";
            this.groupBoxFlashBlock.Size = new System.Drawing.Size(250, 105);
            this.groupBoxFlashBlock.TabIndex = 0;
            this.groupBoxFlashBlock.TabStop = false;
            this.groupBoxFlashBlock.Text = "Flash Block";
            // 
            // BootBlockcheckBox
            // 
            this.BootBlockcheckBox.AutoSize = true;
            this.BootBlockcheckBox.Location = new System.Drawing.Point(15, 22);
            this.BootBlockcheckBox.Name = "BootBlockcheckBox";
            this.BootBlockcheckBox.Size = new System.Drawing.Size(90, 18);
            this.BootBlockcheckBox.TabIndex = 0;
            this.BootBlockcheckBox.Text = "Boot Block";
            this.BootBlockcheckBox.UseVisualStyleBackColor = true;
            // 
            // DMIESCDBlockcheckBox
            // 
            this.DMIESCDBlockcheckBox.AutoSize = true;
            this.DMIESCDBlockcheckBox.Location = new System.Drawing.Point(15, 48);
            this.DMIESCDBlockcheckBox.Name = "DMIESCDBlockcheckBox";
            this.DMIESCDBlockcheckBox.Size = new System.Drawing.Size(125, 18);
            this.DMIESCDBlockcheckBox.TabIndex = 1;
            this.DMIESCDBlockcheckBox.Text = "DMI/ESCD Block";
            this.DMIESCDBlockcheckBox.UseVisualStyleBackColor = true;
            // 
            // MainBlockcheckBox
            // 
            this.MainBlockcheckBox.AutoSize = true;
            this.MainBlockcheckBox.Location = new System.Drawing.Point(15, 74);
            this.MainBlockcheckBox.Name = "MainBlockcheckBox";
            this.MainBlockcheckBox.Size = new System.Drawing.Size(90, 18);
            this.MainBlockcheckBox.TabIndex = 2;
            this.MainBlockcheckBox.Text = "Main Block";
            this.MainBlockcheckBox.UseVisualStyleBackColor = true;
            // 
            // OKbutton
            // 
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbutton.Location = new System.Drawing.Point(12, 127);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 1;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbutton.Location = new System.Drawing.Point(99, 127);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.Cancelbutton.TabIndex = 2;
            this.Cancelbutton.Text = "Cancel";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            // 
            // Defaultbutton
            // 
            this.Defaultbutton.Location = new System.Drawing.Point(187, 127);
            this.Defaultbutton.Name = "Defaultbutton";
            this.Defaultbutton.Size = new System.Drawing.Size(75, 23);
            this.Defaultbutton.TabIndex = 3;
            this.Defaultbutton.Text = "Default";
            this.Defaultbutton.UseVisualStyleBackColor = true;
            this.Defaultbutton.Click += new System.EventHandler(this.Defaultbutton_Click);
            // 
            // FlashBlockConfirmForm
            // 
            this.AcceptButton = this.OKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbutton;
            this.ClientSize = new System.Drawing.Size(274, 162);
            this.Controls.Add(this.groupBoxFlashBlock);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.Defaultbutton);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlashBlockConfirmForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Flash Block";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FlashBlockConfirmForm_FormClosing);
            this.groupBoxFlashBlock.ResumeLayout(false);
            this.groupBoxFlashBlock.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
