/*
 * Shows a small window with two buttons that open the domain and IP whois windows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuadaDex
{
	public class MainForm : Form
	{
		
		private System.Windows.Forms.Button buttonIWhois;
		private System.Windows.Forms.Button buttonDWhois;
		
		private System.ComponentModel.IContainer components = null;

		public MainForm()
		{
			
			InitializeComponent();
		}

		/// <summary>
		/// Each click creates and shows a new modeless window, so repeated clicks leave several
		/// open at once.
		/// </summary>
		void ButtonDWhois_Click(object sender, EventArgs e)
		{
			(new DWhoisForm()).Show();
		}
		void ButtonIWhois_Click(object sender, EventArgs e)
		{
			(new IpWhoisForm()).Show();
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
            this.buttonIWhois = new System.Windows.Forms.Button();
            this.buttonDWhois = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonIWhois
            // 
            this.buttonIWhois.Location = new System.Drawing.Point(150, 43);
            this.buttonIWhois.Name = "buttonIWhois";
            this.buttonIWhois.Size = new System.Drawing.Size(109, 23);
            this.buttonIWhois.TabIndex = 0;
            this.buttonIWhois.Text = "IP Adress Whois";
            this.buttonIWhois.UseVisualStyleBackColor = true;
            this.buttonIWhois.Click += new System.EventHandler(this.ButtonIWhois_Click);
            // 
            // buttonDWhois
            // 
            this.buttonDWhois.Location = new System.Drawing.Point(34, 43);
            this.buttonDWhois.Name = "buttonDWhois";
            this.buttonDWhois.Size = new System.Drawing.Size(110, 23);
            this.buttonDWhois.TabIndex = 1;
            this.buttonDWhois.Text = "Domain Whois";
            this.buttonDWhois.UseVisualStyleBackColor = true;
            this.buttonDWhois.Click += new System.EventHandler(this.ButtonDWhois_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 101);
            this.Controls.Add(this.buttonDWhois);
            this.Controls.Add(this.buttonIWhois);
            this.Name = "MainForm";
            this.Text = "VelleRix Whois";
            this.ResumeLayout(false);

        }
	}
}
