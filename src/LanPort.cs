/*
 * Edits the module's LAN address and port stored in Form1.SettingsVars[0]. The constructor sets
 * captions for language 1 or 2, and Load copies the stored address and port into the text boxes.
 * OK writes both back and closes with DialogResult.OK, while Annuleren closes with Cancel and
 * leaves the settings as they were. The port box is disabled, so OK writes back the port that was
 * loaded. Two hidden buttons show the host name and its addresses in message boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

namespace MaxTool
{
    public class LanPort : Form
    {
        private Label lblIPAdres;
        private Label lblIPPort;
        private TextBox txbIPAdres;
        private TextBox txbIPPort;
        private Button btnOK;
        private Button btnCancel;
        private Button button1;
        private Button button2;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblIPAdres = new Label();
            this.lblIPPort = new Label();
            this.txbIPAdres = new TextBox();
            this.txbIPPort = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // lblIPAdres
            // 
            this.lblIPAdres.AutoSize = true;
            this.lblIPAdres.Location = new Point(35, 51);
            this.lblIPAdres.Name = "lblIPAdres";
            this.lblIPAdres.Size = new Size(90, 13);
            this.lblIPAdres.TabIndex = 0;
            this.lblIPAdres.Text = "IP adres Max200:";
            // 
            // lblIPPort
            // 
            this.lblIPPort.AutoSize = true;
            this.lblIPPort.Location = new Point(35, 101);
            this.lblIPPort.Name = "lblIPPort";
            this.lblIPPort.Size = new Size(56, 13);
            this.lblIPPort.TabIndex = 4;
            this.lblIPPort.Text = "Lan Poort:";
            // 
            // txbIPAdres
            // 
            this.txbIPAdres.Location = new Point(38, 67);
            this.txbIPAdres.Name = "txbIPAdres";
            this.txbIPAdres.Size = new Size(200, 20);
            this.txbIPAdres.TabIndex = 6;
            // 
            // txbIPPort
            // 
            this.txbIPPort.Enabled = false;
            this.txbIPPort.Location = new Point(38, 117);
            this.txbIPPort.Name = "txbIPPort";
            this.txbIPPort.Size = new Size(200, 20);
            this.txbIPPort.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(108, 191);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 22);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(194, 191);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 22);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Annuleren";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(38, 12);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(145, 12);
            this.button2.Name = "button2";
            this.button2.Size = new Size(120, 23);
            this.button2.TabIndex = 11;
            this.button2.Text = "Get my IP Address";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // LanPort
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(277, 217);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txbIPPort);
            this.Controls.Add(this.txbIPAdres);
            this.Controls.Add(this.lblIPPort);
            this.Controls.Add(this.lblIPAdres);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanPort";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LAN instellingen";
            this.Load += new EventHandler(this.LanPort_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        public LanPort()
        {
            InitializeComponent();
            // Any other Taal value keeps the captions set in InitializeComponent.
            if (Form1.SettingsVars[0].Taal == 1)
            {
                this.Text = "LAN instellingen";
                lblIPAdres.Text = "IP adres van Max200:";
                lblIPPort.Text = "Lan poort:";
                btnCancel.Text = "Annuleren";
             }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                this.Text = "Configuration LAN";
                lblIPAdres.Text = "Addresse IP du module Max200:";
                lblIPPort.Text = "Porte LAN:";
                btnCancel.Text = "Annuler";
            }
        }

        private void LanPort_Load(object sender, EventArgs e)
        {
            txbIPAdres.Text = Form1.SettingsVars[0].IPAdres;
            txbIPPort.Text = Form1.SettingsVars[0].IPPort.ToString();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Settings change only on OK. Convert.ToInt32 throws on text that is not a whole number.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Form1.SettingsVars[0].IPAdres = txbIPAdres.Text;
            Form1.SettingsVars[0].IPPort = Convert.ToInt32(txbIPPort.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string hostName = Dns.GetHostName(); // Retrive the Name of HOST
            MessageBox.Show(hostName);
            // The host name is resolved to its address list, and one message box is shown for each
            // address.
            IPHostEntry myIP = Dns.GetHostEntry(hostName);
            IPAddress address;

            foreach (IPAddress address_loopIterator in myIP.AddressList)
            {
                address = address_loopIterator;
                MessageBox.Show(address.ToString());

                }
                
            }

        private void button2_Click(object sender, EventArgs e)
        {
            string strHostName = "";
            strHostName = Dns.GetHostName();
            MessageBox.Show(strHostName);

            // Only the first address that the host name resolves to is shown.
            string strIPAddress = Dns.Resolve(strHostName).AddressList[0].ToString();
            MessageBox.Show(strIPAddress);
        }
    }
}
