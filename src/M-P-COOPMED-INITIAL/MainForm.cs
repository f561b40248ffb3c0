/*
 * Drives a family account initialization screen backed by SQL Server stored procedures. The user
 * picks an area through a popup grid on the toolbar and can also enter a medical card number.
 * Refresh calls getInfoDt, which resolves the area name to a code, queries the accounts and builds
 * a display table that is bound to grd_info. Editing an initial balance recomputes the current
 * balance, stamps the entry user and time, and enables save and cancel. Saving sends each stamped
 * row through proc_updateFamilyAccountInit and then reloads the grid, which clears the stamps. All
 * commands go through getCommand and share the static con.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using System.Runtime.InteropServices;

namespace M_P_COOPMED_INITIAL
{
    /// <summary>
    /// 主窗体
    /// 该事例演示家庭帐户初始化
    /// </summary>
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// The manager fields are filled by initControlData. strManagerName is written into 录入人
        /// when a balance is edited, and both manager values are passed to
        /// proc_updateFamilyAccountInit on save.
        /// </summary>
        private string strManagerNo;    //管理员编号
        private string strManagerName;  //管理员名称
        private string strAreaNo;       //区划编码
        private string strAreaName;     //区划名称

        public static Hashtable htParams;
        // 数据库连接
        public static SqlConnection con;
        [DllImport("User32.dll")]
        private static extern int SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);
        /// <summary>
        /// 初始化控件状态
        /// </summary>
        /// <param name="_strManagerNo">管理员编号</param>
        /// <param name="_strManagerName">管理员名称</param>
        /// <param name="_strAreaNo">区划编号</param>
        /// <param name="_strAreaName">区划名称</param>
        /// <returns>成功:true 否则:false</returns>
        private bool initControlData(string _strManagerNo, string _strManagerName, string _strAreaNo, string _strAreaName)
        {
            // Save and cancel start disabled, and only an edit of 初始余额 in grv_info enables them.
            // btn_quit treats btn_store.Enabled as the unsaved-changes flag.
            btn_store.Enabled = false;
            btn_cancel.Enabled = false;

            // The area name goes into the popup editor because getInfoDt reads
            // barEditItem1.EditValue and resolves it to a code through proc_queryAreaCodeByName.
            barEditItem1.EditValue = _strAreaName;
            strAreaNo = _strAreaNo;
            strAreaName = _strAreaName;
            strManagerNo = _strManagerNo;
            strManagerName = _strManagerName;
            return true;
        }
        /// <summary>
        /// Builds a stored procedure command on the shared static con, so con must be assigned
        /// before any query. SqlDataAdapter.Fill opens and closes a closed connection by itself,
        /// but ExecuteNonQuery in storeInfoDt needs con to be open already.
        /// </summary>
        private SqlCommand getCommand(string _strCommand)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = _strCommand;
            return cmd;
        }

        //根据用户输入条件查询家庭账户信息
        private DataTable getInfoDt()
        {
            string strAreaCode = "";
            try
            {
                //根据用户输入区县名称查询区划编码
                SqlCommand cmd = getCommand("proc_queryAreaCodeByName");
                // If EditValue is null, ToString throws. That case, a name with no match (Rows[0]
                // out of range) and a database error all land in the catch, and the method returns
                // null. Only the first matching row's code is used.
                cmd.Parameters.Add("@AreaName", SqlDbType.VarChar, 50).Value = barEditItem1.EditValue.ToString();
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                sqlDataAdapter.Fill(ds);
                strAreaCode = ds.Tables[0].Rows[0]["区划编码"].ToString();
            }
            catch (Exception e)
            {
                MessageBox.Show("查询参合农户信息错误，因为：\n" + e.Message, "错误", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return null;   
            }

            //查询总档案表
            string strMedNo = "";
            try
            {
                // A null EditValue (nothing typed) throws on ToString and is treated as empty. The
                // tbx_medno mask lets only digits through.
                strMedNo = bei_medno.EditValue.ToString();
            }
            catch (Exception)
            {
                strMedNo = "";
            }

            SqlCommand cmd2 = null;
            // An empty card number lists every account in the area; otherwise the area code and
            // the card number both filter the query.
            if (strMedNo == "")
            {
                cmd2 = getCommand("proc_queryFamilyAccountInitByAreaCode");
                cmd2.Parameters.Add("@AreaCode", SqlDbType.VarChar, 10).Value = strAreaCode;
            }
            else
            {
                cmd2 = getCommand("proc_queryFamilyAccountInit");
                cmd2.Parameters.Add("@AreaCode", SqlDbType.VarChar, 10).Value = strAreaCode;
                cmd2.Parameters.Add("@MedCode", SqlDbType.VarChar, 30).Value = strMedNo;
            }

            DataTable dtt = null;//用户的总档案数据表
            //赋值,并进行异常处理
            try
            {
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmd2);
                DataSet ds = new DataSet();
                sqlDataAdapter.Fill(ds);
                dtt = ds.Tables[0];
            }
            catch (Exception e)
            {
                MessageBox.Show("查询参合农户信息错误，因为：\n" + e.Message, "错误", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return null;
            }

            //初始化数据表
            DataTable dt = new DataTable("消息");
            // The display table mirrors the FieldNames of the grv_info columns. 录入人 and 录入时间 are
            // left empty on every loaded row, and storeInfoDt relies on this to tell edited rows
            // from untouched ones.
            DataColumn dc = new DataColumn("医疗证号");
            dc.DataType = Type.GetType("System.String");
            dt.Columns.Add(dc);
            dc = new DataColumn("户主姓名");
            dc.DataType = Type.GetType("System.String");
            dt.Columns.Add(dc);
            dc = new DataColumn("区划代码");
            dc.DataType = Type.GetType("System.String");
            dt.Columns.Add(dc);
            dc = new DataColumn("所属区划");
            dc.DataType = Type.GetType("System.String");
            dt.Columns.Add(dc);
            dc = new DataColumn("家庭住址");
            dc.DataType = Type.GetType("System.String");
            dt.Columns.Add(dc);
            dc = new DataColumn("初始余额");
            dc.DataType = Type.GetType("System.Decimal");
            dt.Columns.Add(dc);
            dc = new DataColumn("当前余额");
            dc.DataType = Type.GetType("System.Decimal");
            dt.Columns.Add(dc);
            dc = new DataColumn("家庭帐户余额");
            dc.DataType = Type.GetType("System.Decimal");
            dt.Columns.Add(dc);
            dc = new DataColumn("录入人");
            dc.DataType = Type.GetType("System.String");
            dt.Columns.Add(dc);
            dc = new DataColumn("录入时间");
            dc.DataType = Type.GetType("System.String");
            dt.Columns.Add(dc);

            foreach (DataRow dri in dtt.Rows)
            {
                DataRow dr = dt.NewRow();
                dr["医疗证号"] = dri["医疗证号"];
                dr["户主姓名"] = dri["户主姓名"];
                dr["区划代码"] = dri["区划编码"];
                //查询区划
                try
                {
                    // One extra query per row looks up the area name. A failure on any single row
                    // discards the whole result and returns null.
                    SqlCommand sqlqu = getCommand("proc_queryAreaNameByCode");
                    sqlqu.Parameters.Add("@AreaNo", SqlDbType.VarChar, 10).Value = dri["区划编码"].ToString();
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlqu);
                    DataSet ds = new DataSet();
                    sqlDataAdapter.Fill(ds);
                    dr["所属区划"] = ds.Tables[0].Rows[0]["区划名称"].ToString();
                }
                catch (Exception e){
                    MessageBox.Show("查询失败，因为：\n" +
                        e.Message, "错误", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return null;
                }
                dr["家庭住址"] = dri["家庭住址"];
                // 初始余额 is derived as 家庭帐户初始化 minus 家庭帐户余额, by parsing the balance with a leading
                // minus sign. For example, 150 and 100 give "-100", so 150 + (-100) = 50.
                dr["初始余额"] = decimal.Add(decimal.Parse(dri["家庭帐户初始化"].ToString()),
                        decimal.Parse("-" + dri["家庭帐户余额"].ToString()));
                // 当前余额 starts as the stored 家庭帐户初始化 value, which storeInfoDt later writes back as
                // @HomeAccountInit.
                dr["当前余额"] = dri["家庭帐户初始化"];
                dr["家庭帐户余额"] = dri["家庭帐户余额"];
                dt.Rows.Add(dr);
            }
            return dt;
        }
        private void updateAndDisplayGrv()
        {
            // A null from getInfoDt clears the grid. Each call binds a fresh table, so any unsaved
            // edits are dropped.
            grd_info.DataSource = getInfoDt();
        }

        private void storeInfoDt()
        {
            bool bSuccess = true;
            for (int i = 0; i < grv_info.RowCount; i++)
            {
                DataRow dri = grv_info.GetDataRow(i);
                SqlCommand sqlCommand = getCommand("proc_updateFamilyAccountInit");
                // Only rows stamped by grv_info_CellValueChanged have a 录入时间, so untouched rows
                // are skipped without any database call.
                if (dri["录入时间"].ToString() != "")
                {
                    //设置参数信息
                    #region 更新条件
                    string medcodestr = dri["医疗证号"].ToString();
                    // The value saved is 当前余额, the sum computed on edit, not the typed 初始余额.
                    decimal homeAccountInit = decimal.Parse(dri["当前余额"].ToString());
                    DateTime initTime = DateTime.Parse(dri["录入时间"].ToString());
                    #endregion
                    try
                    {
                        sqlCommand.Parameters.Add("@MedNo", SqlDbType.VarChar, 30).Value = medcodestr;
                        sqlCommand.Parameters.Add("@ManagerNo", SqlDbType.VarChar, 12).Value = strManagerNo;
                        sqlCommand.Parameters.Add("@ManagerName", SqlDbType.VarChar, 50).Value = strManagerName;
                        sqlCommand.Parameters.Add("@InitTime", SqlDbType.DateTime).Value = initTime;
                        sqlCommand.Parameters.Add("@HomeAccountInit", SqlDbType.Money).Value = homeAccountInit;
                        //更新数据库
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("");
                        MessageBox.Show("更新参合农户信息失败，因为：\n" +
                            ex.Message, "错误", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        // A failed row shows an error and the loop continues with the remaining
                        // rows. The flag only suppresses the final success message.
                        bSuccess = false;
                    }
                }
            }
            if (bSuccess)
            {
                MessageBox.Show("保存已成功", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }
        //前置数据传递接口共享数据保存，启动，关闭，对象调用
        object FuncStorageComObj = new FuncStorage.FuncStorage();

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Fixed manager and area values are passed in here, and initControlData always returns
            // true.
            initControlData("123", "张三", "420528", "北京");
        }

        /// <summary>
        /// 退出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_quit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An enabled save button means edited rows are pending, so the user is offered save,
            // discard or stay. Choosing Cancel returns and keeps the form open.
            if (btn_store.Enabled == true)
            {
                DialogResult dr = MessageBox.Show("是否保存当前的修改并退出?", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    storeInfoDt();
                    this.Dispose();
                    this.Close();
                }
                else if (dr == DialogResult.No)
                {
                    this.Dispose();
                    this.Close();
                }
                else if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            else
            {
                DialogResult dr = MessageBox.Show("确定要退出参合农户信息管理模块？", "提示", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    this.Dispose();
                    this.Close();
                }  
            }
        }

        private void btn_refresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            updateAndDisplayGrv();
        }

        private void btn_store_Click(object sender, EventArgs e)
        {
            // The buttons are disabled first and the grid is reloaded after saving. The reload
            // blanks 录入时间 on every row, so the same rows are not sent again on the next save.
            btn_store.Enabled = false;
            btn_cancel.Enabled = false;
            storeInfoDt();
            updateAndDisplayGrv();
        }

        private void grv_info_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            //初始余额改变时，同步改变当前余额
            if (e.Column.Caption == "初始余额")
            {
                grv_info.SetRowCellValue(grv_info.FocusedRowHandle, "录入人", strManagerName);
                grv_info.SetRowCellValue(grv_info.FocusedRowHandle, "录入时间", DateTime.Now.ToLocalTime());
                decimal a = decimal.Parse(grv_info.GetRowCellValue(grv_info.FocusedRowHandle, "家庭帐户余额").ToString());
                decimal b;  //清空初始余额时按0计
                // 当前余额 = 家庭帐户余额 + 初始余额; with a balance of 100, typing 30 gives 130.
                decimal.TryParse(grv_info.GetRowCellValue(grv_info.FocusedRowHandle, "初始余额").ToString(), out b);
                grv_info.SetRowCellValue(grv_info.FocusedRowHandle, "当前余额",
                    decimal.Add(a, b));
                btn_cancel.Enabled = true;
                btn_store.Enabled = true;
            }
        }

        private void repositoryItemPopupContainerEdit1_Popup(object sender, EventArgs e)
        {
            try
            {               
                // The full area list is reloaded each time the popup opens, replacing any filter
                // applied through tbx_py.
                SqlCommand sqlqu = getCommand("proc_queryArea");
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlqu);
                DataSet ds = new DataSet();
                sqlDataAdapter.Fill(ds);
                gridControl1.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询区划失败,因为:\n" + ex.Message, "错误", MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to grid client
            // coordinates before hit testing. Only a double-click on a data row picks an area, but
            // the popup closes in either case.
            GridHitInfo hitinfo = gridView1.CalcHitInfo(gridControl1.PointToClient(MousePosition));
            if (hitinfo.InRow)
            {
                barEditItem1.EditValue = gridView1.GetDataRow(hitinfo.RowHandle)["区划名称"].ToString();
            }
            popupContainerControl1.OwnerEdit.ClosePopup();
        }

        private void repositoryItemPopupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // When the popup closes, the focused area row supplies the editor's value. A negative
            // handle means no row is focused, and e.Value is not assigned here.
            if (gridView1.FocusedRowHandle >= 0)
            {   
                e.Value = gridView1.GetDataRow(gridView1.FocusedRowHandle)["区划名称"].ToString();
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            btn_store.Enabled = false;
            btn_cancel.Enabled = false;
            // Reloading binds a fresh table, which discards every unsaved edit in the grid.
            updateAndDisplayGrv();
        }

        private void tbx_py_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every change of the text box, querying the area list again by the typed code
            // and replacing the popup grid's data. On an error the data source is not replaced, so
            // the previous list stays shown.
            SqlCommand sqlqu = getCommand("proc_queryAreaByPy");
            sqlqu.Parameters.Add("@Py", SqlDbType.VarChar).Value = tbx_py.Text;
            try
            {
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlqu);
                DataSet ds = new DataSet();
                sqlDataAdapter.Fill(ds);
                gridControl1.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询区划失败,因为:\n" + ex.Message, "错误", MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }
        }
    }
}
