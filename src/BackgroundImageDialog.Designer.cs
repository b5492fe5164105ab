using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BraviTix.Tools
{
    partial class BackgroundImageDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackgroundImageDialog));
            this.BackgroundImageChange_Button = new System.Windows.Forms.Button();
            this.BackgroundImage_PictureBox = new System.Windows.Forms.PictureBox();
            this.BackgroundImageRemove_Button = new System.Windows.Forms.Button();
            this.BackgroundImageRestore_Button = new System.Windows.Forms.Button();
            this.BackgroundImageSave_Button = new System.Windows.Forms.Button();
            this.WinClickPro_RadioButton = new System.Windows.Forms.RadioButton();
            this.View_RadioButton = new System.Windows.Forms.RadioButton();
            this.Tile_RadioButton = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.BackgroundImage_PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // BackgroundImageChange_Button
            // 
            this.BackgroundImageChange_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BackgroundImageChange_Button.BackgroundImage")));
            this.BackgroundImageChange_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundImageChange_Button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.BackgroundImageChange_Button.Location = new System.Drawing.Point(212, 49);
            this.BackgroundImageChange_Button.Name = "BackgroundImageChange_Button";
            this.BackgroundImageChange_Button.Size = new System.Drawing.Size(75, 23);
            this.BackgroundImageChange_Button.TabIndex = 0;
            this.BackgroundImageChange_Button.Text = "Change";
            this.BackgroundImageChange_Button.UseVisualStyleBackColor = true;
            this.BackgroundImageChange_Button.Click += new System.EventHandler(this.BackgroundImageChange_Button_Click);
            // 
            // BackgroundImage_PictureBox
            // 
            this.BackgroundImage_PictureBox.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage_PictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BackgroundImage_PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BackgroundImage_PictureBox.Location = new System.Drawing.Point(100, 49);
            this.BackgroundImage_PictureBox.Name = "BackgroundImage_PictureBox";
            this.BackgroundImage_PictureBox.Size = new System.Drawing.Size(91, 81);
            this.BackgroundImage_PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.BackgroundImage_PictureBox.TabIndex = 2;
            this.BackgroundImage_PictureBox.TabStop = false;
            // 
            // BackgroundImageRemove_Button
            // 
            this.BackgroundImageRemove_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BackgroundImageRemove_Button.BackgroundImage")));
            this.BackgroundImageRemove_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundImageRemove_Button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.BackgroundImageRemove_Button.Location = new System.Drawing.Point(212, 78);
            this.BackgroundImageRemove_Button.Name = "BackgroundImageRemove_Button";
            this.BackgroundImageRemove_Button.Size = new System.Drawing.Size(75, 23);
            this.BackgroundImageRemove_Button.TabIndex = 3;
            this.BackgroundImageRemove_Button.Text = "Remove";
            this.BackgroundImageRemove_Button.UseVisualStyleBackColor = true;
            this.BackgroundImageRemove_Button.Click += new System.EventHandler(this.BackgroundImageRemove_Button_Click);
            // 
            // BackgroundImageRestore_Button
            // 
            this.BackgroundImageRestore_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BackgroundImageRestore_Button.BackgroundImage")));
            this.BackgroundImageRestore_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundImageRestore_Button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.BackgroundImageRestore_Button.Location = new System.Drawing.Point(212, 107);
            this.BackgroundImageRestore_Button.Name = "BackgroundImageRestore_Button";
            this.BackgroundImageRestore_Button.Size = new System.Drawing.Size(75, 23);
            this.BackgroundImageRestore_Button.TabIndex = 4;
            this.BackgroundImageRestore_Button.Text = "Restore";
            this.BackgroundImageRestore_Button.UseVisualStyleBackColor = true;
            this.BackgroundImageRestore_Button.Click += new System.EventHandler(this.BackgroundImageRestore_Button_Click);
            // 
            // BackgroundImageSave_Button
            // 
            this.BackgroundImageSave_Button.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageSave_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BackgroundImageSave_Button.BackgroundImage")));
            this.BackgroundImageSave_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BackgroundImageSave_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundImageSave_Button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.BackgroundImageSave_Button.Location = new System.Drawing.Point(149, 143);
            this.BackgroundImageSave_Button.Name = "BackgroundImageSave_Button";
            this.BackgroundImageSave_Button.Size = new System.Drawing.Size(101, 30);
            this.BackgroundImageSave_Button.TabIndex = 5;
            this.BackgroundImageSave_Button.Text = "Save";
            this.BackgroundImageSave_Button.UseVisualStyleBackColor = false;
            // 
            // WinClickPro_RadioButton
            // 
            this.WinClickPro_RadioButton.AutoSize = true;
            this.WinClickPro_RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.WinClickPro_RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WinClickPro_RadioButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.WinClickPro_RadioButton.Location = new System.Drawing.Point(277, 26);
            this.WinClickPro_RadioButton.Name = "WinClickPro_RadioButton";
            this.WinClickPro_RadioButton.Size = new System.Drawing.Size(120, 17);
            this.WinClickPro_RadioButton.TabIndex = 11;
            this.WinClickPro_RadioButton.Text = "WinClickPro (All)";
            this.WinClickPro_RadioButton.UseVisualStyleBackColor = false;
            this.WinClickPro_RadioButton.Click += new System.EventHandler(this.WinClickPro_RadioButton_Click);
            // 
            // View_RadioButton
            // 
            this.View_RadioButton.AutoSize = true;
            this.View_RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.View_RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.View_RadioButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.View_RadioButton.Location = new System.Drawing.Point(149, 26);
            this.View_RadioButton.Name = "View_RadioButton";
            this.View_RadioButton.Size = new System.Drawing.Size(97, 17);
            this.View_RadioButton.TabIndex = 10;
            this.View_RadioButton.Text = "Current View";
            this.View_RadioButton.UseVisualStyleBackColor = false;
            this.View_RadioButton.Click += new System.EventHandler(this.View_RadioButton_Click);
            // 
            // Tile_RadioButton
            // 
            this.Tile_RadioButton.AutoSize = true;
            this.Tile_RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.Tile_RadioButton.Checked = true;
            this.Tile_RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tile_RadioButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.Tile_RadioButton.Location = new System.Drawing.Point(37, 26);
            this.Tile_RadioButton.Name = "Tile_RadioButton";
            this.Tile_RadioButton.Size = new System.Drawing.Size(91, 17);
            this.Tile_RadioButton.TabIndex = 9;
            this.Tile_RadioButton.TabStop = true;
            this.Tile_RadioButton.Text = "Current Tile";
            this.Tile_RadioButton.UseVisualStyleBackColor = false;
            this.Tile_RadioButton.Click += new System.EventHandler(this.Tile_RadioButton_Click);
            // 
            // BackgroundImageDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BraviTix.Tools.Properties.Resources.Default;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(413, 195);
            this.Controls.Add(this.WinClickPro_RadioButton);
            this.Controls.Add(this.View_RadioButton);
            this.Controls.Add(this.Tile_RadioButton);
            this.Controls.Add(this.BackgroundImageSave_Button);
            this.Controls.Add(this.BackgroundImageRestore_Button);
            this.Controls.Add(this.BackgroundImageRemove_Button);
            this.Controls.Add(this.BackgroundImage_PictureBox);
            this.Controls.Add(this.BackgroundImageChange_Button);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BackgroundImageDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Background Image";
            ((System.ComponentModel.ISupportInitialize)(this.BackgroundImage_PictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button BackgroundImageChange_Button;
        private PictureBox BackgroundImage_PictureBox;
        private Button BackgroundImageRemove_Button;
        private Button BackgroundImageRestore_Button;
        private Button BackgroundImageSave_Button;
        private RadioButton WinClickPro_RadioButton;
        private RadioButton View_RadioButton;
        private RadioButton Tile_RadioButton;
    }
}
