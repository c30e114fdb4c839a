using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RadioManager
{
    // This module is supposed to hold all global varaibles for the program

    [StandardModule()]
    sealed class Declarations
    {
        // This file contains all global variables and constants

        public struct FlashData
        {
            /// <summary>
            /// One radio setting. The flags record where the value came from and whether it was
            /// changed or may not be written.
            /// </summary>
            public string Command;
            public string Parameter;
            public bool UserSet;
            public bool Factory;
            public bool ReadIn;
            public bool Changed;
            public bool CannotWrite;
        }

        // TCP connection trigger bit status responses
        public enum TrigBitsOperation
        {
            Unused = 0,
            ActiveHigh = 1,
            ActiveLow = 2,
            Exception = 3,
            UnknownOperation = 4
        }

        /// <summary>
        /// These values are stored in the int CurrentOperation, so the numbers must stay as they
        /// are.
        /// </summary>
        public enum OperatorActions
        {
            Idle = 0,
            StoringSettings = 1,
            StoringSettingsandExiting = 2,
            ReadingAllSettings = 3,
            FindingRadio = 4,
            ExitandClose = 5,
            PortClosed = 6
        }

        // Operation codes kept in CurrentOperation (the same numbers as OperatorActions)
        public static class Ops
        {
            public const int NONE = 0;
            public const int UPDATE = 1;
            public const int FIRMWAREUPDATE = 7;
        }

        public static class OPERATIONTYPE
        {
            public const int READ = 3;
        }

        public enum OperationSTATES
        {
            OP_PUTINOFF = 5
        }

        /// <summary>
        /// One slot of CommandQueue. EntryInQueue marks the slot as used.
        /// </summary>
        public struct QueueItems
        {
            public bool EntryInQueue; // command is in use
            public string CommandToSend; // contains the complete command and data
            public string ParameterToSend;
            public Declarations.RadioResponses Status; // response from radio
        }

        /// <summary>
        /// These hold values of object type, so a reader must convert them before using them as
        /// numbers.
        /// </summary>
        public struct IObits
        {
            public object TrigBits;
            public object TrigPol;
            public object TrigEX;
        }
        
        
        // ---- global constants ---------------
        //
        public const int maxCHANNELS = 99;
        /// <summary>
        /// Arrays sized by these limits are declared with length limit + 1, so index limit is
        /// valid.
        /// </summary>
        public const int maxPARAMETERS = 200;
        public const int productNONE = 0;
        public const int productM7 = 1;
        public const int productM7GX = 2;  // add M7/2 GX to list
        public const int productM5 = 3;
        public const int productM3 = 4;
        public const int productPL = 5;
        /// <summary>
        /// Equals the highest product code, productPL.
        /// </summary>
        public const int maxProducts = 5;
        public const int maxSERIALRATES = 20;
        public const int maxOTARATES = 20; // total number of OTA rates
        public const int maxTRIGBITS = 16;
        /// <summary>
        /// The current file extension. The older rdat one is kept so older files can still be
        /// recognised.
        /// </summary>
        public const string FileExtenstion = "rdax";
        public const string FileExtenstion_Old = "rdat";
        
        
        // 
        // ---- local constants ------------------
        // 
        public const int MaxComPortTries = 3;// COM port tries before asking for IP address
        /// <summary>
        /// The most chars the terminal window keeps.
        /// </summary>
        public const int MAX_TERMINAL_CHARS = 10000; // total characters that cane be held in terminal windows
        public const int maxCOMPORTS = 32;
        public const int maxCOMMANDLINES = 200;
        // 
        // Command timer constants
        // 
        public const double PPP_WAIT = 1.5;
        public const int PPPTCP_WAIT = 5;  // a long while after trying to TX
        public const double PASS_WAIT = 0.5;
        public const int MAX_PASS_WAIT = 30;
        public const double ENTERED_PASS_WAIT = 1.5;
        public const double COMAND_WAIT = 1.5;
        public const int COMAND_WAIT_PING = 5; // after TX wait to get a response from the remote
                                                 // 
                                                 //constants for the commqueue
                                                 // 
        public const int maxQUEUE = 200;
        public const int TX_TIME_MAX = 20;
        // 
        // Radio connection methods
        public const string TCPCLIENT_TXT = "TCP Client";
        public const string TCPSERVER_TXT = "TCP Server";
        public const string STOP_SERVER = "Stop Server";
        // 
        // StatusBar
        // 
        public const string IMG_CH = "IMG_CH";
        public const string IMG_TX = "IMG_TX";
        public const string IMG_RX = "IMG_RX";
        public const string IMG_WIDE = "IMG_WIDE";
        public const string IMG_NARROW = "IMG_NARROW";
        public const string IMG_BANDWIDTH = "IMG_BANDWIDTH";
        // 
        // ---- Global External Variables ---------------
        // 
        
        public static string MyCompanyName = "";
        /// <summary>
        /// 201 slots, so indices 0 to maxQUEUE are all valid.
        /// </summary>
        public static QueueItems[] CommandQueue = new QueueItems[maxQUEUE + 1];
        
        // these big buffers never get purged, they accumulate lines and characters
        // until a new command is sent
        public static string[] Lines = new string[maxCOMMANDLINES + 1];
        // a new interface
        public static string ManagerCommMode;
        /// <summary>
        /// A struct held in a static field. Changes must be written through Declarations.NewComms
        /// itself, because a local copy does not update the global.
        /// </summary>
        public static RadioCommands NewComms;
        public static string ManagerDataDir;
        public static string LastStoreDirectory;
        public static int CommandModeTries; // so the program can try other characters
        public static int BaudTries; // so it can try to find a known baud rate
        public static int DataBitTries; // so it can try to find a known data bits value
        public static bool FactoryFunctions; // FACTORY PROGRAM ONLY
        public static bool RadioIsTransmitting; // this is under RCI control (siince it knows that it
                                                   // is in nor mal mode)
        public static float TXtimer; // sec to try to wait for a RCI response after a TX (link)
        public static bool FactoryReadIn; // a flag to indicate that a Factory file is read in
        public static bool ChangesSaved = true; // set whenever user makes changes on screen
        // 
        // ---  Global Flags used by state machine in Manager Form (on timer).  ----------
        // Enum is used to make syntax easier to read....
        public static float ComTimer;
        public static csSTATE ComState;
        public static bool GotOK; // has user  entered correct password prompt
        public static bool PingTimeOut = false; // indicates ping has timed out (so report this rather
                                                    // that unknown password or not in command mode

        public static bool ConnectedInCommandMode; // : Set by the state machine
        public static int CurrentOperation; // used by Firmwareupdate
        public static bool Successful; // Periodic timer test Flag
        public static int CommandCount = 0;  // time into current command (at 1 sec timer rate in state machine)
        public static int CommandErrorCount = 0;
        /// <summary>
        /// Counted in seconds.
        /// </summary>
        public static int CommandModeTimeout = 60; // wait 1 min for operator to enter password after
                                                       // getting the prompt

        public static string ErrorLog;
        
        
        // 
        // -------------------------------------------------------------------
        // 
        
        public static string FirmwareVersion;
        
        public static string RadioSerialNum;
        
        
        // file stuff
        // 
        public static string ManagerIOport;
        public static string ManagerConfigFile; // name of config file'.....
        public static System.Windows.Forms.ToolTip mytip;
        public static int TotalRepeaterEntries;
        
        // 
        // -------------------------------------------------------------------
        // 
        
        public static string LogFileName;
        public static string LogFilePath;
        
        public static double LastRXfreq;

        /// <summary>
        /// The default host and port for TCP connections; 23 is the standard Telnet port.
        /// </summary>
        public static string HostIPaddress = "10.10.10.10";
        public static int HostPortNumber = 23;

        internal static TornetoModel CurrentRadio;

        public static int MAXRADIOMODELS = 20; // to be used for all operations
        /// <summary>
        /// 20 is only the starting capacity; the list can grow beyond it.
        /// </summary>
        public static List<TornetoModel> MyRadios = new List<TornetoModel>(MAXRADIOMODELS);

        /// <summary>
        /// -1 is outside any valid index.
        /// </summary>
        public static int CurrentChannelNodeClicked = -1;
        public static int CurrentChannelBranchClicked = -1;

        public static string ThePassWord = ""; // global, used by command queue manager to pass the password upon entering


        public static TerminalForm MyTerminal;

        // This struct add more info to each radio data sent or recevived
        public struct RadioCommands
        {
            // this struct is based on (simpler) SendRAwDataCommand() 
            // but allows the main state machine to get a state of the
            // command execution subsystem
            
                public Declarations.RadioResponses Response; // after sending a command the response type is noted here
                /// <summary>
                /// Set on CR. The next printable char starts a new entry in Lines.
                /// </summary>
                public bool GotEOL; // indicates that an End Of Line (0x0d) has been received
                public bool GotRPR; // indicates that the end of an RPR block has been received
                /// <summary>
                /// Set when a colon completes a line containing "password:", since that prompt has
                /// no CR.
                /// </summary>
                public bool GotPASSprompt; // indicates that a password prompt has been sent
                public string CommandSent; // stores this enter command (at the TX command time)
                public string ParameterSent; // stores any parameter in case of error
                public string InputBytes; // debugging only, stores the received characters
            
            // keep track of the lines and chars
                public int TotalLines; // after running this holds the total lines in the array (Declarations.Lines(n))
                public int TotalBytes; // holds the total input bytes

                public bool AbortOnErr; // if true, skips this command
            
        }

        /// <summary>
        /// Response is overwritten by each matching line, so it holds the last classification made.
        /// </summary>
        public enum RadioResponses
        {
            NothingYet,
            GotOK,
            GotError,
            GotEndRPR, // end of an RPR block
            GotTIMEOUT,
            TimedOut,
            GotJunk,
            PasswordPrompt,
            GotBootloadPrompt
        }
        public enum csSTATE
        {
            IDLE,
            SEND_PLUSPLUSPLUS,
            WAIT4COMMAND_MODE,
            WAIT4PASSWORDPROMPT,
            GET_PASS_FROM_USER,
            SENDPASSWORD_STATE,
            OK_PASSWORD_STATE,
            SENSE_IO,
            FAILED_ENTERING,
            WAITING_TO_CONNECT,
            OPEN_CONNECTION,
            COMOPEN_BUT_OFFLINE,
            READY4COMMAND,
            WAIT4RESPONSE,
            WAIT4PINGANSWER,
            VALID_RESPONSE,
            INVALID_RESPONSE,
            NO_RESPONSE,
            FIRMWARE_UPDATE,
            GOING_TO_IDLE,
            GET_RADIO_INFO,
            WAIT_FOR_IO_INFO,
            
        }
    }


    public enum BOOTLOADERS
    {
        BOOT_NONE = 0,
        BOOT_2012
    }

    public enum BITFUNCTION
    {
        NOTUSED = 0,
        ACTIVEHIGH = 1,
        ACTIVELOW = 2,
        EXCEPTION = 3
    }
}
