/*
 * Opens one SqlConnection from the COOPMED connection string in the application config and keeps
 * it in the static MainForm.con, then runs MainForm as the main window.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace M_P_COOPMED_INITIAL
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 打开数据库连接，供主窗体调用存储过程
            MainForm.con = new SqlConnection(ConfigurationManager.ConnectionStrings["COOPMED"].ConnectionString);
            MainForm.con.Open();
            Application.Run(new MainForm());
        }
    }
}
