/*
 * A modal dialog that asks for two whole numbers, a generation depth and a sibling width, which
 * the caller reads through Depth and SiblingWidth once ShowDialog returns. OK closes the dialog
 * from its click handler, and Cancel closes it through its own DialogResult and the form's
 * CancelButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Plagerizer
{
	public class GenerateFamily : System.Windows.Forms.Form
	{
		private System.Windows.Forms.NumericUpDown numericUpDown1Depth;
		private System.Windows.Forms.NumericUpDown numericUpDown2Width;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button1OK;
		private System.Windows.Forms.Button button2Cancel;
	
		/// <summary>
		/// The decimal control value is converted on each read. With no range or decimal places
		/// set, it stays a whole number within the NumericUpDown defaults of 0 to 100.
		/// </summary>
		public int Depth { get { return Convert.ToInt32(numericUpDown1Depth.Value); } }
		public int SiblingWidth { get { return Convert.ToInt32(numericUpDown2Width.Value); } }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public GenerateFamily()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.numericUpDown1Depth = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown2Width = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.button1OK = new System.Windows.Forms.Button();
			this.button2Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1Depth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2Width)).BeginInit();
			this.SuspendLayout();
			// 
			// numericUpDown1Depth
			// 
			this.numericUpDown1Depth.Location = new System.Drawing.Point(120, 8);
			this.numericUpDown1Depth.Name = "numericUpDown1Depth";
			this.numericUpDown1Depth.Size = new System.Drawing.Size(40, 20);
			this.numericUpDown1Depth.TabIndex = 0;
			// 
			// numericUpDown2Width
			// 
			this.numericUpDown2Width.Location = new System.Drawing.Point(120, 40);
			this.numericUpDown2Width.Name = "numericUpDown2Width";
			this.numericUpDown2Width.Size = new System.Drawing.Size(40, 20);
			this.numericUpDown2Width.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 2;
			this.label1.Text = "Generations (Depth):";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 24);
			this.label2.TabIndex = 3;
			this.label2.Text = "Siblings (Width):";
			// 
			// button1OK
			// 
			this.button1OK.Location = new System.Drawing.Point(200, 8);
			this.button1OK.Name = "button1OK";
			this.button1OK.Size = new System.Drawing.Size(56, 24);
			this.button1OK.TabIndex = 4;
			this.button1OK.Text = "OK";
			this.button1OK.Click += new System.EventHandler(this.button1OK_Click);
			// 
			// button2Cancel
			// 
			this.button2Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2Cancel.Location = new System.Drawing.Point(200, 40);
			this.button2Cancel.Name = "button2Cancel";
			this.button2Cancel.Size = new System.Drawing.Size(56, 24);
			this.button2Cancel.TabIndex = 5;
			this.button2Cancel.Text = "Cancel";
			// 
			// GenerateFamily
			// 
			this.AcceptButton = this.button1OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button2Cancel;
			this.ClientSize = new System.Drawing.Size(264, 77);
			this.ControlBox = false;
			this.Controls.Add(this.button2Cancel);
			this.Controls.Add(this.button1OK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDown2Width);
			this.Controls.Add(this.numericUpDown1Depth);
			this.Name = "GenerateFamily";
			this.ShowInTaskbar = false;
			this.Text = "Generate Family";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1Depth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2Width)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void button1OK_Click(object sender, System.EventArgs e)
		{
			// The OK button has no DialogResult of its own, so this assignment is what closes the
			// modal form and makes ShowDialog return OK.
			DialogResult = DialogResult.OK;
		}
	}
}
