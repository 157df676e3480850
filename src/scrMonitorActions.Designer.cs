namespace DuplicateLandeza
{
    partial class scrMonitorActions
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
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblOriginal = new System.Windows.Forms.Label();
            this.txtOriginal = new System.Windows.Forms.TextBox();
            this.lblDuplicate = new System.Windows.Forms.Label();
            this.txtDuplicate = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnKeep = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(330, 13);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "A new file duplicates a file that is already in a monitored folder.";
            // 
            // lblOriginal
            // 
            this.lblOriginal.AutoSize = true;
            this.lblOriginal.Location = new System.Drawing.Point(12, 41);
            this.lblOriginal.Name = "lblOriginal";
            this.lblOriginal.Size = new System.Drawing.Size(45, 13);
            this.lblOriginal.TabIndex = 1;
            this.lblOriginal.Text = "Original:";
            // 
            // txtOriginal
            // 
            this.txtOriginal.Location = new System.Drawing.Point(75, 38);
            this.txtOriginal.Name = "txtOriginal";
            this.txtOriginal.ReadOnly = true;
            this.txtOriginal.Size = new System.Drawing.Size(377, 20);
            this.txtOriginal.TabIndex = 2;
            // 
            // lblDuplicate
            // 
            this.lblDuplicate.AutoSize = true;
            this.lblDuplicate.Location = new System.Drawing.Point(12, 67);
            this.lblDuplicate.Name = "lblDuplicate";
            this.lblDuplicate.Size = new System.Drawing.Size(55, 13);
            this.lblDuplicate.TabIndex = 3;
            this.lblDuplicate.Text = "Duplicate:";
            // 
            // txtDuplicate
            // 
            this.txtDuplicate.Location = new System.Drawing.Point(75, 64);
            this.txtDuplicate.Name = "txtDuplicate";
            this.txtDuplicate.ReadOnly = true;
            this.txtDuplicate.Size = new System.Drawing.Size(377, 20);
            this.txtDuplicate.TabIndex = 4;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(266, 98);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(105, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete Duplicate";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnKeep
            // 
            this.btnKeep.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnKeep.Location = new System.Drawing.Point(377, 98);
            this.btnKeep.Name = "btnKeep";
            this.btnKeep.Size = new System.Drawing.Size(75, 23);
            this.btnKeep.TabIndex = 6;
            this.btnKeep.Text = "Keep";
            this.btnKeep.UseVisualStyleBackColor = true;
            // 
            // scrMonitorActions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnKeep;
            this.ClientSize = new System.Drawing.Size(464, 133);
            this.Controls.Add(this.btnKeep);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtDuplicate);
            this.Controls.Add(this.lblDuplicate);
            this.Controls.Add(this.txtOriginal);
            this.Controls.Add(this.lblOriginal);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "scrMonitorActions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Duplicate File Found";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblOriginal;
        private System.Windows.Forms.TextBox txtOriginal;
        private System.Windows.Forms.Label lblDuplicate;
        private System.Windows.Forms.TextBox txtDuplicate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnKeep;
    }
}
