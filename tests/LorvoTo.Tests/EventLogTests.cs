using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace LorvoTo.Tests
{
    /// <summary>
    /// The Event Status grid and the event-log workbook (Log/EventLog.xlsx in a folder of each
    /// test's own), from the program's start on.
    /// </summary>
    [Collection("user.json")]
    public class EventLogTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, and the "N" format gives 32 hex digits without
        /// hyphens, so no two tests share a folder. Nothing creates the folder here; WriteLog or
        /// the program does.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "eventlog-" + Guid.NewGuid().ToString("N"));
        string LogFolder => Path.Combine(dir, "Log");
        string Workbook => Path.Combine(LogFolder, "EventLog.xlsx");

        public void Dispose()
        {
            // The recursive delete also removes files saved beside the log, such as saved.xlsx
            // from the export tests.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The rows after the header: Index, Time, Event, Value, Unit, Status.
        /// </summary>
        static string[][] Rows(string workbook)
        {
            // RowsUsed leaves out empty rows and Skip(1) drops the header. Each row becomes six
            // strings through GetString, so a numeric status 1 comes back as "1". A sheet holding
            // only its header gives an empty array.
            using (var wb = new XLWorkbook(workbook))
                return wb.Worksheet("EventLog").RowsUsed().Skip(1).Select(r => Enumerable.Range(1, 6).Select(c => r.Cell(c).GetString()).ToArray()).ToArray();
        }

        /// <summary>
        /// A workbook as the program leaves it, with events "Event 1" … "Event n", status i % 3.
        /// </summary>
        void WriteLog(int n)
        {
            // CreateDirectory makes both the test folder and Log in one call.
            Directory.CreateDirectory(LogFolder);
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add("EventLog");
                string[] header = { "Index", "Time", "Event", "Value", "Unit", "Status" };
                // The header goes in row 1, in the column order that Rows returns.
                for (int c = 0; c < 6; c++) ws.Cell(1, c + 1).Value = header[c];
                for (int i = 1; i <= n; i++)
                {
                    ws.Cell(i + 1, 1).Value = i;
                    // The time text ends with i % 60 as two digits followed by "0". For example, i
                    // = 3 gives "01.02.26 10:00:030", as the export test expects.
                    ws.Cell(i + 1, 2).Value = "01.02.26 10:00:" + (i % 60).ToString("00") + "0";
                    ws.Cell(i + 1, 3).Value = "Event " + i;
                    ws.Cell(i + 1, 4).Value = "-";
                    ws.Cell(i + 1, 5).Value = "-";
                    // The status is stored as a number: i = 1 gives 1, i = 2 gives 2 and i = 3
                    // gives 0. The export test expects these to read "Warning", "Info" and "OK".
                    ws.Cell(i + 1, 6).Value = i % 3;
                }
                wb.SaveAs(Workbook);
            }
        }

        /// <summary>
        /// Both ends are included: Events(21, 23) gives "Event 21", "Event 22" and "Event 23",
        /// because the count is to - from + 1.
        /// </summary>
        static string[] Events(int from, int to) => Enumerable.Range(from, to - from + 1).Select(i => "Event " + i).ToArray();

        // What a click on the header of the grid's last column does.
        static void OpenGridMenu(MainWindow w)
        {
            var grid = w.Get<DataGridView>("DGV_Event_Status");
            // Row index -1 is the header row and column 5 is the sixth column, Status.
            var click = new DataGridViewCellMouseEventArgs(5, -1, 10, 10, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            // OnColumnHeaderMouseClick is protected, so it is invoked by reflection on the
            // instance, which raises ColumnHeaderMouseClick as a real click would.
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { click });
            // Checking that the menu is visible first means a later item click fails here rather
            // than silently doing nothing.
            Assert.True(w.Get<ContextMenuStrip>("CMS_Event").Visible);
        }

        static void ClickMenu(MainWindow w, string item)
        {
            w.Get<ToolStripMenuItem>(item).PerformClick();
        }

        [Fact]
        public void ConnectAlarmsConfigurationAndDisconnectGoToGridAndWorkbook()
        {
            using var ups = new StandInUps();
            // Level 0 is the administrator here; MenuIsForAdministratorOnly uses 1 and expects the
            // admin-only warning.
            using var w = new MainWindow(0, LogFolder);

            w.Connect(ups.Port);
            ups.Command("set UPS_NOK");
            // The alarm reaches the grid through polling, so the test waits for it instead of
            // checking at once.
            MainWindow.Until(() => w.GridEvents.Contains("UPS Failure"), "the alarm logged");
            ups.Command("clear UPS_NOK");
            MainWindow.Until(() => w.GridEvents.Contains("UPS Failure Cleared"), "the cleared alarm logged");
            w.OpenTab("tabPage_Configuration");
            w.Disconnect();

            var expected = new[] { "Model DRU-5A Reconnected", "Change to Normal Mode", "UPS Failure", "UPS Failure Cleared", "Configuration Read Success", "Model DRU-5A Disconnected" };
            var shown = w.GridEvents;
            // Where keeps only the expected names, in grid order. Other events in between do not
            // matter, but a different order or a repeated name fails.
            Assert.Equal(expected, shown.Where(expected.Contains));
            var rows = Rows(Workbook);
            // Column index 2 is Event. The workbook must hold exactly the grid's events, in the
            // same order.
            Assert.Equal(shown, rows.Select(r => r[2]));
            // The Index column counts from 1 with no gaps; six rows, for example, must read "1" to
            // "6".
            Assert.Equal(Enumerable.Range(1, rows.Length).Select(i => i.ToString()), rows.Select(r => r[0]));
            // Status is written as a number: 1 for the alarm, 0 for the cleared alarm and 2 for
            // the disconnect.
            Assert.Equal("1", rows.First(r => r[2] == "UPS Failure")[5]);
            Assert.Equal("0", rows.First(r => r[2] == "UPS Failure Cleared")[5]);
            Assert.Equal("2", rows.First(r => r[2] == "Model DRU-5A Disconnected")[5]);
        }

        [Fact]
        public void GridShowsWorkbookRowsAgainAfterRestart()
        {
            string[] events, times;
            // The first window is disposed when this block ends, so the second window can only
            // learn these rows from the workbook.
            using (var ups = new StandInUps())
            using (var before = new MainWindow(0, LogFolder))
            {
                before.Connect(ups.Port);
                before.Disconnect();
                events = before.GridEvents;
                // ToArray copies the private time list before the window that owns it is disposed.
                times = before.Get<List<string>>("DGV_List_Time").ToArray();
            }

            using var w = new MainWindow(0, LogFolder);

            Assert.Equal(events, w.GridEvents);
            Assert.Equal(times, w.Get<List<string>>("DGV_List_Time"));
            // A short log fits on one page, so the label reads "Showing 1 - n of n items".
            Assert.Equal($"Showing 1 - {events.Length} of {events.Length} items", w.Text("LB_DGV_ShowingRange"));
        }

        [Fact]
        public void PagingNextPreviousTypedPageAndRowsPerPage()
        {
            // With 10 rows per page, 23 rows make three pages holding 10, 10 and 3 rows.
            WriteLog(23);
            using var w = new MainWindow(0, LogFolder);
            w.OpenTab("tabPage_EventStatus");
            Assert.Equal(Events(1, 10), w.GridEvents);
            Assert.Equal(new[] { "Showing 1 - 10 of 23 items", "of 3" }, new[] { w.Text("LB_DGV_ShowingRange"), w.Text("LB_TotalPage") });

            w.Click("BT_NextPage");
            Assert.Equal(Events(11, 20), w.GridEvents);
            w.Click("BT_NextPage");
            // The first Next reaches page 3. This second Next finds no later page, so 21 - 23
            // stays shown.
            w.Click("BT_NextPage");
            Assert.Equal(Events(21, 23), w.GridEvents);
            Assert.Equal("Showing 21 - 23 of 23 items", w.Text("LB_DGV_ShowingRange"));
            w.Click("BT_PreviosPage");
            Assert.Equal(Events(11, 20), w.GridEvents);

            w.Type("TB_Page", "3");
            // Typing alone does not change the page; the handler applies it when it receives
            // Return.
            w.Call("TB_Page_KeyDown", w.Get<TextBox>("TB_Page"), new KeyEventArgs(Keys.Return));
            Assert.Equal(Events(21, 23), w.GridEvents);

            w.Get<ComboBox>("CB_NumPerPage").SelectedItem = "25";
            // With 25 per page, all 23 rows fit on one page, and the page box returns to 1.
            Assert.Equal(Events(1, 23), w.GridEvents);
            Assert.Equal(new[] { "1", "of 1" }, new[] { w.Text("TB_Page"), w.Text("LB_TotalPage") });
        }

        [Fact]
        public void MenuExportsWholeLogToWorkbookTheUserNames()
        {
            WriteLog(12);
            using var w = new MainWindow(0, LogFolder);
            w.OpenTab("tabPage_EventStatus");
            // Modals answers the save dialog with this path.
            w.Modals.FileName = Path.Combine(dir, "saved.xlsx");

            OpenGridMenu(w);
            ClickMenu(w, "CMS_Event_Log");

            Assert.Equal(new[] { w.Message.Save_OK }, w.Modals.Messages);
            var rows = Rows(w.Modals.FileName);
            Assert.Equal(Events(1, 12), rows.Select(r => r[2]));
            // Index, time and text are copied as they are, while the numeric status 0 is written
            // out as "OK".
            Assert.Equal(new[] { "3", "01.02.26 10:00:030", "Event 3", "-", "-", "OK" }, rows[2]);
            Assert.Equal(new[] { "Warning", "Info" }, new[] { rows[0][5], rows[1][5] });
        }

        [Fact]
        public void MenuCleansLog()
        {
            WriteLog(12);
            using var w = new MainWindow(0, LogFolder);
            w.OpenTab("tabPage_EventStatus");

            OpenGridMenu(w);
            ClickMenu(w, "CMS_Event_Clean");

            Assert.Empty(w.GridEvents);
            // Cleaning empties the workbook as well as the grid, leaving only the header, so Rows
            // returns nothing.
            Assert.Empty(Rows(Workbook));
        }

        [Theory]
        [InlineData("CMS_Event_Log")]
        [InlineData("CMS_Event_Clean")]
        public void MenuIsForAdministratorOnly(string item)
        {
            WriteLog(12);
            using var w = new MainWindow(1, LogFolder);
            w.OpenTab("tabPage_EventStatus");
            w.Modals.FileName = Path.Combine(dir, "saved.xlsx");

            OpenGridMenu(w);
            ClickMenu(w, item);

            Assert.Equal(new[] { w.Message.Admin_Only_Warning }, w.Modals.Messages);
            // Neither action opens a file dialog for a non-administrator.
            Assert.Equal(0, w.Modals.FileDialogs);
            // The grid still shows its first page and the workbook still has 12 rows, so neither
            // action changed anything.
            Assert.Equal(Events(1, 10), w.GridEvents);
            Assert.Equal(12, Rows(Workbook).Length);
        }
    }
}
