/*
 * Builds the serial-number window: a label, the text box whose text OKbutton_Click passes to the
 * check, and an OK button. The OK button sets no DialogResult, so a click, or Enter through
 * AcceptButton, only runs the handler, and the handler decides whether the form goes away. The
 * window opens centred on the screen.
 */
namespace BiosFlash
{
    partial class SerialKeyForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelSerialNumber;
        private System.Windows.Forms.TextBox SerialNumbertextBox;
        /// <summary>
        /// There is no CancelButton, so Escape does nothing here; the title bar is the other way to
        /// close the window.
        /// </summary>
        private System.Windows.Forms.Button OKbutton;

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
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.SerialNumbertextBox = new System.Windows.Forms.TextBox();
            this.OKbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Location = new System.Drawing.Point(12, 18);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(100, 14);
            this.labelSerialNumber.TabIndex = 0;
            this.labelSerialNumber.Text = "Serial Number :";
            // 
            // SerialNumbertextBox
            // 
            this.SerialNumbertextBox.Location = new System.Drawing.Point(120, 15);
            this.SerialNumbertextBox.Name = "SerialNumbertextBox";
            this.SerialNumbertextBox.Size = new System.Drawing.Size(220, 22);
            this.SerialNumbertextBox.TabIndex = 1;
            // 
            // OKbutton
            // 
            this.OKbutton.Location = new System.Drawing.Point(265, 50);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 2;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // SerialKeyForm
            // 
            this.AcceptButton = this.OKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 85);
            this.Controls.Add(this.labelSerialNumber);
            this.Controls.Add(this.SerialNumbertextBox);
            this.Controls.Add(this.OKbutton);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialKeyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Serial Number";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
