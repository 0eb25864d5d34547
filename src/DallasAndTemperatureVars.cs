using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace MaxTool
{
    /// <summary>
    /// Class used to store the Dallas button data.
    /// </summary>
    public class DallasButtonVar
    {
        /// <summary>
        /// Property for the dallas button ID (Pressed button).
        /// </summary>
        private string _ID;
        /// <summary>
        /// Held as a string with no format check, so any text, including null or empty, is
        /// accepted. A new instance starts with null here, not an empty string.
        /// </summary>
        public string ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }
        /// <summary>
        /// Variable to store the card address 1.
        /// </summary>
        private byte _Adres1;
        /// <summary>
        /// The fields ending in 1 (Adres1, Uitgang1, Actie1, _41 to _81) describe the first output
        /// action. Those ending in 2 describe the second. Keep the two sets in step when adding a
        /// field to one of them.
        /// </summary>
        public byte Adres1
        {
            get { return this._Adres1; }
            set { this._Adres1 = value; }
        }
        /// <summary>
        /// Variable to store the card output 1.
        /// </summary>
        private byte _Uitgang1;
        /// <summary>
        /// No range check: any byte value from 0 to 255 is stored as given. Whether the output
        /// number fits the addressed card is left to the code that fills or reads this object.
        /// </summary>
        public byte Uitgang1
        {
            get { return this._Uitgang1; }
            set { this._Uitgang1 = value; }
        }
        /// <summary>
        /// Variable to store the card action 1.
        /// </summary>
        private byte _Actie1;
        /// <summary>
        /// Every byte field in this class defaults to 0 on construction. A freshly created button
        /// therefore carries zeros for both actions until they are set.
        /// </summary>
        public byte Actie1
        {
            get { return this._Actie1; }
            set { this._Actie1 = value; }
        }
        /// <summary>
        /// Variable to store the relay 4 state.
        /// </summary>
        private byte __41;
        /// <summary>
        /// The relay values for the first action are separate fields (_41 to _81), not an array.
        /// Code that walks them has to name each property in turn.
        /// </summary>
        public byte _41
        {
            get { return this.__41; }
            set { this.__41 = value; }
        }
        /// <summary>
        /// Variable to store the relay 5 state.
        /// </summary>
        private byte __51;
        public byte _51
        {
            get { return this.__51; }
            set { this.__51 = value; }
        }
        /// <summary>
        /// Variable to store the relay 6 state.
        /// </summary>
        private byte __61;
        public byte _61
        {
            get { return this.__61; }
            set { this.__61 = value; }
        }
        /// <summary>
        /// Variable to store the relay 7 state.
        /// </summary>
        private byte __71;
        public byte _71
        {
            get { return this.__71; }
            set { this.__71 = value; }
        }
        /// <summary>
        /// Variable to store the relay 8 state.
        /// </summary>
        private byte __81;
        public byte _81
        {
            get { return this.__81; }
            set { this.__81 = value; }
        }
        /// <summary>
        /// Variable to store the card address 2.
        /// </summary>
        private byte _Adres2;
        public byte Adres2
        {
            get { return this._Adres2; }
            set { this._Adres2 = value; }
        }
        /// <summary>
        /// Variable to store the card output 2.
        /// </summary>
        private byte _Uitgang2;
        public byte Uitgang2
        {
            get { return this._Uitgang2; }
            set { this._Uitgang2 = value; }
        }
        /// <summary>
        /// Variable to store the card action 2.
        /// </summary>
        private byte _Actie2;
        public byte Actie2
        {
            get { return this._Actie2; }
            set { this._Actie2 = value; }
        }
        /// <summary>
        /// Variable to store the relay 4 state.
        /// </summary>
        private byte __42;
        /// <summary>
        /// This repeats the _41 to _81 layout for the second action. A relay added to one set needs
        /// a matching field in the other.
        /// </summary>
        public byte _42
        {
            get { return this.__42; }
            set { this.__42 = value; }
        }
        /// <summary>
        /// Variable to store the relay 5 state.
        /// </summary>
        private byte __52;
        public byte _52
        {
            get { return this.__52; }
            set { this.__52 = value; }
        }
        /// <summary>
        /// Variable to store the relay 6 state.
        /// </summary>
        private byte __62;
        public byte _62
        {
            get { return this.__62; }
            set { this.__62 = value; }
        }
        /// <summary>
        /// Variable to store the relay 7 state.
        /// </summary>
        private byte __72;
        public byte _72
        {
            get { return this.__72; }
            set { this.__72 = value; }
        }
        /// <summary>
        /// Variable to store the relay 8 state.
        /// </summary>
        private byte __82;
        public byte _82
        {
            get { return this.__82; }
            set { this.__82 = value; }
        }
        /// <summary>
        /// Variable to store the dallas button name.
        /// </summary>
        private string _Name;
        /// <summary>
        /// The name is kept apart from ID, and nothing here ties the two together or checks names
        /// for duplicates.
        /// </summary>
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
    }
    /// <summary>
    /// Class used to store the temporary ID data.
    /// </summary>
    public class TempIDVar
    {
        /// <summary>
        /// Variable to store the ID1 byte.
        /// </summary>
        private byte _ID1;
        /// <summary>
        /// The eight ID bytes are stored as separate properties, with no array and no length rule.
        /// All eight always exist and default to 0, so an unset ID cannot be told apart from an
        /// all-zero one by this class alone.
        /// </summary>
        public byte ID1
        {
            get { return this._ID1; }
            set { this._ID1 = value; }
        }
        /// <summary>
        /// Variable to store the ID2 byte.
        /// </summary>
        private byte _ID2;
        public byte ID2
        {
            get { return this._ID2; }
            set { this._ID2 = value; }
        }
        /// <summary>
        /// Variable to store the ID3 byte.
        /// </summary>
        private byte _ID3;
        public byte ID3
        {
            get { return this._ID3; }
            set { this._ID3 = value; }
        }
        /// <summary>
        /// Variable to store the ID4 byte.
        /// </summary>
        private byte _ID4;
        public byte ID4
        {
            get { return this._ID4; }
            set { this._ID4 = value; }
        }
        /// <summary>
        /// Variable to store the ID5 byte.
        /// </summary>
        private byte _ID5;
        public byte ID5
        {
            get { return this._ID5; }
            set { this._ID5 = value; }
        }
        /// <summary>
        /// Variable to store the ID6 byte.
        /// </summary>
        private byte _ID6;
        public byte ID6
        {
            get { return this._ID6; }
            set { this._ID6 = value; }
        }
        /// <summary>
        /// Variable to store the ID7 byte.
        /// </summary>
        private byte _ID7;
        public byte ID7
        {
            get { return this._ID7; }
            set { this._ID7 = value; }
        }
        /// <summary>
        /// Variable to store the ID8 byte.
        /// </summary>
        private byte _ID8;
        public byte ID8
        {
            get { return this._ID8; }
            set { this._ID8 = value; }
        }
        /// <summary>
        /// Variable to store the Channel byte.
        /// </summary>
        private byte _Ch;
        /// <summary>
        /// Ch sits next to the ID bytes but is set independently. Any byte from 0 to 255 is
        /// accepted.
        /// </summary>
        public byte Ch
        {
            get { return this._Ch; }
            set { this._Ch = value; }
        }
    }
    /// <summary>
    /// Class used to store the temporrary led ID data.
    /// </summary>
    public class TempLedIDVar
    {
        /// <summary>
        /// Variable to store the ID1 led byte.
        /// </summary>
        private byte _ID1;
        /// <summary>
        /// This class has the same layout as TempIDVar but is a separate type. Values have to be
        /// copied field by field between the two, because neither converts to the other.
        /// </summary>
        public byte ID1
        {
            get { return this._ID1; }
            set { this._ID1 = value; }
        }
        /// <summary>
        /// Variable to store the ID2 led byte.
        /// </summary>
        private byte _ID2;
        public byte ID2
        {
            get { return this._ID2; }
            set { this._ID2 = value; }
        }
        /// <summary>
        /// Variable to store the ID3 led byte.
        /// </summary>
        private byte _ID3;
        public byte ID3
        {
            get { return this._ID3; }
            set { this._ID3 = value; }
        }
        /// <summary>
        /// Variable to store the ID4 led byte.
        /// </summary>
        private byte _ID4;
        public byte ID4
        {
            get { return this._ID4; }
            set { this._ID4 = value; }
        }
        /// <summary>
        /// Variable to store the ID5 led byte.
        /// </summary>
        private byte _ID5;
        public byte ID5
        {
            get { return this._ID5; }
            set { this._ID5 = value; }
        }
        /// <summary>
        /// Variable to store the ID6 led byte.
        /// </summary>
        private byte _ID6;
        public byte ID6
        {
            get { return this._ID6; }
            set { this._ID6 = value; }
        }
        /// <summary>
        /// Variable to store the ID7 led byte.
        /// </summary>
        private byte _ID7;
        public byte ID7
        {
            get { return this._ID7; }
            set { this._ID7 = value; }
        }
        /// <summary>
        /// Variable to store the ID8 led byte.
        /// </summary>
        private byte _ID8;
        public byte ID8
        {
            get { return this._ID8; }
            set { this._ID8 = value; }
        }
        /// <summary>
        /// Variable to store the Channel led byte.
        /// </summary>
        private byte _Ch;
        public byte Ch
        {
            get { return this._Ch; }
            set { this._Ch = value; }
        }
    }
    /// <summary>
    /// Class used to store the temporrary divence data.
    /// </summary>
    public class TempDivVar
    {
        /// <summary>
        /// Variable to store the temp pump data.
        /// </summary>
        private byte _Pomp;
        /// <summary>
        /// The value is a single byte with no range check, so 0 to 255 is accepted.
        /// </summary>
        public byte Pomp
        {
            get { return this._Pomp; }
            set { this._Pomp = value; }
        }
        /// <summary>
        /// Variable to store the temp Afwijking to nachtstand data.
        /// </summary>
        private byte _Afw;
        /// <summary>
        /// Stored as an unsigned byte, so this value cannot hold a negative number.
        /// </summary>
        public byte Afw
        {
            get { return this._Afw; }
            set { this._Afw = value; }
        }
    }
    /// <summary>
    /// Class used to store the data of the Max! valves.
    /// </summary>
    public class TempKlepVar
    {
        /// <summary>
        /// Variable to store the card address used for the Max! valve.
        /// </summary>
        private byte _Adres;
        /// <summary>
        /// Adres and Uitgang together pick one card output. Neither is checked against the other or
        /// against a card count.
        /// </summary>
        public byte Adres
        {
            get { return this._Adres; }
            set { this._Adres = value; }
        }
        /// <summary>
        /// Variable to store the output used for the Max! valve.
        /// </summary>
        private byte _Uitgang;
        public byte Uitgang
        {
            get { return this._Uitgang; }
            set { this._Uitgang = value; }
        }
    }
    /// <summary>
    /// Class used to store the start and stop times for the thermostat.
    /// </summary>
    public class TempPeriodesVar
    {
        /// <summary>
        /// Variable to store the start hour of period 1.
        /// </summary>
        private byte _P1h;
        /// <summary>
        /// Each period is split into separate hour and minute bytes. Nothing limits hours to 0 to
        /// 23 or minutes to 0 to 59, and nothing orders the periods, so P2 may start before P1.
        /// </summary>
        public byte P1h
        {
            get { return this._P1h; }
            set { this._P1h = value; }
        }
        /// <summary>
        /// Variable to store the start minute of period 1.
        /// </summary>
        private byte _P1m;
        /// <summary>
        /// Minutes are stored apart from hours. 7:30, for example, is P1h = 7 and P1m = 30, never
        /// one combined value.
        /// </summary>
        public byte P1m
        {
            get { return this._P1m; }
            set { this._P1m = value; }
        }
        /// <summary>
        /// Variable to store the start hour of period 2.
        /// </summary>
        private byte _P2h;
        public byte P2h
        {
            get { return this._P2h; }
            set { this._P2h = value; }
        }
        /// <summary>
        /// Variable to store the start minute of period 2.
        /// </summary>
        private byte _P2m;
        public byte P2m
        {
            get { return this._P2m; }
            set { this._P2m = value; }
        }
        /// <summary>
        /// Variable to store the start hour of period 3.
        /// </summary>
        private byte _P3h;
        public byte P3h
        {
            get { return this._P3h; }
            set { this._P3h = value; }
        }
        /// <summary>
        /// Variable to store the start minute of period 3.
        /// </summary>
        private byte _P3m;
        public byte P3m
        {
            get { return this._P3m; }
            set { this._P3m = value; }
        }
        /// <summary>
        /// Variable to store the start hour of period 4.
        /// </summary>
        private byte _P4h;
        public byte P4h
        {
            get { return this._P4h; }
            set { this._P4h = value; }
        }
        /// <summary>
        /// Variable to store the start minute of period 4.
        /// </summary>
        private byte _P4m;
        public byte P4m
        {
            get { return this._P4m; }
            set { this._P4m = value; }
        }
        /// <summary>
        /// Variable to store the start hour of period 5.
        /// </summary>
        private byte _P5h;
        public byte P5h
        {
            get { return this._P5h; }
            set { this._P5h = value; }
        }
        /// <summary>
        /// Variable to store the start minute of period 5.
        /// </summary>
        private byte _P5m;
        public byte P5m
        {
            get { return this._P5m; }
            set { this._P5m = value; }
        }
        /// <summary>
        /// Variable to store the start hour of period 6.
        /// </summary>
        private byte _P6h;
        public byte P6h
        {
            get { return this._P6h; }
            set { this._P6h = value; }
        }
        /// <summary>
        /// Variable to store the start minute of period 6.
        /// </summary>
        private byte _P6m;
        public byte P6m
        {
            get { return this._P6m; }
            set { this._P6m = value; }
        }
    }
    /// <summary>
    /// Class used to store the set temperature.
    /// </summary>
    public class TempTempVar
    {
        /// <summary>
        /// Variable to store the temperature of period 1.
        /// </summary>
        private byte _T1;
        /// <summary>
        /// Each temperature is a whole byte with no range check. T1 to T6 line up by number with
        /// periods 1 to 6 in TempPeriodesVar.
        /// </summary>
        public byte T1
        {
            get { return this._T1; }
            set { this._T1 = value; }
        }
        /// <summary>
        /// Variable to store the temperature of period 2.
        /// </summary>
        private byte _T2;
        public byte T2
        {
            get { return this._T2; }
            set { this._T2 = value; }
        }
        /// <summary>
        /// Variable to store the temperature of period 3.
        /// </summary>
        private byte _T3;
        public byte T3
        {
            get { return this._T3; }
            set { this._T3 = value; }
        }
        /// <summary>
        /// Variable to store the temperature of period 4.
        /// </summary>
        private byte _T4;
        public byte T4
        {
            get { return this._T4; }
            set { this._T4 = value; }
        }
        /// <summary>
        /// Variable to store the temperature of period 5.
        /// </summary>
        private byte _T5;
        public byte T5
        {
            get { return this._T5; }
            set { this._T5 = value; }
        }
        /// <summary>
        /// Variable to store the temperature of period 6.
        /// </summary>
        private byte _T6;
        public byte T6
        {
            get { return this._T6; }
            set { this._T6 = value; }
        }
    }
    /// <summary>
    /// Class used to store the data of the Max! thermostats.
    /// </summary>
    public class TempOmsVar
    {
        /// <summary>
        /// Variable to store the Max! towel dryer name.
        /// </summary>
        private string _Name;
        /// <summary>
        /// Name is free text and Group a byte. The two are stored independently, with no lookup or
        /// validation between them.
        /// </summary>
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
        /// <summary>
        /// Variable to store the Max! towel dryer group.
        /// </summary>
        private byte _Group;
        public byte Group
        {
            get { return this._Group; }
            set { this._Group = value; }
        }
    }
    /// <summary>
    /// Class used to store all of the Max! thermostat data.
    /// </summary>
    public class MaxTempsferenVar
    {
        /// <summary>
        /// Variable to store the Max! thermostat button number.
        /// </summary>
        private byte _Nr;
        /// <summary>
        /// Every field here is a byte defaulting to 0. Nr is not checked for uniqueness across
        /// instances.
        /// </summary>
        public byte Nr
        {
            get { return this._Nr; }
            set { this._Nr = value; }
        }
        /// <summary>
        /// Variable to store the room of the Max! thermostat.
        /// </summary>
        private byte _Ruimte;
        public byte Ruimte
        {
            get { return this._Ruimte; }
            set { this._Ruimte = value; }
        }
        /// <summary>
        /// Variable to store the action of the Max! thermostat.
        /// </summary>
        private byte _Actie;
        public byte Actie
        {
            get { return this._Actie; }
            set { this._Actie = value; }
        }
        /// <summary>
        /// Variable to store the min temperature of the Max! thermostat.
        /// </summary>
        private byte _Min;
        /// <summary>
        /// Only a minimum is stored, and it is not compared with any other field.
        /// </summary>
        public byte Min
        {
            get { return this._Min; }
            set { this._Min = value; }
        }
        /// <summary>
        /// Variable to store the _5 of the Max! thermostat.
        /// </summary>
        private byte __5;
        /// <summary>
        /// _5 to _8 are kept as they stand, with no range or meaning enforced here.
        /// </summary>
        public byte _5
        {
            get { return this.__5; }
            set { this.__5 = value; }
        }
        /// <summary>
        /// Variable to store the _6 of the Max! thermostat.
        /// </summary>
        private byte __6;
        public byte _6
        {
            get { return this.__6; }
            set { this.__6 = value; }
        }
        /// <summary>
        /// Variable to store the _7 of the Max! thermostat.
        /// </summary>
        private byte __7;
        public byte _7
        {
            get { return this.__7; }
            set { this.__7 = value; }
        }
        /// <summary>
        /// Variable to store the _8 of the Max! thermostat.
        /// </summary>
        private byte __8;
        public byte _8
        {
            get { return this.__8; }
            set { this.__8 = value; }
        }
    }
    /// <summary>
    /// Class used to store the sferen button data.
    /// </summary>
    public class SferenClass
    {
        /// <summary>
        /// Variable to store the sferen group number.
        /// </summary>
        private string _groep;
        /// <summary>
        /// The group number is kept as a string, not a number. Parsing, and handling of null, empty
        /// or non-numeric text, is up to the caller.
        /// </summary>
        public string groep
        {
            get { return this._groep; }
            set { this._groep = value; }
        }
    }
    /// <summary>
    /// Class used to store the sferen button name.
    /// </summary>
    public class DescriptionSferenVar
    {
        /// <summary>
        /// Variable to store the sferen name.
        /// </summary>
        private string _Name;
        /// <summary>
        /// Plain name holder with no length limit. A new instance starts with null.
        /// </summary>
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
    }
    /// <summary>
    /// Class used to store the temperature button name.
    /// </summary>
    public class DescriptionTempsferenVar
    {
        /// <summary>
        /// Variable to store the temperature button name.
        /// </summary>
        private string _Name;
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
    }
    /// <summary>
    /// Holds a single name string, with the same shape as the other Description classes. Being
    /// separate types keeps them from mixing.
    /// </summary>
    public class DescriptionProgVar
    {
        private string _Name;
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
    }
    /// <summary>
    /// Holds a single name string with no checks. A new instance starts with null.
    /// </summary>
    public class DescriptionMaxTempsferenVar
    {
        private string _Name;
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
    }
    /// <summary>
    /// Class used to store the artsound button name.
    /// </summary>
    public class ArtSoundVar
    {
        /// <summary>
        /// Variable to store the artsound title.
        /// </summary>
        private string _Name;
        /// <summary>
        /// The title string is stored as given, with no trimming or length limit.
        /// </summary>
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
    }
    /// <summary>
    /// Class used to store the button names.
    /// </summary>
    public class NameButton
    {
        private string _Max;
        /// <summary>
        /// Each letter property holds one independent name. Nothing requires the names to be
        /// distinct or non-null.
        /// </summary>
        public string Max
        {
            get { return this._Max; }
            set { this._Max = value; }
        }

        private string _A;
        /// <summary>
        /// A to R are separate properties, not an indexed list. Mapping a position to a letter must
        /// be done by the caller.
        /// </summary>
        public string A
        {
            get { return this._A; }
            set { this._A = value; }
        }

        private string _B;
        public string B
        {
            get { return this._B; }
            set { this._B = value; }
        }

        private string _C;
        public string C
        {
            get { return this._C; }
            set { this._C = value; }
        }

        private string _D;
        public string D
        {
            get { return this._D; }
            set { this._D = value; }
        }

        private string _E;
        public string E
        {
            get { return this._E; }
            set { this._E = value; }
        }

        private string _F;
        public string F
        {
            get { return this._F; }
            set { this._F = value; }
        }

        private string _G;
        public string G
        {
            get { return this._G; }
            set { this._G = value; }
        }

        private string _H;
        public string H
        {
            get { return this._H; }
            set { this._H = value; }
        }

        private string _I;
        public string I
        {
            get { return this._I; }
            set { this._I = value; }
        }

        private string _J;
        public string J
        {
            get { return this._J; }
            set { this._J = value; }
        }

        private string _K;
        public string K
        {
            get { return this._K; }
            set { this._K = value; }
        }

        private string _L;
        public string L
        {
            get { return this._L; }
            set { this._L = value; }
        }

        private string _M;
        public string M
        {
            get { return this._M; }
            set { this._M = value; }
        }

        private string _N;
        public string N
        {
            get { return this._N; }
            set { this._N = value; }
        }

        private string _O;
        public string O
        {
            get { return this._O; }
            set { this._O = value; }
        }

        private string _P;
        public string P
        {
            get { return this._P; }
            set { this._P = value; }
        }

        private string _Q;
        public string Q
        {
            get { return this._Q; }
            set { this._Q = value; }
        }

        private string _R;
        public string R
        {
            get { return this._R; }
            set { this._R = value; }
        }
    }
    /// <summary>
    /// Class used to store the program settings.
    /// </summary>
    public class SettingsVar
    {
        /// <summary>
        /// Variable to store the COM port.
        /// </summary>
        private int _Poort;
        /// <summary>
        /// The port is held as an int with no range check. Zero, the default, and negative values
        /// are stored as given.
        /// </summary>
        public int Poort
        {
            get { return this._Poort; }
            set { this._Poort = value; }
        }
        /// <summary>
        /// Variable to store the language selection.
        /// </summary>
        private int _Taal;
        /// <summary>
        /// The language is a plain int, not an enum. Any value is accepted and it starts at 0.
        /// </summary>
        public int Taal
        {
            get { return this._Taal; }
            set { this._Taal = value; }
        }
        /// <summary>
        /// Variable to store the dimmer delay time.
        /// </summary>
        private int _Delay;
        /// <summary>
        /// No unit or bounds are enforced here. Negative values are not rejected.
        /// </summary>
        public int Delay
        {
            get { return this._Delay; }
            set { this._Delay = value; }
        }
        /// <summary>
        /// Variable to store the path to project storage.
        /// </summary>
        private string _Path;
        /// <summary>
        /// The path is not checked for existence or format. Null is the starting value.
        /// </summary>
        public string Path
        {
            get { return this._Path; }
            set { this._Path = value; }
        }
        /// <summary>
        /// Variable to store the touch project storage.
        /// </summary>
        private string _TouchPath;
        /// <summary>
        /// Kept apart from Path, so the two locations can differ or be left unset independently.
        /// </summary>
        public string TouchPath
        {
            get { return this._TouchPath; }
            set { this._TouchPath = value; }
        }
        /// <summary>
        /// Variable to store the IP address.
        /// </summary>
        private string _IPAdres;
        /// <summary>
        /// The address is stored as text and is not parsed or validated here. Malformed or empty
        /// text is accepted.
        /// </summary>
        public string IPAdres
        {
            get { return this._IPAdres; }
            set { this._IPAdres = value; }
        }
        /// <summary>
        /// Variable to store the IP port.
        /// </summary>
        private int _IPPort;
        /// <summary>
        /// This port is separate from Poort, so each connection type keeps its own setting. No
        /// range check is applied.
        /// </summary>
        public int IPPort
        {
            get { return this._IPPort; }
            set { this._IPPort = value; }
        }
        /// <summary>
        /// Variable to store the connection type COM or IP.
        /// </summary>
        private int _Com;
        /// <summary>
        /// The connection type is an int, not a bool or enum. Which values mean COM or IP is
        /// decided outside this class, and any other value is stored unchanged.
        /// </summary>
        public int Com
        {
            get { return this._Com; }
            set { this._Com = value; }
        }
        /// <summary>
        /// Variable to store if the last openen project is opened at startup.
        /// </summary>
        private int _StartProject;
        /// <summary>
        /// Stored as an int flag rather than a bool, so values other than 0 and 1 are possible. It
        /// starts at 0.
        /// </summary>
        public int StartProject
        {
            get { return this._StartProject; }
            set { this._StartProject = value; }
        }
        /// <summary>
        /// Variable to store if the touch project should be downloaded on ap startup.
        /// </summary>
        private int _StartTouch;
        /// <summary>
        /// This int flag is independent of StartProject. Both can be set at once.
        /// </summary>
        public int StartTouch
        {
            get { return this._StartTouch; }
            set { this._StartTouch = value; }
        }
        /// <summary>
        /// Variable to store if the program should automatically save on close.
        /// </summary>
        private int _AutoSave;
        /// <summary>
        /// This int flag defaults to 0, like the other settings ints, when the object is first
        /// created.
        /// </summary>
        public int AutoSave
        {
            get { return this._AutoSave; }
            set { this._AutoSave = value; }
        }
    }
}
