using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wellalix.Tools
{
	/// <summary>
	/// Displays a label and a progress bar while work is in progress.
	/// </summary>
	public class StatusForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds designer-created components so Dispose can release them.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Label lblLabel;
		private System.Windows.Forms.ProgressBar progressBar;

		/// <summary>
		/// Constructs a new instance of <see cref="StatusForm"/>.
		/// </summary>
		public StatusForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Components is null when the designer created none.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always called so the form's own resources are released.
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			lblLabel = new Label();
			progressBar = new System.Windows.Forms.ProgressBar();
			SuspendLayout();

			// 
			// lblLabel
			// 
			lblLabel.Location = new Point(11, 8);
			lblLabel.Name = "lblLabel";
			lblLabel.Size = new Size(268, 15);
			lblLabel.TabIndex = 0;

			// 
			// progressBar
			// 
			progressBar.Location = new Point(12, 28);
			progressBar.Name = "progressBar";
			progressBar.Size = new Size(268, 23);
			progressBar.TabIndex = 1;

			// 
			// StatusForm
			// 
			ClientSize = new Size(292, 64);
			ControlBox = false;
			Controls.Add(progressBar);
			Controls.Add(lblLabel);
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			Name = "StatusForm";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "缓存中...";
			ResumeLayout(false);

		}

		/// <summary>
		/// Gets or sets the text on the label.
		/// </summary>
		/// <value>Label text.</value>
		public string Label
		{
			// Passes straight through to the label control.
			get
			{
				return lblLabel.Text;
			}
			set
			{
				lblLabel.Text = value;
			}
		}

		/// <summary>
		/// Gets or sets the maximum progress value.
		/// </summary>
		/// <value>Value.</value>
		public int Maximum
		{
			get
			{
				return progressBar.Maximum;
			}
			set
			{
				// Set Maximum before Value, since ProgressBar throws when Value exceeds Maximum.
				progressBar.Maximum = value;
			}
		}

		/// <summary>
		/// Current progress value.
		/// </summary>
		public int Value
		{
			get
			{
				return progressBar.Value;
			}
			set
			{
				// Throws if outside the bar's Minimum to Maximum range.
				progressBar.Value = value;
			}
		}
	}
}
