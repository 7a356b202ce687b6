/*
 * Displays a topmost white tool window holding an icon and message text, kept out of the taskbar.
 * Callers fill it through SetIcon and SetMessage. On Load the form moves itself to the
 * bottom-right corner of the primary screen's working area and enables a 3000 ms timer, whose
 * first tick closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

public sealed class NotificationPopup : FormBase
{
	private System.Windows.Forms.Label lblProcessing;
	private System.Windows.Forms.Timer timeClose;
	private System.Windows.Forms.PictureBox picture;
	private System.ComponentModel.IContainer components;

	public NotificationPopup() : base(true)
	{
		InitializeComponent();
	}
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	private void formLoading_Load(object sender, System.EventArgs e)
	{
		int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
		int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
		// For example, a 300-wide form on a 1920-wide working area gets Left 1620.
		this.Left = screenWidth - this.Width;
		this.Top = screenHeight - this.Height;

		timeClose.Enabled = true;
	}

	public void SetIcon(Bitmap picture)
	{
		this.picture.Image = picture;
	}

	public void SetMessage(string message)
	{
		this.lblProcessing.Text = message;
	}

	private void timeClose_Tick(object sender, System.EventArgs e)
	{
		this.Close();
	}

	#region Windows 폼 디자이너에서 생성한 코드
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.timeClose = new System.Windows.Forms.Timer(this.components);
		this.lblProcessing = new System.Windows.Forms.Label();
		this.picture = new System.Windows.Forms.PictureBox();
		((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
		this.SuspendLayout();
		// 
		// timeClose
		// 
		this.timeClose.Interval = 3000;
		this.timeClose.Tick += new System.EventHandler(this.timeClose_Tick);
		// 
		// lblProcessing
		// 
		this.lblProcessing.Location = new System.Drawing.Point(75, 5);
		this.lblProcessing.Name = StringTable.ains(1114752636);
		this.lblProcessing.Size = new System.Drawing.Size(206, 70);
		this.lblProcessing.TabIndex = 0;
		// 
		// picture
		// 
		this.picture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.picture.Location = new System.Drawing.Point(2, 5);
		this.picture.Name = StringTable.ains(1114678124);
		this.picture.Size = new System.Drawing.Size(67, 70);
		this.picture.TabIndex = 1;
		this.picture.TabStop = false;
		// 
		// NotificationPopup
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(283, 74);
		this.Controls.Add(this.picture);
		this.Controls.Add(this.lblProcessing);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.Name = StringTable.ains(1114752618);
		this.ShowInTaskbar = false;
		this.Text = StringTable.ains(1114752541);
		this.TopMost = true;
		this.Load += new System.EventHandler(this.formLoading_Load);
		((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
}
