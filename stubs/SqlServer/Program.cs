// 替身：SQL Server 的一个小替身。只讲 Mono 的 System.Data.SqlClient 所需的那部分 TDS
// （PRELOGIN 不加密、LOGIN7、存储过程的 RPC、结果集与错误），实际工作交给 SQLite：
// 启动时执行给定的 T-SQL 脚本（按 GO 分批；CREATE PROCEDURE 记下名称、参数与过程体），
// 调用存储过程时把参数绑定到过程体上由 SQLite 执行。
// 用法：dotnet run --project stubs/SqlServer -- <端口> <脚本>...
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
SqliteConnection database = new SqliteConnection("Data Source=:memory:");
database.Open();
Dictionary<string, Procedure> procedures = new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);
foreach (string script in args.Skip(1))
{
    foreach (string batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
    {
        // The stored body is later run as SQLite SQL, not T-SQL.
        Match create = Regex.Match(batch, @"^(?:\s|--[^\n]*)*CREATE\s+PROC(?:EDURE)?\s+(\w+)(.*?)\bAS\b(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        if (create.Success)
        {
            string[] parameters = Regex.Matches(create.Groups[2].Value, @"@\w+").Select(m => m.Value).ToArray();
            procedures[create.Groups[1].Value] = new Procedure(parameters, create.Groups[3].Value.Trim());
        }
        else if (batch.Trim().Length > 0)
        {
            using SqliteCommand command = new SqliteCommand(batch, database);
            command.ExecuteNonQuery();
        }
    }
}

TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine("SQL Server 替身已在 127.0.0.1:" + args[0] + " 上监听");
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(() => Serve(client)) { IsBackground = true }.Start();
}

// 一个连接：逐条读取客户端消息并应答
void Serve(TcpClient client)
{
    using NetworkStream stream = client.GetStream();
    try
    {
        while (Tds.ReadMessage(stream, out byte type, out byte[] message))
        {
            switch (type)
            {
                case Tds.PreLogin:
                    Tds.Send(stream, Tds.PreLoginResponse());
                    break;
                case Tds.Login7:
                    Tds.Send(stream, Tds.LoginResponse(message));
                    break;
                case Tds.Rpc:
                    Tds.Send(stream, Call(message));
                    break;
                case Tds.Attention:
                    Tds.Send(stream, Tds.Done(0xFD, Tds.DoneAttention, 0));
                    break;
                default:
                    // SQL batches and any other request types are refused, unlike SQL Server,
                    // which runs them.
                    Tds.Send(stream, Tds.Error(40000, "替身只支持存储过程调用", ""));
                    break;
            }
        }
    }
    catch (IOException)
    {
        // 客户端断开
    }
}

// 执行一次存储过程调用，返回应答的令牌流
byte[] Call(byte[] message)
{
    string name = "";
    try
    {
        Tds.ReadRpc(message, out name, out Dictionary<string, object> arguments);
        if (!procedures.TryGetValue(name, out Procedure procedure))
        {
            return Tds.Error(2812, "Could not find stored procedure '" + name + "'.", name);
        }
        string extra = arguments.Keys.FirstOrDefault(a => !procedure.Parameters.Contains(a, StringComparer.OrdinalIgnoreCase));
        if (extra != null)
        {
            return Tds.Error(8145, extra + " is not a parameter for procedure " + name + ".", name);
        }
        // Every @name in the procedure header counts as a required parameter; SQL Server lets
        // parameters with a default value be omitted.
        string missing = procedure.Parameters.FirstOrDefault(p => !arguments.ContainsKey(p));
        if (missing != null)
        {
            return Tds.Error(201, "Procedure or function '" + name + "' expects parameter '" + missing + "', which was not supplied.", name);
        }
        // All connections share one in-memory SQLite database, and calls run one at a time under
        // this lock.
        lock (database)
        {
            using SqliteCommand command = new SqliteCommand(procedure.Body, database);
            foreach (KeyValuePair<string, object> argument in arguments)
            {
                command.Parameters.AddWithValue(argument.Key, argument.Value ?? DBNull.Value);
            }
            using SqliteDataReader reader = command.ExecuteReader();
            MemoryStream response = new MemoryStream();
            long rows = reader.RecordsAffected;
            if (reader.FieldCount > 0)
            {
                Tds.WriteResult(response, reader, out rows);
            }
            response.Write(Tds.Done(0xFE, Tds.DoneCount, rows));
            return response.ToArray();
        }
    }
    catch (Exception e) when (e is SqliteException || e is NotSupportedException)
    {
        return Tds.Error(50000, e.Message, name);
    }
}

record Procedure(string[] Parameters, string Body);
