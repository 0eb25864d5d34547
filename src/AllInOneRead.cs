using System;
using System.Collections.Generic;
using System.IO.Ports;
using MaxTool.Com;
using System.Windows.Forms;

namespace MaxTool
{
    class AllInOneRead
    {
        // variabelen
        public static List<AllCode> Codes = new List<AllCode>();
        private static AllCode code;
        private SerialPort sp;
        private BenamingSferen comBenamingSferen;
        private Com.Sferen comSferen;

        public class AllCode
        {
            private String kh;
            public string Code
            {
                get { return kh; }
                set { kh = value; }
            }
        }

        #region Functions

        // Initialisation
        public AllInOneRead(SerialPort port)
        {
            // Copy our self
            sp = port;
        }

        public AllInOneRead()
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

        /* pak uit de lijst en voer uit 
        * pas als alles klaar is ga je de volgende lezen
        */
        public void Lees()
        {
            // Act if we have code left
            if (Codes.Count > 0)
                Lezen();
            else General.StatusDefault();
        }
        private void Lezen()
        {
            // Are there still codes to go or is it empty?
            switch (Codes[0].Code)
            {
                // Programma groepen lezen
                case @"s0":
                    // code terug op S0
                    Form1.code = @"s0";

                    // Act accordingly 
                    if (Form1.SettingsVars[0].Com == 0)
                    {
                        // Enable Com-Port
                        if (comSferen == null) comSferen = new Com.Sferen(sp);

                        comSferen.PortReceive("s0");
                        // The serial receiver is dropped after each read, so the next code makes a
                        // new one on the same port.
                        comSferen = null;
                    }
                    else
                    {
                        // Enable LAN Connection    
                        if (comSferen == null) comSferen = new Com.Sferen();

                        comSferen.Lan(@"s0");
                    }
                    break;

                // Programma groepen benamen lezen
                case @"n0":
                    // code terug op N0
                    Form1.code = @"n0";

                    // Act accordingly 
                    if (Form1.SettingsVars[0].Com == 0)
                    {
                        // Enable Com-Port
                        if (comBenamingSferen == null) comBenamingSferen = new BenamingSferen(sp);

                        comBenamingSferen.PortReceive("n0");
                        comBenamingSferen = null;
                    }
                    else
                    {
                        // Enable LAN Connection    
                        if (comBenamingSferen == null) comBenamingSferen = new BenamingSferen();

                        comBenamingSferen.Lan(@"n0");
                    }
                    break;
            }
            // next code please
            Codes.RemoveAt(0);
        }

        #endregion
    }
}
