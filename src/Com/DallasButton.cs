/*
 * Moves a table of up to 256 button records between Form1.DallasButtonVars and a device, over a
 * serial port or over a LAN path, and runs an ID scan. On the serial side a Port* method opens the
 * port, waits for one handshake byte, stores the command in the shared Form1.code and writes it;
 * sp_DataReceived then streams 64-byte records in the branch matching that code, checking a
 * per-record CRC when sending. On the LAN side Lan stores the code and starts a one-shot timer
 * whose tick calls LanSend, LanReceive or a scan method; these fill the LanIntro and LanOutput
 * buffers and read replies from the inherited LanInput, and ReceiveCallback keeps an asynchronous
 * socket read going during a scan. The inherited Crc is accumulated by AddCrc, including inside
 * StrToByteArray, and is reset before each record. Both transfer directions stop after the first
 * record whose ID begins with 0xFF.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;

namespace MaxTool.Com
{
  /// <summary>
  /// The record table itself lives in the static Form1.DallasButtonVars; an instance only holds the
  /// port, the LAN buffers, a timer and the transfer state.
  /// </summary>
  class DallasButton : General
  {
    
    /// <summary>
    /// Set only by the serial constructor and null for an instance made with the Socket
    /// constructor, so the Port* methods and sp_DataReceived need the serial form.
    /// </summary>
    SerialPort sp;
    /// <summary>
    /// Re-entry guard for sp_DataReceived: 0 when idle, 1 while a transfer runs, swapped with
    /// Interlocked.Exchange so a DataReceived event raised during a transfer returns at once
    /// instead of reading the same bytes.
    /// </summary>
    private int busy;
    /// <summary>
    /// Scratch value for bytes read from the port; only the latest one matters, for example the CRC
    /// byte returned by the device in the "D4" branch.
    /// </summary>
    int message;
    /// <summary>
    /// A WinForms timer, so tim_Tick runs on the UI thread; Lan uses it as a one-shot 10 ms delay
    /// before the LAN work starts.
    /// </summary>
    System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();
    /// <summary>
    /// 16-byte LAN header: the Socket constructor fills it with 0xFF and puts 0xAF in the last two
    /// bytes; the Lan* methods overwrite the first bytes with 0xED, a two-character command and,
    /// for "D4" and "d4", 0xA2 and two address bytes.
    /// </summary>
    byte[] LanIntro = new byte[16];
    /// <summary>
    /// 64-byte image of one record for LanSend: 8 ID bytes, two groups of eight setting bytes at
    /// 8..15 and 16..23, 16 name characters at 24..39 and 0xFF padding at 40..63.
    /// </summary>
    byte[] LanOutput = new byte[64];
      
    /// <summary>
    /// Carries the socket and a 32-byte receive buffer from ReceiveLocal into each ReceiveCallback.
    /// </summary>
    public class StateObject
    {
      public Socket workSocket = null;
      public const int BufferSize = 32;
      public byte[] buffer = new byte[BufferSize];
    }
    
    
    /// <summary>
    /// Hooks DataReceived so incoming bytes go through sp_DataReceived, which acts on Form1.code,
    /// and Disposed so the hooks are removed with the port. The 2000 ms timeout bounds the
    /// handshake ReadByte in the Port* methods; sp_Disposed restores this value.
    /// </summary>
    public DallasButton(SerialPort poort) : base(poort, true)
    {
      sp = poort;
      sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
      sp.Disposed +=  new System.EventHandler(sp_Disposed);
      sp.ReadTimeout = 2000;
    }
    
    /// <summary>
    /// Only prepares LanIntro and LanOutput and hooks the timer; no serial port is stored.
    /// </summary>
    public DallasButton(Socket soc) : base(false)
    {
      int lcv;
      for (lcv = 0; lcv < LanIntro.Length; lcv++ ) LanIntro[lcv] =255;
      LanIntro[14] = 0xAF;
      LanIntro[15] = 0xAF;
      for (lcv = 0; lcv < LanOutput.Length; lcv++ ) LanOutput[lcv] =255;
      tim.Tick += new System.EventHandler(tim_Tick);
    }
    
    
    /// <summary>
    /// Expects the Socket as the AsyncState of the connect; EndConnect throws here if the
    /// connection failed, and this method does not catch it.
    /// </summary>
    private static void ConnectCallback1(IAsyncResult ar) 
    {
      Socket client = (Socket) ar.AsyncState;
      // complete the connection
      client.EndConnect(ar);
  		
      byte[] antw = new byte[1];

      antw[0] = 0xAB;
    }
    
    /// <summary>
    /// Form1.code is static and is also read by tim_Tick and ReceiveCallback. Status text is set
    /// only for the four known codes, while the code line is always updated; the work itself runs
    /// in tim_Tick about 10 ms later, after this call has returned to the message loop.
    /// </summary>
    public void Lan(string codes)
    {
      Form1.code = codes;
      if (Form1.code == "D4") Globals.glForm1.StatusText.Text = "Versturen";
      if (Form1.code == "d4") Globals.glForm1.StatusText.Text = "Ontvangen";
      if (Form1.code == "d5") Globals.glForm1.StatusText.Text = "Scanning";
      if (Form1.code == "d6") Globals.glForm1.StatusText.Text = "Stop";
      Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
      Globals.glForm1.MousePointer("Waitcursor");
      tim.Interval = 10;
      tim.Enabled = true;
    }
    
    /// <summary>
    /// Disabling the timer first makes each Lan call produce one dispatch; an unknown code does
    /// nothing. The tests are case-sensitive: "D4" sends and "d4" receives.
    /// </summary>
    private void tim_Tick(object sender, System.EventArgs e) 
    {
      tim.Enabled = false;
      if (Form1.code == "D4") LanSend();
      if (Form1.code == "d4") LanReceive();
      if (Form1.code == "d5") LanScanStart();
      if (Form1.code == "d6") LanScanStop();
    }
    
    /// <summary>
    /// Sends the table record by record: for each one it builds the header and the LanOutput image,
    /// accumulates Crc over all 64 bytes (the 8 ID bytes, 16 setting bytes, 16 name bytes and 24
    /// padding bytes), and accepts the record only when the first byte of the reply in LanInput
    /// equals Crc.
    /// </summary>
    private void LanSend()
    {
      byte[] TmpID = new byte[8];
      int tel;
      for (tel = 0; tel < 256; tel++)
      {
        // The record address is tel*64, with 0x80 added to the upper byte, which is kept in
        // offsetlo: tel = 5 gives 320, so offsetlo = 0x80 + 1 = 0x81 and offsethi = 320 - 256 =
        // 64; tel = 255 gives 0xBF and 0xC0. For tel 0..3 the product fits in offsethi and
        // offsetlo stays 0x80.
        int offsethi = 0;
        int offsetlo = 0x80;
        offsethi = tel*64;
        if (offsethi > 255)
        {
          offsetlo = Convert.ToByte(offsetlo + offsethi/256);
          offsethi = offsethi - ((offsetlo-128)*256);
        }
        LanIntro[0] = 0xED;
        LanIntro[1] = Convert.ToByte('D');
        LanIntro[2] = Convert.ToByte('4');
        LanIntro[3] = 0xA2;
        LanIntro[4] = Convert.ToByte(offsetlo);
        LanIntro[5] = Convert.ToByte(offsethi);
        // 0x40 is 64, the size of LanOutput.
        LanIntro[6] = 0x40;
        // Crc has to be reset before StrToByteArray, because that call adds the eight ID bytes to
        // Crc.
        Crc = 0;
        // The ID has to be 16 hex digits: the next line copies eight bytes, so a shorter ID throws
        // IndexOutOfRangeException, and an odd length or non-hex text throws inside
        // StrToByteArray.
        TmpID = StrToByteArray(Form1.DallasButtonVars[tel].ID);
        for (int lcv = 0; lcv < 8; lcv++ ) LanOutput[lcv] =TmpID[lcv]; // ID
        // Byte 9 depends on this address: for 0x53, 0x54 and 0x57 Uitgang1 goes out as stored, for
        // any other address it is an index into Form1.ConversieVars and that entry's To value is
        // sent. Every byte placed in LanOutput is passed to AddCrc in the same order.
        LanOutput[8] = Form1.DallasButtonVars[tel].Adres1;
        AddCrc(Form1.DallasButtonVars[tel].Adres1);
        // TAKELOCK
        if (Form1.DallasButtonVars[tel].Adres1 == 0x53)
        {
          LanOutput[9] = Form1.DallasButtonVars[tel].Uitgang1;
          AddCrc(Form1.DallasButtonVars[tel].Uitgang1);
        }
        // KLEPPER
        else if (Form1.DallasButtonVars[tel].Adres1 == 0x54)
        {
          LanOutput[9] = Form1.DallasButtonVars[tel].Uitgang1;
          AddCrc(Form1.DallasButtonVars[tel].Uitgang1);
        }
        // SYSTEM
        else if (Form1.DallasButtonVars[tel].Adres1 == 0x57)
        {
          LanOutput[9] = Form1.DallasButtonVars[tel].Uitgang1;
          AddCrc(Form1.DallasButtonVars[tel].Uitgang1);
        }
        // PULSE/TOGGLE/CLICKPULSE/IMPULSE/AUTOPULSE
        else
        {
          LanOutput[9] = Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Uitgang1].To);
          AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Uitgang1].To));
        }
        // Byte 10 is always translated through ConversieVars, whatever the address; bytes 11..15
        // are copied as stored.
        LanOutput[10] = Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Actie1].To);
        AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Actie1].To));
        LanOutput[11] = Form1.DallasButtonVars[tel]._41;
        AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._41));
        LanOutput[12] = Form1.DallasButtonVars[tel]._51;
        AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._51));
        LanOutput[13] = Form1.DallasButtonVars[tel]._61;
        AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._61));
        LanOutput[14] = Form1.DallasButtonVars[tel]._71;
        AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._71));
        LanOutput[15] = Form1.DallasButtonVars[tel]._81;
        AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._81));
        // Bytes 16..23 repeat the layout of bytes 8..15 for the second address group.
        LanOutput[16] = Form1.DallasButtonVars[tel].Adres2;
        AddCrc(Form1.DallasButtonVars[tel].Adres2);
        // TAKELOCK
        if (Form1.DallasButtonVars[tel].Adres2 == 0x53)
        {
          LanOutput[17] = Form1.DallasButtonVars[tel].Uitgang2; 
          AddCrc(Form1.DallasButtonVars[tel].Uitgang2);
        }
        // KLEPPER
        else if (Form1.DallasButtonVars[tel].Adres2 == 0x54)
        {
          LanOutput[17] = Form1.DallasButtonVars[tel].Uitgang2; 
          AddCrc(Form1.DallasButtonVars[tel].Uitgang2);
        }
        // SYSTEM
        else if (Form1.DallasButtonVars[tel].Adres2 == 0x57)
        {
          LanOutput[17] = Form1.DallasButtonVars[tel].Uitgang2; 
          AddCrc(Form1.DallasButtonVars[tel].Uitgang2);
        }
        // PULSE/TOGGLE/CLICKPULSE/IMPULSE/AUTOPULSE
        else
        {
          LanOutput[17] = Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Uitgang2].To);
          AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Uitgang2].To));
        }
        LanOutput[18] = Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Actie2].To);
        AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Actie2].To));
        LanOutput[19] = Form1.DallasButtonVars[tel]._42;
        AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._42));
        LanOutput[20] = Form1.DallasButtonVars[tel]._52;
        AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._52));
        LanOutput[21] = Form1.DallasButtonVars[tel]._62;
        AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._62));
        LanOutput[22] = Form1.DallasButtonVars[tel]._72;
        AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._72));
        LanOutput[23] = Form1.DallasButtonVars[tel]._82;
        AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._82));
        // Aantal characters van naam plaatsen
        for (int lcv = 24; lcv < 40; lcv++ )
        {
          // Name characters fill bytes 24..39; past the end of Name, Substring throws and a space
          // (32) is used, so "AB" becomes 'A', 'B' and 14 spaces, and a null Name gives 16 spaces.
          // Characters outside ASCII encode as '?'.
          try
          {
         	Byte[] decBytes = System.Text.Encoding.ASCII.GetBytes(Form1.DallasButtonVars[tel].Name.Substring(lcv-24, 1));
          	LanOutput[lcv] = decBytes[0];
            AddCrc(decBytes[0]);
          }
          catch (Exception)
          {
            LanOutput[lcv] = 32;
            AddCrc(32);
          }
        }
        // Vullen met 0xFF
      	for (int lcv = 40; lcv < 64; lcv++ )
        {
          // Padding bytes are still counted in Crc.
          LanOutput[lcv] = 255;
          AddCrc(255);
        }
        // Receive comes from General and fills LanInput; a false result ends the transfer with the
        // error status but without a message box.
        if (Receive(1000))
        {
          if (LanInput[0] != Crc)
        	{
        	  SendNOK(256);
        	  MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(tel) + ":\n\nMAX CRC = " + Convert.ToString(LanInput[0]) + "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
            General.StatusDefault();
            return;
        	}
        }
        else
        {
          SendNOK(256);
          General.StatusDefault();
          return;
        }
        // Progress is shown only after the CRC check passes, as tel out of 256.
        Globals.glForm1.SetStatusBar(tel, 256, "Versturen");
        // TmpID still holds this record's ID, so an ID starting with FF ends the loop only after
        // that record has been sent and confirmed.
        if (TmpID[0] == 255)
        {
          break;
        }
      }
      // Reached after the end record, or after all 256 records if none starts with FF.
      SendOK(256);
      General.StatusDefault();
    }
    
    /// <summary>
    /// Each record arrives as two Receive results: the first carries the ID, both setting groups
    /// and name characters 1..8 at bytes 24..31; the second carries name characters 9..16 at bytes
    /// 0..7, followed by 24 bytes that are read and not used. The header holds "d4", 0xA2 and the
    /// fixed address 0x80/0x00, unlike LanSend, which sets an address for each record.
    /// </summary>
    private void LanReceive()
    {
      byte[] TmpID = new byte[8];
      byte dummy;
      int offsethi = 0;
      int offsetlo = 0x80;
      LanIntro[0] = 0xED;
      LanIntro[1] = Convert.ToByte('d');
      LanIntro[2] = Convert.ToByte('4');
      LanIntro[3] = 0xA2;
      LanIntro[4] = Convert.ToByte(offsetlo);
      LanIntro[5] = Convert.ToByte(offsethi);
      for (int tel = 0; tel < 256; tel++)
      {
        if (Receive(1000))
        {
          // Fields are overwritten in place as they are parsed, so a failure on the second Receive
          // leaves this record with only the first part of its name.
          Form1.DallasButtonVars[tel].ID = "";
          for (int lcv = 0; lcv < 8; lcv++ ) TmpID[lcv] =LanInput[lcv];
          Form1.DallasButtonVars[tel].ID = ByteArrayToString(TmpID);
          Form1.DallasButtonVars[tel].Adres1 = LanInput[8];
          // This mirrors LanSend: for 0x53, 0x54 and 0x57 byte 9 is stored as is, otherwise it is
          // passed through Globals.glForm1.Converteer before it is stored.
          if (Form1.DallasButtonVars[tel].Adres1 == 0x53)               // TAKELOCK
          {
          	Form1.DallasButtonVars[tel].Uitgang1 = LanInput[9];
          }
          else if (Form1.DallasButtonVars[tel].Adres1 == 0x54)          // KLEPPER
          {
          	Form1.DallasButtonVars[tel].Uitgang1 = LanInput[9];
          }
          else if (Form1.DallasButtonVars[tel].Adres1 == 0x57)          // SYSTEM
          {
          	Form1.DallasButtonVars[tel].Uitgang1 = LanInput[9];
          }
          else                                                      // PULSE/TOGGLE/IMPULSE
          {
          	Form1.DallasButtonVars[tel].Uitgang1 = Globals.glForm1.Converteer(LanInput[9]);
          }
          // Action bytes always go through Converteer; the five bytes after each one are stored
          // raw.
          Form1.DallasButtonVars[tel].Actie1 = Globals.glForm1.Converteer(LanInput[10]);
          Form1.DallasButtonVars[tel]._41 = LanInput[11];
          Form1.DallasButtonVars[tel]._51 = LanInput[12];
          Form1.DallasButtonVars[tel]._61 = LanInput[13];
          Form1.DallasButtonVars[tel]._71 = LanInput[14];
          Form1.DallasButtonVars[tel]._81 = LanInput[15];
          Form1.DallasButtonVars[tel].Adres2 = LanInput[16];
          if (Form1.DallasButtonVars[tel].Adres2 == 0x53)               // TAKELOCK
          {
          	Form1.DallasButtonVars[tel].Uitgang2 = LanInput[17];
          }
          else if (Form1.DallasButtonVars[tel].Adres2 == 0x54)          // KLEPPER
          {
          	Form1.DallasButtonVars[tel].Uitgang2 = LanInput[17];
          }
          else if (Form1.DallasButtonVars[tel].Adres2 == 0x57)          // SYSTEM
          {
          	Form1.DallasButtonVars[tel].Uitgang2 = LanInput[17];
          }
          else                                                      // PULSE/TOGGLE/IMPULSE
          {
          	Form1.DallasButtonVars[tel].Uitgang2 = Globals.glForm1.Converteer(LanInput[17]);
          }
          Form1.DallasButtonVars[tel].Actie2 = Globals.glForm1.Converteer(LanInput[18]);
          Form1.DallasButtonVars[tel]._42 = LanInput[19];
          Form1.DallasButtonVars[tel]._52 = LanInput[20];
          Form1.DallasButtonVars[tel]._62 = LanInput[21];
          Form1.DallasButtonVars[tel]._72 = LanInput[22];
          Form1.DallasButtonVars[tel]._82 = LanInput[23];
          // Name starts empty and 0xFF bytes are skipped rather than ending the name, so 'A',
          // 0xFF, 'B' gives "AB"; every other byte becomes the char with that code.
          Form1.DallasButtonVars[tel].Name = "";
          for (int lcv = 24; lcv < 32; lcv++ ) 
          {
            if (LanInput[lcv] == 255) Form1.DallasButtonVars[tel].Name = Form1.DallasButtonVars[tel].Name ?? "";
            else Form1.DallasButtonVars[tel].Name = Form1.DallasButtonVars[tel].Name + Convert.ToChar(LanInput[lcv]);
          }
        }
        else
        {
          ReceiveNOK(256);
          General.StatusDefault();
          return;
        }	
        if (Receive(1000))
        {
          for (int lcv = 0; lcv < 8; lcv++ ) 
          {
            if (LanInput[lcv] == 255) Form1.DallasButtonVars[tel].Name = Form1.DallasButtonVars[tel].Name ?? "";
            else Form1.DallasButtonVars[tel].Name = Form1.DallasButtonVars[tel].Name + Convert.ToChar(LanInput[lcv]);
          }
          // A name that is still empty after all 16 name bytes is stored as "-".
          if (Form1.DallasButtonVars[tel].Name == "") Form1.DallasButtonVars[tel].Name = "-";
          for (int lcv = 8; lcv < 32; lcv++ )  dummy=LanInput[lcv];
          Globals.glForm1.SetStatusBar(tel, 256, "Ontvangen");
          // As in LanSend, the record whose ID starts with FF is stored and then ends the loop.
          if (TmpID[0] == 255)
          {
            break;
          }
        }
        else
        {
          ReceiveNOK(256);
          General.StatusDefault();
          return;
        }
      }
      ReceiveOK(256);
      General.StatusDefault();
    }
    
    /// <summary>
    /// Position of the cycling progress bar during a scan; reset by LanScanStart and the serial
    /// scan methods and advanced by ReceiveCallback.
    /// </summary>
    int BarPosition;
    
    /// <summary>
    /// Sets the "d5" header and, for language setting 1 or 2, the scanning label; any other value
    /// leaves the label unchanged.
    /// </summary>
    private void LanScanStart()
    {
      BarPosition = 0;
      LanIntro[0] = 0xED;
      LanIntro[1] = Convert.ToByte('d');
      LanIntro[2] = Convert.ToByte('5');
      if (Form1.SettingsVars[0].Taal == 1) Globals.glForm1.SetLabelDiagButtonScanning("Scanning ID drukknoppen Max200 ...");
      if (Form1.SettingsVars[0].Taal == 2) Globals.glForm1.SetLabelDiagButtonScanning("Scanning boutons ID Max200 ...");
    }
    
    /// <summary>
    /// Sets only the "d6" header bytes.
    /// </summary>
    private void LanScanStop()
    {
      LanIntro[0] = 0xED;
      LanIntro[1] = Convert.ToByte('d');
      LanIntro[2] = Convert.ToByte('6');
    }
    
    /// <summary>
    /// Starts an asynchronous read of up to 32 bytes into a new StateObject, with ReceiveCallback
    /// as the continuation; mnuReset is shown while the read is pending and hidden when the
    /// callback runs. An exception from BeginReceive is shown in a message box.
    /// </summary>
    private void ReceiveLocal(Socket client)
    {
      try 
      {
        // Create the state object.
        StateObject state = new StateObject();
        state.workSocket = client;
        Globals.glForm1.mnuReset.Visible = true;
        // Begin receiving the data from the remote device.
        client.BeginReceive(state.buffer, 0, 32, SocketFlags.None,
          new AsyncCallback(ReceiveCallback), state);
      } 
      catch (Exception e) 
      {
        MessageBox.Show(e.ToString());
      } 
    }

    /// <summary>
    /// Copies each completed read into LanInput and then starts the next read with the same
    /// StateObject unless Form1.code is "d6". The chain also ends when EndReceive returns 0 bytes,
    /// because no new BeginReceive is issued then.
    /// </summary>
    private void ReceiveCallback( IAsyncResult ar) 
    {
      byte[] TmpID = new byte[8];
      Globals.glForm1.mnuReset.Visible = false;
      try
      {
        // Retrieve the state object and the client socket 
        // from the asynchronous state object.
        StateObject state = (StateObject) ar.AsyncState;
        Socket client = state.workSocket;
        // Read data from the remote device.
        int bytesRead = client.EndReceive(ar);
        if (bytesRead > 0) 
        {
          for (int lcv = 0; lcv < bytesRead; lcv++ ) LanInput[lcv] =state.buffer[lcv];
          if (Form1.code == "d5")
          {
          	// During a "d5" scan, a packet whose first byte is neither 187 nor 255 carries an ID
          	// in bytes 1..8, which is shown as 16 hex digits; packets starting with 187 or 255
          	// only move the bar.
          	if (LanInput[0] != 187 && LanInput[0] != 255)
          	{
          	  for (int lcv = 0; lcv < 8; lcv++ ) TmpID[lcv] =LanInput[lcv+1];
              MessageBox.Show(ByteArrayToString(TmpID));
          	}
          	// BarPosition counts 1..50 and then wraps to 0, so the bar keeps cycling while the
          	// scan runs.
          	BarPosition++;
          	if (BarPosition > 50) BarPosition = 0;
          	Globals.glForm1.SetStatusBar(BarPosition, 50, "Button scanning...");
          }
          // On "d6" the bar is set to full and the method returns without a new BeginReceive,
          // which ends the read chain.
          if (Form1.code == "d6")
          {
            Globals.glForm1.SetStatusBar(50, 50, "Stop");
            General.StatusDefault();
            return;
          }
          if (Form1.code != "d6")
          {
            // Get the rest of the data.
            client.BeginReceive(state.buffer,0,StateObject.BufferSize,SocketFlags.None,
              new AsyncCallback(ReceiveCallback), state);
          }
        }
      }
      catch (Exception e) 
      {
        MessageBox.Show(e.ToString());
      }
    }        

    /// <summary>
    /// While Form1.code is empty, any DataReceived event takes the no-action branch, so no transfer
    /// starts during the handshake. The port is opened, its input is emptied, and ReadByte waits up
    /// to ReadTimeout for one byte from the device; only then is codes stored and "D4" written, so
    /// the reply is handled by the branch of sp_DataReceived that matches the stored code.
    /// </summary>
    public void PortSend(string codes)
    {
      Form1.code = "";
      try
      {
        sp.Open();
      }
      catch (System.IO.IOException e)
      {
        // Open failed, so the port was never opened and only the message is shown.
        System.Windows.Forms.MessageBox.Show(e.Message);
        Form1.code = "";
        return;
      }
      catch (System.UnauthorizedAccessException e)
      {
        MessageBox.Show(e.Message);
        sp.Close();
        Form1.code = "";
        return;
      }
      sp.DiscardInBuffer();
      try
      {
        // The value of the handshake byte is not used, only its arrival in time; a timeout clears
        // the code and closes the port, so no transfer starts.
        int	ch = sp.ReadByte();
        Form1.code = codes;
        sp.Write("D4");
      }
      catch (TimeoutException)
      {
        Form1.code = "";
        sp.Close();
      }
    }
    
    /// <summary>
    /// Same handshake as PortSend, but "d4" is written; the "d4" branch of sp_DataReceived expects
    /// 100 as the first reply byte.
    /// </summary>
    public void PortReceive(string codes)
    {
      Form1.code = "";
      try
      {
        sp.Open();
      }
      catch (System.IO.IOException e)
      {
        System.Windows.Forms.MessageBox.Show(e.Message);
        Form1.code = "";
        return;
      }
      catch (System.UnauthorizedAccessException e)
      {
        MessageBox.Show(e.Message);
        sp.Close();
        Form1.code = "";
        return;
      }
      sp.DiscardInBuffer();
      try
      {
        int	ch = sp.ReadByte();
        Form1.code = codes;
        sp.Write("d4");
      }
      catch (TimeoutException)
      {
        Form1.code = "";
        sp.Close();
      }
    }
    
    /// <summary>
    /// Unlike PortSend and PortReceive, Form1.code is set before the port is opened, and
    /// BarPosition is reset; "d5" is written after the handshake byte arrives.
    /// </summary>
    public void PortScanStart(string codes)
    {
      Form1.code = codes;
      BarPosition = 0;
      try
      {
        sp.Open();
      }
      catch (System.IO.IOException e)
      {
        System.Windows.Forms.MessageBox.Show(e.Message);
        Form1.code = "";
        return;
      }
      catch (System.UnauthorizedAccessException e)
      {
        MessageBox.Show(e.Message);
        sp.Close();
        Form1.code = "";
        return;
      }
      sp.DiscardInBuffer();
      try
      {
        int	ch = sp.ReadByte();
        sp.Write("d5");
      }
      catch (TimeoutException)
      {
        Form1.code = "";
        sp.Close();
      }
    }
    
    /// <summary>
    /// Expects the port to be open already, since DiscardInBuffer throws InvalidOperationException
    /// on a closed port; a timeout on the handshake byte clears the code and closes the port.
    /// </summary>
    public void PortScanStop(string codes)
    {
      Form1.code = codes;
      BarPosition = 0;
      sp.DiscardInBuffer();
      try
      {
        int	ch = sp.ReadByte();
      }
      catch (TimeoutException)
      {
        Form1.code = "";
        sp.Close();
      }

    }

    /// <summary>
    /// Runs on the thread SerialPort uses for its events rather than the UI thread, so status text
    /// is set through Invoke. A whole table transfer happens inside one call using blocking
    /// ReadByte calls, and the busy flag makes overlapping events return at once.
    /// </summary>
    private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
    {
        if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
        int tel;
        int offsethi;
        int offsetlo;
        byte[] TmpID = new byte[8];
        // The transfer gets a 10000 ms timeout instead of the 2000 ms handshake timeout; it stays
        // at 10000 until sp_Disposed restores 2000.
        sp.ReadTimeout = System.Convert.ToInt16(10000);
        Globals.glForm1.MousePointer("Waitcursor");
      try
      {
        switch (Form1.code)
        {
          // With no code set, incoming bytes are not read here; only the cursor is reset.
          case "":                                             // Geen actie
            Globals.glForm1.MousePointer("Default");
            break;
          case "d4":                                             // Ontvangen
            // 100 is the ASCII code of 'd', the first character of the "d4" command; any other
            // first byte reports "No Lock" and closes the port. The return still runs the finally
            // block, which clears busy.
            if (sp.ReadByte() != 100)
            {
              Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
              sp.Close();
              return;
            }
            Globals.glForm1.SetStatusBar(0, 256, "Zoeken");
            Thread.Sleep(100);
            offsethi = 0;
            offsetlo = 0x80;
            // WriteControlByte comes from General; the read starts at the fixed address 0x80/0x00.
            WriteControlByte(0xA2, Convert.ToByte(offsetlo), Convert.ToByte(offsethi), 0x00, 0x03);
            // Each record is 64 bytes read in order: 8 ID bytes, 8 bytes for address group 1, 8
            // for group 2, 16 name bytes and 24 ignored bytes. A time-out partway through leaves
            // earlier records updated and the current one partly overwritten.
            for (tel = 0; tel < 256; tel++)
            {
              Form1.DallasButtonVars[tel].ID = "";
              for (int lcv = 0; lcv < 8; lcv++ )  TmpID[lcv] =Convert.ToByte(sp.ReadByte());
              Form1.DallasButtonVars[tel].ID = ByteArrayToString(TmpID);
              Form1.DallasButtonVars[tel].Adres1 = Convert.ToByte(sp.ReadByte());
              // The byte after the address is stored raw for 0x53, 0x54 and 0x57 and passed
              // through Converteer otherwise, the same rule as in LanReceive.
              if (Form1.DallasButtonVars[tel].Adres1 == 0x53)               // TAKELOCK
              {
            	Form1.DallasButtonVars[tel].Uitgang1 = Convert.ToByte(sp.ReadByte());
              }
              else if (Form1.DallasButtonVars[tel].Adres1 == 0x54)          // KLEPPER
              {
            	Form1.DallasButtonVars[tel].Uitgang1 = Convert.ToByte(sp.ReadByte());
              }
              else if (Form1.DallasButtonVars[tel].Adres1 == 0x57)          // SYSTEM
              {
            	Form1.DallasButtonVars[tel].Uitgang1 = Convert.ToByte(sp.ReadByte());
              }
              else                                                      // PULSE/TOGGLE/IMPULSE
              {
            	Form1.DallasButtonVars[tel].Uitgang1 = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
              }
              Form1.DallasButtonVars[tel].Actie1 = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
              Form1.DallasButtonVars[tel]._41 = Convert.ToByte(sp.ReadByte());
              Form1.DallasButtonVars[tel]._51 = Convert.ToByte(sp.ReadByte());
              Form1.DallasButtonVars[tel]._61 = Convert.ToByte(sp.ReadByte());
              Form1.DallasButtonVars[tel]._71 = Convert.ToByte(sp.ReadByte());
              Form1.DallasButtonVars[tel]._81 = Convert.ToByte(sp.ReadByte());
              Form1.DallasButtonVars[tel].Adres2 = Convert.ToByte(sp.ReadByte());
              if (Form1.DallasButtonVars[tel].Adres2 == 0x53)               // TAKELOCK
              {
            	Form1.DallasButtonVars[tel].Uitgang2 = Convert.ToByte(sp.ReadByte());
              }
              else if (Form1.DallasButtonVars[tel].Adres2 == 0x54)          // KLEPPER
              {
            	Form1.DallasButtonVars[tel].Uitgang2 = Convert.ToByte(sp.ReadByte());
              }
              else if (Form1.DallasButtonVars[tel].Adres2 == 0x57)          // SYSTEM
              {
            	Form1.DallasButtonVars[tel].Uitgang2 = Convert.ToByte(sp.ReadByte());
              }
              else                                                      // PULSE/TOGGLE/IMPULSE
              {
            	Form1.DallasButtonVars[tel].Uitgang2 = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
              }
              Form1.DallasButtonVars[tel].Actie2 = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
              Form1.DallasButtonVars[tel]._42 = Convert.ToByte(sp.ReadByte());
              Form1.DallasButtonVars[tel]._52 = Convert.ToByte(sp.ReadByte());
              Form1.DallasButtonVars[tel]._62 = Convert.ToByte(sp.ReadByte());
              Form1.DallasButtonVars[tel]._72 = Convert.ToByte(sp.ReadByte());
              Form1.DallasButtonVars[tel]._82 = Convert.ToByte(sp.ReadByte());
              Form1.DallasButtonVars[tel].Name = "";
              // Eerste 16 characters
              for (int lcv = 0; lcv < 16; lcv++ )
              {
                message = sp.ReadByte();
                // 0xFF name bytes are skipped; every other byte is appended as a char.
                if (message == 255) Form1.DallasButtonVars[tel].Name = Form1.DallasButtonVars[tel].Name ?? "";
                else Form1.DallasButtonVars[tel].Name = Form1.DallasButtonVars[tel].Name + Convert.ToChar(message);
              }
              if (Form1.DallasButtonVars[tel].Name == "") Form1.DallasButtonVars[tel].Name = "-";
              // 24 dummieclaren
              for (int lcv = 0; lcv < 24; lcv++ ) message = sp.ReadByte();
              Globals.glForm1.SetStatusBar(tel, 256, "Ontvangen");
              // The record whose ID starts with FF is stored and then ends the read; otherwise all
              // 256 records are read.
              if (TmpID[0] == 255)
              {
                break;
              }
            }
            ReceiveOK(256);
            sp.Close();
            break;
          case "D4":                                             // Versturen
            // 0x44 is ASCII 'D', the first character of the "D4" command.
            if (sp.ReadByte() != 0x44)
            {
              Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
              sp.Close();
              return;
            }
            Globals.glForm1.SetStatusBar(0, 256, "Zoeken");

            Thread.Sleep(100);
            // Same address split as in LanSend: offsetlo = 0x80 + tel*64/256 and offsethi is the
            // remainder, for example tel = 4 gives 0x81 and 0x00.
            for (tel = 0; tel < 256; tel++)
            {
              offsethi = 0;
              offsetlo = 0x80;
              offsethi = tel*64;
              if (offsethi > 255)
              {
                offsetlo = Convert.ToByte(offsetlo + offsethi/256);
                offsethi = offsethi - ((offsetlo-128)*256);
              }
              // 0x40 is 64, the number of record bytes written after these control bytes.
              WriteControlByte(0xA2, Convert.ToByte(offsetlo), Convert.ToByte(offsethi), 0x40, 0x04);
              // Crc is reset before StrToByteArray, which adds the ID bytes to it; writing the ID
              // to the port does not.
              Crc = 0;
              TmpID = StrToByteArray(Form1.DallasButtonVars[tel].ID);
              // The ID has to give 8 bytes; a shorter array makes this Write throw
              // ArgumentException.
              sp.Write(TmpID, 0, 8);                                      // ID
              WriteOneByte(Form1.DallasButtonVars[tel].Adres1);
              AddCrc(Form1.DallasButtonVars[tel].Adres1);
              // TAKELOCK
              if (Form1.DallasButtonVars[tel].Adres1 == 0x53)
              {
                WriteOneByte(Form1.DallasButtonVars[tel].Uitgang1);
                AddCrc(Form1.DallasButtonVars[tel].Uitgang1);
              }
              // KLEPPER
              else if (Form1.DallasButtonVars[tel].Adres1 == 0x54)
              {
                WriteOneByte(Form1.DallasButtonVars[tel].Uitgang1);
                AddCrc(Form1.DallasButtonVars[tel].Uitgang1);
              }
              // SYSTEM
              else if (Form1.DallasButtonVars[tel].Adres1 == 0x57)
              {
                WriteOneByte(Form1.DallasButtonVars[tel].Uitgang1);
                AddCrc(Form1.DallasButtonVars[tel].Uitgang1);
              }
              // PULSE/TOGGLE/CLICKPULSE/IMPULSE/AUTOPULSE
              else
              {
                WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Uitgang1].To));
                AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Uitgang1].To));
              }
              WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Actie1].To));
              AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Actie1].To));
              WriteOneByte(Form1.DallasButtonVars[tel]._41);
              AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._41));
              WriteOneByte(Form1.DallasButtonVars[tel]._51);
              AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._51));
              WriteOneByte(Form1.DallasButtonVars[tel]._61);
              AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._61));
              WriteOneByte(Form1.DallasButtonVars[tel]._71);
              AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._71));
              WriteOneByte(Form1.DallasButtonVars[tel]._81);
              AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._81));
              WriteOneByte(Form1.DallasButtonVars[tel].Adres2);
              AddCrc(Form1.DallasButtonVars[tel].Adres2);
              // TAKELOCK
              if (Form1.DallasButtonVars[tel].Adres2 == 0x53)
              {
                WriteOneByte(Form1.DallasButtonVars[tel].Uitgang2);
                AddCrc(Form1.DallasButtonVars[tel].Uitgang2);
              }
              // KLEPPER
              else if (Form1.DallasButtonVars[tel].Adres2 == 0x54)
              {
                WriteOneByte(Form1.DallasButtonVars[tel].Uitgang2);
                AddCrc(Form1.DallasButtonVars[tel].Uitgang2);
              }
              // SYSTEM
              else if (Form1.DallasButtonVars[tel].Adres2 == 0x57)
              {
                WriteOneByte(Form1.DallasButtonVars[tel].Uitgang2);
                AddCrc(Form1.DallasButtonVars[tel].Uitgang2);
              }
              // PULSE/TOGGLE/CLICKPULSE/IMPULSE/AUTOPULSE
              else
              {
                WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Uitgang2].To));
                AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Uitgang2].To));
              }
              WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Actie2].To));
              AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[tel].Actie2].To));
              WriteOneByte(Form1.DallasButtonVars[tel]._42);
              AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._42));
              WriteOneByte(Form1.DallasButtonVars[tel]._52);
              AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._52));
              WriteOneByte(Form1.DallasButtonVars[tel]._62);
              AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._62));
              WriteOneByte(Form1.DallasButtonVars[tel]._72);
              AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._72));
              WriteOneByte(Form1.DallasButtonVars[tel]._82);
              AddCrc(Convert.ToByte(Form1.DallasButtonVars[tel]._82));
              // Aantal characters van naam plaatsen
              for (int lcv = 0; lcv < 16; lcv++ )
              {
                // Name characters are written as text and their ASCII bytes are added to Crc,
                // which matches what Write sends while the port's Encoding is the default ASCII.
                // Past the end of Name a space is written, so 16 name bytes are always sent.
                try
                {
                  sp.Write(Form1.DallasButtonVars[tel].Name.Substring(lcv, 1));
                  Byte[] decBytes = System.Text.Encoding.ASCII.GetBytes(Form1.DallasButtonVars[tel].Name.Substring(lcv, 1));
                  AddCrc(decBytes[0]);
                }
                catch (System.Exception)
                {
            	  sp.Write(" ");
                  AddCrc(32);
                }
  		  	  }
              // Vullen met 0xFF
  		  	  for (int lcv = 0; lcv < 24; lcv++ )
              {
                // 24 bytes of 0xFF pad the record to 64 bytes and are counted in Crc.
                sp.Write(new byte[] { 0xFF }, 0, 1);
                AddCrc(255);
              }
              // After each record the device returns one byte that has to equal Crc; a mismatch
              // stops the transfer with a message naming the record index and both values.
              message = sp.ReadByte();
              if (message != Crc)
              {
                SendNOK(256);
                MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(tel) + ":\n\nMAX CRC = " + Convert.ToString(message) + "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sp.Close();
                return;
              }
              Globals.glForm1.SetStatusBar(tel, 256, "Versturen");
              Thread.Sleep(1);
              if (TmpID[0] == 255)
              {
                break;
              }
            }
            SendOK(256);
            sp.Close();
            break;
        }
      }
      catch (TimeoutException err)
      {
        // A read that times out in either branch ends here: "Time-out!" status, a message box and
        // the port closed. Records handled before the time-out keep their new values.
        Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
        MessageBox.Show(err.Message +  "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
  	  	sp.Close();
      }
      finally
      {
        // Runs after the early returns too, so the next DataReceived event can start a transfer.
        System.Threading.Interlocked.Exchange(ref busy, 0);
      }
    }

    /// <summary>
    /// -= with a new delegate removes the earlier subscription because delegates for the same
    /// method and target compare equal; the timeout returns to the 2000 ms handshake value.
    /// </summary>
    private void sp_Disposed(object sender, EventArgs e)
    {
        sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
        sp.Disposed -= new System.EventHandler(sp_Disposed);
        sp.ReadTimeout = System.Convert.ToInt16(2000);
        General.StatusDefault();
    }
    
    /// <summary>
    /// Parses pairs of hex digits into bytes, e.g. "0A1F" gives {0x0A, 0x1F}, and adds each byte to
    /// Crc as a side effect. An odd length makes the last Substring throw
    /// ArgumentOutOfRangeException; an empty string gives an empty array.
    /// </summary>
    public byte[] StrToByteArray(string str)
    {
      byte[] ba = new byte[str.Length/2];
      int count = 0;
      for (int lcv = 0; lcv < str.Length; lcv += 2)
      {
        ba[count] = Convert.ToByte(str.Substring(lcv, 2), 16);
        AddCrc(ba[count]);
        count++;
      }
      return ba;
    }

    /// <summary>
    /// Each byte becomes two uppercase hex digits: "0" is put in front and the last two characters
    /// are kept, so 0x5 gives "05" and 0xAB gives "0AB", kept as "AB"; {0x0A, 0xFF} gives "0AFF".
    /// Because hex starts as null, an empty array returns null.
    /// </summary>
    public string ByteArrayToString(byte[] b)
    {
      string hex = null;
      for (int x = 0; x < b.Length; x++ )
      {
        string addr = String.Format("0{0:X}", b[x]);
        hex += String.Format("0{0:X}", b[x]).Substring(addr.Length-2, 2);
      }
      return hex;
    }
    
    /// <summary>
    /// Shows a full bar with "OK !" and sets EditVars[24].Max to 0; SendNOK shows an empty bar and
    /// sets it to 1.
    /// </summary>
    private void SendOK(int aantal)
    {
      Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
      Form1.EditVars[24].Max = 0;
    }
    
    private void SendNOK(int aantal)
    {
      Globals.glForm1.SetStatusBar(0, aantal, "Error !");
  	  Form1.EditVars[24].Max = 1;
    }
    
    /// <summary>
    /// ReceiveOK and ReceiveNOK set the same EditVars[24] values, Max 0 and File 1, and differ only
    /// in the status bar.
    /// </summary>
    private void ReceiveOK(int aantal)
    {
      Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
      Form1.EditVars[24].Max = 0;
  	  Form1.EditVars[24].File = 1;
    }
    
    /// <summary>
    /// Used when a receive packet is missing; shows an empty bar with "Error !".
    /// </summary>
    private void ReceiveNOK(int aantal)
    {
      Globals.glForm1.SetStatusBar(0, aantal, "Error !");
      Form1.EditVars[24].Max = 0;
  	  Form1.EditVars[24].File = 1;
    }
  }
}
