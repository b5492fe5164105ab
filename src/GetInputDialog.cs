/*
 * Shows a small input form with a label, a text box and OK and Cancel buttons, each returning its
 * own DialogResult. Callers set the label and read the typed text through the public members.
 * Enter in the text box acts as OK, and Escape acts as Cancel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BraviTix.Tools
{
public class GetInputDialog : Form
{
	private IContainer components;

	private Label GetInputDialog_Label;

	private Button Cancel_Button;

	private Button OK_Button;

	public TextBox TextBox_Input;

	private string g_sType = string.Empty;
	public GetInputDialog()
	{
		InitializeComponent();
	}

	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams createParams = base.CreateParams;
			// Adds class style 0x200 (CS_NOCLOSE), which disables the title-bar close button, so
			// the form closes only through OK or Cancel.
			createParams.ClassStyle |= 512;
			return createParams;
		}
	}

	public string SType
	{
		get
		{
			return g_sType;
		}
		set
		{
			g_sType = value;
		}
	}

	private void TextBox_Input_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Enter arrives as '\r'. Clicking OK closes a modal dialog with DialogResult.OK.
		if (e.KeyChar == '\r')
		{
			OK_Button.PerformClick();
		}
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(GetInputDialog));
		Cancel_Button = new System.Windows.Forms.Button();
		GetInputDialog_Label = new System.Windows.Forms.Label();
		OK_Button = new System.Windows.Forms.Button();
		TextBox_Input = new System.Windows.Forms.TextBox();
		SuspendLayout();
		Cancel_Button.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("Cancel_Button.BackgroundImage");
		Cancel_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		Cancel_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		Cancel_Button.ForeColor = System.Drawing.Color.FromArgb(0, 64, 128);
		Cancel_Button.Location = new System.Drawing.Point(191, 38);
		Cancel_Button.Name = "Cancel_Button";
		Cancel_Button.Size = new System.Drawing.Size(75, 23);
		Cancel_Button.TabIndex = 2;
		Cancel_Button.Text = "Cancel";
		Cancel_Button.UseVisualStyleBackColor = true;
		GetInputDialog_Label.AutoSize = true;
		GetInputDialog_Label.BackColor = System.Drawing.Color.Transparent;
		GetInputDialog_Label.ForeColor = System.Drawing.Color.FromArgb(0, 64, 128);
		GetInputDialog_Label.Location = new System.Drawing.Point(12, 15);
		GetInputDialog_Label.Name = "GetInputDialog_Label";
		GetInputDialog_Label.Size = new System.Drawing.Size(0, 13);
		GetInputDialog_Label.TabIndex = 3;
		OK_Button.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("OK_Button.BackgroundImage");
		OK_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
		OK_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		OK_Button.ForeColor = System.Drawing.Color.FromArgb(0, 64, 128);
		OK_Button.Location = new System.Drawing.Point(110, 38);
		OK_Button.Name = "OK_Button";
		OK_Button.Size = new System.Drawing.Size(75, 23);
		OK_Button.TabIndex = 7;
		OK_Button.Text = "OK";
		OK_Button.UseVisualStyleBackColor = true;
		TextBox_Input.Location = new System.Drawing.Point(65, 12);
		TextBox_Input.Name = "TextBox_Input";
		TextBox_Input.Size = new System.Drawing.Size(271, 20);
		TextBox_Input.TabIndex = 8;
		TextBox_Input.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBox_Input_KeyPress);
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackgroundImage = BraviTix.Tools.Properties.Resources.Default;
		BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		base.CancelButton = Cancel_Button;
		base.ClientSize = new System.Drawing.Size(377, 67);
		base.Controls.Add(TextBox_Input);
		base.Controls.Add(OK_Button);
		base.Controls.Add(GetInputDialog_Label);
		base.Controls.Add(Cancel_Button);
		base.DoubleBuffered = true;
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.Location = new System.Drawing.Point(200, 200);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "GetInputDialog";
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		ResumeLayout(false);
		PerformLayout();
	}

	public Label GetInputDialogLabel
	{
		get
		{
			return GetInputDialog_Label;
		}
		set
		{
			GetInputDialog_Label = value;
		}
	}

	public Button CancelButton2
	{
		get
		{
			return Cancel_Button;
		}
		set
		{
			Cancel_Button = value;
		}
	}

	public Button OKButton
	{
		get
		{
			return OK_Button;
		}
		set
		{
			OK_Button = value;
		}
	}
}
}
