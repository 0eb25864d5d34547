/*
 * Sends 96 eight-byte records from Form1.MaxTempsferenVars to the device over the LAN link, one
 * intro block per record, and checks each record against the CRC byte the device returns.
 * LanSend(string) runs the whole transfer on the calling thread, then shows the result in the
 * status bar and in EditVars[27].Max, resets the status and disconnects.
 */
using System;
using System.Windows.Forms;

namespace MaxTool.MaxTemp.code
{
    class sfeerSendLan : General
    {
        public sfeerSendLan()
            : base(false)				// LanConnect
        {
        }

        public void LanSend(string codes)
        {
            Form1.code = codes;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");

            // Only language settings 1 and 2 set a status text; any other value leaves it
            // unchanged.
            if (Form1.SettingsVars[0].Taal == 1) Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.SettingsVars[0].Taal == 2) Globals.glForm1.StatusText.Text = "Envoyer";

            if (LanSend())
            {
                Globals.glForm1.SetStatusBar(96, 96, "OK !");
                Form1.EditVars[27].Max = 0;
            }
            else
            {
                Globals.glForm1.SetStatusBar(0, 96, "Error !");
                Form1.EditVars[27].Max = 1;
            }
            General.StatusDefault();
            LanDisconnect();
        }

        /// <summary>
        /// Uses code 'T','4' and control byte 162. There is no end marker, so all 96 records go out
        /// unless a step fails.
        /// </summary>
        private bool LanSend()
        	{
			for(int tel=0; tel < 96; tel++)
				{
                // Records are 8 bytes apart, starting at address 0 of page 24. Example: tel 32
                // gives 256, so page 25 and address 0. Tel 95 gives 760, so page 24 + 2 = 26 and
                // address 760 - 512 = 248.
                int address = 0;
                int page = 24;

                    address = tel *8;
                    if (address > 255)
                        {
                        page = Convert.ToByte(page + (address / 256));
                        address = address - ((page - 24) * 256);
                        }

                LanIntro[0] = 237;          //start sequence
                LanIntro[1] = Convert.ToByte('T');
                LanIntro[2] = Convert.ToByte('4');
                LanIntro[3] = 162;      //control byte for write
                LanIntro[4] = Convert.ToByte(page);
                LanIntro[5] = Convert.ToByte(address);
                LanIntro[6] = 8;        //aantal bytes
                if (LanSendIntro(LanIntro, 16) == false) return false;

                    // The CRC restarts per record and covers the eight bytes in the order sent.
                    Crc = 0;
                    LanOutput[0] = Form1.MaxTempsferenVars[tel].Nr;                 AddCrc(Form1.MaxTempsferenVars[tel].Nr);
                    LanOutput[1] = Form1.MaxTempsferenVars[tel].Ruimte;             AddCrc(Form1.MaxTempsferenVars[tel].Ruimte);
                    LanOutput[2] = Form1.MaxTempsferenVars[tel].Actie;              AddCrc(Form1.MaxTempsferenVars[tel].Actie);
                    LanOutput[3] = Form1.MaxTempsferenVars[tel].Min;                AddCrc(Form1.MaxTempsferenVars[tel].Min);
                    LanOutput[4] = Form1.MaxTempsferenVars[tel]._5;                 AddCrc(Form1.MaxTempsferenVars[tel]._5);
                    LanOutput[5] = Form1.MaxTempsferenVars[tel]._6;                 AddCrc(Form1.MaxTempsferenVars[tel]._6);
                    LanOutput[6] = Form1.MaxTempsferenVars[tel]._7;                 AddCrc(Form1.MaxTempsferenVars[tel]._7);
                    LanOutput[7] = Form1.MaxTempsferenVars[tel]._8;                 AddCrc(Form1.MaxTempsferenVars[tel]._8);

                    LanSendOutput(LanOutput, 8);

						if (Receive(1000) == true)
							{
							// The first byte of the device's answer is its CRC for this record.
							if ((LanInput[0] != Crc))
								{
								System.Windows.Forms.MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(tel) + ":\n\nMAX CRC = " + Convert.ToString(LanInput[0]) + "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								return false;
								}
							}
						else		// Timeout
							{
							// A timeout shows its own message before returning false.
							System.Windows.Forms.MessageBox.Show("Timeout", "Communicatiefout", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							return false;
							}

					    Globals.glForm1.SetStatusBar(tel, 96, "Versturen");
				    }
			return true;
			}
        }
}
