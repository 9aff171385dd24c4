// Small replacement for the third-party Balloon.NET tooltip, with the members the program calls:
// a small window at AnchorPoint showing the icon, the caption and the content, which closes by
// itself after Timeout milliseconds when EnableTimeout is set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Balloon.NET
{
	public class BalloonHelp : Form
	{
		public string Caption = "";
		public string Content = "";
		public Point AnchorPoint;
		public bool EnableTimeout;
		public int Timeout;

		public new void Show()
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Font = new Font(Font, FontStyle.Bold);
			label.Text = Caption;
			label.Location = new Point(40, 6);
			Label content = new Label();
			content.AutoSize = true;
			content.Text = Content;
			content.Location = new Point(40, 26);
			PictureBox picture = new PictureBox();
			picture.Image = Icon.ToBitmap();
			picture.SizeMode = PictureBoxSizeMode.Zoom;
			picture.Bounds = new Rectangle(6, 6, 24, 24);
			Controls.AddRange(new Control[] { label, content, picture });

			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			TopMost = true;
			BackColor = SystemColors.Info;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Padding = new Padding(0, 0, 8, 8);
			StartPosition = FormStartPosition.Manual;
			Location = AnchorPoint;
			if (EnableTimeout)
			{
				Timer timer = new Timer();
				timer.Interval = Timeout;
				timer.Tick += delegate { timer.Dispose(); Close(); };
				timer.Start();
			}
			base.Show();
		}
	}
}
