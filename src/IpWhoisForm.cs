/*
 * A click on the Whois button passes the address box's text, as typed, to IWhoisClass.IpWhoisCek
 * and shows the returned string in a read-only scrolling box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuadaDex
{
	public class IpWhoisForm : Form
	{
		
		private System.Windows.Forms.TextBox textBoxIp;
		private System.Windows.Forms.Button buttonLookup;
		private System.Windows.Forms.TextBox textBoxResult;
		
		private System.ComponentModel.IContainer components = null;

		public IpWhoisForm()
		{
			
			InitializeComponent();
		}

		void ButtonLookup_Click(object sender, EventArgs e)
		{
			// Any surrounding spaces reach IpWhoisCek unchanged, and the window stops responding
			// until the call returns.
			textBoxResult.Text = IWhoisClass.IpWhoisCek(textBoxIp.Text);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}
		
        void InitializeComponent()
        {
            this.textBoxIp = new System.Windows.Forms.TextBox();
            this.buttonLookup = new System.Windows.Forms.Button();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxIp
            // 
            this.textBoxIp.Location = new System.Drawing.Point(12, 12);
            this.textBoxIp.Name = "textBoxIp";
            this.textBoxIp.Size = new System.Drawing.Size(250, 20);
            this.textBoxIp.TabIndex = 0;
            // 
            // buttonLookup
            // 
            this.buttonLookup.Location = new System.Drawing.Point(268, 10);
            this.buttonLookup.Name = "buttonLookup";
            this.buttonLookup.Size = new System.Drawing.Size(75, 23);
            this.buttonLookup.TabIndex = 1;
            this.buttonLookup.Text = "Whois";
            this.buttonLookup.UseVisualStyleBackColor = true;
            this.buttonLookup.Click += new System.EventHandler(this.ButtonLookup_Click);
            // 
            // textBoxResult
            // 
            this.textBoxResult.Location = new System.Drawing.Point(12, 41);
            this.textBoxResult.Multiline = true;
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxResult.Size = new System.Drawing.Size(331, 300);
            this.textBoxResult.TabIndex = 2;
            // 
            // IpWhoisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 353);
            this.Controls.Add(this.textBoxIp);
            this.Controls.Add(this.buttonLookup);
            this.Controls.Add(this.textBoxResult);
            this.Name = "IpWhoisForm";
            this.Text = "IP Adress Whois";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
