namespace BraviTix.Tools {
    partial class FontDialog2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button FontChange_Button;
        private System.Windows.Forms.Button FontRestore_Button;
        private System.Windows.Forms.Button FontSave_Button;
        private System.Windows.Forms.RadioButton Tile_RadioButton;
        private System.Windows.Forms.RadioButton View_RadioButton;
        private System.Windows.Forms.RadioButton WinClickPro_RadioButton;
        private System.Windows.Forms.Label ExampleText_Label;
        private System.Windows.Forms.Panel ExampleText_Panel;
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontDialog2));
            this.FontChange_Button = new System.Windows.Forms.Button();
            this.FontRestore_Button = new System.Windows.Forms.Button();
            this.FontSave_Button = new System.Windows.Forms.Button();
            this.Tile_RadioButton = new System.Windows.Forms.RadioButton();
            this.View_RadioButton = new System.Windows.Forms.RadioButton();
            this.WinClickPro_RadioButton = new System.Windows.Forms.RadioButton();
            this.ExampleText_Label = new System.Windows.Forms.Label();
            this.ExampleText_Panel = new System.Windows.Forms.Panel();
            this.ExampleText_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FontChange_Button
            // 
            this.FontChange_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FontChange_Button.BackgroundImage")));
            this.FontChange_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FontChange_Button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.FontChange_Button.Location = new System.Drawing.Point(288, 49);
            this.FontChange_Button.Name = "FontChange_Button";
            this.FontChange_Button.Size = new System.Drawing.Size(75, 23);
            this.FontChange_Button.TabIndex = 0;
            this.FontChange_Button.Text = "Change";
            this.FontChange_Button.UseVisualStyleBackColor = true;
            this.FontChange_Button.Click += new System.EventHandler(this.FontChange_Button_Click);
            // 
            // FontRestore_Button
            // 
            this.FontRestore_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FontRestore_Button.BackgroundImage")));
            this.FontRestore_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FontRestore_Button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.FontRestore_Button.Location = new System.Drawing.Point(288, 78);
            this.FontRestore_Button.Name = "FontRestore_Button";
            this.FontRestore_Button.Size = new System.Drawing.Size(75, 23);
            this.FontRestore_Button.TabIndex = 4;
            this.FontRestore_Button.Text = "Restore";
            this.FontRestore_Button.UseVisualStyleBackColor = true;
            this.FontRestore_Button.Click += new System.EventHandler(this.FontRestore_Button_Click);
            // 
            // FontSave_Button
            // 
            this.FontSave_Button.BackColor = System.Drawing.Color.Black;
            this.FontSave_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FontSave_Button.BackgroundImage")));
            this.FontSave_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.FontSave_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FontSave_Button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.FontSave_Button.Location = new System.Drawing.Point(149, 143);
            this.FontSave_Button.Name = "FontSave_Button";
            this.FontSave_Button.Size = new System.Drawing.Size(101, 30);
            this.FontSave_Button.TabIndex = 5;
            this.FontSave_Button.Text = "Save";
            this.FontSave_Button.UseVisualStyleBackColor = false;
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
            this.Tile_RadioButton.TabIndex = 6;
            this.Tile_RadioButton.TabStop = true;
            this.Tile_RadioButton.Text = "Current Tile";
            this.Tile_RadioButton.UseVisualStyleBackColor = false;
            this.Tile_RadioButton.Click += new System.EventHandler(this.Tile_RadioButton_Click);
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
            this.View_RadioButton.TabIndex = 7;
            this.View_RadioButton.Text = "Current View";
            this.View_RadioButton.UseVisualStyleBackColor = false;
            this.View_RadioButton.Click += new System.EventHandler(this.View_RadioButton_Click);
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
            this.WinClickPro_RadioButton.TabIndex = 8;
            this.WinClickPro_RadioButton.Text = "WinClickPro (All)";
            this.WinClickPro_RadioButton.UseVisualStyleBackColor = false;
            this.WinClickPro_RadioButton.Click += new System.EventHandler(this.WinClickPro_RadioButton_Click);
            // 
            // ExampleText_Label
            // 
            this.ExampleText_Label.BackColor = System.Drawing.Color.Transparent;
            this.ExampleText_Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ExampleText_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExampleText_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExampleText_Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.ExampleText_Label.Location = new System.Drawing.Point(0, 0);
            this.ExampleText_Label.Name = "ExampleText_Label";
            this.ExampleText_Label.Size = new System.Drawing.Size(220, 88);
            this.ExampleText_Label.TabIndex = 9;
            this.ExampleText_Label.Text = "Text Sample";
            this.ExampleText_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ExampleText_Panel
            // 
            this.ExampleText_Panel.BackColor = System.Drawing.Color.Transparent;
            this.ExampleText_Panel.Controls.Add(this.ExampleText_Label);
            this.ExampleText_Panel.Location = new System.Drawing.Point(51, 49);
            this.ExampleText_Panel.Name = "ExampleText_Panel";
            this.ExampleText_Panel.Size = new System.Drawing.Size(220, 88);
            this.ExampleText_Panel.TabIndex = 10;
            // 
            // FontDialog2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BraviTix.Tools.Properties.Resources.Default;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(413, 195);
            this.Controls.Add(this.WinClickPro_RadioButton);
            this.Controls.Add(this.View_RadioButton);
            this.Controls.Add(this.Tile_RadioButton);
            this.Controls.Add(this.FontSave_Button);
            this.Controls.Add(this.FontRestore_Button);
            this.Controls.Add(this.FontChange_Button);
            this.Controls.Add(this.ExampleText_Panel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FontDialog2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Font";
            this.ExampleText_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
