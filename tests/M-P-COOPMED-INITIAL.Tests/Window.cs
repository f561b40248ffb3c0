/*
 * SqlServerFixture builds the SqlServer project under stubs and launches it on a free loopback
 * port, loading the schema script and then the test data. It waits for the server's first output
 * line and exposes a connection string for the test collection. Window points MainForm's static
 * connection at that server and shows a new form. A 50 ms timer answers any message box from a
 * queue of button texts and records each box's text. Helpers find buttons by text, editors by
 * their labels and grids by name, and feed keyboard edits or real mouse double-clicks, pumping
 * messages after each step.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace M_P_COOPMED_INITIAL.Tests
{
    /// <summary>测试自己启动的 SQL Server 替身，装入 COOPMED.sql 与测试数据</summary>
    public sealed class SqlServerFixture : IDisposable
    {
        private readonly Process server;

        public SqlServerFixture()
        {
            // The test binaries sit in tests/<project>/bin/Debug/<framework>/, so five levels up
            // is the repository root.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            string project = Path.Combine(root, "stubs/SqlServer");
            // Building and waiting first makes sure the DLL exists at the fixed bin/Debug/net10.0
            // path launched below.
            Process.Start(new ProcessStartInfo("dotnet", "build -v q \"" + project + "\"") { UseShellExecute = false }).WaitForExit();
            // Binding to port 0 lets the OS pick an unused port. The listener is stopped again so
            // the server process can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = Process.Start(new ProcessStartInfo("dotnet", string.Join(" ", "\"" + project + "/bin/Debug/net10.0/SqlServer.dll\"", port,
                "\"" + root + "/src/M-P-COOPMED-INITIAL/Database/COOPMED.sql\"", "\"" + root + "/tests/M-P-COOPMED-INITIAL.Tests/TestData.sql\""))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // This blocks until the server prints its first line, which is taken as readiness. If
            // the process exits first, ReadLine returns null and the fixture fails.
            Assert.NotNull(server.StandardOutput.ReadLine());
            ConnectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=COOPMED;User ID=coopmed;Password=coopmed";
        }

        public string ConnectionString { get; }

        public void Dispose()
        {
            // This runs once after every test in the collection, so database changes made by one
            // test remain visible to the later ones.
            server.Kill();
        }
    }

    /// <summary>
    /// Every test class marked [Collection("COOPMED")] shares the single SqlServerFixture instance
    /// created for this definition.
    /// </summary>
    [CollectionDefinition("COOPMED")]
    public class CoopmedCollection : ICollectionFixture<SqlServerFixture>
    {
    }

    /// <summary>像用户一样使用主窗体：按按钮、填工具栏、编辑表格，并依次回答弹出的消息框</summary>
    public sealed class Window
    {
        private readonly Queue<string> answers = new Queue<string>();

        /// <summary>如 Program 所做：打开 MainForm.con，再显示主窗体</summary>
        public Window(SqlServerFixture server)
        {
            // 关掉失败的测试留下的窗体，免得它的计时器替本窗体回答消息框
            Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Dispose());
            // MainForm.con is static, so it must be set and opened before the form is constructed.
            // Each Window replaces it.
            MainForm.con = new SqlConnection(server.ConnectionString);
            MainForm.con.Open();
            Form = new MainForm();
            // A WinForms timer ticks on the UI thread even while a modal message box runs its own
            // loop. That lets AnswerMessageBoxes close boxes that a blocked PerformClick is
            // waiting on.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate { AnswerMessageBoxes(); };
            timer.Start();
            Form.Disposed += delegate { timer.Dispose(); };
            Form.Show();
            // Pumping once lets Load and the first paint run before the test touches any controls.
            Application.DoEvents();
        }

        public MainForm Form { get; }

        /// <summary>出现过的消息框的文字，按出现顺序</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>接下来的消息框依次按这些按钮（Yes、No、Cancel），其余按 OK</summary>
        public void Answer(params string[] buttons)
        {
            Array.ForEach(buttons, answers.Enqueue);
        }

        public Button Button(string text)
        {
            // Matching is on the exact text, including the & mnemonic. Single throws if no button
            // or more than one button matches.
            return All(Form).OfType<Button>().Single(b => b.Text == text);
        }

        public void Click(string text)
        {
            Button(text).PerformClick();
            Application.DoEvents();
        }

        /// <summary>工具栏上紧跟在标签之后的编辑框</summary>
        public Control Field(string label)
        {
            Control caption = All(Form).OfType<Label>().Single(l => l.Text.Trim() == label);
            // This relies on child order: the editor must be the very next control after its label
            // in the same parent.
            return caption.Parent.Controls[caption.Parent.Controls.GetChildIndex(caption) + 1];
        }

        public DataGridView Grid(string name)
        {
            // Controls[0] is the DataGridView that the GridControl stub adds to itself in its
            // constructor.
            return (DataGridView)Form.Controls.Find(name, true)[0].Controls[0];
        }

        /// <summary>主表格某列的显示值，每行一个</summary>
        public string[] Column(string column)
        {
            // Convert.ToString turns DBNull into "", which is why empty cells compare equal to "".
            return Grid("grd_info").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        /// <summary>在医疗证号为 medNo 的行里输入初始余额并确认</summary>
        public void EnterInitialBalance(string medNo, string value)
        {
            DataGridView grid = Grid("grd_info");
            // An unknown medNo gives index -1, and Rows[-1] throws.
            grid.CurrentCell = grid.Rows[Array.IndexOf(Column("医疗证号"), medNo)].Cells["初始余额"];
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            // EndEdit commits through the cell's ParseFormattedValue, so an empty value is stored
            // as DBNull.
            grid.EndEdit();
            Application.DoEvents();
        }

        /// <summary>用真实的鼠标（xdotool）在控件的某点双击</summary>
        public void DoubleClick(Control control, Point point)
        {
            Point screen = control.PointToScreen(point);
            // xdotool moves the pointer to screen coordinates and clicks button 1 twice, 80 ms
            // apart, so the grid receives genuine mouse input.
            Process xdotool = Process.Start("xdotool", "mousemove " + screen.X + " " + screen.Y + " click --repeat 2 --delay 80 1");
            Stopwatch time = Stopwatch.StartNew();
            // The loop keeps pumping until xdotool has exited and at least a second has passed, so
            // the queued clicks and the resulting DoubleClick get handled.
            while (!xdotool.HasExited || time.ElapsedMilliseconds < 1000)
            {
                Application.DoEvents();
            }
        }

        private void AnswerMessageBoxes()
        {
            // Message boxes are recognised by the runtime type name, and their text is read from a
            // private field by reflection, so this depends on the WinForms implementation having
            // both. ToList takes a snapshot because clicking a button closes the box and changes
            // OpenForms.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                // When no answer is queued, OK is pressed. Single throws if the box has no button
                // with that text.
                string answer = answers.Count > 0 ? answers.Dequeue() : "OK";
                box.Controls.OfType<Button>().Single(b => b.Text == answer).PerformClick();
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth-first: each control comes before its descendants, and every level is included.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
