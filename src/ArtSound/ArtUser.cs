/*
 * Drives four ArtSound zones from the buttons and list boxes built by MakeForm, each control
 * holding its zone number 0–3 in Tag. Every handler fills the shared buffer b with three-byte
 * commands that start with 160 plus the zone, then calls Sending with the byte count. Sending
 * picks the C1 or C3 header and passes the buffer to ArtPort over serial or LAN. Handlers do
 * nothing while Form1.code is non-empty, and the change flag stops list selections made in code
 * from sending commands of their own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MaxTool.Com;
using System.IO.Ports;

namespace MaxTool.ArtSound
{
    public partial class ArtUser : UserControl
    {
        private SerialPort sp;
        private ArtPort port;
        /// <summary>
        /// Set to 1 while btnOn_Click moves the list selections, so the SelectedValueChanged
        /// handlers return instead of sending.
        /// </summary>
        private int change;

        #region Events

        private void ArtSoundUser_Load(object sender, EventArgs e)
        {
          
        }
        // -------------------
        // Events on
        // -------------------
        private void btnOn_Click(object sender, EventArgs e)
        {
            if (Form1.code != "") return;

            int i = Convert.ToInt16(((Button)sender).Tag);
            change = 1;

            // Builds three commands in b: switch-on (1) with a filler 0, volume (32) and source
            // (33); for zone 2 each command starts with byte 162.
            b[0] = Convert.ToByte(160 + i); 
            b[1] = 1;
            b[2] = 0;
            
            b[3] = Convert.ToByte(160 + i); 
            b[4] = 32;
                  
            // Stored volume and source sit at ArtSoundVars[i*2+11] and [i*2+12]; a "-" in either
            // resets change and sends nothing.
            if (Form1.ArtSoundVars[i * 2 + 11].Name == "-") { change = 0; return; }
            b[5] = Convert.ToByte(Form1.ConversieVars[Convert.ToByte(Form1.ArtSoundVars[i * 2 + 11].Name)].To);  
            // A stored volume of 35 selects row 7, since the rows hold 0, 5, … 95.
            LbVol[i].SelectedIndex = Convert.ToInt16(Form1.ArtSoundVars[i * 2 + 11].Name)/5;

            b[6] = Convert.ToByte(160 + i);
            b[7] = 33;

            if (Form1.ArtSoundVars[i * 2 + 12].Name == "-") { change = 0; return; }
            b[8] = Convert.ToByte(Form1.ConversieVars[Convert.ToByte(Form1.ArtSoundVars[i * 2 + 12].Name)].To);  
            // The source list index is the source number minus 1.
            LbBron[i].SelectedIndex = Convert.ToInt16(Form1.ArtSoundVars[i * 2 + 12].Name)-1;
                  
            change = 0;
            Sending(9);                     
        }
        // -------------------
        // Event off
        // -------------------
        private void btnOff_Click(object sender, EventArgs e)
        {
            if (Form1.code != "") return;
            int i = Convert.ToInt16(((Button)sender).Tag);
            b[0] = Convert.ToByte(160 + i); 
            b[1] = 0;
            b[2] = 0;
            Sending(3);
        }
        // -------------------
        // Event sel volume
        // -------------------
        private void lbVol_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Form1.code != "") return;
            if (change == 1) return;
            int i = Convert.ToInt16(((ListBox)sender).Tag);
            b[0] = Convert.ToByte(160 + i);
            b[1] = 32; 
            // Row index times 5 gives the volume, so row 7 is 35, which ConversieVars maps to the
            // byte that is sent.
            b[2] = Convert.ToByte(Form1.ConversieVars[Convert.ToByte(LbVol[i].SelectedIndex*5)].To);
            Sending(3);
        }
        // ------------------------
        // Event sel source
        // ------------------------
        private void lbBron_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Form1.code != "") return;
            if (change == 1) return;
            int i = Convert.ToInt16(((ListBox)sender).Tag);
            b[0] = Convert.ToByte(160 + i);
            b[1] = 33;
            b[2] = Convert.ToByte(Form1.ConversieVars[Convert.ToByte(LbBron[i].SelectedIndex+1)].To);
            Sending(3);
        }

        #endregion

        #region Functions

        public void Sending(int lengte)
        {              
            // 67, 49 and 51 are ASCII 'C', '1' and '3', matching the string passed to ArtPort; the
            // handlers only produce lengths 3 and 9.
            sp_commando[0] = 67;
            if (lengte == 3) sp_commando[1] = 49;
            if (lengte == 9) sp_commando[1] = 51;

            if(Form1.SettingsVars[0].Com == 0)
            {
                if (port == null) port = new ArtPort(sp);
                if (sp_commando[1] == 49) port.PortSend("C1", sp_commando, b, lengte);
                if (sp_commando[1] == 51) port.PortSend("C3", sp_commando, b, lengte);
                // A new ArtPort is built for every send and dropped afterwards.
                port = null;
            }
            else
            {
                if (port == null) port = new ArtPort();
                if (sp_commando[1] == 49) port.Lan("C1", sp_commando, b, lengte);
                if (sp_commando[1] == 51) port.Lan("C3", sp_commando, b, lengte);
                port = null;
            }          
        }

        #endregion
        
        private void InitializeComponent()
        {
            this.lblTitel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.Font = new System.Drawing.Font("Calisto MT", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lblTitel.Location = new System.Drawing.Point(3, 38);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(676, 22);
            this.lblTitel.TabIndex = 6;
            this.lblTitel.Text = "Bediening ArtSound Audio";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ArtUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTitel);
            this.Name = "ArtUser";
            this.Size = new System.Drawing.Size(682, 518);
            this.Load += new System.EventHandler(this.ArtSoundUser_Load);
            this.ResumeLayout(false);

        }
    }
}
