/*
 * Builds the main window's tabbed control tree, sets styles and localized resource values, and
 * wires each control's events to form handlers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.IO.Ports;
using Newtonsoft.Json;
using Microsoft.Win32;
using ClosedXML.Excel;
using LorvoTo.Properties;
using System.Security.Cryptography;

namespace LorvoTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Layout is suspended before properties and resources are applied, so control positions
        /// are computed once when it resumes at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CMS_Event = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CMS_Event_Log = new System.Windows.Forms.ToolStripMenuItem();
            this.CMS_Event_Clean = new System.Windows.Forms.ToolStripMenuItem();
            this.LB_Overview = new System.Windows.Forms.Label();
            this.panelTopBar = new System.Windows.Forms.Panel();
            this.buttonComPortConnect = new NoFocusButton();
            this.CMS_Admin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CMS_Admin_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.CMS_AdminItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CMS_AdminItem_PSWD = new System.Windows.Forms.ToolStripMenuItem();
            this.CMS_AdminItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.TC_Main_GUI = new LorvoTo.MyTabControl();
            this.tabPage_Status = new System.Windows.Forms.TabPage();
            this.roundedPanel2 = new LorvoTo.RoundedPanel();
            this.roundedPanel12 = new LorvoTo.RoundedPanel();
            this.comboBoxModelName = new LorvoTo.FlatCombo();
            this.customToolTip1 = new LorvoTo.CustomToolTip();
            this.BT_PortStatusInfo = new System.Windows.Forms.Button();
            this.LB_AutoDetect = new System.Windows.Forms.Label();
            this.LB_SystemInfo = new System.Windows.Forms.Label();
            this.roundedPanel1 = new LorvoTo.RoundedPanel();
            this.pictureBoxUPSModelImage = new System.Windows.Forms.PictureBox();
            this.LB_Flow_ONOFF = new System.Windows.Forms.Label();
            this.BT_AutoDetect = new LorvoTo.NoFocusButton();
            this.LB_T_Model_Name = new System.Windows.Forms.Label();
            this.LED_UPS_Mode = new System.Windows.Forms.PictureBox();
            this.LB_T_Serial_Number = new System.Windows.Forms.Label();
            this.LB_UPS_Mode = new System.Windows.Forms.Label();
            this.LB_T_FW_Ver = new System.Windows.Forms.Label();
            this.LED_Port_Status = new System.Windows.Forms.PictureBox();
            this.LB_T_HW_Ver = new System.Windows.Forms.Label();
            this.lblStatusMessage = new System.Windows.Forms.Label();
            this.LB_Serial_Number = new System.Windows.Forms.Label();
            this.LB_T_Port_Status = new System.Windows.Forms.Label();
            this.LB_FW_Version = new System.Windows.Forms.Label();
            this.LB_HW_Version = new System.Windows.Forms.Label();
            this.LB_C_SerialNum = new System.Windows.Forms.Label();
            this.LB_C_HW_Ver = new System.Windows.Forms.Label();
            this.lblSWVersion = new System.Windows.Forms.Label();
            this.LB_T_SW_Ver = new System.Windows.Forms.Label();
            this.LB_C_FW_Ver = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel30 = new System.Windows.Forms.Panel();
            this.LB_Flow_Load = new System.Windows.Forms.Label();
            this.LB_Status_Vout = new LorvoTo.RoundedLabel();
            this.LB_Status_Iout = new LorvoTo.RoundedLabel();
            this.panel29 = new System.Windows.Forms.Panel();
            this.LB_Flow_Battery = new System.Windows.Forms.Label();
            this.LED_Battery = new System.Windows.Forms.PictureBox();
            this.LB_Battery_Percent = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.LB_Flow_Charge = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.LB_Flow_DC = new System.Windows.Forms.Label();
            this.LB_Status_Icharge = new LorvoTo.RoundedLabel();
            this.LB_Status_Vbat = new LorvoTo.RoundedLabel();
            this.LB_Status_Vin = new LorvoTo.RoundedLabel();
            this.pictureBoxUPSSate = new System.Windows.Forms.PictureBox();
            this.tabPage_Monitor = new System.Windows.Forms.TabPage();
            this.roundedPanel6 = new LorvoTo.RoundedPanel();
            this.GB_Monitor_UPS_Command = new LorvoTo.CustomGroupBox();
            this.BT_Monitor_Latch_Reset = new LorvoTo.NoFocusButton();
            this.GB_Relay_Status = new LorvoTo.CustomGroupBox();
            this.BT_RelayInfo = new System.Windows.Forms.Button();
            this.LB_Relay_Batt_Charge = new LorvoTo.BorderLabel();
            this.LB_Relay_Batt_Mode = new LorvoTo.BorderLabel();
            this.LB_Relay_Alarm = new LorvoTo.BorderLabel();
            this.LB_T_Relay_Alarm = new System.Windows.Forms.Label();
            this.LB_T_Relay_Charge = new System.Windows.Forms.Label();
            this.LB_T_Relay_Mode = new System.Windows.Forms.Label();
            this.GB_Monitor_UPS_Alarm = new LorvoTo.CustomGroupBox();
            this.LED_Hiccup = new System.Windows.Forms.PictureBox();
            this.LED_Main_OTP = new System.Windows.Forms.PictureBox();
            this.LED_OP_SCP = new System.Windows.Forms.PictureBox();
            this.LED_OP_OCP = new System.Windows.Forms.PictureBox();
            this.LED_OP_OVP = new System.Windows.Forms.PictureBox();
            this.LED_Batt_IP_UVP = new System.Windows.Forms.PictureBox();
            this.LED_Batt_IP_OVP = new System.Windows.Forms.PictureBox();
            this.LED_IP_UVP = new System.Windows.Forms.PictureBox();
            this.LED_IP_OVP = new System.Windows.Forms.PictureBox();
            this.LED_UPS_Latch = new System.Windows.Forms.PictureBox();
            this.LED_UPS_NOK = new System.Windows.Forms.PictureBox();
            this.LB_Monitor_led_Hiccup = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Main_OTP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_OP_SCP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_OP_OCP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Batt_IP_UVP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_UPS_NOK = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Batt_IP_OVP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_IP_UVP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_IP_OVP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_OP_OVP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_UPS_Latch = new System.Windows.Forms.Label();
            this.GB_Monitor_Batt_Status = new LorvoTo.CustomGroupBox();
            this.LED_No_Battery = new System.Windows.Forms.PictureBox();
            this.LB_Monitor_led_No_Batt = new System.Windows.Forms.Label();
            this.LED_Batt_Charge_OTP = new System.Windows.Forms.PictureBox();
            this.LB_Monitor_led_Batt_Charge_OTP = new System.Windows.Forms.Label();
            this.LED_Batt_Timeup = new System.Windows.Forms.PictureBox();
            this.LED_Temp_Sensor = new System.Windows.Forms.PictureBox();
            this.LB_Monitor_led_Batt_Timeup = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Temp_Sensor = new System.Windows.Forms.Label();
            this.LED_Batt_Start = new System.Windows.Forms.PictureBox();
            this.LED_Interlock = new System.Windows.Forms.PictureBox();
            this.LED_Batt_Cell_Short = new System.Windows.Forms.PictureBox();
            this.LED_SOH_NOK = new System.Windows.Forms.PictureBox();
            this.LED_Batt_OTP = new System.Windows.Forms.PictureBox();
            this.LED_Batt_Reverse = new System.Windows.Forms.PictureBox();
            this.LED_battery_NOK = new System.Windows.Forms.PictureBox();
            this.LB_Monitor_led_Batt_Start = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Interlock = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Batt_Reverse = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Batt_NOK = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Batt_Cell_short = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Batt_OTP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_SOH_NOK = new System.Windows.Forms.Label();
            this.GB_Monitor_Charge_Alarm = new LorvoTo.CustomGroupBox();
            this.customToolTipDownRow2 = new LorvoTo.CustomToolTipDownRow();
            this.LED_Charger_OTP = new System.Windows.Forms.PictureBox();
            this.LED_Charger_OVP = new System.Windows.Forms.PictureBox();
            this.LED_Charger_SCP = new System.Windows.Forms.PictureBox();
            this.LED_Charger_OCP = new System.Windows.Forms.PictureBox();
            this.LED_Charger_Latch = new System.Windows.Forms.PictureBox();
            this.LED_Charger_NOK = new System.Windows.Forms.PictureBox();
            this.LB_Monitor_led_Charger_OCP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Charger_Latch = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Charger_OTP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Charger_SCP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Charger_OVP = new System.Windows.Forms.Label();
            this.LB_Monitor_led_Charger_NOK = new System.Windows.Forms.Label();
            this.roundedPanel5 = new LorvoTo.RoundedPanel();
            this.GB_Monitor_UPS_Hours = new LorvoTo.CustomGroupBox();
            this.LB_Monitor_UPS_Hours = new System.Windows.Forms.Label();
            this.GB_Monitor_SC_Cnt = new LorvoTo.CustomGroupBox();
            this.LB_Monitor_SC_Count = new System.Windows.Forms.Label();
            this.GB_Monitor_Peak_Count = new LorvoTo.CustomGroupBox();
            this.LB_Monitor_OVP_Count = new System.Windows.Forms.Label();
            this.roundedPanel4 = new LorvoTo.RoundedPanel();
            this.GB_Monitor_Battery_Hours = new LorvoTo.CustomGroupBox();
            this.LB_Monitor_Batt_Mode_Hours = new System.Windows.Forms.Label();
            this.GB_Monitor_Battery_Cnt = new LorvoTo.CustomGroupBox();
            this.LB_Monitor_Batt_Mode_Count = new System.Windows.Forms.Label();
            this.GB_Monitor_Battery_Temp = new LorvoTo.CustomGroupBox();
            this.LB_Monitor_Batt_Temp = new System.Windows.Forms.Label();
            this.GB_Monitor_Battery_Current = new LorvoTo.CustomGroupBox();
            this.LB_Monitor_Icharge = new System.Windows.Forms.Label();
            this.GB_Monitor_Battery_Voltage = new LorvoTo.CustomGroupBox();
            this.LB_Monitor_Vbat = new System.Windows.Forms.Label();
            this.roundedPanel3 = new LorvoTo.RoundedPanel();
            this.GB_Monitor_DC_Current = new LorvoTo.CustomGroupBox();
            this.LB_Monitor_Iout = new System.Windows.Forms.Label();
            this.GB_Monitor_DC_INPUT = new LorvoTo.CustomGroupBox();
            this.LB_Monitor_Vin = new System.Windows.Forms.Label();
            this.GB_Monitor_DC_OUTPUT = new LorvoTo.CustomGroupBox();
            this.LB_Monitor_Vout = new System.Windows.Forms.Label();
            this.tabPage_Configuration = new System.Windows.Forms.TabPage();
            this.roundedPanel9 = new LorvoTo.RoundedPanel();
            this.GB_Configuration = new LorvoTo.CustomGroupBox();
            this.customGroupBox1 = new LorvoTo.CustomGroupBox();
            this.BT_Configuration_Import = new LorvoTo.NoFocusButton();
            this.BT_Configuration_Export = new LorvoTo.NoFocusButton();
            this.BT_Configuration_Reset = new LorvoTo.NoFocusButton();
            this.BT_Configuration_Write = new LorvoTo.NoFocusButton();
            this.BT_Configuration_Read = new LorvoTo.NoFocusButton();
            this.LED_Confuguration_PC_Mode = new System.Windows.Forms.PictureBox();
            this.LED_Confuguration_User_Mode = new System.Windows.Forms.PictureBox();
            this.LB_T_Configuration_PCMode = new System.Windows.Forms.Label();
            this.LB_T_Configuration_UserMode = new System.Windows.Forms.Label();
            this.roundedPanel8 = new LorvoTo.RoundedPanel();
            this.GB_Configuration_IPC_File = new LorvoTo.CustomGroupBox();
            this.customToolTipPic1 = new LorvoTo.CustomToolTipPic();
            this.BT_IPCInfo = new System.Windows.Forms.Button();
            this.GB_IdleTIme = new LorvoTo.CustomGroupBox();
            this.TB_IPC_Idle_Time = new System.Windows.Forms.TextBox();
            this.GB_ShutdownTime = new LorvoTo.CustomGroupBox();
            this.TB_IPC_Shutdown_Time = new System.Windows.Forms.TextBox();
            this.GB_DelayTime = new LorvoTo.CustomGroupBox();
            this.TB_IPC_Delay_Time = new System.Windows.Forms.TextBox();
            this.BT_IPC_Browse = new LorvoTo.NoFocusButton();
            this.roundedPanel7 = new LorvoTo.RoundedPanel();
            this.GB_Configuration_Batt_Param = new LorvoTo.CustomGroupBox();
            this.customToolTipDownRow1 = new LorvoTo.CustomToolTipDownRow();
            this.panel5 = new System.Windows.Forms.Panel();
            this.BT_WO = new LorvoTo.NoFocusButton();
            this.LB_WO = new System.Windows.Forms.Label();
            this.GB_BatterySelection = new LorvoTo.CustomGroupBox();
            this.CB_Battery_Selection = new LorvoTo.FlatCombo();
            this.BT_DOD = new LorvoTo.NoFocusButton();
            this.GB_BufferThreshold = new LorvoTo.CustomGroupBox();
            this.TB_BufferThreshold = new System.Windows.Forms.TextBox();
            this.LB_DOD = new System.Windows.Forms.Label();
            this.GB_BufferTime = new LorvoTo.CustomGroupBox();
            this.TB_BufferTime = new System.Windows.Forms.TextBox();
            this.BT_AutoRecovery = new LorvoTo.NoFocusButton();
            this.GB_DeepDischarge = new LorvoTo.CustomGroupBox();
            this.TB_DeepDischarge = new System.Windows.Forms.TextBox();
            this.LB_AutoRecovery = new System.Windows.Forms.Label();
            this.GB_ChargingCurrent = new LorvoTo.CustomGroupBox();
            this.TB_ChargingCurrent = new System.Windows.Forms.TextBox();
            this.tabPage_EventStatus = new System.Windows.Forms.TabPage();
            this.roundedPanel11 = new LorvoTo.RoundedPanel();
            this.DGV_Event_Status = new LorvoTo.RoundedDataGridView();
            this.DGV_Event_Picture = new System.Windows.Forms.DataGridViewImageColumn();
            this.DGV_Event_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Event_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Event_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Event_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Event_Dot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roundedPanel10 = new LorvoTo.RoundedPanel();
            this.roundedPanel21 = new LorvoTo.RoundedPanel();
            this.TB_Page = new System.Windows.Forms.TextBox();
            this.roundedPanel20 = new LorvoTo.RoundedPanel();
            this.CB_NumPerPage = new LorvoTo.FlatCombo();
            this.LB_TotalPage = new System.Windows.Forms.Label();
            this.LB_DGV_ShowingRange = new System.Windows.Forms.Label();
            this.LB_DGV_PerPage = new System.Windows.Forms.Label();
            this.BT_NextPage = new LorvoTo.NoFocusButton();
            this.BT_PreviosPage = new LorvoTo.NoFocusButton();
            this.tabPage_Settings = new System.Windows.Forms.TabPage();
            this.roundedPanel16 = new LorvoTo.RoundedPanel();
            this.customToolTip2 = new LorvoTo.CustomToolTip();
            this.BT_FWInfo = new System.Windows.Forms.Button();
            this.PB_FW_Loading = new System.Windows.Forms.PictureBox();
            this.GB_Settings_Programming_Log = new LorvoTo.CustomGroupBox();
            this.txbDataLog = new System.Windows.Forms.TextBox();
            this.LB_FW_Update = new System.Windows.Forms.Label();
            this.LB_Bar_Value = new System.Windows.Forms.Label();
            this.BT_FW_Browse = new LorvoTo.NoFocusButton();
            this.PB_FW_Upgrade = new System.Windows.Forms.ProgressBar();
            this.BT_FW_Upgrade = new LorvoTo.NoFocusButton();
            this.roundedPanel15 = new LorvoTo.RoundedPanel();
            this.LB_T_Settings_Temp = new LorvoTo.CustomGroupBox();
            this.comboBoxTempSelect = new LorvoTo.FlatCombo();
            this.LB_T_Settings_Language = new LorvoTo.CustomGroupBox();
            this.comboBoxLanguage = new LorvoTo.FlatCombo();
            this.tabPage_Admin = new System.Windows.Forms.TabPage();
            this.panel24 = new LorvoTo.RoundedPanel();
            this.DGV_Admin = new LorvoTo.RoundedDataGridView();
            this.DGV_Admin_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Admin_Password = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Admin_Level = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel25 = new LorvoTo.RoundedPanel();
            this.roundedPanel23 = new LorvoTo.RoundedPanel();
            this.TB_Admin_Page = new System.Windows.Forms.TextBox();
            this.roundedPanel22 = new LorvoTo.RoundedPanel();
            this.CB_Admin_NumPerPage = new LorvoTo.FlatCombo();
            this.LB_Admin_TotalPage = new System.Windows.Forms.Label();
            this.BT_Admin_NextPage = new LorvoTo.NoFocusButton();
            this.BT_Admin_PreviosPage = new LorvoTo.NoFocusButton();
            this.LB_Admin_ShowingRange = new System.Windows.Forms.Label();
            this.LB_Admin_PerPage = new System.Windows.Forms.Label();
            this.tabPage_User = new System.Windows.Forms.TabPage();
            this.roundedPanel19 = new LorvoTo.RoundedPanel();
            this.GB_UserAccount = new LorvoTo.CustomGroupBox();
            this.GB_Level = new LorvoTo.CustomGroupBox();
            this.TB_User_Level = new System.Windows.Forms.TextBox();
            this.GB_UserName = new LorvoTo.CustomGroupBox();
            this.TB_User_Name = new System.Windows.Forms.TextBox();
            this.BT_User_Apply = new LorvoTo.NoFocusButton();
            this.GB_Password = new LorvoTo.CustomGroupBox();
            this.BT_PasswordShow = new LorvoTo.NoFocusButton();
            this.TB_User_PSWD = new System.Windows.Forms.TextBox();
            this.tabPage_About = new System.Windows.Forms.TabPage();
            this.roundedPanel18 = new LorvoTo.RoundedPanel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.EP_License2 = new LorvoTo.ExpanderPanel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.EP_License1 = new LorvoTo.ExpanderPanel();
            this.LB_About_License = new System.Windows.Forms.Label();
            this.roundedPanel17 = new LorvoTo.RoundedPanel();
            this.LB_About_Version = new System.Windows.Forms.Label();
            this.LB_About_BuildDate = new System.Windows.Forms.Label();
            this.lblBuildDate = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.LB_About_Copyright = new System.Windows.Forms.Label();
            this.panel18 = new LorvoTo.RoundedPanel();
            this.BT_Website = new LorvoTo.NoFocusButton();
            this.LB_About_Title = new System.Windows.Forms.Label();
            this.LB_About_address = new System.Windows.Forms.Label();
            this.LB_About_Phone = new System.Windows.Forms.Label();
            this.LB_About_Country = new System.Windows.Forms.Label();
            this.LB_About_Email = new System.Windows.Forms.Label();
            this.LB_About_Town = new System.Windows.Forms.Label();
            this.LB_About_Fax = new System.Windows.Forms.Label();
            this.CMS_Event.SuspendLayout();
            this.panelTopBar.SuspendLayout();
            this.CMS_Admin.SuspendLayout();
            this.CMS_AdminItem.SuspendLayout();
            this.TC_Main_GUI.SuspendLayout();
            this.tabPage_Status.SuspendLayout();
            this.roundedPanel2.SuspendLayout();
            this.roundedPanel12.SuspendLayout();
            this.roundedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUPSModelImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_UPS_Mode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Port_Status)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Battery)).BeginInit();
            this.panel28.SuspendLayout();
            this.panel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUPSSate)).BeginInit();
            this.tabPage_Monitor.SuspendLayout();
            this.roundedPanel6.SuspendLayout();
            this.GB_Monitor_UPS_Command.SuspendLayout();
            this.GB_Relay_Status.SuspendLayout();
            this.GB_Monitor_UPS_Alarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Hiccup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Main_OTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_OP_SCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_OP_OCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_OP_OVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_IP_UVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_IP_OVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_IP_UVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_IP_OVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_UPS_Latch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_UPS_NOK)).BeginInit();
            this.GB_Monitor_Batt_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LED_No_Battery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_Charge_OTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_Timeup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Temp_Sensor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Interlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_Cell_Short)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_SOH_NOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_OTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_Reverse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_battery_NOK)).BeginInit();
            this.GB_Monitor_Charge_Alarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_OTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_OVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_SCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_OCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_Latch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_NOK)).BeginInit();
            this.roundedPanel5.SuspendLayout();
            this.GB_Monitor_UPS_Hours.SuspendLayout();
            this.GB_Monitor_SC_Cnt.SuspendLayout();
            this.GB_Monitor_Peak_Count.SuspendLayout();
            this.roundedPanel4.SuspendLayout();
            this.GB_Monitor_Battery_Hours.SuspendLayout();
            this.GB_Monitor_Battery_Cnt.SuspendLayout();
            this.GB_Monitor_Battery_Temp.SuspendLayout();
            this.GB_Monitor_Battery_Current.SuspendLayout();
            this.GB_Monitor_Battery_Voltage.SuspendLayout();
            this.roundedPanel3.SuspendLayout();
            this.GB_Monitor_DC_Current.SuspendLayout();
            this.GB_Monitor_DC_INPUT.SuspendLayout();
            this.GB_Monitor_DC_OUTPUT.SuspendLayout();
            this.tabPage_Configuration.SuspendLayout();
            this.roundedPanel9.SuspendLayout();
            this.GB_Configuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Confuguration_PC_Mode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Confuguration_User_Mode)).BeginInit();
            this.roundedPanel8.SuspendLayout();
            this.GB_Configuration_IPC_File.SuspendLayout();
            this.GB_IdleTIme.SuspendLayout();
            this.GB_ShutdownTime.SuspendLayout();
            this.GB_DelayTime.SuspendLayout();
            this.roundedPanel7.SuspendLayout();
            this.GB_Configuration_Batt_Param.SuspendLayout();
            this.panel5.SuspendLayout();
            this.GB_BatterySelection.SuspendLayout();
            this.GB_BufferThreshold.SuspendLayout();
            this.GB_BufferTime.SuspendLayout();
            this.GB_DeepDischarge.SuspendLayout();
            this.GB_ChargingCurrent.SuspendLayout();
            this.tabPage_EventStatus.SuspendLayout();
            this.roundedPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Event_Status)).BeginInit();
            this.roundedPanel10.SuspendLayout();
            this.roundedPanel21.SuspendLayout();
            this.roundedPanel20.SuspendLayout();
            this.tabPage_Settings.SuspendLayout();
            this.roundedPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_FW_Loading)).BeginInit();
            this.GB_Settings_Programming_Log.SuspendLayout();
            this.roundedPanel15.SuspendLayout();
            this.LB_T_Settings_Temp.SuspendLayout();
            this.LB_T_Settings_Language.SuspendLayout();
            this.tabPage_Admin.SuspendLayout();
            this.panel24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Admin)).BeginInit();
            this.panel25.SuspendLayout();
            this.roundedPanel23.SuspendLayout();
            this.roundedPanel22.SuspendLayout();
            this.tabPage_User.SuspendLayout();
            this.roundedPanel19.SuspendLayout();
            this.GB_UserAccount.SuspendLayout();
            this.GB_Level.SuspendLayout();
            this.GB_UserName.SuspendLayout();
            this.GB_Password.SuspendLayout();
            this.tabPage_About.SuspendLayout();
            this.roundedPanel18.SuspendLayout();
            this.panel21.SuspendLayout();
            this.roundedPanel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // CMS_Event
            // 
            this.CMS_Event.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.CMS_Event.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CMS_Event_Log,
            this.CMS_Event_Clean});
            this.CMS_Event.Name = "contextMenuStrip1";
            resources.ApplyResources(this.CMS_Event, "CMS_Event");
            // 
            // CMS_Event_Log
            // 
            this.CMS_Event_Log.Name = "CMS_Event_Log";
            resources.ApplyResources(this.CMS_Event_Log, "CMS_Event_Log");
            this.CMS_Event_Log.Click += new System.EventHandler(this.CMS_Event_Log_Click);
            // 
            // CMS_Event_Clean
            // 
            this.CMS_Event_Clean.ForeColor = System.Drawing.Color.Red;
            this.CMS_Event_Clean.Name = "CMS_Event_Clean";
            resources.ApplyResources(this.CMS_Event_Clean, "CMS_Event_Clean");
            this.CMS_Event_Clean.Click += new System.EventHandler(this.CMS_Event_Configuration_Click);
            // 
            // LB_Overview
            // 
            resources.ApplyResources(this.LB_Overview, "LB_Overview");
            this.LB_Overview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.LB_Overview.Name = "LB_Overview";
            // 
            // panelTopBar
            // 
            this.panelTopBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.panelTopBar.Controls.Add(this.buttonComPortConnect);
            this.panelTopBar.Controls.Add(this.LB_Overview);
            resources.ApplyResources(this.panelTopBar, "panelTopBar");
            this.panelTopBar.Name = "panelTopBar";
            // 
            // buttonComPortConnect
            // 
            this.buttonComPortConnect.BackColor = System.Drawing.Color.Transparent;
            this.buttonComPortConnect.BackgroundImage = global::LorvoTo.Properties.Resources.BT_Connect;
            resources.ApplyResources(this.buttonComPortConnect, "buttonComPortConnect");
            this.buttonComPortConnect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.buttonComPortConnect.FlatAppearance.BorderSize = 0;
            this.buttonComPortConnect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.buttonComPortConnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.buttonComPortConnect.Name = "buttonComPortConnect";
            this.buttonComPortConnect.TabStop = false;
            this.buttonComPortConnect.UseVisualStyleBackColor = false;
            this.buttonComPortConnect.Click += new System.EventHandler(this.buttonComPortConnect_Click);
            // 
            // CMS_Admin
            // 
            this.CMS_Admin.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.CMS_Admin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CMS_Admin_Add});
            this.CMS_Admin.Name = "CMS_Admin";
            resources.ApplyResources(this.CMS_Admin, "CMS_Admin");
            // 
            // CMS_Admin_Add
            // 
            this.CMS_Admin_Add.Name = "CMS_Admin_Add";
            resources.ApplyResources(this.CMS_Admin_Add, "CMS_Admin_Add");
            this.CMS_Admin_Add.Click += new System.EventHandler(this.CMS_Admin_Add_Click);
            // 
            // CMS_AdminItem
            // 
            this.CMS_AdminItem.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.CMS_AdminItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CMS_AdminItem_PSWD,
            this.CMS_AdminItem_Delete});
            this.CMS_AdminItem.Name = "CMS_AdminItem";
            resources.ApplyResources(this.CMS_AdminItem, "CMS_AdminItem");
            // 
            // CMS_AdminItem_PSWD
            // 
            this.CMS_AdminItem_PSWD.Name = "CMS_AdminItem_PSWD";
            resources.ApplyResources(this.CMS_AdminItem_PSWD, "CMS_AdminItem_PSWD");
            this.CMS_AdminItem_PSWD.Click += new System.EventHandler(this.CMS_AdminItem_PSWD_Click);
            // 
            // CMS_AdminItem_Delete
            // 
            this.CMS_AdminItem_Delete.ForeColor = System.Drawing.Color.Red;
            this.CMS_AdminItem_Delete.Name = "CMS_AdminItem_Delete";
            resources.ApplyResources(this.CMS_AdminItem_Delete, "CMS_AdminItem_Delete");
            this.CMS_AdminItem_Delete.Click += new System.EventHandler(this.CMS_AdminItem_Delete_Click);
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.NullValue = null;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewImageColumn1.FillWeight = 17.19163F;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Image = global::LorvoTo.Properties.Resources.close;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // TC_Main_GUI
            // 
            this.TC_Main_GUI.Controls.Add(this.tabPage_Status);
            this.TC_Main_GUI.Controls.Add(this.tabPage_Monitor);
            this.TC_Main_GUI.Controls.Add(this.tabPage_Configuration);
            this.TC_Main_GUI.Controls.Add(this.tabPage_EventStatus);
            this.TC_Main_GUI.Controls.Add(this.tabPage_Settings);
            this.TC_Main_GUI.Controls.Add(this.tabPage_Admin);
            this.TC_Main_GUI.Controls.Add(this.tabPage_User);
            this.TC_Main_GUI.Controls.Add(this.tabPage_About);
            resources.ApplyResources(this.TC_Main_GUI, "TC_Main_GUI");
            this.TC_Main_GUI.Name = "TC_Main_GUI";
            this.TC_Main_GUI.SelectedIndex = 0;
            this.TC_Main_GUI.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TC_Main_GUI.SelectedIndexChanged += new System.EventHandler(this.TC_Main_GUI_SelectedIndexChanged);
            this.TC_Main_GUI.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TC_Main_GUI_Selecting);
            // 
            // tabPage_Status
            // 
            this.tabPage_Status.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.tabPage_Status.Controls.Add(this.roundedPanel2);
            this.tabPage_Status.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPage_Status, "tabPage_Status");
            this.tabPage_Status.Name = "tabPage_Status";
            // 
            // roundedPanel2
            // 
            this.roundedPanel2.BackColor = System.Drawing.Color.White;
            this.roundedPanel2.BorderColor = System.Drawing.Color.White;
            this.roundedPanel2.BorderWidth = 1;
            this.roundedPanel2.Controls.Add(this.roundedPanel12);
            this.roundedPanel2.Controls.Add(this.customToolTip1);
            this.roundedPanel2.Controls.Add(this.BT_PortStatusInfo);
            this.roundedPanel2.Controls.Add(this.LB_AutoDetect);
            this.roundedPanel2.Controls.Add(this.LB_SystemInfo);
            this.roundedPanel2.Controls.Add(this.roundedPanel1);
            this.roundedPanel2.Controls.Add(this.BT_AutoDetect);
            this.roundedPanel2.Controls.Add(this.LB_T_Model_Name);
            this.roundedPanel2.Controls.Add(this.LED_UPS_Mode);
            this.roundedPanel2.Controls.Add(this.LB_T_Serial_Number);
            this.roundedPanel2.Controls.Add(this.LB_UPS_Mode);
            this.roundedPanel2.Controls.Add(this.LB_T_FW_Ver);
            this.roundedPanel2.Controls.Add(this.LED_Port_Status);
            this.roundedPanel2.Controls.Add(this.LB_T_HW_Ver);
            this.roundedPanel2.Controls.Add(this.lblStatusMessage);
            this.roundedPanel2.Controls.Add(this.LB_Serial_Number);
            this.roundedPanel2.Controls.Add(this.LB_T_Port_Status);
            this.roundedPanel2.Controls.Add(this.LB_FW_Version);
            this.roundedPanel2.Controls.Add(this.LB_HW_Version);
            this.roundedPanel2.Controls.Add(this.LB_C_SerialNum);
            this.roundedPanel2.Controls.Add(this.LB_C_HW_Ver);
            this.roundedPanel2.Controls.Add(this.lblSWVersion);
            this.roundedPanel2.Controls.Add(this.LB_T_SW_Ver);
            this.roundedPanel2.Controls.Add(this.LB_C_FW_Ver);
            this.roundedPanel2.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel2, "roundedPanel2");
            this.roundedPanel2.Name = "roundedPanel2";
            this.roundedPanel2.shadowBottom = 10;
            this.roundedPanel2.ShadowColor = System.Drawing.Color.Gray;
            this.roundedPanel2.shadowLeft = 5;
            this.roundedPanel2.shadowRight = 4;
            this.roundedPanel2.shadowTop = 1;
            // 
            // roundedPanel12
            // 
            this.roundedPanel12.BackColor = System.Drawing.Color.White;
            this.roundedPanel12.BorderColor = System.Drawing.Color.Silver;
            this.roundedPanel12.BorderWidth = 1;
            this.roundedPanel12.Controls.Add(this.comboBoxModelName);
            this.roundedPanel12.CornerRadius = 5;
            resources.ApplyResources(this.roundedPanel12, "roundedPanel12");
            this.roundedPanel12.Name = "roundedPanel12";
            this.roundedPanel12.shadowBottom = 0;
            this.roundedPanel12.ShadowColor = System.Drawing.Color.Black;
            this.roundedPanel12.shadowLeft = 0;
            this.roundedPanel12.shadowRight = 0;
            this.roundedPanel12.shadowTop = 0;
            // 
            // comboBoxModelName
            // 
            this.comboBoxModelName.BackColor = System.Drawing.Color.White;
            this.comboBoxModelName.BorderColor = System.Drawing.Color.White;
            this.comboBoxModelName.DisabledBackColor = System.Drawing.Color.Black;
            this.comboBoxModelName.DisabledBorderColor = System.Drawing.Color.Black;
            this.comboBoxModelName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxModelName, "comboBoxModelName");
            this.comboBoxModelName.FormattingEnabled = true;
            this.comboBoxModelName.Items.AddRange(new object[] {
            resources.GetString("comboBoxModelName.Items"),
            resources.GetString("comboBoxModelName.Items1"),
            resources.GetString("comboBoxModelName.Items2"),
            resources.GetString("comboBoxModelName.Items3"),
            resources.GetString("comboBoxModelName.Items4")});
            this.comboBoxModelName.Name = "comboBoxModelName";
            this.comboBoxModelName.SelectedItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.comboBoxModelName.SelectedItemTextColor = System.Drawing.Color.Black;
            this.comboBoxModelName.SelectedIndexChanged += new System.EventHandler(this.comboBoxModelName_SelectedIndexChanged);
            // 
            // customToolTip1
            // 
            this.customToolTip1.BackColor = System.Drawing.Color.Transparent;
            this.customToolTip1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(82)))));
            resources.ApplyResources(this.customToolTip1, "customToolTip1");
            this.customToolTip1.FontColor = System.Drawing.Color.White;
            this.customToolTip1.ForeColor = System.Drawing.Color.Transparent;
            this.customToolTip1.Name = "customToolTip1";
            this.customToolTip1.TooltipFont = new System.Drawing.Font("Microsoft PhagsPa", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customToolTip1.TooltipText = "The device can only be paired \u2028if the port is connected";
            // 
            // BT_PortStatusInfo
            // 
            this.BT_PortStatusInfo.BackColor = System.Drawing.Color.Transparent;
            this.BT_PortStatusInfo.BackgroundImage = global::LorvoTo.Properties.Resources.info;
            resources.ApplyResources(this.BT_PortStatusInfo, "BT_PortStatusInfo");
            this.BT_PortStatusInfo.FlatAppearance.BorderSize = 0;
            this.BT_PortStatusInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BT_PortStatusInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BT_PortStatusInfo.Name = "BT_PortStatusInfo";
            this.BT_PortStatusInfo.UseVisualStyleBackColor = false;
            this.BT_PortStatusInfo.MouseEnter += new System.EventHandler(this.BT_PortStatusInfo_MouseEnter);
            this.BT_PortStatusInfo.MouseLeave += new System.EventHandler(this.BT_PortStatusInfo_MouseLeave);
            // 
            // LB_AutoDetect
            // 
            resources.ApplyResources(this.LB_AutoDetect, "LB_AutoDetect");
            this.LB_AutoDetect.ForeColor = System.Drawing.Color.Black;
            this.LB_AutoDetect.Name = "LB_AutoDetect";
            // 
            // LB_SystemInfo
            // 
            resources.ApplyResources(this.LB_SystemInfo, "LB_SystemInfo");
            this.LB_SystemInfo.ForeColor = System.Drawing.Color.Black;
            this.LB_SystemInfo.Name = "LB_SystemInfo";
            // 
            // roundedPanel1
            // 
            this.roundedPanel1.BackColor = System.Drawing.Color.Transparent;
            this.roundedPanel1.BorderColor = System.Drawing.Color.Silver;
            this.roundedPanel1.BorderWidth = 1;
            this.roundedPanel1.Controls.Add(this.pictureBoxUPSModelImage);
            this.roundedPanel1.Controls.Add(this.LB_Flow_ONOFF);
            this.roundedPanel1.CornerRadius = 2;
            resources.ApplyResources(this.roundedPanel1, "roundedPanel1");
            this.roundedPanel1.Name = "roundedPanel1";
            this.roundedPanel1.shadowBottom = 0;
            this.roundedPanel1.ShadowColor = System.Drawing.Color.Gray;
            this.roundedPanel1.shadowLeft = 0;
            this.roundedPanel1.shadowRight = 0;
            this.roundedPanel1.shadowTop = 0;
            // 
            // pictureBoxUPSModelImage
            // 
            resources.ApplyResources(this.pictureBoxUPSModelImage, "pictureBoxUPSModelImage");
            this.pictureBoxUPSModelImage.Name = "pictureBoxUPSModelImage";
            this.pictureBoxUPSModelImage.TabStop = false;
            // 
            // LB_Flow_ONOFF
            // 
            resources.ApplyResources(this.LB_Flow_ONOFF, "LB_Flow_ONOFF");
            this.LB_Flow_ONOFF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(161)))), ((int)(((byte)(164)))));
            this.LB_Flow_ONOFF.ForeColor = System.Drawing.Color.White;
            this.LB_Flow_ONOFF.Name = "LB_Flow_ONOFF";
            // 
            // BT_AutoDetect
            // 
            this.BT_AutoDetect.BackColor = System.Drawing.Color.Transparent;
            this.BT_AutoDetect.BackgroundImage = global::LorvoTo.Properties.Resources.Slide_Off;
            resources.ApplyResources(this.BT_AutoDetect, "BT_AutoDetect");
            this.BT_AutoDetect.FlatAppearance.BorderSize = 0;
            this.BT_AutoDetect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BT_AutoDetect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BT_AutoDetect.Name = "BT_AutoDetect";
            this.BT_AutoDetect.TabStop = false;
            this.BT_AutoDetect.UseVisualStyleBackColor = false;
            this.BT_AutoDetect.Click += new System.EventHandler(this.BT_AutoDetect_Click);
            // 
            // LB_T_Model_Name
            // 
            resources.ApplyResources(this.LB_T_Model_Name, "LB_T_Model_Name");
            this.LB_T_Model_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LB_T_Model_Name.Name = "LB_T_Model_Name";
            // 
            // LED_UPS_Mode
            // 
            this.LED_UPS_Mode.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_UPS_Mode, "LED_UPS_Mode");
            this.LED_UPS_Mode.Name = "LED_UPS_Mode";
            this.LED_UPS_Mode.TabStop = false;
            // 
            // LB_T_Serial_Number
            // 
            resources.ApplyResources(this.LB_T_Serial_Number, "LB_T_Serial_Number");
            this.LB_T_Serial_Number.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LB_T_Serial_Number.Name = "LB_T_Serial_Number";
            // 
            // LB_UPS_Mode
            // 
            resources.ApplyResources(this.LB_UPS_Mode, "LB_UPS_Mode");
            this.LB_UPS_Mode.BackColor = System.Drawing.Color.Transparent;
            this.LB_UPS_Mode.ForeColor = System.Drawing.Color.DarkGray;
            this.LB_UPS_Mode.Name = "LB_UPS_Mode";
            // 
            // LB_T_FW_Ver
            // 
            resources.ApplyResources(this.LB_T_FW_Ver, "LB_T_FW_Ver");
            this.LB_T_FW_Ver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LB_T_FW_Ver.Name = "LB_T_FW_Ver";
            // 
            // LED_Port_Status
            // 
            this.LED_Port_Status.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Port_Status, "LED_Port_Status");
            this.LED_Port_Status.Name = "LED_Port_Status";
            this.LED_Port_Status.TabStop = false;
            // 
            // LB_T_HW_Ver
            // 
            resources.ApplyResources(this.LB_T_HW_Ver, "LB_T_HW_Ver");
            this.LB_T_HW_Ver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LB_T_HW_Ver.Name = "LB_T_HW_Ver";
            // 
            // lblStatusMessage
            // 
            resources.ApplyResources(this.lblStatusMessage, "lblStatusMessage");
            this.lblStatusMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusMessage.ForeColor = System.Drawing.Color.DarkGray;
            this.lblStatusMessage.Name = "lblStatusMessage";
            // 
            // LB_Serial_Number
            // 
            resources.ApplyResources(this.LB_Serial_Number, "LB_Serial_Number");
            this.LB_Serial_Number.ForeColor = System.Drawing.Color.Black;
            this.LB_Serial_Number.Name = "LB_Serial_Number";
            // 
            // LB_T_Port_Status
            // 
            resources.ApplyResources(this.LB_T_Port_Status, "LB_T_Port_Status");
            this.LB_T_Port_Status.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LB_T_Port_Status.Name = "LB_T_Port_Status";
            // 
            // LB_FW_Version
            // 
            resources.ApplyResources(this.LB_FW_Version, "LB_FW_Version");
            this.LB_FW_Version.ForeColor = System.Drawing.Color.Black;
            this.LB_FW_Version.Name = "LB_FW_Version";
            // 
            // LB_HW_Version
            // 
            resources.ApplyResources(this.LB_HW_Version, "LB_HW_Version");
            this.LB_HW_Version.ForeColor = System.Drawing.Color.Black;
            this.LB_HW_Version.Name = "LB_HW_Version";
            // 
            // LB_C_SerialNum
            // 
            resources.ApplyResources(this.LB_C_SerialNum, "LB_C_SerialNum");
            this.LB_C_SerialNum.ForeColor = System.Drawing.Color.White;
            this.LB_C_SerialNum.Name = "LB_C_SerialNum";
            // 
            // LB_C_HW_Ver
            // 
            resources.ApplyResources(this.LB_C_HW_Ver, "LB_C_HW_Ver");
            this.LB_C_HW_Ver.ForeColor = System.Drawing.Color.White;
            this.LB_C_HW_Ver.Name = "LB_C_HW_Ver";
            // 
            // lblSWVersion
            // 
            resources.ApplyResources(this.lblSWVersion, "lblSWVersion");
            this.lblSWVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblSWVersion.Name = "lblSWVersion";
            // 
            // LB_T_SW_Ver
            // 
            resources.ApplyResources(this.LB_T_SW_Ver, "LB_T_SW_Ver");
            this.LB_T_SW_Ver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LB_T_SW_Ver.Name = "LB_T_SW_Ver";
            // 
            // LB_C_FW_Ver
            // 
            resources.ApplyResources(this.LB_C_FW_Ver, "LB_C_FW_Ver");
            this.LB_C_FW_Ver.ForeColor = System.Drawing.Color.White;
            this.LB_C_FW_Ver.Name = "LB_C_FW_Ver";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel30);
            this.panel3.Controls.Add(this.panel29);
            this.panel3.Controls.Add(this.panel28);
            this.panel3.Controls.Add(this.panel27);
            this.panel3.Controls.Add(this.LB_Status_Icharge);
            this.panel3.Controls.Add(this.LB_Status_Vbat);
            this.panel3.Controls.Add(this.LB_Status_Vin);
            this.panel3.Controls.Add(this.pictureBoxUPSSate);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel30
            // 
            this.panel30.BackColor = System.Drawing.Color.White;
            this.panel30.Controls.Add(this.LB_Flow_Load);
            this.panel30.Controls.Add(this.LB_Status_Vout);
            this.panel30.Controls.Add(this.LB_Status_Iout);
            resources.ApplyResources(this.panel30, "panel30");
            this.panel30.Name = "panel30";
            // 
            // LB_Flow_Load
            // 
            resources.ApplyResources(this.LB_Flow_Load, "LB_Flow_Load");
            this.LB_Flow_Load.BackColor = System.Drawing.Color.White;
            this.LB_Flow_Load.Name = "LB_Flow_Load";
            // 
            // LB_Status_Vout
            // 
            this.LB_Status_Vout.BackColor = System.Drawing.Color.Transparent;
            this.LB_Status_Vout.CornerRadius = 10;
            resources.ApplyResources(this.LB_Status_Vout, "LB_Status_Vout");
            this.LB_Status_Vout.ForeColor = System.Drawing.Color.White;
            this.LB_Status_Vout.InnerColor = System.Drawing.Color.DarkGray;
            this.LB_Status_Vout.Name = "LB_Status_Vout";
            // 
            // LB_Status_Iout
            // 
            this.LB_Status_Iout.BackColor = System.Drawing.Color.Transparent;
            this.LB_Status_Iout.CornerRadius = 10;
            resources.ApplyResources(this.LB_Status_Iout, "LB_Status_Iout");
            this.LB_Status_Iout.ForeColor = System.Drawing.Color.White;
            this.LB_Status_Iout.InnerColor = System.Drawing.Color.DarkGray;
            this.LB_Status_Iout.Name = "LB_Status_Iout";
            // 
            // panel29
            // 
            this.panel29.BackColor = System.Drawing.Color.White;
            this.panel29.Controls.Add(this.LB_Flow_Battery);
            this.panel29.Controls.Add(this.LED_Battery);
            this.panel29.Controls.Add(this.LB_Battery_Percent);
            resources.ApplyResources(this.panel29, "panel29");
            this.panel29.Name = "panel29";
            // 
            // LB_Flow_Battery
            // 
            resources.ApplyResources(this.LB_Flow_Battery, "LB_Flow_Battery");
            this.LB_Flow_Battery.BackColor = System.Drawing.Color.White;
            this.LB_Flow_Battery.Name = "LB_Flow_Battery";
            // 
            // LED_Battery
            // 
            this.LED_Battery.BackColor = System.Drawing.Color.White;
            this.LED_Battery.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Battery, "LED_Battery");
            this.LED_Battery.Name = "LED_Battery";
            this.LED_Battery.TabStop = false;
            // 
            // LB_Battery_Percent
            // 
            resources.ApplyResources(this.LB_Battery_Percent, "LB_Battery_Percent");
            this.LB_Battery_Percent.BackColor = System.Drawing.Color.White;
            this.LB_Battery_Percent.ForeColor = System.Drawing.Color.DarkGray;
            this.LB_Battery_Percent.Name = "LB_Battery_Percent";
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.White;
            this.panel28.Controls.Add(this.LB_Flow_Charge);
            resources.ApplyResources(this.panel28, "panel28");
            this.panel28.Name = "panel28";
            // 
            // LB_Flow_Charge
            // 
            resources.ApplyResources(this.LB_Flow_Charge, "LB_Flow_Charge");
            this.LB_Flow_Charge.BackColor = System.Drawing.Color.White;
            this.LB_Flow_Charge.Name = "LB_Flow_Charge";
            // 
            // panel27
            // 
            this.panel27.BackColor = System.Drawing.Color.White;
            this.panel27.Controls.Add(this.LB_Flow_DC);
            resources.ApplyResources(this.panel27, "panel27");
            this.panel27.Name = "panel27";
            // 
            // LB_Flow_DC
            // 
            resources.ApplyResources(this.LB_Flow_DC, "LB_Flow_DC");
            this.LB_Flow_DC.BackColor = System.Drawing.Color.White;
            this.LB_Flow_DC.Name = "LB_Flow_DC";
            // 
            // LB_Status_Icharge
            // 
            this.LB_Status_Icharge.BackColor = System.Drawing.Color.Transparent;
            this.LB_Status_Icharge.CornerRadius = 10;
            resources.ApplyResources(this.LB_Status_Icharge, "LB_Status_Icharge");
            this.LB_Status_Icharge.ForeColor = System.Drawing.Color.White;
            this.LB_Status_Icharge.InnerColor = System.Drawing.Color.DarkGray;
            this.LB_Status_Icharge.Name = "LB_Status_Icharge";
            // 
            // LB_Status_Vbat
            // 
            this.LB_Status_Vbat.BackColor = System.Drawing.Color.Transparent;
            this.LB_Status_Vbat.CornerRadius = 10;
            resources.ApplyResources(this.LB_Status_Vbat, "LB_Status_Vbat");
            this.LB_Status_Vbat.ForeColor = System.Drawing.Color.White;
            this.LB_Status_Vbat.InnerColor = System.Drawing.Color.DarkGray;
            this.LB_Status_Vbat.Name = "LB_Status_Vbat";
            // 
            // LB_Status_Vin
            // 
            this.LB_Status_Vin.BackColor = System.Drawing.Color.Transparent;
            this.LB_Status_Vin.CornerRadius = 10;
            resources.ApplyResources(this.LB_Status_Vin, "LB_Status_Vin");
            this.LB_Status_Vin.ForeColor = System.Drawing.Color.White;
            this.LB_Status_Vin.InnerColor = System.Drawing.Color.DarkGray;
            this.LB_Status_Vin.Name = "LB_Status_Vin";
            // 
            // pictureBoxUPSSate
            // 
            this.pictureBoxUPSSate.Image = global::LorvoTo.Properties.Resources._10_State_Idle;
            resources.ApplyResources(this.pictureBoxUPSSate, "pictureBoxUPSSate");
            this.pictureBoxUPSSate.Name = "pictureBoxUPSSate";
            this.pictureBoxUPSSate.TabStop = false;
            // 
            // tabPage_Monitor
            // 
            this.tabPage_Monitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.tabPage_Monitor.Controls.Add(this.roundedPanel6);
            this.tabPage_Monitor.Controls.Add(this.roundedPanel5);
            this.tabPage_Monitor.Controls.Add(this.roundedPanel4);
            this.tabPage_Monitor.Controls.Add(this.roundedPanel3);
            resources.ApplyResources(this.tabPage_Monitor, "tabPage_Monitor");
            this.tabPage_Monitor.Name = "tabPage_Monitor";
            // 
            // roundedPanel6
            // 
            this.roundedPanel6.BackColor = System.Drawing.Color.White;
            this.roundedPanel6.BorderColor = System.Drawing.Color.White;
            this.roundedPanel6.BorderWidth = 1;
            this.roundedPanel6.Controls.Add(this.GB_Monitor_UPS_Command);
            this.roundedPanel6.Controls.Add(this.GB_Relay_Status);
            this.roundedPanel6.Controls.Add(this.GB_Monitor_UPS_Alarm);
            this.roundedPanel6.Controls.Add(this.GB_Monitor_Batt_Status);
            this.roundedPanel6.Controls.Add(this.GB_Monitor_Charge_Alarm);
            this.roundedPanel6.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel6, "roundedPanel6");
            this.roundedPanel6.Name = "roundedPanel6";
            this.roundedPanel6.shadowBottom = 10;
            this.roundedPanel6.ShadowColor = System.Drawing.Color.Gray;
            this.roundedPanel6.shadowLeft = 5;
            this.roundedPanel6.shadowRight = 4;
            this.roundedPanel6.shadowTop = 1;
            // 
            // GB_Monitor_UPS_Command
            // 
            this.GB_Monitor_UPS_Command.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_UPS_Command.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_UPS_Command.BorderRadius = 5;
            this.GB_Monitor_UPS_Command.Controls.Add(this.BT_Monitor_Latch_Reset);
            this.GB_Monitor_UPS_Command.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_UPS_Command, "GB_Monitor_UPS_Command");
            this.GB_Monitor_UPS_Command.Name = "GB_Monitor_UPS_Command";
            this.GB_Monitor_UPS_Command.TabStop = false;
            // 
            // BT_Monitor_Latch_Reset
            // 
            this.BT_Monitor_Latch_Reset.BackColor = System.Drawing.Color.Transparent;
            this.BT_Monitor_Latch_Reset.BackgroundImage = global::LorvoTo.Properties.Resources.BT_LatchReset;
            resources.ApplyResources(this.BT_Monitor_Latch_Reset, "BT_Monitor_Latch_Reset");
            this.BT_Monitor_Latch_Reset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_Monitor_Latch_Reset.FlatAppearance.BorderSize = 0;
            this.BT_Monitor_Latch_Reset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_Monitor_Latch_Reset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_Monitor_Latch_Reset.Name = "BT_Monitor_Latch_Reset";
            this.BT_Monitor_Latch_Reset.UseVisualStyleBackColor = false;
            this.BT_Monitor_Latch_Reset.Click += new System.EventHandler(this.BT_Monitor_Latch_Reset_Click);
            // 
            // GB_Relay_Status
            // 
            this.GB_Relay_Status.BackgroundColor = System.Drawing.Color.White;
            this.GB_Relay_Status.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Relay_Status.BorderRadius = 5;
            this.GB_Relay_Status.Controls.Add(this.BT_RelayInfo);
            this.GB_Relay_Status.Controls.Add(this.LB_Relay_Batt_Charge);
            this.GB_Relay_Status.Controls.Add(this.LB_Relay_Batt_Mode);
            this.GB_Relay_Status.Controls.Add(this.LB_Relay_Alarm);
            this.GB_Relay_Status.Controls.Add(this.LB_T_Relay_Alarm);
            this.GB_Relay_Status.Controls.Add(this.LB_T_Relay_Charge);
            this.GB_Relay_Status.Controls.Add(this.LB_T_Relay_Mode);
            this.GB_Relay_Status.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Relay_Status, "GB_Relay_Status");
            this.GB_Relay_Status.Name = "GB_Relay_Status";
            this.GB_Relay_Status.TabStop = false;
            // 
            // BT_RelayInfo
            // 
            this.BT_RelayInfo.BackColor = System.Drawing.Color.White;
            this.BT_RelayInfo.BackgroundImage = global::LorvoTo.Properties.Resources.info;
            resources.ApplyResources(this.BT_RelayInfo, "BT_RelayInfo");
            this.BT_RelayInfo.FlatAppearance.BorderSize = 0;
            this.BT_RelayInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BT_RelayInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BT_RelayInfo.Name = "BT_RelayInfo";
            this.BT_RelayInfo.UseVisualStyleBackColor = false;
            this.BT_RelayInfo.MouseEnter += new System.EventHandler(this.BT_RelayInfo_MouseEnter);
            this.BT_RelayInfo.MouseLeave += new System.EventHandler(this.BT_RelayInfo_MouseLeave);
            // 
            // LB_Relay_Batt_Charge
            // 
            this.LB_Relay_Batt_Charge.BorderColor = System.Drawing.Color.DimGray;
            this.LB_Relay_Batt_Charge.BorderSize = 1;
            resources.ApplyResources(this.LB_Relay_Batt_Charge, "LB_Relay_Batt_Charge");
            this.LB_Relay_Batt_Charge.ForeColor = System.Drawing.Color.DimGray;
            this.LB_Relay_Batt_Charge.Name = "LB_Relay_Batt_Charge";
            // 
            // LB_Relay_Batt_Mode
            // 
            this.LB_Relay_Batt_Mode.BorderColor = System.Drawing.Color.DimGray;
            this.LB_Relay_Batt_Mode.BorderSize = 1;
            resources.ApplyResources(this.LB_Relay_Batt_Mode, "LB_Relay_Batt_Mode");
            this.LB_Relay_Batt_Mode.ForeColor = System.Drawing.Color.DimGray;
            this.LB_Relay_Batt_Mode.Name = "LB_Relay_Batt_Mode";
            // 
            // LB_Relay_Alarm
            // 
            this.LB_Relay_Alarm.BorderColor = System.Drawing.Color.DimGray;
            this.LB_Relay_Alarm.BorderSize = 1;
            resources.ApplyResources(this.LB_Relay_Alarm, "LB_Relay_Alarm");
            this.LB_Relay_Alarm.ForeColor = System.Drawing.Color.DimGray;
            this.LB_Relay_Alarm.Name = "LB_Relay_Alarm";
            // 
            // LB_T_Relay_Alarm
            // 
            resources.ApplyResources(this.LB_T_Relay_Alarm, "LB_T_Relay_Alarm");
            this.LB_T_Relay_Alarm.ForeColor = System.Drawing.Color.Black;
            this.LB_T_Relay_Alarm.Name = "LB_T_Relay_Alarm";
            // 
            // LB_T_Relay_Charge
            // 
            resources.ApplyResources(this.LB_T_Relay_Charge, "LB_T_Relay_Charge");
            this.LB_T_Relay_Charge.ForeColor = System.Drawing.Color.Black;
            this.LB_T_Relay_Charge.Name = "LB_T_Relay_Charge";
            // 
            // LB_T_Relay_Mode
            // 
            resources.ApplyResources(this.LB_T_Relay_Mode, "LB_T_Relay_Mode");
            this.LB_T_Relay_Mode.ForeColor = System.Drawing.Color.Black;
            this.LB_T_Relay_Mode.Name = "LB_T_Relay_Mode";
            // 
            // GB_Monitor_UPS_Alarm
            // 
            this.GB_Monitor_UPS_Alarm.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_UPS_Alarm.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_UPS_Alarm.BorderRadius = 5;
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LED_Hiccup);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LED_Main_OTP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LED_OP_SCP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LED_OP_OCP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LED_OP_OVP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LED_Batt_IP_UVP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LED_Batt_IP_OVP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LED_IP_UVP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LED_IP_OVP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LED_UPS_Latch);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LED_UPS_NOK);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LB_Monitor_led_Hiccup);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LB_Monitor_led_Main_OTP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LB_Monitor_led_OP_SCP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LB_Monitor_led_OP_OCP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LB_Monitor_led_Batt_IP_UVP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LB_Monitor_led_UPS_NOK);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LB_Monitor_led_Batt_IP_OVP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LB_Monitor_led_IP_UVP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LB_Monitor_led_IP_OVP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LB_Monitor_led_OP_OVP);
            this.GB_Monitor_UPS_Alarm.Controls.Add(this.LB_Monitor_led_UPS_Latch);
            this.GB_Monitor_UPS_Alarm.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_UPS_Alarm, "GB_Monitor_UPS_Alarm");
            this.GB_Monitor_UPS_Alarm.Name = "GB_Monitor_UPS_Alarm";
            this.GB_Monitor_UPS_Alarm.TabStop = false;
            // 
            // LED_Hiccup
            // 
            this.LED_Hiccup.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Hiccup, "LED_Hiccup");
            this.LED_Hiccup.Name = "LED_Hiccup";
            this.LED_Hiccup.TabStop = false;
            // 
            // LED_Main_OTP
            // 
            this.LED_Main_OTP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Main_OTP, "LED_Main_OTP");
            this.LED_Main_OTP.Name = "LED_Main_OTP";
            this.LED_Main_OTP.TabStop = false;
            // 
            // LED_OP_SCP
            // 
            this.LED_OP_SCP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_OP_SCP, "LED_OP_SCP");
            this.LED_OP_SCP.Name = "LED_OP_SCP";
            this.LED_OP_SCP.TabStop = false;
            // 
            // LED_OP_OCP
            // 
            this.LED_OP_OCP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_OP_OCP, "LED_OP_OCP");
            this.LED_OP_OCP.Name = "LED_OP_OCP";
            this.LED_OP_OCP.TabStop = false;
            // 
            // LED_OP_OVP
            // 
            this.LED_OP_OVP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_OP_OVP, "LED_OP_OVP");
            this.LED_OP_OVP.Name = "LED_OP_OVP";
            this.LED_OP_OVP.TabStop = false;
            // 
            // LED_Batt_IP_UVP
            // 
            this.LED_Batt_IP_UVP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Batt_IP_UVP, "LED_Batt_IP_UVP");
            this.LED_Batt_IP_UVP.Name = "LED_Batt_IP_UVP";
            this.LED_Batt_IP_UVP.TabStop = false;
            // 
            // LED_Batt_IP_OVP
            // 
            this.LED_Batt_IP_OVP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Batt_IP_OVP, "LED_Batt_IP_OVP");
            this.LED_Batt_IP_OVP.Name = "LED_Batt_IP_OVP";
            this.LED_Batt_IP_OVP.TabStop = false;
            // 
            // LED_IP_UVP
            // 
            this.LED_IP_UVP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_IP_UVP, "LED_IP_UVP");
            this.LED_IP_UVP.Name = "LED_IP_UVP";
            this.LED_IP_UVP.TabStop = false;
            // 
            // LED_IP_OVP
            // 
            this.LED_IP_OVP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_IP_OVP, "LED_IP_OVP");
            this.LED_IP_OVP.Name = "LED_IP_OVP";
            this.LED_IP_OVP.TabStop = false;
            // 
            // LED_UPS_Latch
            // 
            this.LED_UPS_Latch.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_UPS_Latch, "LED_UPS_Latch");
            this.LED_UPS_Latch.Name = "LED_UPS_Latch";
            this.LED_UPS_Latch.TabStop = false;
            // 
            // LED_UPS_NOK
            // 
            this.LED_UPS_NOK.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_UPS_NOK, "LED_UPS_NOK");
            this.LED_UPS_NOK.Name = "LED_UPS_NOK";
            this.LED_UPS_NOK.TabStop = false;
            // 
            // LB_Monitor_led_Hiccup
            // 
            resources.ApplyResources(this.LB_Monitor_led_Hiccup, "LB_Monitor_led_Hiccup");
            this.LB_Monitor_led_Hiccup.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Hiccup.Name = "LB_Monitor_led_Hiccup";
            // 
            // LB_Monitor_led_Main_OTP
            // 
            resources.ApplyResources(this.LB_Monitor_led_Main_OTP, "LB_Monitor_led_Main_OTP");
            this.LB_Monitor_led_Main_OTP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Main_OTP.Name = "LB_Monitor_led_Main_OTP";
            // 
            // LB_Monitor_led_OP_SCP
            // 
            resources.ApplyResources(this.LB_Monitor_led_OP_SCP, "LB_Monitor_led_OP_SCP");
            this.LB_Monitor_led_OP_SCP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_OP_SCP.Name = "LB_Monitor_led_OP_SCP";
            // 
            // LB_Monitor_led_OP_OCP
            // 
            resources.ApplyResources(this.LB_Monitor_led_OP_OCP, "LB_Monitor_led_OP_OCP");
            this.LB_Monitor_led_OP_OCP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_OP_OCP.Name = "LB_Monitor_led_OP_OCP";
            // 
            // LB_Monitor_led_Batt_IP_UVP
            // 
            resources.ApplyResources(this.LB_Monitor_led_Batt_IP_UVP, "LB_Monitor_led_Batt_IP_UVP");
            this.LB_Monitor_led_Batt_IP_UVP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Batt_IP_UVP.Name = "LB_Monitor_led_Batt_IP_UVP";
            // 
            // LB_Monitor_led_UPS_NOK
            // 
            resources.ApplyResources(this.LB_Monitor_led_UPS_NOK, "LB_Monitor_led_UPS_NOK");
            this.LB_Monitor_led_UPS_NOK.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_UPS_NOK.Name = "LB_Monitor_led_UPS_NOK";
            // 
            // LB_Monitor_led_Batt_IP_OVP
            // 
            resources.ApplyResources(this.LB_Monitor_led_Batt_IP_OVP, "LB_Monitor_led_Batt_IP_OVP");
            this.LB_Monitor_led_Batt_IP_OVP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Batt_IP_OVP.Name = "LB_Monitor_led_Batt_IP_OVP";
            // 
            // LB_Monitor_led_IP_UVP
            // 
            resources.ApplyResources(this.LB_Monitor_led_IP_UVP, "LB_Monitor_led_IP_UVP");
            this.LB_Monitor_led_IP_UVP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_IP_UVP.Name = "LB_Monitor_led_IP_UVP";
            // 
            // LB_Monitor_led_IP_OVP
            // 
            resources.ApplyResources(this.LB_Monitor_led_IP_OVP, "LB_Monitor_led_IP_OVP");
            this.LB_Monitor_led_IP_OVP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_IP_OVP.Name = "LB_Monitor_led_IP_OVP";
            // 
            // LB_Monitor_led_OP_OVP
            // 
            resources.ApplyResources(this.LB_Monitor_led_OP_OVP, "LB_Monitor_led_OP_OVP");
            this.LB_Monitor_led_OP_OVP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_OP_OVP.Name = "LB_Monitor_led_OP_OVP";
            // 
            // LB_Monitor_led_UPS_Latch
            // 
            resources.ApplyResources(this.LB_Monitor_led_UPS_Latch, "LB_Monitor_led_UPS_Latch");
            this.LB_Monitor_led_UPS_Latch.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_UPS_Latch.Name = "LB_Monitor_led_UPS_Latch";
            // 
            // GB_Monitor_Batt_Status
            // 
            this.GB_Monitor_Batt_Status.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_Batt_Status.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_Batt_Status.BorderRadius = 5;
            this.GB_Monitor_Batt_Status.Controls.Add(this.LED_No_Battery);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LB_Monitor_led_No_Batt);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LED_Batt_Charge_OTP);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LB_Monitor_led_Batt_Charge_OTP);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LED_Batt_Timeup);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LED_Temp_Sensor);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LB_Monitor_led_Batt_Timeup);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LB_Monitor_led_Temp_Sensor);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LED_Batt_Start);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LED_Interlock);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LED_Batt_Cell_Short);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LED_SOH_NOK);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LED_Batt_OTP);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LED_Batt_Reverse);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LED_battery_NOK);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LB_Monitor_led_Batt_Start);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LB_Monitor_led_Interlock);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LB_Monitor_led_Batt_Reverse);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LB_Monitor_led_Batt_NOK);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LB_Monitor_led_Batt_Cell_short);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LB_Monitor_led_Batt_OTP);
            this.GB_Monitor_Batt_Status.Controls.Add(this.LB_Monitor_led_SOH_NOK);
            this.GB_Monitor_Batt_Status.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_Batt_Status, "GB_Monitor_Batt_Status");
            this.GB_Monitor_Batt_Status.Name = "GB_Monitor_Batt_Status";
            this.GB_Monitor_Batt_Status.TabStop = false;
            // 
            // LED_No_Battery
            // 
            this.LED_No_Battery.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_No_Battery, "LED_No_Battery");
            this.LED_No_Battery.Name = "LED_No_Battery";
            this.LED_No_Battery.TabStop = false;
            // 
            // LB_Monitor_led_No_Batt
            // 
            resources.ApplyResources(this.LB_Monitor_led_No_Batt, "LB_Monitor_led_No_Batt");
            this.LB_Monitor_led_No_Batt.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_No_Batt.Name = "LB_Monitor_led_No_Batt";
            // 
            // LED_Batt_Charge_OTP
            // 
            this.LED_Batt_Charge_OTP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Batt_Charge_OTP, "LED_Batt_Charge_OTP");
            this.LED_Batt_Charge_OTP.Name = "LED_Batt_Charge_OTP";
            this.LED_Batt_Charge_OTP.TabStop = false;
            // 
            // LB_Monitor_led_Batt_Charge_OTP
            // 
            resources.ApplyResources(this.LB_Monitor_led_Batt_Charge_OTP, "LB_Monitor_led_Batt_Charge_OTP");
            this.LB_Monitor_led_Batt_Charge_OTP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Batt_Charge_OTP.Name = "LB_Monitor_led_Batt_Charge_OTP";
            // 
            // LED_Batt_Timeup
            // 
            this.LED_Batt_Timeup.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Batt_Timeup, "LED_Batt_Timeup");
            this.LED_Batt_Timeup.Name = "LED_Batt_Timeup";
            this.LED_Batt_Timeup.TabStop = false;
            // 
            // LED_Temp_Sensor
            // 
            this.LED_Temp_Sensor.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Temp_Sensor, "LED_Temp_Sensor");
            this.LED_Temp_Sensor.Name = "LED_Temp_Sensor";
            this.LED_Temp_Sensor.TabStop = false;
            // 
            // LB_Monitor_led_Batt_Timeup
            // 
            resources.ApplyResources(this.LB_Monitor_led_Batt_Timeup, "LB_Monitor_led_Batt_Timeup");
            this.LB_Monitor_led_Batt_Timeup.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Batt_Timeup.Name = "LB_Monitor_led_Batt_Timeup";
            // 
            // LB_Monitor_led_Temp_Sensor
            // 
            resources.ApplyResources(this.LB_Monitor_led_Temp_Sensor, "LB_Monitor_led_Temp_Sensor");
            this.LB_Monitor_led_Temp_Sensor.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Temp_Sensor.Name = "LB_Monitor_led_Temp_Sensor";
            // 
            // LED_Batt_Start
            // 
            this.LED_Batt_Start.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Batt_Start, "LED_Batt_Start");
            this.LED_Batt_Start.Name = "LED_Batt_Start";
            this.LED_Batt_Start.TabStop = false;
            // 
            // LED_Interlock
            // 
            this.LED_Interlock.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Interlock, "LED_Interlock");
            this.LED_Interlock.Name = "LED_Interlock";
            this.LED_Interlock.TabStop = false;
            // 
            // LED_Batt_Cell_Short
            // 
            this.LED_Batt_Cell_Short.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Batt_Cell_Short, "LED_Batt_Cell_Short");
            this.LED_Batt_Cell_Short.Name = "LED_Batt_Cell_Short";
            this.LED_Batt_Cell_Short.TabStop = false;
            // 
            // LED_SOH_NOK
            // 
            this.LED_SOH_NOK.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_SOH_NOK, "LED_SOH_NOK");
            this.LED_SOH_NOK.Name = "LED_SOH_NOK";
            this.LED_SOH_NOK.TabStop = false;
            // 
            // LED_Batt_OTP
            // 
            this.LED_Batt_OTP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Batt_OTP, "LED_Batt_OTP");
            this.LED_Batt_OTP.Name = "LED_Batt_OTP";
            this.LED_Batt_OTP.TabStop = false;
            // 
            // LED_Batt_Reverse
            // 
            this.LED_Batt_Reverse.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Batt_Reverse, "LED_Batt_Reverse");
            this.LED_Batt_Reverse.Name = "LED_Batt_Reverse";
            this.LED_Batt_Reverse.TabStop = false;
            // 
            // LED_battery_NOK
            // 
            this.LED_battery_NOK.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_battery_NOK, "LED_battery_NOK");
            this.LED_battery_NOK.Name = "LED_battery_NOK";
            this.LED_battery_NOK.TabStop = false;
            // 
            // LB_Monitor_led_Batt_Start
            // 
            resources.ApplyResources(this.LB_Monitor_led_Batt_Start, "LB_Monitor_led_Batt_Start");
            this.LB_Monitor_led_Batt_Start.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Batt_Start.Name = "LB_Monitor_led_Batt_Start";
            // 
            // LB_Monitor_led_Interlock
            // 
            resources.ApplyResources(this.LB_Monitor_led_Interlock, "LB_Monitor_led_Interlock");
            this.LB_Monitor_led_Interlock.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Interlock.Name = "LB_Monitor_led_Interlock";
            // 
            // LB_Monitor_led_Batt_Reverse
            // 
            resources.ApplyResources(this.LB_Monitor_led_Batt_Reverse, "LB_Monitor_led_Batt_Reverse");
            this.LB_Monitor_led_Batt_Reverse.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Batt_Reverse.Name = "LB_Monitor_led_Batt_Reverse";
            // 
            // LB_Monitor_led_Batt_NOK
            // 
            resources.ApplyResources(this.LB_Monitor_led_Batt_NOK, "LB_Monitor_led_Batt_NOK");
            this.LB_Monitor_led_Batt_NOK.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Batt_NOK.Name = "LB_Monitor_led_Batt_NOK";
            // 
            // LB_Monitor_led_Batt_Cell_short
            // 
            resources.ApplyResources(this.LB_Monitor_led_Batt_Cell_short, "LB_Monitor_led_Batt_Cell_short");
            this.LB_Monitor_led_Batt_Cell_short.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Batt_Cell_short.Name = "LB_Monitor_led_Batt_Cell_short";
            // 
            // LB_Monitor_led_Batt_OTP
            // 
            resources.ApplyResources(this.LB_Monitor_led_Batt_OTP, "LB_Monitor_led_Batt_OTP");
            this.LB_Monitor_led_Batt_OTP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Batt_OTP.Name = "LB_Monitor_led_Batt_OTP";
            // 
            // LB_Monitor_led_SOH_NOK
            // 
            resources.ApplyResources(this.LB_Monitor_led_SOH_NOK, "LB_Monitor_led_SOH_NOK");
            this.LB_Monitor_led_SOH_NOK.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_SOH_NOK.Name = "LB_Monitor_led_SOH_NOK";
            // 
            // GB_Monitor_Charge_Alarm
            // 
            this.GB_Monitor_Charge_Alarm.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_Charge_Alarm.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_Charge_Alarm.BorderRadius = 5;
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.customToolTipDownRow2);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LED_Charger_OTP);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LED_Charger_OVP);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LED_Charger_SCP);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LED_Charger_OCP);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LED_Charger_Latch);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LED_Charger_NOK);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LB_Monitor_led_Charger_OCP);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LB_Monitor_led_Charger_Latch);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LB_Monitor_led_Charger_OTP);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LB_Monitor_led_Charger_SCP);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LB_Monitor_led_Charger_OVP);
            this.GB_Monitor_Charge_Alarm.Controls.Add(this.LB_Monitor_led_Charger_NOK);
            this.GB_Monitor_Charge_Alarm.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_Charge_Alarm, "GB_Monitor_Charge_Alarm");
            this.GB_Monitor_Charge_Alarm.Name = "GB_Monitor_Charge_Alarm";
            this.GB_Monitor_Charge_Alarm.TabStop = false;
            // 
            // customToolTipDownRow2
            // 
            this.customToolTipDownRow2.BackColor = System.Drawing.Color.Transparent;
            this.customToolTipDownRow2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(82)))));
            this.customToolTipDownRow2.FontColor = System.Drawing.Color.White;
            resources.ApplyResources(this.customToolTipDownRow2, "customToolTipDownRow2");
            this.customToolTipDownRow2.Name = "customToolTipDownRow2";
            this.customToolTipDownRow2.TooltipFont = new System.Drawing.Font("Microsoft PhagsPa", 9F);
            this.customToolTipDownRow2.TooltipText = "Custom Tooltip";
            // 
            // LED_Charger_OTP
            // 
            this.LED_Charger_OTP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Charger_OTP, "LED_Charger_OTP");
            this.LED_Charger_OTP.Name = "LED_Charger_OTP";
            this.LED_Charger_OTP.TabStop = false;
            // 
            // LED_Charger_OVP
            // 
            this.LED_Charger_OVP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Charger_OVP, "LED_Charger_OVP");
            this.LED_Charger_OVP.Name = "LED_Charger_OVP";
            this.LED_Charger_OVP.TabStop = false;
            // 
            // LED_Charger_SCP
            // 
            this.LED_Charger_SCP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Charger_SCP, "LED_Charger_SCP");
            this.LED_Charger_SCP.Name = "LED_Charger_SCP";
            this.LED_Charger_SCP.TabStop = false;
            // 
            // LED_Charger_OCP
            // 
            this.LED_Charger_OCP.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Charger_OCP, "LED_Charger_OCP");
            this.LED_Charger_OCP.Name = "LED_Charger_OCP";
            this.LED_Charger_OCP.TabStop = false;
            // 
            // LED_Charger_Latch
            // 
            this.LED_Charger_Latch.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Charger_Latch, "LED_Charger_Latch");
            this.LED_Charger_Latch.Name = "LED_Charger_Latch";
            this.LED_Charger_Latch.TabStop = false;
            // 
            // LED_Charger_NOK
            // 
            this.LED_Charger_NOK.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Charger_NOK, "LED_Charger_NOK");
            this.LED_Charger_NOK.Name = "LED_Charger_NOK";
            this.LED_Charger_NOK.TabStop = false;
            // 
            // LB_Monitor_led_Charger_OCP
            // 
            resources.ApplyResources(this.LB_Monitor_led_Charger_OCP, "LB_Monitor_led_Charger_OCP");
            this.LB_Monitor_led_Charger_OCP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Charger_OCP.Name = "LB_Monitor_led_Charger_OCP";
            // 
            // LB_Monitor_led_Charger_Latch
            // 
            resources.ApplyResources(this.LB_Monitor_led_Charger_Latch, "LB_Monitor_led_Charger_Latch");
            this.LB_Monitor_led_Charger_Latch.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Charger_Latch.Name = "LB_Monitor_led_Charger_Latch";
            // 
            // LB_Monitor_led_Charger_OTP
            // 
            resources.ApplyResources(this.LB_Monitor_led_Charger_OTP, "LB_Monitor_led_Charger_OTP");
            this.LB_Monitor_led_Charger_OTP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Charger_OTP.Name = "LB_Monitor_led_Charger_OTP";
            // 
            // LB_Monitor_led_Charger_SCP
            // 
            resources.ApplyResources(this.LB_Monitor_led_Charger_SCP, "LB_Monitor_led_Charger_SCP");
            this.LB_Monitor_led_Charger_SCP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Charger_SCP.Name = "LB_Monitor_led_Charger_SCP";
            // 
            // LB_Monitor_led_Charger_OVP
            // 
            resources.ApplyResources(this.LB_Monitor_led_Charger_OVP, "LB_Monitor_led_Charger_OVP");
            this.LB_Monitor_led_Charger_OVP.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Charger_OVP.Name = "LB_Monitor_led_Charger_OVP";
            // 
            // LB_Monitor_led_Charger_NOK
            // 
            resources.ApplyResources(this.LB_Monitor_led_Charger_NOK, "LB_Monitor_led_Charger_NOK");
            this.LB_Monitor_led_Charger_NOK.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_led_Charger_NOK.Name = "LB_Monitor_led_Charger_NOK";
            // 
            // roundedPanel5
            // 
            this.roundedPanel5.BackColor = System.Drawing.Color.White;
            this.roundedPanel5.BorderColor = System.Drawing.Color.White;
            this.roundedPanel5.BorderWidth = 1;
            this.roundedPanel5.Controls.Add(this.GB_Monitor_UPS_Hours);
            this.roundedPanel5.Controls.Add(this.GB_Monitor_SC_Cnt);
            this.roundedPanel5.Controls.Add(this.GB_Monitor_Peak_Count);
            this.roundedPanel5.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel5, "roundedPanel5");
            this.roundedPanel5.Name = "roundedPanel5";
            this.roundedPanel5.shadowBottom = 10;
            this.roundedPanel5.ShadowColor = System.Drawing.Color.Gray;
            this.roundedPanel5.shadowLeft = 5;
            this.roundedPanel5.shadowRight = 4;
            this.roundedPanel5.shadowTop = 1;
            // 
            // GB_Monitor_UPS_Hours
            // 
            this.GB_Monitor_UPS_Hours.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_UPS_Hours.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_UPS_Hours.BorderRadius = 5;
            this.GB_Monitor_UPS_Hours.Controls.Add(this.LB_Monitor_UPS_Hours);
            this.GB_Monitor_UPS_Hours.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_UPS_Hours, "GB_Monitor_UPS_Hours");
            this.GB_Monitor_UPS_Hours.Name = "GB_Monitor_UPS_Hours";
            this.GB_Monitor_UPS_Hours.TabStop = false;
            // 
            // LB_Monitor_UPS_Hours
            // 
            resources.ApplyResources(this.LB_Monitor_UPS_Hours, "LB_Monitor_UPS_Hours");
            this.LB_Monitor_UPS_Hours.BackColor = System.Drawing.Color.Transparent;
            this.LB_Monitor_UPS_Hours.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_UPS_Hours.Name = "LB_Monitor_UPS_Hours";
            // 
            // GB_Monitor_SC_Cnt
            // 
            this.GB_Monitor_SC_Cnt.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_SC_Cnt.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_SC_Cnt.BorderRadius = 5;
            this.GB_Monitor_SC_Cnt.Controls.Add(this.LB_Monitor_SC_Count);
            this.GB_Monitor_SC_Cnt.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_SC_Cnt, "GB_Monitor_SC_Cnt");
            this.GB_Monitor_SC_Cnt.Name = "GB_Monitor_SC_Cnt";
            this.GB_Monitor_SC_Cnt.TabStop = false;
            // 
            // LB_Monitor_SC_Count
            // 
            resources.ApplyResources(this.LB_Monitor_SC_Count, "LB_Monitor_SC_Count");
            this.LB_Monitor_SC_Count.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_SC_Count.Name = "LB_Monitor_SC_Count";
            // 
            // GB_Monitor_Peak_Count
            // 
            this.GB_Monitor_Peak_Count.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_Peak_Count.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_Peak_Count.BorderRadius = 5;
            this.GB_Monitor_Peak_Count.Controls.Add(this.LB_Monitor_OVP_Count);
            this.GB_Monitor_Peak_Count.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_Peak_Count, "GB_Monitor_Peak_Count");
            this.GB_Monitor_Peak_Count.Name = "GB_Monitor_Peak_Count";
            this.GB_Monitor_Peak_Count.TabStop = false;
            // 
            // LB_Monitor_OVP_Count
            // 
            resources.ApplyResources(this.LB_Monitor_OVP_Count, "LB_Monitor_OVP_Count");
            this.LB_Monitor_OVP_Count.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_OVP_Count.Name = "LB_Monitor_OVP_Count";
            // 
            // roundedPanel4
            // 
            this.roundedPanel4.BackColor = System.Drawing.Color.White;
            this.roundedPanel4.BorderColor = System.Drawing.Color.White;
            this.roundedPanel4.BorderWidth = 1;
            this.roundedPanel4.Controls.Add(this.GB_Monitor_Battery_Hours);
            this.roundedPanel4.Controls.Add(this.GB_Monitor_Battery_Cnt);
            this.roundedPanel4.Controls.Add(this.GB_Monitor_Battery_Temp);
            this.roundedPanel4.Controls.Add(this.GB_Monitor_Battery_Current);
            this.roundedPanel4.Controls.Add(this.GB_Monitor_Battery_Voltage);
            this.roundedPanel4.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel4, "roundedPanel4");
            this.roundedPanel4.Name = "roundedPanel4";
            this.roundedPanel4.shadowBottom = 10;
            this.roundedPanel4.ShadowColor = System.Drawing.Color.Gray;
            this.roundedPanel4.shadowLeft = 5;
            this.roundedPanel4.shadowRight = 4;
            this.roundedPanel4.shadowTop = 1;
            // 
            // GB_Monitor_Battery_Hours
            // 
            this.GB_Monitor_Battery_Hours.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_Battery_Hours.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_Battery_Hours.BorderRadius = 5;
            this.GB_Monitor_Battery_Hours.Controls.Add(this.LB_Monitor_Batt_Mode_Hours);
            this.GB_Monitor_Battery_Hours.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_Battery_Hours, "GB_Monitor_Battery_Hours");
            this.GB_Monitor_Battery_Hours.Name = "GB_Monitor_Battery_Hours";
            this.GB_Monitor_Battery_Hours.TabStop = false;
            // 
            // LB_Monitor_Batt_Mode_Hours
            // 
            resources.ApplyResources(this.LB_Monitor_Batt_Mode_Hours, "LB_Monitor_Batt_Mode_Hours");
            this.LB_Monitor_Batt_Mode_Hours.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_Batt_Mode_Hours.Name = "LB_Monitor_Batt_Mode_Hours";
            // 
            // GB_Monitor_Battery_Cnt
            // 
            this.GB_Monitor_Battery_Cnt.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_Battery_Cnt.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_Battery_Cnt.BorderRadius = 5;
            this.GB_Monitor_Battery_Cnt.Controls.Add(this.LB_Monitor_Batt_Mode_Count);
            this.GB_Monitor_Battery_Cnt.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_Battery_Cnt, "GB_Monitor_Battery_Cnt");
            this.GB_Monitor_Battery_Cnt.Name = "GB_Monitor_Battery_Cnt";
            this.GB_Monitor_Battery_Cnt.TabStop = false;
            // 
            // LB_Monitor_Batt_Mode_Count
            // 
            resources.ApplyResources(this.LB_Monitor_Batt_Mode_Count, "LB_Monitor_Batt_Mode_Count");
            this.LB_Monitor_Batt_Mode_Count.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_Batt_Mode_Count.Name = "LB_Monitor_Batt_Mode_Count";
            // 
            // GB_Monitor_Battery_Temp
            // 
            this.GB_Monitor_Battery_Temp.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_Battery_Temp.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_Battery_Temp.BorderRadius = 5;
            this.GB_Monitor_Battery_Temp.Controls.Add(this.LB_Monitor_Batt_Temp);
            this.GB_Monitor_Battery_Temp.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_Battery_Temp, "GB_Monitor_Battery_Temp");
            this.GB_Monitor_Battery_Temp.Name = "GB_Monitor_Battery_Temp";
            this.GB_Monitor_Battery_Temp.TabStop = false;
            // 
            // LB_Monitor_Batt_Temp
            // 
            resources.ApplyResources(this.LB_Monitor_Batt_Temp, "LB_Monitor_Batt_Temp");
            this.LB_Monitor_Batt_Temp.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_Batt_Temp.Name = "LB_Monitor_Batt_Temp";
            // 
            // GB_Monitor_Battery_Current
            // 
            this.GB_Monitor_Battery_Current.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_Battery_Current.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_Battery_Current.BorderRadius = 5;
            this.GB_Monitor_Battery_Current.Controls.Add(this.LB_Monitor_Icharge);
            this.GB_Monitor_Battery_Current.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_Battery_Current, "GB_Monitor_Battery_Current");
            this.GB_Monitor_Battery_Current.Name = "GB_Monitor_Battery_Current";
            this.GB_Monitor_Battery_Current.TabStop = false;
            // 
            // LB_Monitor_Icharge
            // 
            resources.ApplyResources(this.LB_Monitor_Icharge, "LB_Monitor_Icharge");
            this.LB_Monitor_Icharge.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_Icharge.Name = "LB_Monitor_Icharge";
            // 
            // GB_Monitor_Battery_Voltage
            // 
            this.GB_Monitor_Battery_Voltage.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_Battery_Voltage.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_Battery_Voltage.BorderRadius = 5;
            this.GB_Monitor_Battery_Voltage.Controls.Add(this.LB_Monitor_Vbat);
            this.GB_Monitor_Battery_Voltage.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_Battery_Voltage, "GB_Monitor_Battery_Voltage");
            this.GB_Monitor_Battery_Voltage.Name = "GB_Monitor_Battery_Voltage";
            this.GB_Monitor_Battery_Voltage.TabStop = false;
            // 
            // LB_Monitor_Vbat
            // 
            resources.ApplyResources(this.LB_Monitor_Vbat, "LB_Monitor_Vbat");
            this.LB_Monitor_Vbat.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_Vbat.Name = "LB_Monitor_Vbat";
            // 
            // roundedPanel3
            // 
            this.roundedPanel3.BackColor = System.Drawing.Color.White;
            this.roundedPanel3.BorderColor = System.Drawing.Color.White;
            this.roundedPanel3.BorderWidth = 1;
            this.roundedPanel3.Controls.Add(this.GB_Monitor_DC_Current);
            this.roundedPanel3.Controls.Add(this.GB_Monitor_DC_INPUT);
            this.roundedPanel3.Controls.Add(this.GB_Monitor_DC_OUTPUT);
            this.roundedPanel3.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel3, "roundedPanel3");
            this.roundedPanel3.Name = "roundedPanel3";
            this.roundedPanel3.shadowBottom = 10;
            this.roundedPanel3.ShadowColor = System.Drawing.Color.Gray;
            this.roundedPanel3.shadowLeft = 5;
            this.roundedPanel3.shadowRight = 4;
            this.roundedPanel3.shadowTop = 1;
            // 
            // GB_Monitor_DC_Current
            // 
            this.GB_Monitor_DC_Current.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_DC_Current.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_DC_Current.BorderRadius = 5;
            this.GB_Monitor_DC_Current.Controls.Add(this.LB_Monitor_Iout);
            this.GB_Monitor_DC_Current.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_DC_Current, "GB_Monitor_DC_Current");
            this.GB_Monitor_DC_Current.Name = "GB_Monitor_DC_Current";
            this.GB_Monitor_DC_Current.TabStop = false;
            // 
            // LB_Monitor_Iout
            // 
            resources.ApplyResources(this.LB_Monitor_Iout, "LB_Monitor_Iout");
            this.LB_Monitor_Iout.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_Iout.Name = "LB_Monitor_Iout";
            // 
            // GB_Monitor_DC_INPUT
            // 
            this.GB_Monitor_DC_INPUT.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_DC_INPUT.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_DC_INPUT.BorderRadius = 5;
            this.GB_Monitor_DC_INPUT.Controls.Add(this.LB_Monitor_Vin);
            this.GB_Monitor_DC_INPUT.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_DC_INPUT, "GB_Monitor_DC_INPUT");
            this.GB_Monitor_DC_INPUT.Name = "GB_Monitor_DC_INPUT";
            this.GB_Monitor_DC_INPUT.TabStop = false;
            // 
            // LB_Monitor_Vin
            // 
            resources.ApplyResources(this.LB_Monitor_Vin, "LB_Monitor_Vin");
            this.LB_Monitor_Vin.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_Vin.Name = "LB_Monitor_Vin";
            // 
            // GB_Monitor_DC_OUTPUT
            // 
            this.GB_Monitor_DC_OUTPUT.BackgroundColor = System.Drawing.Color.White;
            this.GB_Monitor_DC_OUTPUT.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Monitor_DC_OUTPUT.BorderRadius = 5;
            this.GB_Monitor_DC_OUTPUT.Controls.Add(this.LB_Monitor_Vout);
            this.GB_Monitor_DC_OUTPUT.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Monitor_DC_OUTPUT, "GB_Monitor_DC_OUTPUT");
            this.GB_Monitor_DC_OUTPUT.Name = "GB_Monitor_DC_OUTPUT";
            this.GB_Monitor_DC_OUTPUT.TabStop = false;
            // 
            // LB_Monitor_Vout
            // 
            resources.ApplyResources(this.LB_Monitor_Vout, "LB_Monitor_Vout");
            this.LB_Monitor_Vout.ForeColor = System.Drawing.Color.Black;
            this.LB_Monitor_Vout.Name = "LB_Monitor_Vout";
            // 
            // tabPage_Configuration
            // 
            this.tabPage_Configuration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.tabPage_Configuration.Controls.Add(this.roundedPanel9);
            this.tabPage_Configuration.Controls.Add(this.roundedPanel8);
            this.tabPage_Configuration.Controls.Add(this.roundedPanel7);
            resources.ApplyResources(this.tabPage_Configuration, "tabPage_Configuration");
            this.tabPage_Configuration.Name = "tabPage_Configuration";
            // 
            // roundedPanel9
            // 
            this.roundedPanel9.BackColor = System.Drawing.Color.White;
            this.roundedPanel9.BorderColor = System.Drawing.Color.White;
            this.roundedPanel9.BorderWidth = 1;
            this.roundedPanel9.Controls.Add(this.GB_Configuration);
            this.roundedPanel9.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel9, "roundedPanel9");
            this.roundedPanel9.Name = "roundedPanel9";
            this.roundedPanel9.shadowBottom = 10;
            this.roundedPanel9.ShadowColor = System.Drawing.Color.Gray;
            this.roundedPanel9.shadowLeft = 5;
            this.roundedPanel9.shadowRight = 4;
            this.roundedPanel9.shadowTop = 1;
            // 
            // GB_Configuration
            // 
            this.GB_Configuration.BackColor = System.Drawing.Color.White;
            this.GB_Configuration.BackgroundColor = System.Drawing.Color.White;
            this.GB_Configuration.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Configuration.BorderRadius = 5;
            this.GB_Configuration.Controls.Add(this.customGroupBox1);
            this.GB_Configuration.Controls.Add(this.BT_Configuration_Import);
            this.GB_Configuration.Controls.Add(this.BT_Configuration_Export);
            this.GB_Configuration.Controls.Add(this.BT_Configuration_Reset);
            this.GB_Configuration.Controls.Add(this.BT_Configuration_Write);
            this.GB_Configuration.Controls.Add(this.BT_Configuration_Read);
            this.GB_Configuration.Controls.Add(this.LED_Confuguration_PC_Mode);
            this.GB_Configuration.Controls.Add(this.LED_Confuguration_User_Mode);
            this.GB_Configuration.Controls.Add(this.LB_T_Configuration_PCMode);
            this.GB_Configuration.Controls.Add(this.LB_T_Configuration_UserMode);
            this.GB_Configuration.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Configuration, "GB_Configuration");
            this.GB_Configuration.Name = "GB_Configuration";
            this.GB_Configuration.TabStop = false;
            // 
            // customGroupBox1
            // 
            this.customGroupBox1.BackgroundColor = System.Drawing.Color.White;
            this.customGroupBox1.BorderColor = System.Drawing.Color.LightGray;
            this.customGroupBox1.BorderRadius = 1;
            resources.ApplyResources(this.customGroupBox1, "customGroupBox1");
            this.customGroupBox1.Name = "customGroupBox1";
            this.customGroupBox1.TabStop = false;
            // 
            // BT_Configuration_Import
            // 
            this.BT_Configuration_Import.BackColor = System.Drawing.Color.Transparent;
            this.BT_Configuration_Import.BackgroundImage = global::LorvoTo.Properties.Resources.BT_Import;
            resources.ApplyResources(this.BT_Configuration_Import, "BT_Configuration_Import");
            this.BT_Configuration_Import.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_Configuration_Import.FlatAppearance.BorderSize = 0;
            this.BT_Configuration_Import.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_Configuration_Import.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_Configuration_Import.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.BT_Configuration_Import.Name = "BT_Configuration_Import";
            this.BT_Configuration_Import.UseVisualStyleBackColor = false;
            this.BT_Configuration_Import.Click += new System.EventHandler(this.BT_Configuration_Import_Click);
            // 
            // BT_Configuration_Export
            // 
            this.BT_Configuration_Export.BackColor = System.Drawing.Color.Transparent;
            this.BT_Configuration_Export.BackgroundImage = global::LorvoTo.Properties.Resources.BT_Export;
            resources.ApplyResources(this.BT_Configuration_Export, "BT_Configuration_Export");
            this.BT_Configuration_Export.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_Configuration_Export.FlatAppearance.BorderSize = 0;
            this.BT_Configuration_Export.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_Configuration_Export.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_Configuration_Export.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.BT_Configuration_Export.Name = "BT_Configuration_Export";
            this.BT_Configuration_Export.UseVisualStyleBackColor = false;
            this.BT_Configuration_Export.Click += new System.EventHandler(this.BT_Configuration_Export_Click);
            // 
            // BT_Configuration_Reset
            // 
            this.BT_Configuration_Reset.BackColor = System.Drawing.Color.Transparent;
            this.BT_Configuration_Reset.BackgroundImage = global::LorvoTo.Properties.Resources.BT_ResetD;
            resources.ApplyResources(this.BT_Configuration_Reset, "BT_Configuration_Reset");
            this.BT_Configuration_Reset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_Configuration_Reset.FlatAppearance.BorderSize = 0;
            this.BT_Configuration_Reset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_Configuration_Reset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_Configuration_Reset.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.BT_Configuration_Reset.Name = "BT_Configuration_Reset";
            this.BT_Configuration_Reset.UseVisualStyleBackColor = false;
            this.BT_Configuration_Reset.Click += new System.EventHandler(this.BT_Configuration_Reset_Click);
            // 
            // BT_Configuration_Write
            // 
            this.BT_Configuration_Write.BackColor = System.Drawing.Color.Transparent;
            this.BT_Configuration_Write.BackgroundImage = global::LorvoTo.Properties.Resources.BT_Write;
            resources.ApplyResources(this.BT_Configuration_Write, "BT_Configuration_Write");
            this.BT_Configuration_Write.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_Configuration_Write.FlatAppearance.BorderSize = 0;
            this.BT_Configuration_Write.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_Configuration_Write.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_Configuration_Write.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.BT_Configuration_Write.Name = "BT_Configuration_Write";
            this.BT_Configuration_Write.UseVisualStyleBackColor = false;
            this.BT_Configuration_Write.Click += new System.EventHandler(this.BT_Configuration_Write_Click);
            // 
            // BT_Configuration_Read
            // 
            this.BT_Configuration_Read.BackColor = System.Drawing.Color.Transparent;
            this.BT_Configuration_Read.BackgroundImage = global::LorvoTo.Properties.Resources.BT_Read;
            resources.ApplyResources(this.BT_Configuration_Read, "BT_Configuration_Read");
            this.BT_Configuration_Read.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_Configuration_Read.FlatAppearance.BorderSize = 0;
            this.BT_Configuration_Read.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_Configuration_Read.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_Configuration_Read.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.BT_Configuration_Read.Name = "BT_Configuration_Read";
            this.BT_Configuration_Read.UseVisualStyleBackColor = false;
            this.BT_Configuration_Read.Click += new System.EventHandler(this.BT_Configuration_Read_Click);
            // 
            // LED_Confuguration_PC_Mode
            // 
            this.LED_Confuguration_PC_Mode.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Confuguration_PC_Mode, "LED_Confuguration_PC_Mode");
            this.LED_Confuguration_PC_Mode.Name = "LED_Confuguration_PC_Mode";
            this.LED_Confuguration_PC_Mode.TabStop = false;
            // 
            // LED_Confuguration_User_Mode
            // 
            this.LED_Confuguration_User_Mode.Image = global::LorvoTo.Properties.Resources.Gray_LED_1;
            resources.ApplyResources(this.LED_Confuguration_User_Mode, "LED_Confuguration_User_Mode");
            this.LED_Confuguration_User_Mode.Name = "LED_Confuguration_User_Mode";
            this.LED_Confuguration_User_Mode.TabStop = false;
            // 
            // LB_T_Configuration_PCMode
            // 
            resources.ApplyResources(this.LB_T_Configuration_PCMode, "LB_T_Configuration_PCMode");
            this.LB_T_Configuration_PCMode.ForeColor = System.Drawing.Color.Black;
            this.LB_T_Configuration_PCMode.Name = "LB_T_Configuration_PCMode";
            // 
            // LB_T_Configuration_UserMode
            // 
            resources.ApplyResources(this.LB_T_Configuration_UserMode, "LB_T_Configuration_UserMode");
            this.LB_T_Configuration_UserMode.ForeColor = System.Drawing.Color.Black;
            this.LB_T_Configuration_UserMode.Name = "LB_T_Configuration_UserMode";
            // 
            // roundedPanel8
            // 
            this.roundedPanel8.BackColor = System.Drawing.Color.White;
            this.roundedPanel8.BorderColor = System.Drawing.Color.White;
            this.roundedPanel8.BorderWidth = 1;
            this.roundedPanel8.Controls.Add(this.GB_Configuration_IPC_File);
            this.roundedPanel8.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel8, "roundedPanel8");
            this.roundedPanel8.Name = "roundedPanel8";
            this.roundedPanel8.shadowBottom = 10;
            this.roundedPanel8.ShadowColor = System.Drawing.Color.Gray;
            this.roundedPanel8.shadowLeft = 5;
            this.roundedPanel8.shadowRight = 4;
            this.roundedPanel8.shadowTop = 1;
            // 
            // GB_Configuration_IPC_File
            // 
            this.GB_Configuration_IPC_File.BackColor = System.Drawing.Color.White;
            this.GB_Configuration_IPC_File.BackgroundColor = System.Drawing.Color.White;
            this.GB_Configuration_IPC_File.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Configuration_IPC_File.BorderRadius = 5;
            this.GB_Configuration_IPC_File.Controls.Add(this.customToolTipPic1);
            this.GB_Configuration_IPC_File.Controls.Add(this.BT_IPCInfo);
            this.GB_Configuration_IPC_File.Controls.Add(this.GB_IdleTIme);
            this.GB_Configuration_IPC_File.Controls.Add(this.GB_ShutdownTime);
            this.GB_Configuration_IPC_File.Controls.Add(this.GB_DelayTime);
            this.GB_Configuration_IPC_File.Controls.Add(this.BT_IPC_Browse);
            this.GB_Configuration_IPC_File.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Configuration_IPC_File, "GB_Configuration_IPC_File");
            this.GB_Configuration_IPC_File.Name = "GB_Configuration_IPC_File";
            this.GB_Configuration_IPC_File.TabStop = false;
            // 
            // customToolTipPic1
            // 
            this.customToolTipPic1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.customToolTipPic1, "customToolTipPic1");
            this.customToolTipPic1.Name = "customToolTipPic1";
            this.customToolTipPic1.TooltipImage = null;
            // 
            // BT_IPCInfo
            // 
            this.BT_IPCInfo.BackColor = System.Drawing.Color.Transparent;
            this.BT_IPCInfo.BackgroundImage = global::LorvoTo.Properties.Resources.info;
            resources.ApplyResources(this.BT_IPCInfo, "BT_IPCInfo");
            this.BT_IPCInfo.FlatAppearance.BorderSize = 0;
            this.BT_IPCInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BT_IPCInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BT_IPCInfo.Name = "BT_IPCInfo";
            this.BT_IPCInfo.UseVisualStyleBackColor = false;
            this.BT_IPCInfo.MouseEnter += new System.EventHandler(this.BT_IPCInfo_MouseEnter);
            this.BT_IPCInfo.MouseLeave += new System.EventHandler(this.BT_IPCInfo_MouseLeave);
            // 
            // GB_IdleTIme
            // 
            this.GB_IdleTIme.BackColor = System.Drawing.Color.White;
            this.GB_IdleTIme.BackgroundColor = System.Drawing.Color.White;
            this.GB_IdleTIme.BorderColor = System.Drawing.Color.LightGray;
            this.GB_IdleTIme.BorderRadius = 5;
            this.GB_IdleTIme.Controls.Add(this.TB_IPC_Idle_Time);
            this.GB_IdleTIme.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_IdleTIme, "GB_IdleTIme");
            this.GB_IdleTIme.Name = "GB_IdleTIme";
            this.GB_IdleTIme.TabStop = false;
            // 
            // TB_IPC_Idle_Time
            // 
            this.TB_IPC_Idle_Time.BackColor = System.Drawing.Color.White;
            this.TB_IPC_Idle_Time.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_IPC_Idle_Time, "TB_IPC_Idle_Time");
            this.TB_IPC_Idle_Time.Name = "TB_IPC_Idle_Time";
            // 
            // GB_ShutdownTime
            // 
            this.GB_ShutdownTime.BackColor = System.Drawing.Color.White;
            this.GB_ShutdownTime.BackgroundColor = System.Drawing.Color.White;
            this.GB_ShutdownTime.BorderColor = System.Drawing.Color.LightGray;
            this.GB_ShutdownTime.BorderRadius = 5;
            this.GB_ShutdownTime.Controls.Add(this.TB_IPC_Shutdown_Time);
            this.GB_ShutdownTime.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_ShutdownTime, "GB_ShutdownTime");
            this.GB_ShutdownTime.Name = "GB_ShutdownTime";
            this.GB_ShutdownTime.TabStop = false;
            // 
            // TB_IPC_Shutdown_Time
            // 
            this.TB_IPC_Shutdown_Time.BackColor = System.Drawing.Color.White;
            this.TB_IPC_Shutdown_Time.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_IPC_Shutdown_Time, "TB_IPC_Shutdown_Time");
            this.TB_IPC_Shutdown_Time.Name = "TB_IPC_Shutdown_Time";
            // 
            // GB_DelayTime
            // 
            this.GB_DelayTime.BackColor = System.Drawing.Color.White;
            this.GB_DelayTime.BackgroundColor = System.Drawing.Color.White;
            this.GB_DelayTime.BorderColor = System.Drawing.Color.LightGray;
            this.GB_DelayTime.BorderRadius = 5;
            this.GB_DelayTime.Controls.Add(this.TB_IPC_Delay_Time);
            this.GB_DelayTime.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_DelayTime, "GB_DelayTime");
            this.GB_DelayTime.Name = "GB_DelayTime";
            this.GB_DelayTime.TabStop = false;
            // 
            // TB_IPC_Delay_Time
            // 
            this.TB_IPC_Delay_Time.BackColor = System.Drawing.Color.White;
            this.TB_IPC_Delay_Time.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_IPC_Delay_Time, "TB_IPC_Delay_Time");
            this.TB_IPC_Delay_Time.Name = "TB_IPC_Delay_Time";
            // 
            // BT_IPC_Browse
            // 
            this.BT_IPC_Browse.AllowDrop = true;
            this.BT_IPC_Browse.BackColor = System.Drawing.Color.Transparent;
            this.BT_IPC_Browse.BackgroundImage = global::LorvoTo.Properties.Resources.PN_Browse;
            resources.ApplyResources(this.BT_IPC_Browse, "BT_IPC_Browse");
            this.BT_IPC_Browse.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_IPC_Browse.FlatAppearance.BorderSize = 0;
            this.BT_IPC_Browse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_IPC_Browse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_IPC_Browse.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.BT_IPC_Browse.Name = "BT_IPC_Browse";
            this.BT_IPC_Browse.UseVisualStyleBackColor = false;
            this.BT_IPC_Browse.Click += new System.EventHandler(this.BT_IPC_Browse_Click);
            this.BT_IPC_Browse.DragDrop += new System.Windows.Forms.DragEventHandler(this.BT_IPC_Browse_DragDrop);
            this.BT_IPC_Browse.DragEnter += new System.Windows.Forms.DragEventHandler(this.BT_IPC_Browse_DragEnter);
            // 
            // roundedPanel7
            // 
            this.roundedPanel7.BackColor = System.Drawing.Color.White;
            this.roundedPanel7.BorderColor = System.Drawing.Color.White;
            this.roundedPanel7.BorderWidth = 1;
            this.roundedPanel7.Controls.Add(this.GB_Configuration_Batt_Param);
            this.roundedPanel7.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel7, "roundedPanel7");
            this.roundedPanel7.Name = "roundedPanel7";
            this.roundedPanel7.shadowBottom = 10;
            this.roundedPanel7.ShadowColor = System.Drawing.Color.Gray;
            this.roundedPanel7.shadowLeft = 5;
            this.roundedPanel7.shadowRight = 4;
            this.roundedPanel7.shadowTop = 1;
            // 
            // GB_Configuration_Batt_Param
            // 
            this.GB_Configuration_Batt_Param.BackColor = System.Drawing.Color.White;
            this.GB_Configuration_Batt_Param.BackgroundColor = System.Drawing.Color.White;
            this.GB_Configuration_Batt_Param.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Configuration_Batt_Param.BorderRadius = 5;
            this.GB_Configuration_Batt_Param.Controls.Add(this.customToolTipDownRow1);
            this.GB_Configuration_Batt_Param.Controls.Add(this.panel5);
            this.GB_Configuration_Batt_Param.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Configuration_Batt_Param, "GB_Configuration_Batt_Param");
            this.GB_Configuration_Batt_Param.Name = "GB_Configuration_Batt_Param";
            this.GB_Configuration_Batt_Param.TabStop = false;
            // 
            // customToolTipDownRow1
            // 
            this.customToolTipDownRow1.BackColor = System.Drawing.Color.Transparent;
            this.customToolTipDownRow1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(82)))));
            this.customToolTipDownRow1.FontColor = System.Drawing.Color.White;
            resources.ApplyResources(this.customToolTipDownRow1, "customToolTipDownRow1");
            this.customToolTipDownRow1.Name = "customToolTipDownRow1";
            this.customToolTipDownRow1.TooltipFont = new System.Drawing.Font("Microsoft PhagsPa", 9F);
            this.customToolTipDownRow1.TooltipText = "Custom Tooltip";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.BT_WO);
            this.panel5.Controls.Add(this.LB_WO);
            this.panel5.Controls.Add(this.GB_BatterySelection);
            this.panel5.Controls.Add(this.BT_DOD);
            this.panel5.Controls.Add(this.GB_BufferThreshold);
            this.panel5.Controls.Add(this.LB_DOD);
            this.panel5.Controls.Add(this.GB_BufferTime);
            this.panel5.Controls.Add(this.BT_AutoRecovery);
            this.panel5.Controls.Add(this.GB_DeepDischarge);
            this.panel5.Controls.Add(this.LB_AutoRecovery);
            this.panel5.Controls.Add(this.GB_ChargingCurrent);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // BT_WO
            // 
            this.BT_WO.BackColor = System.Drawing.Color.Transparent;
            this.BT_WO.BackgroundImage = global::LorvoTo.Properties.Resources.Slide_Off;
            resources.ApplyResources(this.BT_WO, "BT_WO");
            this.BT_WO.FlatAppearance.BorderSize = 0;
            this.BT_WO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BT_WO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BT_WO.Name = "BT_WO";
            this.BT_WO.UseVisualStyleBackColor = false;
            this.BT_WO.Click += new System.EventHandler(this.BT_WO_Click);
            // 
            // LB_WO
            // 
            resources.ApplyResources(this.LB_WO, "LB_WO");
            this.LB_WO.ForeColor = System.Drawing.Color.Black;
            this.LB_WO.Name = "LB_WO";
            // 
            // GB_BatterySelection
            // 
            this.GB_BatterySelection.BackColor = System.Drawing.Color.White;
            this.GB_BatterySelection.BackgroundColor = System.Drawing.Color.White;
            this.GB_BatterySelection.BorderColor = System.Drawing.Color.LightGray;
            this.GB_BatterySelection.BorderRadius = 5;
            this.GB_BatterySelection.Controls.Add(this.CB_Battery_Selection);
            this.GB_BatterySelection.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_BatterySelection, "GB_BatterySelection");
            this.GB_BatterySelection.Name = "GB_BatterySelection";
            this.GB_BatterySelection.TabStop = false;
            // 
            // CB_Battery_Selection
            // 
            this.CB_Battery_Selection.BackColor = System.Drawing.Color.White;
            this.CB_Battery_Selection.BorderColor = System.Drawing.Color.White;
            this.CB_Battery_Selection.DisabledBackColor = System.Drawing.Color.LightGray;
            this.CB_Battery_Selection.DisabledBorderColor = System.Drawing.Color.DarkGray;
            this.CB_Battery_Selection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CB_Battery_Selection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CB_Battery_Selection, "CB_Battery_Selection");
            this.CB_Battery_Selection.FormattingEnabled = true;
            this.CB_Battery_Selection.Items.AddRange(new object[] {
            resources.GetString("CB_Battery_Selection.Items"),
            resources.GetString("CB_Battery_Selection.Items1"),
            resources.GetString("CB_Battery_Selection.Items2"),
            resources.GetString("CB_Battery_Selection.Items3"),
            resources.GetString("CB_Battery_Selection.Items4"),
            resources.GetString("CB_Battery_Selection.Items5"),
            resources.GetString("CB_Battery_Selection.Items6")});
            this.CB_Battery_Selection.Name = "CB_Battery_Selection";
            this.CB_Battery_Selection.SelectedItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.CB_Battery_Selection.SelectedItemTextColor = System.Drawing.Color.Black;
            this.CB_Battery_Selection.SelectedIndexChanged += new System.EventHandler(this.CB_Battery_Selection_SelectedIndexChanged);
            this.CB_Battery_Selection.MouseEnter += new System.EventHandler(this.CB_Battery_Selection_MouseEnter);
            this.CB_Battery_Selection.MouseLeave += new System.EventHandler(this.CB_Battery_Selection_MouseLeave);
            // 
            // BT_DOD
            // 
            this.BT_DOD.BackColor = System.Drawing.Color.Transparent;
            this.BT_DOD.BackgroundImage = global::LorvoTo.Properties.Resources.Slide_Off;
            resources.ApplyResources(this.BT_DOD, "BT_DOD");
            this.BT_DOD.FlatAppearance.BorderSize = 0;
            this.BT_DOD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BT_DOD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BT_DOD.Name = "BT_DOD";
            this.BT_DOD.UseVisualStyleBackColor = false;
            this.BT_DOD.Click += new System.EventHandler(this.BT_DOD_Click);
            // 
            // GB_BufferThreshold
            // 
            this.GB_BufferThreshold.BackColor = System.Drawing.Color.White;
            this.GB_BufferThreshold.BackgroundColor = System.Drawing.Color.White;
            this.GB_BufferThreshold.BorderColor = System.Drawing.Color.LightGray;
            this.GB_BufferThreshold.BorderRadius = 5;
            this.GB_BufferThreshold.Controls.Add(this.TB_BufferThreshold);
            this.GB_BufferThreshold.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_BufferThreshold, "GB_BufferThreshold");
            this.GB_BufferThreshold.Name = "GB_BufferThreshold";
            this.GB_BufferThreshold.TabStop = false;
            // 
            // TB_BufferThreshold
            // 
            this.TB_BufferThreshold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_BufferThreshold, "TB_BufferThreshold");
            this.TB_BufferThreshold.Name = "TB_BufferThreshold";
            // 
            // LB_DOD
            // 
            resources.ApplyResources(this.LB_DOD, "LB_DOD");
            this.LB_DOD.ForeColor = System.Drawing.Color.Black;
            this.LB_DOD.Name = "LB_DOD";
            // 
            // GB_BufferTime
            // 
            this.GB_BufferTime.BackColor = System.Drawing.Color.White;
            this.GB_BufferTime.BackgroundColor = System.Drawing.Color.White;
            this.GB_BufferTime.BorderColor = System.Drawing.Color.LightGray;
            this.GB_BufferTime.BorderRadius = 5;
            this.GB_BufferTime.Controls.Add(this.TB_BufferTime);
            this.GB_BufferTime.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_BufferTime, "GB_BufferTime");
            this.GB_BufferTime.Name = "GB_BufferTime";
            this.GB_BufferTime.TabStop = false;
            // 
            // TB_BufferTime
            // 
            this.TB_BufferTime.BackColor = System.Drawing.Color.White;
            this.TB_BufferTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_BufferTime, "TB_BufferTime");
            this.TB_BufferTime.Name = "TB_BufferTime";
            // 
            // BT_AutoRecovery
            // 
            this.BT_AutoRecovery.BackColor = System.Drawing.Color.Transparent;
            this.BT_AutoRecovery.BackgroundImage = global::LorvoTo.Properties.Resources.Slide_Off;
            resources.ApplyResources(this.BT_AutoRecovery, "BT_AutoRecovery");
            this.BT_AutoRecovery.FlatAppearance.BorderSize = 0;
            this.BT_AutoRecovery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BT_AutoRecovery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BT_AutoRecovery.Name = "BT_AutoRecovery";
            this.BT_AutoRecovery.UseVisualStyleBackColor = false;
            this.BT_AutoRecovery.Click += new System.EventHandler(this.BT_AutoRecovery_Click);
            // 
            // GB_DeepDischarge
            // 
            this.GB_DeepDischarge.BackColor = System.Drawing.Color.White;
            this.GB_DeepDischarge.BackgroundColor = System.Drawing.Color.White;
            this.GB_DeepDischarge.BorderColor = System.Drawing.Color.LightGray;
            this.GB_DeepDischarge.BorderRadius = 5;
            this.GB_DeepDischarge.Controls.Add(this.TB_DeepDischarge);
            this.GB_DeepDischarge.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_DeepDischarge, "GB_DeepDischarge");
            this.GB_DeepDischarge.Name = "GB_DeepDischarge";
            this.GB_DeepDischarge.TabStop = false;
            // 
            // TB_DeepDischarge
            // 
            this.TB_DeepDischarge.BackColor = System.Drawing.Color.White;
            this.TB_DeepDischarge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_DeepDischarge, "TB_DeepDischarge");
            this.TB_DeepDischarge.Name = "TB_DeepDischarge";
            // 
            // LB_AutoRecovery
            // 
            resources.ApplyResources(this.LB_AutoRecovery, "LB_AutoRecovery");
            this.LB_AutoRecovery.ForeColor = System.Drawing.Color.Black;
            this.LB_AutoRecovery.Name = "LB_AutoRecovery";
            // 
            // GB_ChargingCurrent
            // 
            this.GB_ChargingCurrent.BackColor = System.Drawing.Color.White;
            this.GB_ChargingCurrent.BackgroundColor = System.Drawing.Color.White;
            this.GB_ChargingCurrent.BorderColor = System.Drawing.Color.LightGray;
            this.GB_ChargingCurrent.BorderRadius = 5;
            this.GB_ChargingCurrent.Controls.Add(this.TB_ChargingCurrent);
            this.GB_ChargingCurrent.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_ChargingCurrent, "GB_ChargingCurrent");
            this.GB_ChargingCurrent.Name = "GB_ChargingCurrent";
            this.GB_ChargingCurrent.TabStop = false;
            // 
            // TB_ChargingCurrent
            // 
            this.TB_ChargingCurrent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_ChargingCurrent, "TB_ChargingCurrent");
            this.TB_ChargingCurrent.Name = "TB_ChargingCurrent";
            // 
            // tabPage_EventStatus
            // 
            this.tabPage_EventStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.tabPage_EventStatus.Controls.Add(this.roundedPanel11);
            resources.ApplyResources(this.tabPage_EventStatus, "tabPage_EventStatus");
            this.tabPage_EventStatus.Name = "tabPage_EventStatus";
            // 
            // roundedPanel11
            // 
            this.roundedPanel11.BackColor = System.Drawing.Color.White;
            this.roundedPanel11.BorderColor = System.Drawing.Color.White;
            this.roundedPanel11.BorderWidth = 1;
            this.roundedPanel11.Controls.Add(this.DGV_Event_Status);
            this.roundedPanel11.Controls.Add(this.roundedPanel10);
            this.roundedPanel11.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel11, "roundedPanel11");
            this.roundedPanel11.Name = "roundedPanel11";
            this.roundedPanel11.shadowBottom = 10;
            this.roundedPanel11.ShadowColor = System.Drawing.Color.DarkGray;
            this.roundedPanel11.shadowLeft = 5;
            this.roundedPanel11.shadowRight = 4;
            this.roundedPanel11.shadowTop = 1;
            // 
            // DGV_Event_Status
            // 
            this.DGV_Event_Status.AllowUserToAddRows = false;
            this.DGV_Event_Status.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_Event_Status.BackgroundColor = System.Drawing.Color.White;
            this.DGV_Event_Status.BorderColor = System.Drawing.Color.DarkGray;
            this.DGV_Event_Status.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGV_Event_Status.BorderThickness = 1;
            this.DGV_Event_Status.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.DGV_Event_Status.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            resources.ApplyResources(this.DGV_Event_Status, "DGV_Event_Status");
            this.DGV_Event_Status.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Event_Status.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGV_Event_Picture,
            this.DGV_Event_Time,
            this.DGV_Event_Name,
            this.DGV_Event_Value,
            this.DGV_Event_Unit,
            this.DGV_Event_Dot});
            this.DGV_Event_Status.CornerRadius = 5;
            this.DGV_Event_Status.EnableHeadersVisualStyles = false;
            this.DGV_Event_Status.GridColor = System.Drawing.Color.DarkGray;
            this.DGV_Event_Status.HeaderBackgroundColor = System.Drawing.Color.White;
            this.DGV_Event_Status.HeaderFont = new System.Drawing.Font("Microsoft PhagsPa", 9F);
            this.DGV_Event_Status.HeaderHoverColor = System.Drawing.Color.Silver;
            this.DGV_Event_Status.Name = "DGV_Event_Status";
            this.DGV_Event_Status.RowHeadersVisible = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            this.DGV_Event_Status.RowsDefaultCellStyle = dataGridViewCellStyle10;
            // 
            // DGV_Event_Picture
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft PhagsPa", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle13.NullValue = null;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            this.DGV_Event_Picture.DefaultCellStyle = dataGridViewCellStyle13;
            this.DGV_Event_Picture.FillWeight = 42.53584F;
            resources.ApplyResources(this.DGV_Event_Picture, "DGV_Event_Picture");
            this.DGV_Event_Picture.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.DGV_Event_Picture.Name = "DGV_Event_Picture";
            this.DGV_Event_Picture.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_Event_Picture.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // DGV_Event_Time
            // 
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            this.DGV_Event_Time.DefaultCellStyle = dataGridViewCellStyle19;
            this.DGV_Event_Time.FillWeight = 149.8852F;
            resources.ApplyResources(this.DGV_Event_Time, "DGV_Event_Time");
            this.DGV_Event_Time.Name = "DGV_Event_Time";
            // 
            // DGV_Event_Name
            // 
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.Black;
            this.DGV_Event_Name.DefaultCellStyle = dataGridViewCellStyle25;
            this.DGV_Event_Name.FillWeight = 269.9525F;
            resources.ApplyResources(this.DGV_Event_Name, "DGV_Event_Name");
            this.DGV_Event_Name.Name = "DGV_Event_Name";
            // 
            // DGV_Event_Value
            // 
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.Black;
            this.DGV_Event_Value.DefaultCellStyle = dataGridViewCellStyle27;
            this.DGV_Event_Value.FillWeight = 62.55073F;
            resources.ApplyResources(this.DGV_Event_Value, "DGV_Event_Value");
            this.DGV_Event_Value.Name = "DGV_Event_Value";
            // 
            // DGV_Event_Unit
            // 
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.Black;
            this.DGV_Event_Unit.DefaultCellStyle = dataGridViewCellStyle29;
            this.DGV_Event_Unit.FillWeight = 53.75596F;
            resources.ApplyResources(this.DGV_Event_Unit, "DGV_Event_Unit");
            this.DGV_Event_Unit.Name = "DGV_Event_Unit";
            // 
            // DGV_Event_Dot
            // 
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.Color.Black;
            this.DGV_Event_Dot.DefaultCellStyle = dataGridViewCellStyle31;
            this.DGV_Event_Dot.FillWeight = 21.31979F;
            resources.ApplyResources(this.DGV_Event_Dot, "DGV_Event_Dot");
            this.DGV_Event_Dot.Name = "DGV_Event_Dot";
            // 
            // roundedPanel10
            // 
            this.roundedPanel10.BackColor = System.Drawing.Color.White;
            this.roundedPanel10.BorderColor = System.Drawing.Color.DarkGray;
            this.roundedPanel10.BorderWidth = 1;
            this.roundedPanel10.Controls.Add(this.roundedPanel21);
            this.roundedPanel10.Controls.Add(this.roundedPanel20);
            this.roundedPanel10.Controls.Add(this.LB_TotalPage);
            this.roundedPanel10.Controls.Add(this.LB_DGV_ShowingRange);
            this.roundedPanel10.Controls.Add(this.LB_DGV_PerPage);
            this.roundedPanel10.Controls.Add(this.BT_NextPage);
            this.roundedPanel10.Controls.Add(this.BT_PreviosPage);
            this.roundedPanel10.CornerRadius = 5;
            resources.ApplyResources(this.roundedPanel10, "roundedPanel10");
            this.roundedPanel10.Name = "roundedPanel10";
            this.roundedPanel10.shadowBottom = 0;
            this.roundedPanel10.ShadowColor = System.Drawing.Color.Silver;
            this.roundedPanel10.shadowLeft = 0;
            this.roundedPanel10.shadowRight = 0;
            this.roundedPanel10.shadowTop = 0;
            // 
            // roundedPanel21
            // 
            this.roundedPanel21.BackColor = System.Drawing.Color.White;
            this.roundedPanel21.BorderColor = System.Drawing.Color.Silver;
            this.roundedPanel21.BorderWidth = 1;
            this.roundedPanel21.Controls.Add(this.TB_Page);
            this.roundedPanel21.CornerRadius = 5;
            resources.ApplyResources(this.roundedPanel21, "roundedPanel21");
            this.roundedPanel21.Name = "roundedPanel21";
            this.roundedPanel21.shadowBottom = 0;
            this.roundedPanel21.ShadowColor = System.Drawing.Color.Black;
            this.roundedPanel21.shadowLeft = 0;
            this.roundedPanel21.shadowRight = 0;
            this.roundedPanel21.shadowTop = 0;
            // 
            // TB_Page
            // 
            this.TB_Page.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_Page, "TB_Page");
            this.TB_Page.Name = "TB_Page";
            this.TB_Page.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_Page_KeyDown);
            // 
            // roundedPanel20
            // 
            this.roundedPanel20.BackColor = System.Drawing.Color.White;
            this.roundedPanel20.BorderColor = System.Drawing.Color.Silver;
            this.roundedPanel20.BorderWidth = 1;
            this.roundedPanel20.Controls.Add(this.CB_NumPerPage);
            this.roundedPanel20.CornerRadius = 5;
            resources.ApplyResources(this.roundedPanel20, "roundedPanel20");
            this.roundedPanel20.Name = "roundedPanel20";
            this.roundedPanel20.shadowBottom = 0;
            this.roundedPanel20.ShadowColor = System.Drawing.Color.Black;
            this.roundedPanel20.shadowLeft = 0;
            this.roundedPanel20.shadowRight = 0;
            this.roundedPanel20.shadowTop = 0;
            // 
            // CB_NumPerPage
            // 
            this.CB_NumPerPage.BorderColor = System.Drawing.Color.White;
            this.CB_NumPerPage.DisabledBackColor = System.Drawing.Color.LightGray;
            this.CB_NumPerPage.DisabledBorderColor = System.Drawing.Color.DarkGray;
            this.CB_NumPerPage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CB_NumPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CB_NumPerPage, "CB_NumPerPage");
            this.CB_NumPerPage.FormattingEnabled = true;
            this.CB_NumPerPage.Items.AddRange(new object[] {
            resources.GetString("CB_NumPerPage.Items"),
            resources.GetString("CB_NumPerPage.Items1"),
            resources.GetString("CB_NumPerPage.Items2"),
            resources.GetString("CB_NumPerPage.Items3")});
            this.CB_NumPerPage.Name = "CB_NumPerPage";
            this.CB_NumPerPage.SelectedItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.CB_NumPerPage.SelectedItemTextColor = System.Drawing.Color.Black;
            this.CB_NumPerPage.SelectedIndexChanged += new System.EventHandler(this.CB_NumPerPage_SelectedIndexChanged);
            // 
            // LB_TotalPage
            // 
            resources.ApplyResources(this.LB_TotalPage, "LB_TotalPage");
            this.LB_TotalPage.ForeColor = System.Drawing.Color.Gray;
            this.LB_TotalPage.Name = "LB_TotalPage";
            // 
            // LB_DGV_ShowingRange
            // 
            resources.ApplyResources(this.LB_DGV_ShowingRange, "LB_DGV_ShowingRange");
            this.LB_DGV_ShowingRange.ForeColor = System.Drawing.Color.DimGray;
            this.LB_DGV_ShowingRange.Name = "LB_DGV_ShowingRange";
            // 
            // LB_DGV_PerPage
            // 
            this.LB_DGV_PerPage.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.LB_DGV_PerPage, "LB_DGV_PerPage");
            this.LB_DGV_PerPage.Name = "LB_DGV_PerPage";
            // 
            // BT_NextPage
            // 
            this.BT_NextPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_NextPage.BackgroundImage = global::LorvoTo.Properties.Resources.arrow_right_small;
            resources.ApplyResources(this.BT_NextPage, "BT_NextPage");
            this.BT_NextPage.FlatAppearance.BorderSize = 0;
            this.BT_NextPage.Name = "BT_NextPage";
            this.BT_NextPage.UseVisualStyleBackColor = false;
            this.BT_NextPage.Click += new System.EventHandler(this.BT_NextPage_Click);
            // 
            // BT_PreviosPage
            // 
            this.BT_PreviosPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_PreviosPage.BackgroundImage = global::LorvoTo.Properties.Resources.arrow_left_small;
            resources.ApplyResources(this.BT_PreviosPage, "BT_PreviosPage");
            this.BT_PreviosPage.FlatAppearance.BorderSize = 0;
            this.BT_PreviosPage.Name = "BT_PreviosPage";
            this.BT_PreviosPage.UseVisualStyleBackColor = false;
            this.BT_PreviosPage.Click += new System.EventHandler(this.BT_PreviosPage_Click);
            // 
            // tabPage_Settings
            // 
            this.tabPage_Settings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.tabPage_Settings.Controls.Add(this.roundedPanel16);
            this.tabPage_Settings.Controls.Add(this.roundedPanel15);
            resources.ApplyResources(this.tabPage_Settings, "tabPage_Settings");
            this.tabPage_Settings.Name = "tabPage_Settings";
            // 
            // roundedPanel16
            // 
            this.roundedPanel16.BackColor = System.Drawing.Color.White;
            this.roundedPanel16.BorderColor = System.Drawing.Color.White;
            this.roundedPanel16.BorderWidth = 1;
            this.roundedPanel16.Controls.Add(this.customToolTip2);
            this.roundedPanel16.Controls.Add(this.BT_FWInfo);
            this.roundedPanel16.Controls.Add(this.PB_FW_Loading);
            this.roundedPanel16.Controls.Add(this.GB_Settings_Programming_Log);
            this.roundedPanel16.Controls.Add(this.LB_FW_Update);
            this.roundedPanel16.Controls.Add(this.LB_Bar_Value);
            this.roundedPanel16.Controls.Add(this.BT_FW_Browse);
            this.roundedPanel16.Controls.Add(this.PB_FW_Upgrade);
            this.roundedPanel16.Controls.Add(this.BT_FW_Upgrade);
            this.roundedPanel16.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel16, "roundedPanel16");
            this.roundedPanel16.Name = "roundedPanel16";
            this.roundedPanel16.shadowBottom = 10;
            this.roundedPanel16.ShadowColor = System.Drawing.Color.Gray;
            this.roundedPanel16.shadowLeft = 5;
            this.roundedPanel16.shadowRight = 4;
            this.roundedPanel16.shadowTop = 1;
            // 
            // customToolTip2
            // 
            this.customToolTip2.BackColor = System.Drawing.Color.Transparent;
            this.customToolTip2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(82)))));
            this.customToolTip2.FontColor = System.Drawing.Color.White;
            this.customToolTip2.ForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.customToolTip2, "customToolTip2");
            this.customToolTip2.Name = "customToolTip2";
            this.customToolTip2.TooltipFont = new System.Drawing.Font("Microsoft PhagsPa", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customToolTip2.TooltipText = "The device can only be paired \u2028if the port is connected";
            // 
            // BT_FWInfo
            // 
            this.BT_FWInfo.BackColor = System.Drawing.Color.Transparent;
            this.BT_FWInfo.BackgroundImage = global::LorvoTo.Properties.Resources.info;
            resources.ApplyResources(this.BT_FWInfo, "BT_FWInfo");
            this.BT_FWInfo.FlatAppearance.BorderSize = 0;
            this.BT_FWInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BT_FWInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BT_FWInfo.Name = "BT_FWInfo";
            this.BT_FWInfo.UseVisualStyleBackColor = false;
            this.BT_FWInfo.MouseEnter += new System.EventHandler(this.BT_FWInfo_MouseEnter);
            this.BT_FWInfo.MouseLeave += new System.EventHandler(this.BT_FWInfo_MouseLeave);
            // 
            // PB_FW_Loading
            // 
            resources.ApplyResources(this.PB_FW_Loading, "PB_FW_Loading");
            this.PB_FW_Loading.Name = "PB_FW_Loading";
            this.PB_FW_Loading.TabStop = false;
            // 
            // GB_Settings_Programming_Log
            // 
            this.GB_Settings_Programming_Log.BackColor = System.Drawing.SystemColors.Window;
            this.GB_Settings_Programming_Log.BackgroundColor = System.Drawing.Color.White;
            this.GB_Settings_Programming_Log.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Settings_Programming_Log.BorderRadius = 5;
            this.GB_Settings_Programming_Log.Controls.Add(this.txbDataLog);
            this.GB_Settings_Programming_Log.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            resources.ApplyResources(this.GB_Settings_Programming_Log, "GB_Settings_Programming_Log");
            this.GB_Settings_Programming_Log.ForeColor = System.Drawing.Color.Gray;
            this.GB_Settings_Programming_Log.Name = "GB_Settings_Programming_Log";
            this.GB_Settings_Programming_Log.TabStop = false;
            // 
            // txbDataLog
            // 
            this.txbDataLog.AcceptsReturn = true;
            resources.ApplyResources(this.txbDataLog, "txbDataLog");
            this.txbDataLog.Name = "txbDataLog";
            // 
            // LB_FW_Update
            // 
            resources.ApplyResources(this.LB_FW_Update, "LB_FW_Update");
            this.LB_FW_Update.ForeColor = System.Drawing.Color.Black;
            this.LB_FW_Update.Name = "LB_FW_Update";
            // 
            // LB_Bar_Value
            // 
            resources.ApplyResources(this.LB_Bar_Value, "LB_Bar_Value");
            this.LB_Bar_Value.Name = "LB_Bar_Value";
            // 
            // BT_FW_Browse
            // 
            this.BT_FW_Browse.AllowDrop = true;
            this.BT_FW_Browse.BackColor = System.Drawing.Color.Transparent;
            this.BT_FW_Browse.BackgroundImage = global::LorvoTo.Properties.Resources.PN_Browse;
            resources.ApplyResources(this.BT_FW_Browse, "BT_FW_Browse");
            this.BT_FW_Browse.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_FW_Browse.FlatAppearance.BorderSize = 0;
            this.BT_FW_Browse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_FW_Browse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_FW_Browse.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.BT_FW_Browse.Name = "BT_FW_Browse";
            this.BT_FW_Browse.UseVisualStyleBackColor = false;
            this.BT_FW_Browse.Click += new System.EventHandler(this.BT_FW_Browse_Click);
            this.BT_FW_Browse.DragDrop += new System.Windows.Forms.DragEventHandler(this.BT_FW_Browse_DragDrop);
            this.BT_FW_Browse.DragEnter += new System.Windows.Forms.DragEventHandler(this.BT_FW_Browse_DragEnter);
            // 
            // PB_FW_Upgrade
            // 
            resources.ApplyResources(this.PB_FW_Upgrade, "PB_FW_Upgrade");
            this.PB_FW_Upgrade.Name = "PB_FW_Upgrade";
            // 
            // BT_FW_Upgrade
            // 
            this.BT_FW_Upgrade.BackColor = System.Drawing.Color.Transparent;
            this.BT_FW_Upgrade.BackgroundImage = global::LorvoTo.Properties.Resources.BT_Update;
            resources.ApplyResources(this.BT_FW_Upgrade, "BT_FW_Upgrade");
            this.BT_FW_Upgrade.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_FW_Upgrade.FlatAppearance.BorderSize = 0;
            this.BT_FW_Upgrade.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_FW_Upgrade.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_FW_Upgrade.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.BT_FW_Upgrade.Name = "BT_FW_Upgrade";
            this.BT_FW_Upgrade.UseVisualStyleBackColor = false;
            this.BT_FW_Upgrade.Click += new System.EventHandler(this.BT_FW_Upgrade_Click);
            // 
            // roundedPanel15
            // 
            this.roundedPanel15.BackColor = System.Drawing.Color.White;
            this.roundedPanel15.BorderColor = System.Drawing.Color.White;
            this.roundedPanel15.BorderWidth = 1;
            this.roundedPanel15.Controls.Add(this.LB_T_Settings_Temp);
            this.roundedPanel15.Controls.Add(this.LB_T_Settings_Language);
            this.roundedPanel15.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel15, "roundedPanel15");
            this.roundedPanel15.Name = "roundedPanel15";
            this.roundedPanel15.shadowBottom = 10;
            this.roundedPanel15.ShadowColor = System.Drawing.Color.Gray;
            this.roundedPanel15.shadowLeft = 5;
            this.roundedPanel15.shadowRight = 4;
            this.roundedPanel15.shadowTop = 1;
            // 
            // LB_T_Settings_Temp
            // 
            this.LB_T_Settings_Temp.BackgroundColor = System.Drawing.Color.White;
            this.LB_T_Settings_Temp.BorderColor = System.Drawing.Color.Silver;
            this.LB_T_Settings_Temp.BorderRadius = 5;
            this.LB_T_Settings_Temp.Controls.Add(this.comboBoxTempSelect);
            this.LB_T_Settings_Temp.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.LB_T_Settings_Temp, "LB_T_Settings_Temp");
            this.LB_T_Settings_Temp.Name = "LB_T_Settings_Temp";
            this.LB_T_Settings_Temp.TabStop = false;
            // 
            // comboBoxTempSelect
            // 
            this.comboBoxTempSelect.BackColor = System.Drawing.Color.White;
            this.comboBoxTempSelect.BorderColor = System.Drawing.Color.White;
            this.comboBoxTempSelect.DisabledBackColor = System.Drawing.Color.LightGray;
            this.comboBoxTempSelect.DisabledBorderColor = System.Drawing.Color.DarkGray;
            this.comboBoxTempSelect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxTempSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTempSelect.FormattingEnabled = true;
            this.comboBoxTempSelect.Items.AddRange(new object[] {
            resources.GetString("comboBoxTempSelect.Items"),
            resources.GetString("comboBoxTempSelect.Items1")});
            resources.ApplyResources(this.comboBoxTempSelect, "comboBoxTempSelect");
            this.comboBoxTempSelect.Name = "comboBoxTempSelect";
            this.comboBoxTempSelect.SelectedItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.comboBoxTempSelect.SelectedItemTextColor = System.Drawing.Color.Black;
            this.comboBoxTempSelect.SelectedIndexChanged += new System.EventHandler(this.comboBoxTempSelect_SelectedIndexChanged);
            // 
            // LB_T_Settings_Language
            // 
            this.LB_T_Settings_Language.BackgroundColor = System.Drawing.Color.White;
            this.LB_T_Settings_Language.BorderColor = System.Drawing.Color.Silver;
            this.LB_T_Settings_Language.BorderRadius = 5;
            this.LB_T_Settings_Language.Controls.Add(this.comboBoxLanguage);
            this.LB_T_Settings_Language.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.LB_T_Settings_Language, "LB_T_Settings_Language");
            this.LB_T_Settings_Language.Name = "LB_T_Settings_Language";
            this.LB_T_Settings_Language.TabStop = false;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.BackColor = System.Drawing.Color.White;
            this.comboBoxLanguage.BorderColor = System.Drawing.Color.White;
            this.comboBoxLanguage.DisabledBackColor = System.Drawing.Color.LightGray;
            this.comboBoxLanguage.DisabledBorderColor = System.Drawing.Color.DarkGray;
            this.comboBoxLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            resources.GetString("comboBoxLanguage.Items"),
            resources.GetString("comboBoxLanguage.Items1"),
            resources.GetString("comboBoxLanguage.Items2")});
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.SelectedItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.comboBoxLanguage.SelectedItemTextColor = System.Drawing.Color.Black;
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // tabPage_Admin
            // 
            this.tabPage_Admin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.tabPage_Admin.Controls.Add(this.panel24);
            resources.ApplyResources(this.tabPage_Admin, "tabPage_Admin");
            this.tabPage_Admin.Name = "tabPage_Admin";
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.Color.White;
            this.panel24.BorderColor = System.Drawing.Color.White;
            this.panel24.BorderWidth = 1;
            this.panel24.Controls.Add(this.DGV_Admin);
            this.panel24.Controls.Add(this.panel25);
            this.panel24.CornerRadius = 3;
            resources.ApplyResources(this.panel24, "panel24");
            this.panel24.Name = "panel24";
            this.panel24.shadowBottom = 10;
            this.panel24.ShadowColor = System.Drawing.Color.Black;
            this.panel24.shadowLeft = 5;
            this.panel24.shadowRight = 4;
            this.panel24.shadowTop = 1;
            // 
            // DGV_Admin
            // 
            this.DGV_Admin.AllowUserToAddRows = false;
            this.DGV_Admin.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_Admin.BackgroundColor = System.Drawing.Color.White;
            this.DGV_Admin.BorderColor = System.Drawing.Color.Transparent;
            this.DGV_Admin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGV_Admin.BorderThickness = 1;
            this.DGV_Admin.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.DGV_Admin.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            resources.ApplyResources(this.DGV_Admin, "DGV_Admin");
            this.DGV_Admin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Admin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGV_Admin_Name,
            this.DGV_Admin_Password,
            this.DGV_Admin_Level,
            this.dataGridViewTextBoxColumn6});
            this.DGV_Admin.CornerRadius = 5;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Microsoft PhagsPa", 9F);
            dataGridViewCellStyle32.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_Admin.DefaultCellStyle = dataGridViewCellStyle32;
            this.DGV_Admin.EnableHeadersVisualStyles = false;
            this.DGV_Admin.GridColor = System.Drawing.Color.DarkGray;
            this.DGV_Admin.HeaderBackgroundColor = System.Drawing.Color.White;
            this.DGV_Admin.HeaderFont = new System.Drawing.Font("Microsoft PhagsPa", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DGV_Admin.HeaderHoverColor = System.Drawing.Color.Silver;
            this.DGV_Admin.Name = "DGV_Admin";
            this.DGV_Admin.RowHeadersVisible = false;
            this.DGV_Admin.TabStop = false;
            this.DGV_Admin.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Admin_CellClick);
            this.DGV_Admin.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DGV_Admin_CellValidating);
            this.DGV_Admin.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Admin_CellValueChanged);
            // 
            // DGV_Admin_Name
            // 
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.Color.Black;
            this.DGV_Admin_Name.DefaultCellStyle = dataGridViewCellStyle34;
            this.DGV_Admin_Name.FillWeight = 175.3206F;
            resources.ApplyResources(this.DGV_Admin_Name, "DGV_Admin_Name");
            this.DGV_Admin_Name.Name = "DGV_Admin_Name";
            // 
            // DGV_Admin_Password
            // 
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.Color.Black;
            this.DGV_Admin_Password.DefaultCellStyle = dataGridViewCellStyle35;
            this.DGV_Admin_Password.FillWeight = 171.7935F;
            resources.ApplyResources(this.DGV_Admin_Password, "DGV_Admin_Password");
            this.DGV_Admin_Password.Name = "DGV_Admin_Password";
            // 
            // DGV_Admin_Level
            // 
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.Color.Black;
            this.DGV_Admin_Level.DefaultCellStyle = dataGridViewCellStyle36;
            this.DGV_Admin_Level.FillWeight = 145.9845F;
            resources.ApplyResources(this.DGV_Admin_Level, "DGV_Admin_Level");
            this.DGV_Admin_Level.Name = "DGV_Admin_Level";
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle37.NullValue = null;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle37;
            this.dataGridViewTextBoxColumn6.FillWeight = 17.0987F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Image = global::LorvoTo.Properties.Resources.CMS;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // panel25
            // 
            this.panel25.BackColor = System.Drawing.Color.White;
            this.panel25.BorderColor = System.Drawing.Color.Transparent;
            this.panel25.BorderWidth = 1;
            this.panel25.Controls.Add(this.roundedPanel23);
            this.panel25.Controls.Add(this.roundedPanel22);
            this.panel25.Controls.Add(this.LB_Admin_TotalPage);
            this.panel25.Controls.Add(this.BT_Admin_NextPage);
            this.panel25.Controls.Add(this.BT_Admin_PreviosPage);
            this.panel25.Controls.Add(this.LB_Admin_ShowingRange);
            this.panel25.Controls.Add(this.LB_Admin_PerPage);
            this.panel25.CornerRadius = 5;
            resources.ApplyResources(this.panel25, "panel25");
            this.panel25.Name = "panel25";
            this.panel25.shadowBottom = 0;
            this.panel25.ShadowColor = System.Drawing.Color.Silver;
            this.panel25.shadowLeft = 0;
            this.panel25.shadowRight = 0;
            this.panel25.shadowTop = 0;
            // 
            // roundedPanel23
            // 
            this.roundedPanel23.BackColor = System.Drawing.Color.White;
            this.roundedPanel23.BorderColor = System.Drawing.Color.Silver;
            this.roundedPanel23.BorderWidth = 1;
            this.roundedPanel23.Controls.Add(this.TB_Admin_Page);
            this.roundedPanel23.CornerRadius = 5;
            resources.ApplyResources(this.roundedPanel23, "roundedPanel23");
            this.roundedPanel23.Name = "roundedPanel23";
            this.roundedPanel23.shadowBottom = 0;
            this.roundedPanel23.ShadowColor = System.Drawing.Color.White;
            this.roundedPanel23.shadowLeft = 0;
            this.roundedPanel23.shadowRight = 0;
            this.roundedPanel23.shadowTop = 0;
            // 
            // TB_Admin_Page
            // 
            this.TB_Admin_Page.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_Admin_Page, "TB_Admin_Page");
            this.TB_Admin_Page.Name = "TB_Admin_Page";
            this.TB_Admin_Page.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_Admin_Page_KeyDown);
            // 
            // roundedPanel22
            // 
            this.roundedPanel22.BackColor = System.Drawing.Color.White;
            this.roundedPanel22.BorderColor = System.Drawing.Color.Silver;
            this.roundedPanel22.BorderWidth = 1;
            this.roundedPanel22.Controls.Add(this.CB_Admin_NumPerPage);
            this.roundedPanel22.CornerRadius = 5;
            resources.ApplyResources(this.roundedPanel22, "roundedPanel22");
            this.roundedPanel22.Name = "roundedPanel22";
            this.roundedPanel22.shadowBottom = 0;
            this.roundedPanel22.ShadowColor = System.Drawing.Color.White;
            this.roundedPanel22.shadowLeft = 0;
            this.roundedPanel22.shadowRight = 0;
            this.roundedPanel22.shadowTop = 0;
            // 
            // CB_Admin_NumPerPage
            // 
            this.CB_Admin_NumPerPage.BorderColor = System.Drawing.Color.White;
            this.CB_Admin_NumPerPage.DisabledBackColor = System.Drawing.Color.LightGray;
            this.CB_Admin_NumPerPage.DisabledBorderColor = System.Drawing.Color.DarkGray;
            this.CB_Admin_NumPerPage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CB_Admin_NumPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Admin_NumPerPage.FormattingEnabled = true;
            this.CB_Admin_NumPerPage.Items.AddRange(new object[] {
            resources.GetString("CB_Admin_NumPerPage.Items"),
            resources.GetString("CB_Admin_NumPerPage.Items1"),
            resources.GetString("CB_Admin_NumPerPage.Items2"),
            resources.GetString("CB_Admin_NumPerPage.Items3")});
            resources.ApplyResources(this.CB_Admin_NumPerPage, "CB_Admin_NumPerPage");
            this.CB_Admin_NumPerPage.Name = "CB_Admin_NumPerPage";
            this.CB_Admin_NumPerPage.SelectedItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.CB_Admin_NumPerPage.SelectedItemTextColor = System.Drawing.Color.Black;
            this.CB_Admin_NumPerPage.SelectedIndexChanged += new System.EventHandler(this.CB_Admin_NumPerPage_SelectedIndexChanged);
            // 
            // LB_Admin_TotalPage
            // 
            resources.ApplyResources(this.LB_Admin_TotalPage, "LB_Admin_TotalPage");
            this.LB_Admin_TotalPage.ForeColor = System.Drawing.Color.Gray;
            this.LB_Admin_TotalPage.Name = "LB_Admin_TotalPage";
            // 
            // BT_Admin_NextPage
            // 
            this.BT_Admin_NextPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_Admin_NextPage.BackgroundImage = global::LorvoTo.Properties.Resources.arrow_right_small;
            resources.ApplyResources(this.BT_Admin_NextPage, "BT_Admin_NextPage");
            this.BT_Admin_NextPage.FlatAppearance.BorderSize = 0;
            this.BT_Admin_NextPage.Name = "BT_Admin_NextPage";
            this.BT_Admin_NextPage.UseVisualStyleBackColor = false;
            this.BT_Admin_NextPage.Click += new System.EventHandler(this.BT_Admin_NextPage_Click);
            // 
            // BT_Admin_PreviosPage
            // 
            this.BT_Admin_PreviosPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_Admin_PreviosPage.BackgroundImage = global::LorvoTo.Properties.Resources.arrow_left_small;
            resources.ApplyResources(this.BT_Admin_PreviosPage, "BT_Admin_PreviosPage");
            this.BT_Admin_PreviosPage.FlatAppearance.BorderSize = 0;
            this.BT_Admin_PreviosPage.Name = "BT_Admin_PreviosPage";
            this.BT_Admin_PreviosPage.UseVisualStyleBackColor = false;
            this.BT_Admin_PreviosPage.Click += new System.EventHandler(this.BT_Admin_PreviosPage_Click);
            // 
            // LB_Admin_ShowingRange
            // 
            resources.ApplyResources(this.LB_Admin_ShowingRange, "LB_Admin_ShowingRange");
            this.LB_Admin_ShowingRange.ForeColor = System.Drawing.Color.Gray;
            this.LB_Admin_ShowingRange.Name = "LB_Admin_ShowingRange";
            // 
            // LB_Admin_PerPage
            // 
            this.LB_Admin_PerPage.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.LB_Admin_PerPage, "LB_Admin_PerPage");
            this.LB_Admin_PerPage.Name = "LB_Admin_PerPage";
            // 
            // tabPage_User
            // 
            this.tabPage_User.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.tabPage_User.Controls.Add(this.roundedPanel19);
            resources.ApplyResources(this.tabPage_User, "tabPage_User");
            this.tabPage_User.Name = "tabPage_User";
            // 
            // roundedPanel19
            // 
            this.roundedPanel19.AllowDrop = true;
            this.roundedPanel19.BackColor = System.Drawing.Color.White;
            this.roundedPanel19.BorderColor = System.Drawing.Color.White;
            this.roundedPanel19.BorderWidth = 1;
            this.roundedPanel19.Controls.Add(this.GB_UserAccount);
            this.roundedPanel19.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel19, "roundedPanel19");
            this.roundedPanel19.Name = "roundedPanel19";
            this.roundedPanel19.shadowBottom = 10;
            this.roundedPanel19.ShadowColor = System.Drawing.Color.DimGray;
            this.roundedPanel19.shadowLeft = 5;
            this.roundedPanel19.shadowRight = 4;
            this.roundedPanel19.shadowTop = 1;
            // 
            // GB_UserAccount
            // 
            this.GB_UserAccount.BackgroundColor = System.Drawing.Color.White;
            this.GB_UserAccount.BorderColor = System.Drawing.Color.LightGray;
            this.GB_UserAccount.BorderRadius = 5;
            this.GB_UserAccount.Controls.Add(this.GB_Level);
            this.GB_UserAccount.Controls.Add(this.GB_UserName);
            this.GB_UserAccount.Controls.Add(this.BT_User_Apply);
            this.GB_UserAccount.Controls.Add(this.GB_Password);
            this.GB_UserAccount.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_UserAccount, "GB_UserAccount");
            this.GB_UserAccount.Name = "GB_UserAccount";
            this.GB_UserAccount.TabStop = false;
            // 
            // GB_Level
            // 
            this.GB_Level.BackgroundColor = System.Drawing.Color.White;
            this.GB_Level.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Level.BorderRadius = 5;
            this.GB_Level.Controls.Add(this.TB_User_Level);
            this.GB_Level.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Level, "GB_Level");
            this.GB_Level.Name = "GB_Level";
            this.GB_Level.TabStop = false;
            // 
            // TB_User_Level
            // 
            this.TB_User_Level.BackColor = System.Drawing.Color.White;
            this.TB_User_Level.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_User_Level, "TB_User_Level");
            this.TB_User_Level.Name = "TB_User_Level";
            this.TB_User_Level.ReadOnly = true;
            // 
            // GB_UserName
            // 
            this.GB_UserName.BackgroundColor = System.Drawing.Color.White;
            this.GB_UserName.BorderColor = System.Drawing.Color.LightGray;
            this.GB_UserName.BorderRadius = 5;
            this.GB_UserName.Controls.Add(this.TB_User_Name);
            this.GB_UserName.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_UserName, "GB_UserName");
            this.GB_UserName.Name = "GB_UserName";
            this.GB_UserName.TabStop = false;
            // 
            // TB_User_Name
            // 
            this.TB_User_Name.BackColor = System.Drawing.Color.White;
            this.TB_User_Name.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_User_Name, "TB_User_Name");
            this.TB_User_Name.Name = "TB_User_Name";
            this.TB_User_Name.ReadOnly = true;
            // 
            // BT_User_Apply
            // 
            this.BT_User_Apply.BackColor = System.Drawing.Color.Transparent;
            this.BT_User_Apply.BackgroundImage = global::LorvoTo.Properties.Resources.BT_Apply;
            resources.ApplyResources(this.BT_User_Apply, "BT_User_Apply");
            this.BT_User_Apply.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_User_Apply.FlatAppearance.BorderSize = 0;
            this.BT_User_Apply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_User_Apply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_User_Apply.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.BT_User_Apply.Name = "BT_User_Apply";
            this.BT_User_Apply.UseVisualStyleBackColor = false;
            this.BT_User_Apply.Click += new System.EventHandler(this.BT_User_Apply_Click);
            // 
            // GB_Password
            // 
            this.GB_Password.BackgroundColor = System.Drawing.Color.White;
            this.GB_Password.BorderColor = System.Drawing.Color.LightGray;
            this.GB_Password.BorderRadius = 5;
            this.GB_Password.Controls.Add(this.BT_PasswordShow);
            this.GB_Password.Controls.Add(this.TB_User_PSWD);
            this.GB_Password.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.GB_Password, "GB_Password");
            this.GB_Password.Name = "GB_Password";
            this.GB_Password.TabStop = false;
            // 
            // BT_PasswordShow
            // 
            this.BT_PasswordShow.BackColor = System.Drawing.Color.Transparent;
            this.BT_PasswordShow.BackgroundImage = global::LorvoTo.Properties.Resources.eye;
            resources.ApplyResources(this.BT_PasswordShow, "BT_PasswordShow");
            this.BT_PasswordShow.FlatAppearance.BorderSize = 0;
            this.BT_PasswordShow.Name = "BT_PasswordShow";
            this.BT_PasswordShow.TabStop = false;
            this.BT_PasswordShow.UseVisualStyleBackColor = false;
            this.BT_PasswordShow.Click += new System.EventHandler(this.BT_PasswordShow_Click);
            // 
            // TB_User_PSWD
            // 
            this.TB_User_PSWD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_User_PSWD, "TB_User_PSWD");
            this.TB_User_PSWD.Name = "TB_User_PSWD";
            this.TB_User_PSWD.UseSystemPasswordChar = true;
            // 
            // tabPage_About
            // 
            this.tabPage_About.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.tabPage_About.Controls.Add(this.roundedPanel18);
            this.tabPage_About.Controls.Add(this.roundedPanel17);
            this.tabPage_About.Controls.Add(this.LB_About_Copyright);
            this.tabPage_About.Controls.Add(this.panel18);
            resources.ApplyResources(this.tabPage_About, "tabPage_About");
            this.tabPage_About.Name = "tabPage_About";
            // 
            // roundedPanel18
            // 
            this.roundedPanel18.AllowDrop = true;
            this.roundedPanel18.BackColor = System.Drawing.Color.White;
            this.roundedPanel18.BorderColor = System.Drawing.Color.White;
            this.roundedPanel18.BorderWidth = 1;
            this.roundedPanel18.Controls.Add(this.panel21);
            this.roundedPanel18.Controls.Add(this.LB_About_License);
            this.roundedPanel18.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel18, "roundedPanel18");
            this.roundedPanel18.Name = "roundedPanel18";
            this.roundedPanel18.shadowBottom = 10;
            this.roundedPanel18.ShadowColor = System.Drawing.Color.DimGray;
            this.roundedPanel18.shadowLeft = 5;
            this.roundedPanel18.shadowRight = 4;
            this.roundedPanel18.shadowTop = 1;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.EP_License2);
            this.panel21.Controls.Add(this.panel22);
            this.panel21.Controls.Add(this.EP_License1);
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.Name = "panel21";
            // 
            // EP_License2
            // 
            this.EP_License2.BorderPanelDisplayText = "  Based on .NET Framework 4.7.2 under Microsoft .NET Framework License.";
            resources.ApplyResources(this.EP_License2, "EP_License2");
            this.EP_License2.Name = "EP_License2";
            this.EP_License2.PanelTextSize = 9F;
            this.EP_License2.Title = "User Backend License";
            // 
            // panel22
            // 
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.Name = "panel22";
            // 
            // EP_License1
            // 
            this.EP_License1.BorderPanelDisplayText = "  Based on .NET Framework 4.7.2 (Windows Forms) under Microsoft .NET Framework Li" +
    "cense.";
            resources.ApplyResources(this.EP_License1, "EP_License1");
            this.EP_License1.Name = "EP_License1";
            this.EP_License1.PanelTextSize = 9F;
            this.EP_License1.Title = "User Frontend License";
            // 
            // LB_About_License
            // 
            resources.ApplyResources(this.LB_About_License, "LB_About_License");
            this.LB_About_License.Name = "LB_About_License";
            // 
            // roundedPanel17
            // 
            this.roundedPanel17.AllowDrop = true;
            this.roundedPanel17.BackColor = System.Drawing.Color.White;
            this.roundedPanel17.BorderColor = System.Drawing.Color.White;
            this.roundedPanel17.BorderWidth = 1;
            this.roundedPanel17.Controls.Add(this.LB_About_Version);
            this.roundedPanel17.Controls.Add(this.LB_About_BuildDate);
            this.roundedPanel17.Controls.Add(this.lblBuildDate);
            this.roundedPanel17.Controls.Add(this.lblVersion);
            this.roundedPanel17.CornerRadius = 3;
            resources.ApplyResources(this.roundedPanel17, "roundedPanel17");
            this.roundedPanel17.Name = "roundedPanel17";
            this.roundedPanel17.shadowBottom = 10;
            this.roundedPanel17.ShadowColor = System.Drawing.Color.DimGray;
            this.roundedPanel17.shadowLeft = 5;
            this.roundedPanel17.shadowRight = 4;
            this.roundedPanel17.shadowTop = 1;
            // 
            // LB_About_Version
            // 
            resources.ApplyResources(this.LB_About_Version, "LB_About_Version");
            this.LB_About_Version.ForeColor = System.Drawing.Color.DimGray;
            this.LB_About_Version.Name = "LB_About_Version";
            // 
            // LB_About_BuildDate
            // 
            resources.ApplyResources(this.LB_About_BuildDate, "LB_About_BuildDate");
            this.LB_About_BuildDate.ForeColor = System.Drawing.Color.DimGray;
            this.LB_About_BuildDate.Name = "LB_About_BuildDate";
            // 
            // lblBuildDate
            // 
            this.lblBuildDate.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lblBuildDate, "lblBuildDate");
            this.lblBuildDate.Name = "lblBuildDate";
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // LB_About_Copyright
            // 
            this.LB_About_Copyright.BackColor = System.Drawing.Color.Transparent;
            this.LB_About_Copyright.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.LB_About_Copyright, "LB_About_Copyright");
            this.LB_About_Copyright.Name = "LB_About_Copyright";
            // 
            // panel18
            // 
            this.panel18.AllowDrop = true;
            this.panel18.BackColor = System.Drawing.Color.White;
            this.panel18.BorderColor = System.Drawing.Color.White;
            this.panel18.BorderWidth = 1;
            this.panel18.Controls.Add(this.BT_Website);
            this.panel18.Controls.Add(this.LB_About_Title);
            this.panel18.Controls.Add(this.LB_About_address);
            this.panel18.Controls.Add(this.LB_About_Phone);
            this.panel18.Controls.Add(this.LB_About_Country);
            this.panel18.Controls.Add(this.LB_About_Email);
            this.panel18.Controls.Add(this.LB_About_Town);
            this.panel18.Controls.Add(this.LB_About_Fax);
            this.panel18.CornerRadius = 3;
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            this.panel18.shadowBottom = 10;
            this.panel18.ShadowColor = System.Drawing.Color.DimGray;
            this.panel18.shadowLeft = 5;
            this.panel18.shadowRight = 4;
            this.panel18.shadowTop = 1;
            // 
            // BT_Website
            // 
            this.BT_Website.BackColor = System.Drawing.Color.Transparent;
            this.BT_Website.BackgroundImage = global::LorvoTo.Properties.Resources.BT_Website;
            resources.ApplyResources(this.BT_Website, "BT_Website");
            this.BT_Website.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BT_Website.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.BT_Website.FlatAppearance.BorderSize = 0;
            this.BT_Website.FlatAppearance.MouseDownBackColor = System.Drawing.Color.OldLace;
            this.BT_Website.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OldLace;
            this.BT_Website.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.BT_Website.Name = "BT_Website";
            this.BT_Website.UseVisualStyleBackColor = false;
            this.BT_Website.Click += new System.EventHandler(this.BT_Website_Click);
            // 
            // LB_About_Title
            // 
            resources.ApplyResources(this.LB_About_Title, "LB_About_Title");
            this.LB_About_Title.Name = "LB_About_Title";
            // 
            // LB_About_address
            // 
            resources.ApplyResources(this.LB_About_address, "LB_About_address");
            this.LB_About_address.Name = "LB_About_address";
            // 
            // LB_About_Phone
            // 
            resources.ApplyResources(this.LB_About_Phone, "LB_About_Phone");
            this.LB_About_Phone.Name = "LB_About_Phone";
            // 
            // LB_About_Country
            // 
            resources.ApplyResources(this.LB_About_Country, "LB_About_Country");
            this.LB_About_Country.Name = "LB_About_Country";
            // 
            // LB_About_Email
            // 
            resources.ApplyResources(this.LB_About_Email, "LB_About_Email");
            this.LB_About_Email.Name = "LB_About_Email";
            // 
            // LB_About_Town
            // 
            resources.ApplyResources(this.LB_About_Town, "LB_About_Town");
            this.LB_About_Town.Name = "LB_About_Town";
            // 
            // LB_About_Fax
            // 
            resources.ApplyResources(this.LB_About_Fax, "LB_About_Fax");
            this.LB_About_Fax.Name = "LB_About_Fax";
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.Controls.Add(this.TC_Main_GUI);
            this.Controls.Add(this.panelTopBar);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.CMS_Event.ResumeLayout(false);
            this.panelTopBar.ResumeLayout(false);
            this.panelTopBar.PerformLayout();
            this.CMS_Admin.ResumeLayout(false);
            this.CMS_AdminItem.ResumeLayout(false);
            this.TC_Main_GUI.ResumeLayout(false);
            this.tabPage_Status.ResumeLayout(false);
            this.roundedPanel2.ResumeLayout(false);
            this.roundedPanel2.PerformLayout();
            this.roundedPanel12.ResumeLayout(false);
            this.roundedPanel1.ResumeLayout(false);
            this.roundedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUPSModelImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_UPS_Mode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Port_Status)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Battery)).EndInit();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUPSSate)).EndInit();
            this.tabPage_Monitor.ResumeLayout(false);
            this.roundedPanel6.ResumeLayout(false);
            this.GB_Monitor_UPS_Command.ResumeLayout(false);
            this.GB_Relay_Status.ResumeLayout(false);
            this.GB_Relay_Status.PerformLayout();
            this.GB_Monitor_UPS_Alarm.ResumeLayout(false);
            this.GB_Monitor_UPS_Alarm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Hiccup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Main_OTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_OP_SCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_OP_OCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_OP_OVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_IP_UVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_IP_OVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_IP_UVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_IP_OVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_UPS_Latch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_UPS_NOK)).EndInit();
            this.GB_Monitor_Batt_Status.ResumeLayout(false);
            this.GB_Monitor_Batt_Status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LED_No_Battery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_Charge_OTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_Timeup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Temp_Sensor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Interlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_Cell_Short)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_SOH_NOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_OTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Batt_Reverse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_battery_NOK)).EndInit();
            this.GB_Monitor_Charge_Alarm.ResumeLayout(false);
            this.GB_Monitor_Charge_Alarm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_OTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_OVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_SCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_OCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_Latch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Charger_NOK)).EndInit();
            this.roundedPanel5.ResumeLayout(false);
            this.GB_Monitor_UPS_Hours.ResumeLayout(false);
            this.GB_Monitor_UPS_Hours.PerformLayout();
            this.GB_Monitor_SC_Cnt.ResumeLayout(false);
            this.GB_Monitor_SC_Cnt.PerformLayout();
            this.GB_Monitor_Peak_Count.ResumeLayout(false);
            this.GB_Monitor_Peak_Count.PerformLayout();
            this.roundedPanel4.ResumeLayout(false);
            this.GB_Monitor_Battery_Hours.ResumeLayout(false);
            this.GB_Monitor_Battery_Hours.PerformLayout();
            this.GB_Monitor_Battery_Cnt.ResumeLayout(false);
            this.GB_Monitor_Battery_Cnt.PerformLayout();
            this.GB_Monitor_Battery_Temp.ResumeLayout(false);
            this.GB_Monitor_Battery_Temp.PerformLayout();
            this.GB_Monitor_Battery_Current.ResumeLayout(false);
            this.GB_Monitor_Battery_Current.PerformLayout();
            this.GB_Monitor_Battery_Voltage.ResumeLayout(false);
            this.GB_Monitor_Battery_Voltage.PerformLayout();
            this.roundedPanel3.ResumeLayout(false);
            this.GB_Monitor_DC_Current.ResumeLayout(false);
            this.GB_Monitor_DC_Current.PerformLayout();
            this.GB_Monitor_DC_INPUT.ResumeLayout(false);
            this.GB_Monitor_DC_INPUT.PerformLayout();
            this.GB_Monitor_DC_OUTPUT.ResumeLayout(false);
            this.GB_Monitor_DC_OUTPUT.PerformLayout();
            this.tabPage_Configuration.ResumeLayout(false);
            this.roundedPanel9.ResumeLayout(false);
            this.GB_Configuration.ResumeLayout(false);
            this.GB_Configuration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Confuguration_PC_Mode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED_Confuguration_User_Mode)).EndInit();
            this.roundedPanel8.ResumeLayout(false);
            this.GB_Configuration_IPC_File.ResumeLayout(false);
            this.GB_IdleTIme.ResumeLayout(false);
            this.GB_IdleTIme.PerformLayout();
            this.GB_ShutdownTime.ResumeLayout(false);
            this.GB_ShutdownTime.PerformLayout();
            this.GB_DelayTime.ResumeLayout(false);
            this.GB_DelayTime.PerformLayout();
            this.roundedPanel7.ResumeLayout(false);
            this.GB_Configuration_Batt_Param.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.GB_BatterySelection.ResumeLayout(false);
            this.GB_BufferThreshold.ResumeLayout(false);
            this.GB_BufferThreshold.PerformLayout();
            this.GB_BufferTime.ResumeLayout(false);
            this.GB_BufferTime.PerformLayout();
            this.GB_DeepDischarge.ResumeLayout(false);
            this.GB_DeepDischarge.PerformLayout();
            this.GB_ChargingCurrent.ResumeLayout(false);
            this.GB_ChargingCurrent.PerformLayout();
            this.tabPage_EventStatus.ResumeLayout(false);
            this.roundedPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Event_Status)).EndInit();
            this.roundedPanel10.ResumeLayout(false);
            this.roundedPanel10.PerformLayout();
            this.roundedPanel21.ResumeLayout(false);
            this.roundedPanel21.PerformLayout();
            this.roundedPanel20.ResumeLayout(false);
            this.tabPage_Settings.ResumeLayout(false);
            this.roundedPanel16.ResumeLayout(false);
            this.roundedPanel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_FW_Loading)).EndInit();
            this.GB_Settings_Programming_Log.ResumeLayout(false);
            this.GB_Settings_Programming_Log.PerformLayout();
            this.roundedPanel15.ResumeLayout(false);
            this.LB_T_Settings_Temp.ResumeLayout(false);
            this.LB_T_Settings_Language.ResumeLayout(false);
            this.tabPage_Admin.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Admin)).EndInit();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.roundedPanel23.ResumeLayout(false);
            this.roundedPanel23.PerformLayout();
            this.roundedPanel22.ResumeLayout(false);
            this.tabPage_User.ResumeLayout(false);
            this.roundedPanel19.ResumeLayout(false);
            this.GB_UserAccount.ResumeLayout(false);
            this.GB_Level.ResumeLayout(false);
            this.GB_Level.PerformLayout();
            this.GB_UserName.ResumeLayout(false);
            this.GB_UserName.PerformLayout();
            this.GB_Password.ResumeLayout(false);
            this.GB_Password.PerformLayout();
            this.tabPage_About.ResumeLayout(false);
            this.tabPage_About.PerformLayout();
            this.roundedPanel18.ResumeLayout(false);
            this.roundedPanel18.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.roundedPanel17.ResumeLayout(false);
            this.roundedPanel17.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
