/*
 * Runs a firmware upload to the connected UPS over its serial port and drives the form's timers,
 * which refresh the live display, react to lost communication, retry the connection and send the
 * user back to the login form after idle time. The upload method changes controls only through
 * Invoke, while the timer handlers run on the UI thread. Both share flags such as IdleCheckEnable,
 * NonPCWarningEnable, UPS_Connected, LossPayloadCount and fwUpgrading with the rest of the form
 * and the serial read thread. When the port closes, update_Timer stops itself and starts
 * Reconnected_Timer, which gives up after six failed attempts and shows the login form. The
 * remaining handlers show tooltips, keep the window inside the screen at its current proportions,
 * and dispose components.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LorvoTo.Properties;

namespace LorvoTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sends command 55 through Communication_Send, then streams the file named in
        /// BT_FW_Browse.Text with XMODEM over the same SerialPort. Either way the UI is then put
        /// into the disconnected state. Only the success path calls DisconnectMyDevice. Every path
        /// ends with IdleCheckEnable true and fwUpgrading false.
        /// </summary>
        private void FW_Upgrade_Thread()
        {
            // With idle checks off, checkIdle_Timer cannot hide the form and open the login form
            // while the transfer is running.
            IdleCheckEnable = false;

            // Polls cycleCommEnd once per millisecond and continues only when it is true.
            // Volatile.Read makes each pass read the value written by another thread instead of a
            // cached one.
            for (; !Volatile.Read(ref cycleCommEnd); )
            {
                Thread.Sleep(1);
            }

            // Invoke blocks until the UI thread has run the lambda, so the start entries are
            // logged before the command is sent. DGV_Event_Count++ passes the current count and
            // then advances it, so each row gets its own index. The second argument is 2 for
            // ordinary events and 1 for failures and losses throughout this file.
            Invoke((MethodInvoker)(() =>
            {
                DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "Firmware File Upload Start", "-", "-");
                txbDataLog.Text += "Firmware File Upload Start" + Environment.NewLine;
                PB_FW_Loading.Image = Resources.loading;
            }));

            // If the command fails, no XMODEM transfer is tried. The early return skips the
            // disconnection sequence, so the connection UI stays as it was.
            if (!Communication_Send(55))
            {
                MessageBox.Show(message.W_XMODEM_Fail, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Invoke((MethodInvoker)(() =>
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Firmware File Transfer Fail", "-", "-");
                    txbDataLog.Text += "Firmware File Transfer Fail" + Environment.NewLine;
                }));

                IdleCheckEnable = true;
                fwUpgrading = false;
                return;
            }

            // The bool returned by SendFile alone selects the success or failure branch below. The
            // read timeout is then set to 1000 ms for later reads on the port.
            bool fwUpgradeStatus = XmodemLib.SendFile(this, BT_FW_Browse.Text, serialPort.Port);
            serialPort.Port.ReadTimeout = 1000;

            if (fwUpgradeStatus)
            {
                Invoke((MethodInvoker)(() =>
                {
                    txbDataLog.Text += "Firmware File Upload Successful" + Environment.NewLine;
                    txbDataLog.SelectionStart = txbDataLog.Text.Length;
                    txbDataLog.ScrollToCaret();
                }));

                Invoke((MethodInvoker)(() =>
                {
                    DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "Firmware File Upload Successful", "-", "-");
                    PB_FW_Loading.Image = null;
                }));
                // Progress is forced to 100 here and to 0 on the failure path.
                UpdateFWPercent(100);
                MessageBox.Show(message.FW_Upgrade_OK, strings.MG_Notification, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Puts the UI into the disconnected state: gray LED, model list editable again,
                // update_Timer stopped so its ticks stop reading the port, and UPS flags cleared.
                Invoke((MethodInvoker)(() =>
                {
                    // Relayout items
                    lblStatusMessage.ForeColor = Color.DarkGray;
                    lblStatusMessage.Text = strings.LB_Disconnect_String;
                    LED_Port_Status.Image = Resources.Gray_LED_1;

                    // For Button
                    Connect_Language_Mode = 0;
                    // The image index is the mode plus Connect_Language_Cnt. For example, if
                    // Connect_Language_Cnt were 2, mode 0 picks image 2, and mode 1, set on
                    // reconnect, picks image 3.
                    buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];
                    buttonComPortConnect.FlatAppearance.MouseOverBackColor = Color.DimGray;
                    buttonComPortConnect.FlatAppearance.MouseDownBackColor = Color.DimGray;
                    // The button stays disabled until DisconnectMyDevice reports true below, so it
                    // cannot be pressed while the port is still being closed.
                    buttonComPortConnect.Enabled = false;

                    // For ComBox
                    comboBoxModelName.Enabled = true;
                    comboBoxModelName.ForeColor = Color.Black;

                    // For Timer
                    update_Timer.Enabled = false;
                    NonPCWarningEnable = false;

                    // For UPS Mode
                    UPS_Connected = false;
                    pictureBoxUPSSate.Image = Resources._10_State_Idle;

                    // Join(500) waits at most half a second for the read thread. Because this runs
                    // inside Invoke, the UI thread is blocked for that time. If the thread is
                    // still alive afterwards, the code carries on.
                    if (serialThread != null && serialThread.IsAlive)
                    {
                        serialThread.Join(500);
                    }
                    LED_Clear();
                    UPS_Value_Clear();
                    DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "Model " + comboBoxModelName.Text + " Disconnected", "-", "-");
                }));

                // Both flags are reset before DisconnectMyDevice, so idle checking resumes even
                // while the port is being closed.
                IdleCheckEnable = true;
                fwUpgrading = false;
                
                // Only a true result re-enables the connect button. Otherwise it stays disabled.
                if(DisconnectMyDevice() == true)
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        buttonComPortConnect.Enabled = true;
                    }));
                }
                
            }
            else
            {
                // The failure branch repeats the disconnected-state layout, but it leaves the
                // connect button enabled and does not call DisconnectMyDevice.
                Invoke((MethodInvoker)(() =>
                {
                    txbDataLog.Text += "Firmware upload error." + Environment.NewLine;
                    txbDataLog.SelectionStart = txbDataLog.Text.Length;
                    txbDataLog.ScrollToCaret();
                }));

                Invoke((MethodInvoker)(() =>
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Firmware File Transfer Fail", "-", "-");
                    txbDataLog.Text += "Firmware File Transfer Fail" + Environment.NewLine;
                    PB_FW_Loading.Image = null;

                    // Relayout items
                    lblStatusMessage.ForeColor = Color.DarkGray;
                    lblStatusMessage.Text = strings.LB_Disconnect_String;
                    LED_Port_Status.Image = Resources.Gray_LED_1;

                    // For Button
                    Connect_Language_Mode = 0;
                    buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];
                    buttonComPortConnect.FlatAppearance.MouseOverBackColor = Color.DimGray;
                    buttonComPortConnect.FlatAppearance.MouseDownBackColor = Color.DimGray;

                    // For ComBox
                    comboBoxModelName.Enabled = true;
                    comboBoxModelName.ForeColor = Color.Black;

                    // For Timer
                    update_Timer.Enabled = false;
                    NonPCWarningEnable = false;

                    // For UPS Mode
                    UPS_Connected = false;
                    pictureBoxUPSSate.Image = Resources._10_State_Idle;

                    if (serialThread != null && serialThread.IsAlive)
                    {
                        serialThread.Join(500);
                    }
                    LED_Clear();
                    UPS_Value_Clear();
                    DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "Model " + comboBoxModelName.Text + " Disconnected", "-", "-");
                }));

                UpdateFWPercent(0);
                MessageBox.Show(message.FW_Upgrade_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // On the success path these repeat assignments already made; the failure path gets its
            // reset only here.
            IdleCheckEnable = true;
            fwUpgrading = false;
        }

        /// <summary>
        /// The limits 300000 and 180000 are compared in whatever unit GetIdleTime returns. Idle
        /// logout is guarded by IdleCheckEnable, and the no-PC warning by NonPCWarningEnable.
        /// </summary>
        private void checkIdle_Timer_TickHandler(Object sender, EventArgs e)
        {
            int idleTime = GetIdleTime();
            if (IdleCheckEnable && idleTime > 300000)
            {
                // The flag is cleared before the modal message box because a Forms timer keeps
                // ticking while the box is open. Without this, later ticks would pass the check
                // again and open more boxes and login forms.
                IdleCheckEnable = false;
                MessageBox.Show(this, message.Idle_Switch_Msg, strings.MG_Notification, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Each open dialog is closed and its field set to null, so later checks treat it
                // as absent.
                if (editForm != null && !editForm.IsDisposed && editForm.Visible)
                {
                    editForm.Close();
                    editForm = null;
                }
                if (recheckForm != null && !recheckForm.IsDisposed && recheckForm.Visible)
                {
                    recheckForm.Close();
                    recheckForm = null;
                }
                if (pswdChangeForm != null && !pswdChangeForm.IsDisposed && pswdChangeForm.Visible)
                {
                    pswdChangeForm.Close();
                    pswdChangeForm = null;
                }

                // Dismisses any other message boxes still open before the form is hidden.
                MessageBoxHelper.CloseAllMessageBoxes();

                // The main form is hidden, not closed, and passed to LoginForm with
                // isTimeoutToLogin set to true.
                this.Hide();
                isTimeoutToLogin = true;
                LoginForm loginForm = new LoginForm(this, isTimeoutToLogin);
                loginForm.Show();
            }

            // Tests bit 1 of PC_User_Mode. For example, 6 (binary 110) gives 6 >> 1 = 3, and 3 & 1
            // = 1, so the warning can fire; 5 (binary 101) gives 2 & 1 = 0, so it cannot. Clearing
            // NonPCWarningEnable makes the warning appear once, until a reconnect sets the flag
            // again.
            if (NonPCWarningEnable && ((S_Parameter.PC_User_Mode >> 1) & 0x01) == 0x01 &&  idleTime > 180000)
            {
                NonPCWarningEnable = false;
                MessageBox.Show(this, message.NoPC_Warning, strings.MG_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Has the standard event-handler signature, so any subscribed input event stamps the
        /// current time as the latest activity.
        /// </summary>
        private void ResetIdleTimer(object sender, EventArgs e)
        {
            lastActivityTime = DateTime.Now; // 更新最後活動時間
        }

        /// <summary>
        /// Each tick makes one ConnectMyDevice attempt. On success it restores the connected UI and
        /// starts a new read thread. Failures are counted, and the sixth failed tick in a row gives
        /// up: counts go 1, 2, and so on up to 6, then the reset below runs.
        /// </summary>
        private void Reconnected_Timer_TickHandler(Object sender, EventArgs e)
        {
            reconnectedCount++;
            if (ConnectMyDevice() == true)
            {
                // Opened port
                Connect_Language_Mode = 1;
                buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];
                buttonComPortConnect.FlatAppearance.MouseOverBackColor = Color.OldLace;
                buttonComPortConnect.FlatAppearance.MouseDownBackColor = Color.OldLace;
                lblStatusMessage.ForeColor = Color.FromArgb(41, 202, 74);
                lblStatusMessage.Text = strings.LB_Connected_String;
                LED_Port_Status.Image = Resources.Green_LED_1;

                comboBoxModelName.Enabled = false;
                comboBoxModelName.ForeColor = Color.Gray;

                update_Timer.Enabled = true;
                NonPCWarningEnable = true;
                lastActivityTime = DateTime.Now; // 更新最後活動時間

                // The retry timer is stopped before the read thread starts, so no further
                // connection attempts overlap the new session.
                Reconnected_Timer.Enabled = false;
                UPS_Connected = true;
                DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "Model " + comboBoxModelName.Text + " Reconnected", "-", "-");

                // Enable Communication Master Thread
                serialThread = new Thread(Communication_Cycle_Read);
                serialThread.IsBackground = true;
                serialThread.Start();

                // Resetting the counter lets the next loss start again from zero attempts.
                reconnectedCount = 0;
            }
            else
            {
                if (reconnectedCount >= 6)
                {
                    // Gives up: restores the disconnected layout and stops this timer.
                    // update_Timer was already stopped by the handler that started this one.
                    Connect_Language_Mode = 0;
                    buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];
                    buttonComPortConnect.FlatAppearance.MouseOverBackColor = Color.DimGray;
                    buttonComPortConnect.FlatAppearance.MouseDownBackColor = Color.DimGray;
                    comboBoxModelName.Enabled = true;
                    comboBoxModelName.ForeColor = Color.Black;

                    Reconnected_Timer.Enabled = false;
                    reconnectedCount = 0;

                    lblStatusMessage.ForeColor = Color.DarkGray;
                    lblStatusMessage.Text = strings.LB_Disconnect_String;
                    LED_Port_Status.Image = Resources.Gray_LED_1;
                    pictureBoxUPSSate.Image = Resources._10_State_Idle;

                    LED_Clear();
                    UPS_Value_Clear();
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Model " + comboBoxModelName.Text + " Disconnected", "-", "-");

                    // The loss message is shown before the form goes back to login. Disabling idle
                    // checks afterwards keeps the idle handler from opening a second login form.
                    MessageBox.Show(message.Loss_Connect, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    IdleCheckEnable = false;

                    if (editForm != null && !editForm.IsDisposed && editForm.Visible)
                    {
                        editForm.Close();
                        editForm = null;
                    }
                    if (recheckForm != null && !recheckForm.IsDisposed && recheckForm.Visible)
                    {
                        recheckForm.Close();
                        recheckForm = null;
                    }
                    if (pswdChangeForm != null && !pswdChangeForm.IsDisposed && pswdChangeForm.Visible)
                    {
                        pswdChangeForm.Close();
                        pswdChangeForm = null;
                    }

                    MessageBoxHelper.CloseAllMessageBoxes();

                    this.Hide();
                    isTimeoutToLogin = true;
                    LoginForm loginForm = new LoginForm(this, isTimeoutToLogin);
                    loginForm.Show();
                }
            }
        }

        /// <summary>
        /// While the port is open and not in bootloader mode, each tick refreshes the LEDs, values
        /// and events, then picks the flow colors and the state animation. It then checks
        /// LossPayloadCount for communication loss. A closed port hands control to
        /// Reconnected_Timer.
        /// </summary>
        private void update_Timer_TickHandler(Object sender, EventArgs e)
        {
            try
            {
                if(serialPort.IsOpen == true)
                {
                    if (UPS_Bootloader_Mode == false)
                    {
                        LED_Update();
                        UPS_Value_Update();
                        Event_Update();

                        // When UPS_NOK is 1, every flow label is grayed and the idle image is
                        // shown, and the animation counters do not advance.
                        if (A_UPS.UPS_NOK == 1)
                        {
                            pictureBoxUPSSate.Image = Resources._10_State_Idle;
                            LB_Status_Vin.InnerColor = Color.DarkGray;
                            LB_Status_Icharge.InnerColor = Color.DarkGray;
                            LB_Status_Vbat.InnerColor = Color.DarkGray;
                            LB_Status_Vout.InnerColor = Color.DarkGray;
                            LB_Status_Iout.InnerColor = Color.DarkGray;
                            LB_Flow_ONOFF.Text = strings.LB_Flow_ONOFF_OFF;
                            LB_Flow_ONOFF.BackColor = Color.FromArgb(160, 161, 164);
                        }
                        else
                        {
                            // UPS_Mode 0 means nominal mode, not buffer mode, with the charger on.
                            // Mode 1 is the same with the charger off. Mode 2 means not nominal,
                            // buffer mode, with the charger off. Any other combination keeps the
                            // UPS_Mode and colors from the previous tick.
                            if (M_UPS.Norminal_Mode == 1)
                            {
                                if (M_UPS.Buffer_Mode == 0)
                                {
                                    if (A_Charge.Charger_ON == 1)
                                    {
                                        UPS_Mode = 0;
                                        LB_Status_Vin.InnerColor = Color.FromArgb(242, 147, 51);
                                        LB_Status_Icharge.InnerColor = Color.FromArgb(242, 147, 51);
                                        LB_Status_Vbat.InnerColor = Color.DarkGray;
                                        LB_Status_Vout.InnerColor = Color.FromArgb(41, 202, 74);
                                        LB_Status_Iout.InnerColor = Color.FromArgb(41, 202, 74);
                                        LB_Flow_ONOFF.Text = strings.LB_Flow_ONOFF_ON;
                                        LB_Flow_ONOFF.BackColor = Color.FromArgb(242, 147, 51);
                                    }
                                    else
                                    {
                                        UPS_Mode = 1;
                                        LB_Status_Vin.InnerColor = Color.FromArgb(242, 147, 51);
                                        LB_Status_Icharge.InnerColor = Color.DarkGray;
                                        LB_Status_Vbat.InnerColor = Color.DarkGray;
                                        LB_Status_Vout.InnerColor = Color.FromArgb(41, 202, 74);
                                        LB_Status_Iout.InnerColor = Color.FromArgb(41, 202, 74);
                                        LB_Flow_ONOFF.Text = strings.LB_Flow_ONOFF_OFF;
                                        LB_Flow_ONOFF.BackColor = Color.FromArgb(160, 161, 164);
                                    }
                                }
                            }
                            else
                            {
                                if (M_UPS.Buffer_Mode == 1 && A_Charge.Charger_ON == 0)
                                {
                                    UPS_Mode = 2;
                                    LB_Status_Vin.InnerColor = Color.DarkGray;
                                    LB_Status_Icharge.InnerColor = Color.DarkGray;
                                    LB_Status_Vbat.InnerColor = Color.FromArgb(242, 147, 51);
                                    LB_Status_Vout.InnerColor = Color.FromArgb(41, 202, 74);
                                    LB_Status_Iout.InnerColor = Color.FromArgb(41, 202, 74);
                                    LB_Flow_ONOFF.Text = strings.LB_Flow_ONOFF_OFF;
                                    LB_Flow_ONOFF.BackColor = Color.FromArgb(160, 161, 164);
                                }
                            }

                            // UPS_Status_Image is indexed by mode and animation frame, for example
                            // [2, 1] for the second frame of mode 2.
                            pictureBoxUPSSate.Image = UPS_Status_Image[UPS_Mode, currentImageIndex];
                            // The post-increment compares the old value, so the reset happens when
                            // the old value is 5, which is every sixth tick (0 to 5).
                            // currentImageIndex then cycles 0, 1, 2, 0, and led_Batt_Blink_Signal
                            // is XOR-toggled at the same rate.
                            if (refreshImageCount++ >= 5)
                            {
                                refreshImageCount = 0;
                                currentImageIndex = (currentImageIndex + 1) % 3;
                                led_Batt_Blink_Signal ^= 1;
                            }
                        }
                        // Invalidate forces each label to repaint, so InnerColor changes show on
                        // this tick in both branches.
                        LB_Status_Vin.Invalidate();
                        LB_Status_Icharge.Invalidate();
                        LB_Status_Vbat.Invalidate();
                        LB_Status_Vout.Invalidate();
                        LB_Status_Iout.Invalidate();

                    }

                    // The count is checked even in bootloader mode. At 10 or more the session is
                    // torn down and the form returns to login. From 1 to 9 the status turns
                    // orange. At 0 after an orange status, the connected state is restored.
                    if (LossPayloadCount >= 10)
                    {
                        LossPayloadCount = 0;
                        Connect_Language_Mode = 0;
                        buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];
                        buttonComPortConnect.FlatAppearance.MouseOverBackColor = Color.DimGray;
                        buttonComPortConnect.FlatAppearance.MouseDownBackColor = Color.DimGray;
                        lblStatusMessage.ForeColor = Color.DarkGray;
                        lblStatusMessage.Text = strings.LB_Disconnect_String;
                        LED_Port_Status.Image = Resources.Gray_LED_1;

                        update_Timer.Enabled = false;
                        NonPCWarningEnable = false;

                        UPS_Connected = false;
                        comboBoxModelName.Enabled = true;
                        comboBoxModelName.ForeColor = Color.Black;
                        pictureBoxUPSSate.Image = Resources._10_State_Idle;

                        if (serialThread != null && serialThread.IsAlive)
                        {
                            serialThread.Join(500);
                        }
                        LED_Clear();
                        UPS_Value_Clear();
                        DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Model " + comboBoxModelName.Text + " Disconnected", "-", "-");

                        MessageBox.Show(message.Loss_Connect, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        IdleCheckEnable = false;

                        if (editForm != null && !editForm.IsDisposed && editForm.Visible)
                        {
                            editForm.Close();
                            editForm = null;
                        }
                        if (recheckForm != null && !recheckForm.IsDisposed && recheckForm.Visible)
                        {
                            recheckForm.Close();
                            recheckForm = null;
                        }
                        if (pswdChangeForm != null && !pswdChangeForm.IsDisposed && pswdChangeForm.Visible)
                        {
                            pswdChangeForm.Close();
                            pswdChangeForm = null;
                        }

                        MessageBoxHelper.CloseAllMessageBoxes();

                        this.Hide();
                        isTimeoutToLogin = true;
                        LoginForm loginForm = new LoginForm(this, isTimeoutToLogin);
                        loginForm.Show();
                    }
                    else if (LossPayloadCount > 0)
                    {
                        // firstLossFlag limits the "Communication Loss" row to one entry; this
                        // code clears the flag but never sets it back to 1.
                        if (firstLossFlag == 1)
                        {
                            firstLossFlag = 0;
                            DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Communication Loss", "-", "-");
                        }

                        lblStatusMessage.ForeColor = Color.Orange;
                        lblStatusMessage.Text = strings.LB_Reconnected_String;
                        LED_Port_Status.Image = Resources.Orange_LED_1;
                    }
                    else if (lblStatusMessage.ForeColor == Color.Orange)
                    {
                        DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "Model " + comboBoxModelName.Text + " Reconnected", "-", "-");
                        lblStatusMessage.ForeColor = Color.FromArgb(41, 202, 74);
                        lblStatusMessage.Text = strings.LB_Connected_String;
                        LED_Port_Status.Image = Resources.Green_LED_1;

                        LossPayloadCount = 0;
                    }
                }
                else
                {
                    // With the port closed, the status goes orange, update_Timer stops, and
                    // Reconnected_Timer takes over. LossPayloadCount is reset so a restored
                    // session starts counting from zero.
                    if (firstLossFlag == 1)
                    {
                        firstLossFlag = 0;
                        DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Communication Loss", "-", "-");
                    }

                    lblStatusMessage.ForeColor = Color.Orange;
                    lblStatusMessage.Text = strings.LB_Reconnected_String;
                    LED_Port_Status.Image = Resources.Orange_LED_1;

                    update_Timer.Enabled = false;
                    NonPCWarningEnable = false;
                    Reconnected_Timer.Enabled = true;

                    UPS_Connected = false;
                    if (serialThread != null && serialThread.IsAlive)
                    {
                        serialThread.Join(500);
                    }

                    LossPayloadCount = 0;
                }
            }
            catch (Exception ex)
            {
                // The exception is written to the console and rethrown, so it still reaches the
                // timer's caller.
                System.Console.Write(ex);
                throw;
            }
        }

        /// <summary>
        /// The warning appears only when the text matches one of these two strings exactly,
        /// including the trailing space. Any other selection shows nothing.
        /// </summary>
        private void CB_Battery_Selection_MouseEnter(object sender, EventArgs e)
        {
            string batteryName = CB_Battery_Selection.Text;
            if (!(batteryName == "Customized Batteries 26AH "))
            {
                if (batteryName == "Customized Batteries 38AH ")
                {
                    customToolTipDownRow1.ShowToolTip(CB_Battery_Selection, "Warning : SOC & SOH may not be accurate if not Dura Eco battery.");
                }
            }
            else
            {
                customToolTipDownRow1.ShowToolTip(CB_Battery_Selection, "Warning : SOC & SOH may not be accurate if not Dura Eco battery.");
            }
        }
        private void CB_Battery_Selection_MouseLeave(object sender, EventArgs e)
        {
            customToolTipDownRow1.HideToolTip();
        }

        private void BT_IPCInfo_MouseEnter(object sender, EventArgs e)
        {
            // The picture tooltip receives the width of TC_Main_GUI.
            customToolTipPic1.ShowToolTip(BT_IPCInfo, Resources.IPC_Show, TC_Main_GUI.Width);
        }

        private void BT_IPCInfo_MouseLeave(object sender, EventArgs e)
        {
            customToolTipPic1.HideToolTip();
        }

        private void BT_RelayInfo_MouseEnter(object sender, EventArgs e)
        {
            customToolTipDownRow2.ShowToolTip(BT_RelayInfo, message.Pop_Relay_Status);
        }
        private void BT_RelayInfo_MouseLeave(object sender, EventArgs e)
        {
            customToolTipDownRow2.HideToolTip();
        }

        /// <summary>
        /// Sizes the window to 85% of the working-area height at its current aspect ratio, and
        /// shrinks it while too wide. For example, on a 1920x1040 area with a 1200x800 form, height
        /// 884 and ratio 1.5 give 1326x884. On a 1280-wide area, 1326 is too wide, so the height
        /// becomes 795 and the width 1192.
        /// </summary>
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            // 取得主螢幕工作區大小
            Size screenSize = Screen.FromControl(this).WorkingArea.Size;
            int maxHeight = (int)(screenSize.Height * 0.85); // 起始高度為 85% 螢幕高度

            // 保持視窗目前比例
            int desiredWidth = (int)(maxHeight * ((float)Size.Width / Size.Height));

            // 調整直到比例以適應螢幕寬度
            while (desiredWidth > screenSize.Width)
            {
                // Each pass cuts the height to 90% and truncates it, so the width drops too and
                // the loop ends once it fits.
                maxHeight = (int)(maxHeight * 0.9); // 每次縮小高度 10%
                desiredWidth = (int)(maxHeight * ((float)Size.Width / Size.Height));
            }

            // 如果尺寸需要調整，避免觸發不必要的事件
            if (Size.Width != desiredWidth || Size.Height != maxHeight)
            {
                Size = new Size(desiredWidth, maxHeight);
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // BeginInvoke queues the resize until after the Shown handler returns, so sizing runs
            // on a fully displayed form. MainForm_Resize then runs after ResizeEnd has set the
            // final size.
            this.BeginInvoke(new Action(() =>
            {
                // 透過調用 ResizeEnd 保持一致性
                MainForm_ResizeEnd(this, EventArgs.Empty);
                MainForm_Resize(this, EventArgs.Empty);
            }));
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true; the base class is always
            // called.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
