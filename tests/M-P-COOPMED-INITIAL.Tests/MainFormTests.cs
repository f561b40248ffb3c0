/*
 * xUnit tests that drive MainForm the way a user would, through Window, against the database
 * server that SqlServerFixture starts once for the whole "COOPMED" collection. Every test opens
 * its own Window and disposes the form at the end. The database is shared and changes persist, so
 * each test that saves edits its own farmer rows (1004/1005, 1006, 1007/1008). The read-only
 * checks on rows 1001 and 1002 therefore hold whatever order the tests run in. Expected numbers
 * come from the loaded test data: for rows 1001 to 1008, 当前余额 equals 初始余额 plus a fixed amount per
 * row.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace M_P_COOPMED_INITIAL.Tests
{
    [Collection("COOPMED")]
    public class MainFormTests
    {
        private readonly SqlServerFixture server;

        public MainFormTests(SqlServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void 启动后所属区域为北京且保存取消不可用()
        {
            Window window = new Window(server);

            // With no edits pending, 保存 and 取消 stay disabled until a cell in the grid changes.
            Assert.Equal("北京", window.Field("所属区域").Text);
            Assert.False(window.Button("保存(&S)").Enabled);
            Assert.False(window.Button("取消(&C)").Enabled);
            window.Form.Dispose();
        }

        [Fact]
        public void 刷新列出本区划及下属区划的农户与余额()
        {
            Window window = new Window(server);

            window.Click("刷新(&R)");

            // All eight farmers appear in 医疗证号 order. The first two rows show that 当前余额 is not
            // simply 初始余额: 50 gives 150 and 0 gives 80.
            Assert.Equal(new[] { "1001", "1002", "1003", "1004", "1005", "1006", "1007", "1008" }, window.Column("医疗证号"));
            Assert.Equal(new[] { "向阳村", "红星村" }, window.Column("所属区划").Take(2));
            Assert.Equal(new[] { 50m, 0m }, window.Column("初始余额").Take(2).Select(decimal.Parse));
            Assert.Equal(new[] { 150m, 80m }, window.Column("当前余额").Take(2).Select(decimal.Parse));
            window.Form.Dispose();
        }

        [Fact]
        public void 刷新按合作医疗证号只列出该户且证号只收数字()
        {
            Window window = new Window(server);

            window.Field("合作医疗证号").Text = "10a";
            // The field refuses the whole assignment, not just the letter, so "10a" leaves it
            // empty instead of "10".
            Assert.Equal("", window.Field("合作医疗证号").Text);
            window.Field("合作医疗证号").Text = "1002";
            window.Click("刷新(&R)");

            Assert.Equal(new[] { "1002" }, window.Column("医疗证号"));
            window.Field("合作医疗证号").Text = "2001";
            window.Click("刷新(&R)");
            // A certificate number with no matching farmer gives an empty grid and no message box.
            Assert.Empty(window.Column("医疗证号"));
            window.Form.Dispose();
        }

        [Fact]
        public void 刷新未知区划名称时报错且表格为空()
        {
            Window window = new Window(server);

            window.Field("所属区域").Text = "不存在";
            window.Click("刷新(&R)");

            // Assert.Single also checks that exactly one message box appeared.
            Assert.StartsWith("查询参合农户信息错误", Assert.Single(window.Messages));
            Assert.Empty(window.Column("医疗证号"));
            window.Form.Dispose();
        }

        [Fact]
        public void 下拉列出全部区划按拼音码筛选双击选中区划()
        {
            Window window = new Window(server);
            Control area = window.Field("所属区域");
            DataGridView areas = window.Grid("gridControl1");

            // The drop-down button is the only Button inside the 所属区域 editor; clicking it opens
            // the popup holding gridControl1 with every area code.
            area.Controls.OfType<Button>().Single().PerformClick();
            Assert.Equal(new[] { "420527", "420527001", "420528", "420528001", "420528002" },
                areas.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["区划编码"].Value));
            // Typing into tbx_py filters the popup grid at once, leaving a single row.
            window.Form.Controls.Find("tbx_py", true)[0].Text = "hx";
            Assert.Equal("红星村", areas.Rows.Cast<DataGridViewRow>().Single().Cells["区划名称"].Value);
            Rectangle row = areas.GetRowDisplayRectangle(0, true);
            // The pointer is aimed at the centre of row 0's visible rectangle, so the real
            // double-click lands inside a row.
            window.DoubleClick(areas, new Point(row.X + row.Width / 2, row.Y + row.Height / 2));

            Assert.Equal("红星村", area.Text);
            Assert.False(window.Form.Controls.Find("popupContainerControl1", true)[0].Visible);
            window.Form.Dispose();
        }

        [Fact]
        public void 输入初始余额记下录入人与时间并算出当前余额()
        {
            Window window = new Window(server);
            window.Click("刷新(&R)");

            window.EnterInitialBalance("1003", "30");

            int row = Array.IndexOf(window.Column("医疗证号"), "1003");
            Assert.Equal("张三", window.Column("录入人")[row]);
            Assert.InRange(DateTime.Parse(window.Column("录入时间")[row]), DateTime.Now.AddMinutes(-1), DateTime.Now);
            // Row 1003 shows 当前余额 as 初始余额 plus 20: entering 30 gives 50, and clearing the cell
            // (committed as DBNull) gives 20, so an empty 初始余额 counts as 0.
            Assert.Equal(50m, decimal.Parse(window.Column("当前余额")[row]));
            Assert.True(window.Button("保存(&S)").Enabled);
            Assert.True(window.Button("取消(&C)").Enabled);
            window.EnterInitialBalance("1003", "");
            Assert.Equal(20m, decimal.Parse(window.Column("当前余额")[row]));
            window.Form.Dispose();
        }

        [Fact]
        public void 保存写入数据库后重新载入()
        {
            Window window = new Window(server);
            window.Click("刷新(&R)");
            window.EnterInitialBalance("1004", "30");
            window.EnterInitialBalance("1005", "12.5");

            window.Click("保存(&S)");

            Assert.Equal(new[] { "保存已成功" }, window.Messages);
            Assert.False(window.Button("保存(&S)").Enabled);
            // After a successful save the grid is reloaded, so the 录入人 of rows 1004 and 1005
            // (indexes 3 and 4) go back to empty.
            Assert.Equal(new[] { "", "" }, window.Column("录入人").Skip(3).Take(2));
            window.Form.Dispose();
            Window again = new Window(server);
            again.Click("刷新(&R)");
            Assert.Equal(new[] { 30m, 12.5m }, again.Column("初始余额").Skip(3).Take(2).Select(decimal.Parse));
            // A new window reads the saved values back: 30 + 20 = 50 and 12.5 + 20 = 32.5.
            Assert.Equal(new[] { 50m, 32.5m }, again.Column("当前余额").Skip(3).Take(2).Select(decimal.Parse));
            again.Form.Dispose();
        }

        [Fact]
        public void 保存失败时报错且不报成功()
        {
            Window window = new Window(server);
            window.Click("刷新(&R)");
            window.EnterInitialBalance("1006", "99999999999999999999");

            window.Click("保存(&S)");

            // The first message box appears with empty text, and only after it comes the failure
            // text.
            Assert.Equal("", window.Messages[0]);
            Assert.StartsWith("更新参合农户信息失败", window.Messages[1]);
            Assert.DoesNotContain("保存已成功", window.Messages);
            // Row 1006 (index 5) shows the stored 30 again, not the 20-digit value that was
            // entered.
            Assert.Equal(30m, decimal.Parse(window.Column("初始余额")[5]));
            window.Form.Dispose();
        }

        [Fact]
        public void 取消放弃修改并重新载入()
        {
            Window window = new Window(server);
            window.Click("刷新(&R)");
            window.EnterInitialBalance("1001", "7");

            window.Click("取消(&C)");

            // Cancel reloads from the database, so row 1001's entered 7 is replaced by the stored
            // 50.
            Assert.Equal(50m, decimal.Parse(window.Column("初始余额")[0]));
            Assert.Equal("", window.Column("录入人")[0]);
            Assert.False(window.Button("保存(&S)").Enabled);
            Assert.False(window.Button("取消(&C)").Enabled);
            window.Form.Dispose();
        }

        [Fact]
        public void 退出时按是否取消分别保存关闭不保存关闭与留下()
        {
            Window window = new Window(server);
            window.Click("刷新(&R)");
            window.EnterInitialBalance("1007", "1");
            // The queued answer is used by the first message box to appear: the save prompt raised
            // by 退出.
            window.Answer("Cancel");
            window.Click("退出(&Q)");
            // Cancel keeps the form open with the edit still pending and the buttons still
            // enabled.
            Assert.False(window.Form.IsDisposed);
            Assert.True(window.Button("保存(&S)").Enabled);
            Assert.True(window.Button("刷新(&R)").Enabled);

            window.EnterInitialBalance("1007", "2");
            window.Answer("No");
            window.Click("退出(&Q)");
            // No closes without saving, so row 1007 keeps its stored 30; the final check confirms
            // this.
            Assert.True(window.Form.IsDisposed);

            window = new Window(server);
            window.Click("刷新(&R)");
            window.EnterInitialBalance("1008", "3");
            window.Answer("Yes");
            window.Click("退出(&Q)");
            // Yes saves row 1008 before closing, so the save prompt is followed by the success
            // message.
            Assert.Equal(new[] { "是否保存当前的修改并退出?", "保存已成功" }, window.Messages);
            Assert.True(window.Form.IsDisposed);

            window = new Window(server);
            // With no edits the only prompt is the exit confirmation: No keeps the form open, and
            // Yes closes it.
            window.Answer("No");
            window.Click("退出(&Q)");
            Assert.False(window.Form.IsDisposed);
            window.Answer("Yes");
            window.Click("退出(&Q)");
            Assert.Equal(new[] { "确定要退出参合农户信息管理模块？", "确定要退出参合农户信息管理模块？" }, window.Messages);
            Assert.True(window.Form.IsDisposed);

            window = new Window(server);
            window.Click("刷新(&R)");
            // Skip(6) leaves rows 1007 and 1008: 1007 keeps 30 because both of its edits were
            // thrown away, and 1008 holds the saved 3.
            Assert.Equal(new[] { 30m, 3m }, window.Column("初始余额").Skip(6).Select(decimal.Parse));
            window.Form.Dispose();
        }
    }
}
