/*
 * Main window of a desktop tool that talks to a UPS over a serial port. The connect button scans
 * the ports on a pool thread and accepts the first one that answers the order and serial number
 * commands. It then starts a background thread that polls the device until UPS_Connected or
 * isRunning turns false. Every exchange goes through Communication_Send, which builds a packet
 * sized by Command_Tx_Length, tries twice, checks the reply's checksum and command echo, and
 * counts consecutive losses. The Interlocked flag Communication_Send_Running keeps the UI thread
 * and the poll thread from using the port together, for up to a 2000 ms wait. MainForm_Load wires
 * the timers, images and settings the handlers read, and resizing rescales every child control by
 * the height change.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LorvoTo.Properties;

namespace LorvoTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs Communication_Cycle_Read; a new background thread is created on each successful
        /// connect, and FormClosing and the disconnect branch check whether it is still alive.
        /// </summary>
        private Thread serialThread;
        /// <summary>
        /// Replaced by a new mySerialPortCtrl for every port ConnectMyDevice tries, so a reference
        /// taken before a scan may point to a closed port.
        /// </summary>
        public mySerialPortCtrl serialPort;

        /// <summary>
        /// Consecutive exchanges that failed in Communication_Send. It returns to 0 on a good
        /// reply, before each port probe and when the poll loop ends; at 10 or more,
        /// Communication_Send returns false at once without touching the port.
        /// </summary>
        private int LossPayloadCount;
        /// <summary>
        /// Set to 1 by Communication_Send on the first loss of a run while UPS_Connected is true;
        /// nothing in this file sets it back.
        /// </summary>
        private int firstLossFlag;
        /// <summary>
        /// 0 while no exchange is in progress, 1 while one is; taken with
        /// Interlocked.CompareExchange on entry and set to 0 on every return after the wait in
        /// Communication_Send.
        /// </summary>
        private int Communication_Send_Running = 0;

        /// <summary>
        /// Form size at the last handled resize; MainForm_Resize scales by the ratio to this size
        /// and then stores the new one, so each resize applies only the change since the previous
        /// one.
        /// </summary>
        private Size OrignalFormSize;
        /// <summary>
        /// Stays false until MainForm_Load has captured OrignalFormSize, so resize events before
        /// that are ignored.
        /// </summary>
        private bool isFormLoaded = false;

        public bool UPS_Connected;
        /// <summary>
        /// UPS_Bootloader_Mode makes the poll loop take its bootloader branch;
        /// UPS_Bootloader_Mode_Pre records that the loop has already cleared the GUI for that mode,
        /// and while it stays set after the mode ends the loop tries to identify the device again.
        /// </summary>
        public bool UPS_Bootloader_Mode;
        public bool UPS_Bootloader_Mode_Pre;
        /// <summary>
        /// True only while a connection is open: set on connect, cleared on disconnect.
        /// </summary>
        private bool NonPCWarningEnable = false;

        /// <summary>
        /// Set to the current time when a connection is made.
        /// </summary>
        private DateTime lastActivityTime;

        /*
        0   1   2
        3   4   5
        6   7   8
        */
        /* 0:Connect,EN 1:Disconnect,EN 2:Connecting,EN
         * 3:Connect,DE 4:Disconnect,DE 5:Connecting,DE
         * 6:Connect,TW 7:Disconnect,TW 8:Connecting,TW */
        private Image[] Connect_Image;
        /// <summary>
        /// Column of the Connect_Image grid: 0 connect, 1 disconnect, 2 connecting.
        /// Connect_Language_Cnt is added as the row offset, so mode 2 with an offset of 3 shows
        /// image 5.
        /// </summary>
        private int Connect_Language_Mode;
        private int Connect_Language_Cnt;
        private int reconnectedCount = 0;
        /// <summary>
        /// Port names from the last ConnectMyDevice scan, probed in the order GetPortNames returns
        /// them.
        /// </summary>
        private string[] previousPorts;

        /// <summary>
        /// One row per UPS state 0 to 2, three images per state; MainForm_Load builds the same
        /// table again.
        /// </summary>
        private Image[,] UPS_Status_Image = {
            { Resources._11_State_DCVin1,            Resources._11_State_DCVin2,             Resources._11_State_DCVin3              }, // State = 0
            { Resources._12_State_DCVin1_NoCharging, Resources._12_State_DCVin2_NoCharging,  Resources._12_State_DCVin3_NoCharging   }, // State = 1
            { Resources._13_State_BattVin1_NoCharging, Resources._13_State_BattVin2_NoCharging, Resources._13_State_BattVin3_NoCharging }  // State = 2
        };

        /// <summary>
        /// Flags packed into byte 16 of command 52: btAutoRecovery as bit 2, btWO inverted as bit
        /// 1, btDOD as bit 0. btDOD also decides how TB_DeepDischarge is encoded.
        /// </summary>
        private bool btWO;
        private bool btDOD;
        private bool btAutoRecovery;

        /// <summary>
        /// Running count of event rows; each DGV_Data_In call in this file passes it
        /// post-incremented, so each row gets the next number.
        /// </summary>
        private int DGV_Event_Count = 0;

        /// <summary>
        /// Same order as Image_Status_Label: OK, Warning, Info.
        /// </summary>
        private Image[] Event_Image = { Resources.ok_active,
                                        Resources.warning_active,
                                        Resources.info_active
        };

        /// <summary>
        /// While true, the poll loop sends nothing.
        /// </summary>
        private bool fwUpgrading = false;

        #region Add User Level Mode
        /// <summary>
        /// Page references looked up by name in MainForm_Load, before UserLevelCheck runs.
        /// </summary>
        private TabPage tab_Status;
        private TabPage tab_Monitor;
        private TabPage tab_Configuration;
        private TabPage tab_EventStatus;
        private TabPage tab_Settings;
        private TabPage tab_About;
        private TabPage tab_Admin;
        private TabPage tab_User;
        #endregion

        /// <summary>
        /// Payload lengths for outgoing packets, indexed by command - 1 like Command_Rx_Length. The
        /// constructor sets lengths only for commands 52, 55 and 56; every other command's packet
        /// is built with length 0.
        /// </summary>
        public byte[] Command_Tx_Length;

        /// <summary>
        /// Names must match CB_Battery_Selection.Text exactly, trailing space included, because
        /// Communication_Send finds them with Array.IndexOf; a name's position is the battery code
        /// sent to the device.
        /// </summary>
        public string[] Battery_Name = { "DURA ECO LA-BAT 24V 1.2AH ", "DURA ECO LA-BAT 24V 3.4AH ", "DURA ECO LA-BAT 24V 7AH ", "DURA ECO LA-BAT 24V 12AH ", "DURA ECO LA-BAT 24V 17AH ", "Customized Batteries 26AH ", "Customized Batteries 38AH " };

        #region GUI resolution
        /// <summary>
        /// Tab item size and tab control width, captured in MainForm_Load.
        /// </summary>
        private int TC_Main_GUI_Width;
        private SizeF TC_Main_GUI_SizeF;
        private Panel panel2;
        private Panel panel1;
        private TabPage tabPage_Status;
        private TabPage tabPage_Monitor;
        private Label LB_Monitor_Batt_Mode_Hours;
        private TabPage tabPage_Configuration;
        private TextBox TB_IPC_Idle_Time;
        private TextBox TB_IPC_Shutdown_Time;
        private TextBox TB_IPC_Delay_Time;
        private TabPage tabPage_EventStatus;
        private TabPage tabPage_Settings;
        private TabPage tabPage_About;
        private Label lblBuildDate;
        private Label lblVersion;
        private Label lblSWVersion;
        private Label LB_HW_Version;
        private Label LB_FW_Version;
        private Label LB_Serial_Number;
        private Label lblStatusMessage;
        private PictureBox LED_Port_Status;
        private MyTabControl TC_Main_GUI;
        private PictureBox LED_UPS_Mode;
        private Label LB_UPS_Mode;
        private Label LB_Monitor_UPS_Hours;
        private ContextMenuStrip CMS_Event;
        private ToolStripMenuItem CMS_Event_Log;
        private ToolStripMenuItem CMS_Event_Clean;
        private FlatCombo comboBoxLanguage;
        private FlatCombo comboBoxTempSelect;
        private PictureBox pictureBoxUPSSate;
        private TabPage tabPage_Admin;
        private ContextMenuStrip CMS_Admin;
        private ToolStripMenuItem CMS_Admin_Add;
        private TabPage tabPage_User;
        private NoFocusButton buttonComPortConnect;
        private NoFocusButton BT_WO;
        private RoundedPanel roundedPanel2;
        private RoundedDataGridView DGV_Event_Status;
        private FlatCombo comboBoxModelName;
        private FlatCombo CB_Battery_Selection;
        private RoundedDataGridView DGV_Admin;
        private FlatCombo CB_Admin_NumPerPage;
        private FlatCombo CB_NumPerPage;
        private ToolStripMenuItem CMS_AdminItem_PSWD;
        private ToolStripMenuItem CMS_AdminItem_Delete;
        private TextBox TB_BufferThreshold;
        private TextBox TB_ChargingCurrent;
        private TextBox TB_BufferTime;
        private TextBox TB_DeepDischarge;
        private DataGridViewTextBoxColumn DGV_Admin_Name;
        private DataGridViewTextBoxColumn DGV_Admin_Password;
        private DataGridViewTextBoxColumn DGV_Admin_Level;
        private DataGridViewImageColumn DGV_Event_Picture;
        private DataGridViewTextBoxColumn DGV_Event_Time;
        private DataGridViewTextBoxColumn DGV_Event_Name;
        private DataGridViewTextBoxColumn DGV_Event_Value;
        private DataGridViewTextBoxColumn DGV_Event_Unit;
        private DataGridViewTextBoxColumn DGV_Event_Dot;
        #endregion

        /// <summary>
        /// Cleared by FormClosing; the poll loop checks it on every pass.
        /// </summary>
        private bool isRunning = true;

        public string SW_Version;
        private System.Windows.Forms.Timer update_Timer;
        private System.Windows.Forms.Timer Reconnected_Timer;
        System.Windows.Forms.Timer checkIdle_Timer;
        /// <summary>
        /// Port that last answered. Empty makes ConnectMyDevice scan every port; the connect button
        /// empties it before each manual connect.
        /// </summary>
        private string connectPort = "";

        Parameter_Setting S_Parameter;
        Message message;

        /// <summary>
        /// False while the poll loop is in the middle of a cycle's sends, true between cycles and
        /// while fwUpgrading keeps the loop idle.
        /// </summary>
        bool cycleCommEnd = false;

        /// <summary>
        /// 0 Administrator, 1 Service, 2 User; a negative value closes the form on load.
        /// </summary>
        private int userLevel;

        // Data the serial replies are parsed into; the pre_ copies hold the last logged state.
        UPS_Monitor M_UPS = new UPS_Monitor();
        UPS_Alarm A_UPS = new UPS_Alarm();
        Batt_Status S_Batt = new Batt_Status();
        Charge_Alarm A_Charge = new Charge_Alarm();
        UPS_Monitor pre_M_UPS = new UPS_Monitor();
        UPS_Alarm pre_A_UPS = new UPS_Alarm();
        Batt_Status pre_S_Batt = new Batt_Status();
        Charge_Alarm pre_A_Charge = new Charge_Alarm();
        Message_Log message_Log = new Message_Log();

        // Reply lengths, indexed by command - 1: order number (35), serial number (36),
        // HW and FW version (37, 38) and status flags (44).
        public byte[] Command_Rx_Length = new byte[58];

        // Order numbers of the models in comboBoxModelName items 1 to 4.
        public char[,] Device_Order_Number = {
            { '2', '9', '3', '4', '9', '4', '0', '0', '0', '0' },
            { '2', '9', '3', '4', '9', '5', '0', '0', '0', '0' },
            { '2', '9', '3', '4', '9', '6', '0', '0', '0', '0' },
            { '2', '9', '3', '4', '9', '7', '0', '0', '0', '0' }
        };

        // Raw 12-bit battery NTC readings from -40 °C to 126 °C, one per degree
        // (10 kOhm, B 3950, 10 kOhm pull-up).
        public int[] NTC_Table = {
            3996, 3988, 3981, 3972, 3964, 3955, 3945, 3935, 3924, 3912, 3900, 3887, 3874, 3860, 3845, 3830,
            3813, 3796, 3778, 3760, 3740, 3720, 3698, 3676, 3653, 3629, 3604, 3578, 3551, 3524, 3495, 3465,
            3435, 3403, 3371, 3337, 3303, 3267, 3231, 3194, 3156, 3118, 3078, 3038, 2997, 2955, 2913, 2870,
            2826, 2782, 2738, 2693, 2648, 2602, 2556, 2510, 2464, 2417, 2371, 2324, 2278, 2231, 2185, 2139,
            2093, 2048, 2002, 1957, 1913, 1868, 1825, 1781, 1739, 1697, 1655, 1614, 1574, 1534, 1495, 1456,
            1419, 1382, 1346, 1310, 1275, 1241, 1208, 1175, 1143, 1112, 1081, 1052, 1023, 994, 967, 940,
            914, 888, 863, 839, 815, 792, 770, 748, 727, 707, 687, 668, 649, 631, 613, 596,
            579, 563, 547, 532, 517, 502, 488, 475, 462, 449, 436, 424, 413, 401, 390, 380,
            369, 359, 350, 340, 331, 322, 314, 305, 297, 289, 282, 274, 267, 260, 253, 247,
            240, 234, 228, 222, 217, 211, 206, 201, 196, 191, 186, 181, 177, 173, 168, 164,
            160, 156, 153, 149, 145, 142, 138
        };

        /// <summary>
        /// Three level names per language, in the same EN, DE, TW order as Connect_Image, each
        /// group in level order 0 to 2.
        /// </summary>
        public string[] level_Name = {"Administrator", "Service", "User" ,
            "Administrator", "Service", "Benutzer" ,
            "管理員", "維護員", "使用者" };

        private string[] Image_Status_Label = { "OK", "Warning", "Info" };

        private ValueFilter vinFilter = new ValueFilter();
        private ValueFilter voutFilter = new ValueFilter();
        private ValueFilter vbatFilter = new ValueFilter();
        private ValueFilter ioutFilter = new ValueFilter();
        private ValueFilter ichargeFilter = new ValueFilter();

        private string logFolder = "Log";
        private string logFileName = "EventLog.xlsx";
        /// <summary>
        /// Parallel lists, one per event column: the same index in each list describes one row.
        /// </summary>
        private List<int> DGV_List_Image = new List<int>();
        private List<string> DGV_List_Time = new List<string>();
        private List<string> DGV_List_Event = new List<string>();
        private List<string> DGV_List_Value = new List<string>();
        private List<string> DGV_List_Unit = new List<string>();
        /// <summary>
        /// Pages are counted from 1.
        /// </summary>
        private int currentPageIndex = 1;
        private int numPerPage;
        private int totalPage;

        private List<User> users;
        /// <summary>
        /// Parallel lists for the admin grid; the same index in each describes one user row.
        /// </summary>
        private List<string> DGV_Admin_List_User = new List<string>();
        private List<string> DGV_Admin_List_PSWD = new List<string>();
        private List<string> DGV_Admin_List_Level = new List<string>();
        private List<string> DGV_Admin_List_Time = new List<string>();
        private int DGV_Admin_Event_Count = 0;
        private int admin_currentPageIndex = 1;
        private int admin_numPerPage;
        private int admin_totalPage;
        private int CMS_AdminItem_ClickRow;

        private Dictionary<string, Dictionary<string, string>> iniData = new Dictionary<string, Dictionary<string, string>>();

        private EditForm editForm;
        private ReEnterForm recheckForm;
        private PswdChangeForm pswdChangeForm;
        private Thread fwThread;

        private bool IdleCheckEnable;
        private bool isTimeoutToLogin;
        private bool passwordShow;
        private bool btAutoDetect;
        private bool deepDischargeFormat;
        private bool _updatingLanguage;
        private int UPS_Mode;
        private int currentImageIndex;
        private int refreshImageCount;
        private int led_Batt_Blink_Signal;
        private int pre_IPC_SD_Active;
        private double chargingCurrentMin;
        private double chargingCurrentMax;

        /// <summary>
        /// Opens the main window for a logged-in user: level 0 Administrator, 1 Service, 2 User.
        /// </summary>
        public MainForm(int level, string userName, string password)
        {
            // InitializeComponent must run first, since the user name and password boxes it
            // creates are filled right after.
            InitializeComponent();
            userLevel = level;
            TB_User_Name.Text = userName;
            TB_User_PSWD.Text = password;

            serialPort = new mySerialPortCtrl();
            // Passing components adds each timer to the form's container, so they are disposed
            // with the form; intervals and handlers are set in MainForm_Load.
            update_Timer = new System.Windows.Forms.Timer(components);
            Reconnected_Timer = new System.Windows.Forms.Timer(components);
            checkIdle_Timer = new System.Windows.Forms.Timer(components);
            message = new Message();
            S_Parameter = new Parameter_Setting();
            SW_Version = Application.ProductVersion;

            // Indexed by command - 1: entry 51 is the 17-byte settings payload of command 52,
            // entries 54 and 55 the 6-byte payloads of commands 55 and 56.
            Command_Tx_Length = new byte[58];
            Command_Tx_Length[51] = 17;
            Command_Tx_Length[54] = 6;
            Command_Tx_Length[55] = 6;
            Command_Rx_Length[34] = 10;
            Command_Rx_Length[35] = 10;
            Command_Rx_Length[36] = 3;
            Command_Rx_Length[37] = 3;
            Command_Rx_Length[43] = 4;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // A negative level opens no session: the form closes before any log, timer or port
            // setup.
            if (userLevel < 0)
            {
                this.Close();
                return;
            }

            InitLog();

            this.OrignalFormSize = this.Size;
            isFormLoaded = true;

            // The assembly version's build is read as a day count and its revision as two-second
            // steps from a fixed base date; for example, revision 1800 adds 3600 seconds, one
            // hour, to that day.
            Version sw_version = Assembly.GetExecutingAssembly().GetName().Version;
            lblSWVersion.Text = SW_Version;
            lblVersion.Text = SW_Version;
            DateTime buildDate = new DateTime(2000, 1, 1).AddDays(sw_version.Build).AddSeconds(sw_version.Revision * 2);
            lblBuildDate.Text = buildDate.ToString("dd.MM.yyyy");

            // update_Timer ticks every 100 ms, but only after a successful connect enables it;
            // Reconnected_Timer ticks every 500 ms and checkIdle_Timer every second once enabled.
            update_Timer.Interval = 100;
            update_Timer.Enabled = false;
            NonPCWarningEnable = false;
            update_Timer.Tick += new EventHandler(update_Timer_TickHandler);

            //UPS channel connect unexpectedly disconnected
            NonPCWarningEnable = false;
            Reconnected_Timer.Interval = 500;
            Reconnected_Timer.Enabled = false;
            Reconnected_Timer.Tick += new EventHandler(Reconnected_Timer_TickHandler);

            checkIdle_Timer.Interval = 1000;
            checkIdle_Timer.Enabled = false;
            checkIdle_Timer.Tick += new EventHandler(checkIdle_Timer_TickHandler);

            UPS_Status_Image = new Image[,] {
                { Resources._11_State_DCVin1,             Resources._11_State_DCVin2,              Resources._11_State_DCVin3              }, // State = 0
                { Resources._12_State_DCVin1_NoCharging,  Resources._12_State_DCVin2_NoCharging,   Resources._12_State_DCVin3_NoCharging   }, // State = 1
                { Resources._13_State_BattVin1_NoCharging,  Resources._13_State_BattVin2_NoCharging,  Resources._13_State_BattVin3_NoCharging  }  // State = 2
            };

            Event_Image = new Image[] {
                Resources.ok_active,
                Resources.warning_active,
                Resources.info_active
            };


            Connect_Image = new Image[] {
                Resources.BT_Connect,
                Resources.BT_Disconnect,
                Resources.BT_Connecting,
                Resources.BT_Connect_DE,
                Resources.BT_Disconnect_DE,
                Resources.BT_Connecting_DE,
                Resources.BT_Connect_TW,
                Resources.BT_Disconnect_TW,
                Resources.BT_Connecting_TW
            };

            // The model box starts at item 0, the entry before the four models of
            // Device_Order_Number.
            comboBoxModelName.SelectedIndex = 0;

            String language = "EN";
            try
            {
                // Opening the per-user configuration or reading the setting raises
                // ConfigurationErrorsException when the user config file cannot be parsed. A saved
                // language other than EN, DE or TW leaves the box without a selection.
                string filepath = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                language = Properties.Settings.Default.Language;
                /* 0:EN 1:DE 2:TW */
                if (language == "EN")
                {
                    comboBoxLanguage.SelectedIndex = 0;
                }
                else if (language == "DE")
                {
                    comboBoxLanguage.SelectedIndex = 1;
                }
                else if (language == "TW")
                {
                    comboBoxLanguage.SelectedIndex = 2;
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                /* Delete File */
                if (!string.IsNullOrEmpty(ex.Filename) && System.IO.File.Exists(ex.Filename))
                { 
                    // The exception names the unreadable file; a failed delete is only written to
                    // the console, and the warning still shows.
                    try
                    {
                        System.IO.File.Delete(ex.Filename); 
                    }
                    catch
                    {
                        System.Console.Write("Delete userConfig error.");
                    }
                }

                // With settings unreadable, the language box shows a fixed text and stays disabled
                // for this session.
                comboBoxLanguage.Text = "Locking";
                comboBoxLanguage.Enabled = false;
                MessageBox.Show(message.UserConfig_Warning, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            CB_NumPerPage.SelectedIndex = 0;
            CB_Admin_NumPerPage.SelectedIndex = 0;
            DUD_Setting_Init();

            // Both hour labels get a fixed 9-point font, keeping their family and style.
            LB_Monitor_Batt_Mode_Hours.Font = new Font(LB_Monitor_Batt_Mode_Hours.Font.FontFamily, 9, LB_Monitor_Batt_Mode_Hours.Font.Style);
            LB_Monitor_UPS_Hours.Font = new Font(LB_Monitor_UPS_Hours.Font.FontFamily, 9, LB_Monitor_UPS_Hours.Font.Style);

            // Every event column is read only, so the grid only displays the lists behind it.
            DGV_Event_Status.Columns["DGV_Event_Picture"].ReadOnly = true;
            DGV_Event_Status.Columns["DGV_Event_Time"].ReadOnly = true;
            DGV_Event_Status.Columns["DGV_Event_Name"].ReadOnly = true;
            DGV_Event_Status.Columns["DGV_Event_Value"].ReadOnly = true;
            DGV_Event_Status.Columns["DGV_Event_Unit"].ReadOnly = true;
            DGV_Event_Status.Columns["DGV_Event_Dot"].ReadOnly = true;
            DGV_Event_Status.AllowUserToResizeColumns = false;
            DGV_Event_Status.AllowUserToResizeRows = false;

            DGV_Admin.Columns["DGV_Admin_Name"].ReadOnly = true;
            DGV_Admin.Columns["DGV_Admin_Password"].ReadOnly = true;
            DGV_Admin.Columns["DGV_Admin_Level"].ReadOnly = true;
            // The menu column's header only opens the admin menu: Mono's sort by it fails on its empty image cells.
            DGV_Admin.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            DGV_Admin.AllowUserToResizeColumns = false;
            DGV_Admin.AllowUserToResizeRows = false;

            CMS_Event_Log.Image = Resources.Black_download;
            CMS_Event_Clean.Image = Resources.trash;
            CMS_Admin_Add.Image = Resources.plus;
            CMS_AdminItem_PSWD.Image = Resources.pen_edit;
            CMS_AdminItem_Delete.Image = Resources.trash;

            // Header 5 is DGV_Event_Dot, the last event column; clicking it opens the event menu
            // at the cursor, converted to grid coordinates.
            DGV_Event_Status.ColumnHeaderMouseClick += (s, args) =>
            {
                if (args.ColumnIndex == 5)
                {
                    CMS_Event.Show(DGV_Event_Status, DGV_Event_Status.PointToClient(Cursor.Position));
                }
            };
            // Same for column 3 of the admin grid, which opens the admin menu.
            DGV_Admin.ColumnHeaderMouseClick += (s, args) =>
            {
                if (args.ColumnIndex == 3)
                {
                    CMS_Admin.Show(DGV_Admin, DGV_Admin.PointToClient(Cursor.Position));
                }
            };

            // Tab item size and width are captured before any resize, at the designer's scale.
            this.TC_Main_GUI_SizeF = new System.Drawing.SizeF(this.TC_Main_GUI.ItemSize.Width, this.TC_Main_GUI.ItemSize.Height);
            this.TC_Main_GUI_Width = this.TC_Main_GUI.Size.Width;

            #region Add User Level Mode
            // TabPages[name] finds a page by its Name and gives null if the page is not in the
            // control; these lookups run before UserLevelCheck.
            tab_Status = TC_Main_GUI.TabPages["tabPage_Status"];
            tab_Monitor = TC_Main_GUI.TabPages["tabPage_Monitor"];
            tab_Configuration = TC_Main_GUI.TabPages["tabPage_Configuration"];
            tab_EventStatus = TC_Main_GUI.TabPages["tabPage_EventStatus"];
            tab_Settings = TC_Main_GUI.TabPages["tabPage_Settings"];
            tab_About = TC_Main_GUI.TabPages["tabPage_About"];
            tab_Admin = TC_Main_GUI.TabPages["tabPage_Admin"];
            tab_User = TC_Main_GUI.TabPages["tabPage_User"];
            #endregion

            // Header height is the font height plus 20 pixels of padding.
            DGV_Event_Status.HeaderFont = new System.Drawing.Font("Microsoft PhagsPa", 10F);
            DGV_Event_Status.ColumnHeadersHeight = DGV_Event_Status.HeaderFont.Height + 20;
            DGV_Admin.HeaderFont = new System.Drawing.Font("Microsoft PhagsPa", 10F);
            DGV_Admin.ColumnHeadersHeight = DGV_Admin.HeaderFont.Height + 20;

            // WO starts on, with its slider image to match, which leaves bit 1 of byte 16 clear in
            // command 52.
            btWO = true;
            BT_WO.BackgroundImage = Resources.Slide_On;
            // With btDOD false, the field holds a voltage, default 19.2; with it true, the field
            // holds a whole number sent as a single byte, default 20.
            if (btDOD)
                TB_DeepDischarge.Text = "20";
            else
                TB_DeepDischarge.Text = "19.2";
            TB_BufferTime.Text = "0";
            TB_DeepDischarge.Enabled = true;
            TB_BufferTime.Enabled = true;

            // Applies the login level once all tabs and grids are set up.
            UserLevelCheck(this.userLevel, "");

            LoadOrCreateEventLogXLSX();

            string temperatureUnit = "°C";
            // Any failure reading the temperature setting locks that box; unlike the language
            // path, no file is deleted and no message is shown.
            try
            {
                string filepath = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                temperatureUnit = Properties.Settings.Default.Temperature;
                /* °C / °F */
                if (temperatureUnit == "°C")
                {
                    comboBoxTempSelect.SelectedIndex = 0;
                }
                else if (temperatureUnit == "°F")
                {
                    comboBoxTempSelect.SelectedIndex = 1;
                }
            }
            catch
            {
                comboBoxTempSelect.Text = "Locking";
                comboBoxTempSelect.Enabled = false;
            }
        }

        #region GUI resolution
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // A minimized window is not used as a scaling base, and before load OrignalFormSize is
            // not yet set.
            if (WindowState == FormWindowState.Minimized || !isFormLoaded)
            {
                return;
            }

            // Normal and maximized states both use fixed-size tabs.
            if (WindowState == FormWindowState.Maximized)
            {
                TC_Main_GUI.SizeMode = TabSizeMode.Fixed;
            }

            if (WindowState == FormWindowState.Normal)
            {
                TC_Main_GUI.SizeMode = TabSizeMode.Fixed;
            }

            // 計算縮放比例
            float widthRatio = (float)this.Width / OrignalFormSize.Width;
            float heightRatio = (float)this.Height / OrignalFormSize.Height;
            float ratio = Math.Abs(widthRatio - 1) < Math.Abs(heightRatio - 1) ? widthRatio : heightRatio;
            ratio = heightRatio;
            // Both axes use one factor taken from the height change: going from 600 to 900 pixels
            // high gives 1.5, so a 10-point font becomes 15 points and each control is scaled by
            // 1.5.
            SizeF scaleFactor = new SizeF(ratio, ratio);

            // 依比例縮放每個控制項
            foreach (Control control in this.Controls)
            {
                // Fonts are scaled by hand because Control.Scale changes bounds, not font size.
                control.Font = new Font(control.Font.FontFamily, control.Font.Size * ratio, control.Font.Style);
                control.Scale(scaleFactor);
            }

            // The two side panels share the width left beside roundedPanel2 plus 3 percent of its
            // width: a 1200-pixel form with a 1000-pixel panel gives (1200 - 1030) / 2 = 85 pixels
            // each.
            this.panel1.Size = new Size((int)(this.Width - this.roundedPanel2.Width * 1.03) / 2, this.Height);
            this.panel2.Size = this.panel1.Size;

            GUI_Size_Modify(ratio, ratio);
            // 更新 OriginalSize
            OrignalFormSize = this.Size;

            // Only the grid on the visible tab is refilled, and the tab is found by its localized
            // text.
            if (this.TC_Main_GUI.SelectedIndex == this.FindTabIndexByText(Properties.strings.TC_4_EventStatus))
                DGV_Data_Handle();

            // 更新 DGV
            if (this.TC_Main_GUI.SelectedIndex == this.FindTabIndexByText(Properties.strings.TC_7_Admin))
                DGV_Admin_Data_Handle();
        }  
        #endregion

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the poll loop at its next check. If the thread is still running,
            // Environment.Exit ends the process at once instead of waiting for the loop to see the
            // flag.
            isRunning = false;

            if (serialThread != null && serialThread.IsAlive)
            {
                Environment.Exit(0);
            }
        }

        private void comboBoxComPort_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles on UPS_Connected. Connecting runs ConnectMyDevice on a pool thread with the
        /// button disabled, so a second click cannot start another scan, while the UI thread stays
        /// free.
        /// </summary>
        private async void buttonComPortConnect_Click(object sender, EventArgs e)
        {
            if (UPS_Connected == false)
            {
                UPS_Bootloader_Mode = false;
                UPS_Bootloader_Mode_Pre = false;

                // An empty connectPort makes ConnectMyDevice scan every port instead of reopening
                // the last one.
                connectPort = "";

                /* ONLINE GIF */
                Connect_Language_Mode = 2;
                buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];
                buttonComPortConnect.Enabled = false;

                bool result = await Task.Run(() => ConnectMyDevice());

                // The button returns to its connect image whether or not the scan found a device.
                buttonComPortConnect.Enabled = true;
                /* Connect */
                Connect_Language_Mode = 0;
                buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];
                if (result == true)
                {
                    lblStatusMessage.ForeColor = Color.FromArgb(41, 202, 74);
                    lblStatusMessage.Text = Properties.strings.LB_Connected_String;
                    LED_Port_Status.Image = Resources.Green_LED_1;
                    /* Diconnect */
                    Connect_Language_Mode = 1;
                    buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];
                    buttonComPortConnect.FlatAppearance.MouseOverBackColor = Color.OldLace;
                    buttonComPortConnect.FlatAppearance.MouseDownBackColor = Color.OldLace;
                    comboBoxModelName.Enabled = false;
                    comboBoxModelName.ForeColor = Color.Gray;
                    // UPS_Connected is set before the poll thread starts, since the loop exits at
                    // once while it is false.
                    update_Timer.Enabled = true;
                    NonPCWarningEnable = true;
                    lastActivityTime = DateTime.Now;
                    UPS_Connected = true;

                    /* Event log */
                    DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "Model " + comboBoxModelName.Text + " Connected", LB_HW_Version.Text + "/" + LB_FW_Version.Text, "HVN/SVN");
                    DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "S/N " + LB_Serial_Number.Text + " Connected", "-", "-");

                    // A background thread does not keep the process alive after the form closes.
                    serialThread = new Thread(new ThreadStart(Communication_Cycle_Read));
                    serialThread.IsBackground = true;
                    serialThread.Start();
                }
            }
            else
            {
                // Nothing happens if the port is already closed; DisconnectMyDevice returns true
                // in every case.
                if (serialPort.IsOpen)
                {
                    bool result = DisconnectMyDevice();
                    if (result == true)
                    {
                        lblStatusMessage.ForeColor = Color.DarkGray;
                        lblStatusMessage.Text = Properties.strings.LB_Disconnect_String;
                        LED_Port_Status.Image = Resources.Gray_LED_1;
                        /* Connect */
                        Connect_Language_Mode = 0;
                        buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];
                        buttonComPortConnect.FlatAppearance.MouseOverBackColor = Color.DimGray;
                        buttonComPortConnect.FlatAppearance.MouseDownBackColor = Color.DimGray;
                        comboBoxModelName.Enabled = true;
                        comboBoxModelName.ForeColor = Color.Black;
                        update_Timer.Enabled = false;
                        NonPCWarningEnable = false;
                        // Clearing UPS_Connected ends the poll loop at its next check; Join then
                        // waits up to 500 ms for it and goes on either way.
                        UPS_Connected = false;

                        pictureBoxUPSSate.Image = Resources._10_State_Idle;

                        if (serialThread != null && serialThread.IsAlive)
                        {
                            bool jresult = serialThread.Join(500);
                        }

                        LED_Clear();
                        UPS_Value_Clear();

                        /* Event log */
                        DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "Model " + comboBoxModelName.Text + " Disconnected", "-", "-");
                    }
                }
            }
        }

        private bool ConnectMyDevice()
        {
            string PortName = "";
            // Runs off the UI thread. Each port is probed in turn with a fresh port object; a
            // device counts as found when command 36 gets a good reply. Command 35 must then
            // succeed too, or the method returns false without trying further ports. Replies to 37
            // and 38 are not checked.
            previousPorts = SerialPort.GetPortNames();
            int portcount;
            portcount = previousPorts.Length;
            // Closing first lets a port left open by the last session be opened again.
            serialPort.Close();
            if (serialPort.IsOpen == false)
            {
                if (connectPort == "")
                {
                    for (int i = 0; i < portcount; i++)
                    {
                        serialPort.Close();
                        PortName = previousPorts[i];
                        Console.WriteLine(PortName);

                        // A port that fails to open is only logged to the console, and the IsOpen
                        // check skips it.
                        serialPort = new mySerialPortCtrl(PortName);
                        try
                        {
                            serialPort.Open();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("Connect Error: " + ex.Message);
                        }

                        if (serialPort.IsOpen == true)
                        {
                            // Cleared before each probe, because Communication_Send refuses to
                            // send once ten losses have built up.
                            LossPayloadCount = 0;
                            if (Communication_Send(36))
                            {
                                if (!Communication_Send(35))
                                {
                                    MessageBox.Show(message.Connect_UPS_Model_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    serialPort.Close();
                                    return false;
                                }
                                Communication_Send(37);
                                Communication_Send(38);
                                // Remembered so a later call made with connectPort set reopens
                                // this port directly.
                                connectPort = PortName;
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // A remembered port is reopened directly. Here Open is not wrapped in try: it
                    // returns a code for a missing, busy or denied port, and only other exceptions
                    // throw out of this method.
                    serialPort.Close();
                    serialPort = new mySerialPortCtrl(connectPort);
                    serialPort.Open();
                    if (serialPort.IsOpen == true)
                    {
                        LossPayloadCount = 0;
                        if (Communication_Send(36))
                        {
                            if (!Communication_Send(35))
                            {
                                MessageBox.Show(message.Connect_UPS_Model_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                serialPort.Close();
                                return false;
                            }
                            Communication_Send(37);
                            Communication_Send(38);
                            // Unlike the scan, this path leaves connectPort as it was.
                            return true;
                        }
                    }
                }
            }

            // The last port tried is closed again. The error box appears only when
            // reconnectedCount is zero, so automatic reconnect attempts fail silently.
            serialPort.Close();
            if (reconnectedCount == 0)
            {
                MessageBox.Show(message.Connect, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        private bool DisconnectMyDevice()
        {
            if (serialPort.IsOpen == true)
            {
                serialPort.Close();
            }
            return true;
        }

        private void Communication_Cycle_Read()
        {
            // Runs on serialThread. Each pass takes one of three branches: normal polling,
            // identifying the device again after bootloader mode, or bootloader polling; Sleep(10)
            // spaces the passes out.
            while (this.UPS_Connected == true && isRunning == true)
            {
                if (this.fwUpgrading == false)
                {
                    bool Send_Comand_Result = true;
                    cycleCommEnd = false;
                    if (this.UPS_Bootloader_Mode == false)
                    {
                        // In normal mode, commands 39 to 47, 53 and 58 are read on every pass; &=
                        // still evaluates every call, so one failure does not skip the rest of the
                        // cycle.
                        if (this.UPS_Bootloader_Mode_Pre == false)
                        {
                            //Normal Mode
                            Send_Comand_Result &= Communication_Send(39);
                            Send_Comand_Result &= Communication_Send(40);
                            Send_Comand_Result &= Communication_Send(41);
                            Send_Comand_Result &= Communication_Send(42);
                            Send_Comand_Result &= Communication_Send(43);
                            Send_Comand_Result &= Communication_Send(44);
                            Send_Comand_Result &= Communication_Send(45);
                            Send_Comand_Result &= Communication_Send(46);
                            Send_Comand_Result &= Communication_Send(47);
                            Send_Comand_Result &= Communication_Send(53);
                            Send_Comand_Result &= Communication_Send(58);
                        }
                        else
                        {
                            //Reconnect
                            if (Communication_Send(35) == true)
                            {
                                // An answer to command 35 means the device has left bootloader
                                // mode, so the flag is cleared and the serial number read again.
                                // If command 35 fails instead, the connect button is clicked on
                                // the UI thread; with UPS_Connected still true that takes its
                                // disconnect branch, which closes the port and ends this loop.
                                UPS_Bootloader_Mode_Pre = false;
                                Send_Comand_Result &= Communication_Send(36);
                            }
                            else
                            {
                                //JUST RECONNECT THE USB cable
                                if (buttonComPortConnect.InvokeRequired)
                                    buttonComPortConnect.Invoke(new MethodInvoker(delegate { buttonComPortConnect.PerformClick(); }));
                                else
                                    buttonComPortConnect.PerformClick();
                            }
                        }
                    }
                    else
                    {
                        //Bootloader Mode
                        if (this.UPS_Bootloader_Mode_Pre == false)
                        {
                            // Set first, so the GUI is cleared only once per bootloader session;
                            // each control is updated through Invoke when this thread is not the
                            // UI thread.
                            this.UPS_Bootloader_Mode_Pre = true;
                            //Before Upgrade GUI Clear
                            if (comboBoxModelName.InvokeRequired)
                                comboBoxModelName.Invoke(new Action(() => comboBoxModelName.SelectedIndex = 0));
                            else
                                comboBoxModelName.SelectedIndex = 0;

                            if (LB_Serial_Number.InvokeRequired)
                                LB_Serial_Number.Invoke(new Action(() => LB_Serial_Number.Text = "-"));
                            else
                                LB_Serial_Number.Text = "-";

                            if (LED_UPS_Mode.InvokeRequired)
                                LED_UPS_Mode.Invoke(new Action(() => LED_UPS_Mode.Image = Resources.Red_LED_1)); // 其他線程更新 UI 的合法方式
                            else
                                LED_UPS_Mode.Image = Resources.Red_LED_1; // 直接更新 UI（當前線程是 UI 執行緒時）

                            if (LB_UPS_Mode.InvokeRequired)
                            {
                                LB_UPS_Mode.Invoke(new Action(() => LB_UPS_Mode.Text = Properties.strings.LB_UPS_Mode_Bootloader));
                                LB_UPS_Mode.Invoke(new Action(() => LB_UPS_Mode.ForeColor = Color.Red ));
                            }
                            else
                            {
                                LB_UPS_Mode.Text = Properties.strings.LB_UPS_Mode_Bootloader;
                                LB_UPS_Mode.ForeColor = Color.Red;
                            }
                        }
                        // In bootloader mode only command 38 is polled, about once a second.
                        Send_Comand_Result &= Communication_Send(38);
                        System.Threading.Thread.Sleep(1000);
                    }

                    cycleCommEnd = true;

                    System.Threading.Thread.Sleep(10);
                }
                else
                {
                    // With fwUpgrading set, nothing is sent; the loop only marks the cycle ended
                    // and checks again.
                    cycleCommEnd = true;
                }
            }//end while
            // Cleared on exit so the next connection starts with no losses counted.
            LossPayloadCount = 0;
        }//end function

        /* 09/29 Add Receive Check CRC Error - Retry */
        private bool Communication_Send(byte command)
        {
            // Once ten exchanges in a row have failed, every call returns false at once without
            // sending, until LossPayloadCount is reset.
            if (LossPayloadCount >= 10)
                return false;

            Stopwatch sw = Stopwatch.StartNew();

            // This flag serialises the UI thread and the read thread on the single port: it is
            // checked and set in one atomic step. After 2000 ms the wait gives up and the send
            // goes ahead anyway, so two sends can overlap if one stalls that long.
            while (Interlocked.CompareExchange(ref this.Communication_Send_Running, 1, 0) == 1)
            {
                if(sw.ElapsedMilliseconds > 2000)
                {
                    break;
                }
                System.Threading.Thread.Sleep(5);
            }

            this.Communication_Send_Running = 1;

            // The payload size comes from Command_Tx_Length at command - 1.
            Packet Command_TX_Packet = new Packet(Command_Tx_Length[command - 1]);

            Command_TX_Packet.u8Command = command;

            byte dataByte = 0;

            switch (command)
            {
                case 52:
                    // 0x11 is 17, the length the constructor sets for this command.
                    Command_TX_Packet.u8PckLength = 0x11;

                    if (btDOD == false)
                    {
                        // Voltage in volts is sent as millivolts in 16 bits. For example, "19.2"
                        // gives 19200, which is 0x4B00, so byte 0 is 0x00 and byte 1 is 0x4B.
                        // Values above 65.535 V lose their high bits. The fields are read with a
                        // '.' decimal point whatever the culture, as the defaults and a read write
                        // them.
                        Command_TX_Packet.u8DataBuffer[0] = (byte)((int)(Convert.ToDouble(TB_DeepDischarge.Text, CultureInfo.InvariantCulture) * 1000) & 0xFF);
                        Command_TX_Packet.u8DataBuffer[1] = (byte)(((int)(Convert.ToDouble(TB_DeepDischarge.Text, CultureInfo.InvariantCulture) * 1000) >> 8) & 0xFF);
                        Command_TX_Packet.u8DataBuffer[14] = 0x00;
                    }
                    else
                    {
                        Command_TX_Packet.u8DataBuffer[0] = 0x00;
                        Command_TX_Packet.u8DataBuffer[1] = 0x00;
                        // With btDOD set, TB_DeepDischarge must be a whole number from 0 to 255;
                        // it goes in byte 14 while bytes 0 and 1 stay zero.
                        Command_TX_Packet.u8DataBuffer[14] = Convert.ToByte(TB_DeepDischarge.Text);
                    }
                    // Threshold and current use the same scaling by 1000, low byte first: a
                    // charging current of 1.5 becomes 1500, 0x05DC, so byte 4 is 0xDC and byte 5
                    // is 0x05.
                    Command_TX_Packet.u8DataBuffer[2] = (byte)((int)(Convert.ToDouble(TB_BufferThreshold.Text, CultureInfo.InvariantCulture) * 1000) & 0xFF);
                    Command_TX_Packet.u8DataBuffer[3] = (byte)(((int)(Convert.ToDouble(TB_BufferThreshold.Text, CultureInfo.InvariantCulture) * 1000) >> 8) & 0xFF);
                    Command_TX_Packet.u8DataBuffer[4] = (byte)((int)(Convert.ToDouble(TB_ChargingCurrent.Text, CultureInfo.InvariantCulture) * 1000) & 0xFF);
                    Command_TX_Packet.u8DataBuffer[5] = (byte)(((int)(Convert.ToDouble(TB_ChargingCurrent.Text, CultureInfo.InvariantCulture) * 1000) >> 8) & 0xFF);
                    // Buffer time is truncated to a whole number before the split, so 2.7 is sent
                    // as 2.
                    Command_TX_Packet.u8DataBuffer[6] = (byte)(((int)Convert.ToDouble(TB_BufferTime.Text, CultureInfo.InvariantCulture) & 0xFF));
                    Command_TX_Packet.u8DataBuffer[7] = (byte)((int)Convert.ToDouble(TB_BufferTime.Text, CultureInfo.InvariantCulture) >> 8 & 0xFF);

                    if ((S_Parameter.PC_User_Mode & 0x01) == 0x01)
                    {
                        // Bit 0 of PC_User_Mode decides whether the three IPC times are sent; each
                        // is parsed as a 16-bit integer and sent low byte first, so 300 becomes
                        // 0x2C, then 0x01. Otherwise bytes 8 to 13 are zero.
                        Command_TX_Packet.u8DataBuffer[8] = (byte)(Convert.ToInt16(this.TB_IPC_Delay_Time.Text) & 0xFF);
                        Command_TX_Packet.u8DataBuffer[9] = (byte)((Convert.ToInt16(this.TB_IPC_Delay_Time.Text) >> 8) & 0xFF);
                        Command_TX_Packet.u8DataBuffer[10] = (byte)(Convert.ToInt16(this.TB_IPC_Shutdown_Time.Text) & 0xFF);
                        Command_TX_Packet.u8DataBuffer[11] = (byte)((Convert.ToInt16(this.TB_IPC_Shutdown_Time.Text) >> 8) & 0xFF);
                        Command_TX_Packet.u8DataBuffer[12] = (byte)(Convert.ToInt16(this.TB_IPC_Idle_Time.Text) & 0xFF);
                        Command_TX_Packet.u8DataBuffer[13] = (byte)((Convert.ToInt16(this.TB_IPC_Idle_Time.Text) >> 8) & 0xFF);
                    }
                    else
                    {
                        Command_TX_Packet.u8DataBuffer[8] = 0x00;
                        Command_TX_Packet.u8DataBuffer[9] = 0 & 0xFF;
                        Command_TX_Packet.u8DataBuffer[10] = 0 & 0xFF;
                        Command_TX_Packet.u8DataBuffer[11] = 0 & 0xFF;
                        Command_TX_Packet.u8DataBuffer[12] = 0 & 0xFF;
                        Command_TX_Packet.u8DataBuffer[13] = (0 >> 8) & 0xFF;
                    }

                    // Byte 15 is the position of the selected name in Battery_Name, the names the
                    // model's battery list offers. If the text is not in the list,
                    // IndexOf returns -1, which is cast to 0xFF.
                    dataByte = (byte)Array.IndexOf(this.Battery_Name, CB_Battery_Selection.Text);
                    Command_TX_Packet.u8DataBuffer[15] = dataByte;

                    // Byte 16 packs four flags; for example, auto recovery on, btWO true, btDOD
                    // false and bit 1 of PC_User_Mode set give 0b00001100, which is 0x0C.
                    dataByte = 0x00;
                    if (btAutoRecovery == true)
                    {
                        dataByte |= 0b00000100;
                    }
                    if (btWO == false)
                    {
                        dataByte |= 0b00000010;
                    }
                    if (btDOD == true)
                    {
                        dataByte |= 0b00000001;
                    }
                    if ((S_Parameter.PC_User_Mode >> 1 & 0x01) == 0x01)
                    {
                        dataByte |= 0b00001000;
                    }
                    Command_TX_Packet.u8DataBuffer[16] = dataByte;

                    break;
                case 55:
                    // Fixed six-byte payloads, matching the length the constructor sets for
                    // commands 55 and 56.
                    Command_TX_Packet.u8DataBuffer[0] = 0x58;
                    Command_TX_Packet.u8DataBuffer[1] = 0x4D;
                    Command_TX_Packet.u8DataBuffer[2] = 0x4F;
                    Command_TX_Packet.u8DataBuffer[3] = 0x44;
                    Command_TX_Packet.u8DataBuffer[4] = 0x45;
                    Command_TX_Packet.u8DataBuffer[5] = 0x4D;
                    break;
                case 56:
                    Command_TX_Packet.u8DataBuffer[0] = 0x47;
                    Command_TX_Packet.u8DataBuffer[1] = 0x4F;
                    Command_TX_Packet.u8DataBuffer[2] = 0x42;
                    Command_TX_Packet.u8DataBuffer[3] = 0x4F;
                    Command_TX_Packet.u8DataBuffer[4] = 0x4F;
                    Command_TX_Packet.u8DataBuffer[5] = 0x54;
                    break;
            }

            // 重試
            for (int i = 0; i < 2; i++)
            {
                // Up to two attempts. An attempt fails when Send fails, no reply arrives, the
                // checksum is wrong, the reply echoes another command, or Communication_Handle
                // rejects it.
                if (this.serialPort.Send(Command_TX_Packet))
                {
                    // A 4 ms pause after each send, before Receive is called.
                    System.Threading.Thread.Sleep(4);

                    // Commands 55 and 56 count as done once sent; no reply is awaited.
                    if (command == 55 || command == 56)
                    {
                        this.Communication_Send_Running = 0;
                        return true;
                    }
                    else
                    {
                        Packet Command_RX_Packet = default;
                        if (this.serialPort.Receive(ref Command_RX_Packet) == true && this.serialPort.IsCorrectCheckSum(Command_RX_Packet) && Command_TX_Packet.u8Command == Command_RX_Packet.u8Command)
                        {
                            if (Communication_Handle(Command_RX_Packet) == true)
                            {
                                // A good reply ends any run of losses.
                                LossPayloadCount = 0;
                                this.Communication_Send_Running = 0;
                                return true;
                            }
                        }
                    }
                }
            }

            // Both attempts failed: the loss counts toward the limit of ten, and the first loss of
            // a run sets firstLossFlag if a session is open.
            LossPayloadCount++;
            if (LossPayloadCount == 1)
            {
                if (UPS_Connected == true)
                    firstLossFlag = 1;
            }
            System.Console.Write(LossPayloadCount.ToString());
            this.Communication_Send_Running = 0;
            return false;
        }
    }
}
