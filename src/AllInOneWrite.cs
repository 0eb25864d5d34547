using System;
using System.Collections.Generic;
using System.IO.Ports;
using MaxTool.Com;
using System.Windows.Forms;

namespace MaxTool
{
    public class AllInOneWrite
    {
        // variabelen
        public static List<AllCode> Codes = new List<AllCode>();
        private static AllCode code;
        private SerialPort sp;
        private BenamingSferen comBenamingSferen;
        private Com.Sferen comSferen;


        public class AllCode
        {
            private String kg;
            public string Code
            {
                get { return kg; }
                set { kg = value; }
            }
        }

        #region Functions


        /// <summary>
        /// The port is only used when the settings choose the serial link.
        /// </summary>
        public AllInOneWrite(SerialPort port)
        {
            sp = port;
        }

        public AllInOneWrite()
        {
        }
        // Copy the "kode" to acturacies
        public void GeefCodes(string[] kode)
        {
            // reset list first
            Codes.Clear();

            // do the the job
            for (int absCount = 0; absCount < kode.Length; absCount++)
            {
                code = new AllCode()
                            {
                                Code = kode[absCount]
                            };

                Codes.Add(code);
            }
        }

        /// <summary>
        /// Sends one code per call; once the queue is empty the status goes back to its default.
        /// </summary>
        public void Verstuur()
        {
            // Act if we have code left
            if (Codes.Count > 0) Versturen();
            else General.StatusDefault();
        }

        private void Versturen()
        {
            // Are there still codes to go or is it empty?
            // LAN or PORT it is!
            if (Codes[0].Code == @"S0")
            {
                // set to the actual number
                Form1.code = @"S0";

                // Act accordingly 
                if (Form1.SettingsVars[0].Com == 0)
                {
                    // Enable Com-Port
                    if (comSferen == null) comSferen = new Com.Sferen(sp);

                    comSferen.PortSend("S0");
                    // The serial sender is dropped after each send, so the next code makes a new
                    // one on the same port.
                    comSferen = null;
                }
                else
                {
                    // Enable LAN Connection
                    if (comSferen == null) comSferen = new Com.Sferen();

                    // Over the network the sender is kept for later codes.
                    comSferen.Lan(@"S0");
                }

                Codes.RemoveAt(0);
            }
            else if (Codes[0].Code == @"N0")
            {
                // set to the actual number
                Form1.code = @"N0";

                // Act accordingly 
                if (Form1.SettingsVars[0].Com == 0)
                {
                    // Enable Com-Port
                    if (comBenamingSferen == null) comBenamingSferen = new BenamingSferen(sp);

                    comBenamingSferen.PortSend("N0");
                    comBenamingSferen = null;
                }
                else
                {
                    // Enable LAN Connection    
                    if (comBenamingSferen == null) comBenamingSferen = new BenamingSferen();

                    comBenamingSferen.Lan(@"N0");
                }

                Codes.RemoveAt(0);
            }

        }

        #endregion
    }
}
