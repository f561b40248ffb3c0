// 替身：SQL Server 替身所讲的那部分 TDS 7.4 —— 消息的分包与读取、PRELOGIN 与 LOGIN7 的应答、
// 存储过程 RPC 请求（参数类型只有 MainForm 所用的 VarChar、DateTime、Money）、结果集、DONE 与 ERROR 令牌。
using System.Text;
using Microsoft.Data.Sqlite;

static class Tds
{
    public const byte Rpc = 0x03, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
    public const ushort DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
    private const int PacketSize = 4096;
    private const byte NVarChar = 0xE7, VarChar = 0xA7, IntN = 0x26, FloatN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F;

    // 替身宣告的排序规则 Chinese_PRC_CI_AS（LCID 0x0804）：客户端因此按代码页 936 发送 varchar 参数
    private static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };

    /// <summary>读一条消息（可能分成多个包），连接关闭时返回 false</summary>
    public static bool ReadMessage(Stream stream, out byte type, out byte[] message)
    {
        MemoryStream payload = new MemoryStream();
        byte[] header = new byte[8];
        do
        {
            if (stream.ReadAtLeast(header, 8, false) < 8)
            {
                type = 0;
                message = null;
                return false;
            }
            byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(body);
            payload.Write(body);
        }
        while ((header[1] & 0x01) == 0);
        type = header[0];
        message = payload.ToArray();
        return true;
    }

    /// <summary>把应答分成不超过包大小的表格结果包发出</summary>
    public static void Send(Stream stream, byte[] data)
    {
        int offset = 0;
        for (byte id = 1; ; id++)
        {
            int length = Math.Min(PacketSize - 8, data.Length - offset);
            bool last = offset + length == data.Length;
            byte[] packet = new byte[length + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = id;
            Array.Copy(data, offset, packet, 8, length);
            stream.Write(packet);
            offset += length;
            if (last)
            {
                return;
            }
        }
    }

    /// <summary>PRELOGIN 应答：版本 15.0.2000，不支持加密，实例名正确，无 MARS</summary>
    public static byte[] PreLoginResponse()
    {
        byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, null, new byte[] { 0 } };
        MemoryStream header = new MemoryStream(), data = new MemoryStream();
        int start = (options.Length - 1) * 5 + 1;
        for (byte token = 0; token < options.Length; token++)
        {
            if (options[token] != null)
            {
                header.Write(new[] { token, (byte)((start + data.Length) >> 8), (byte)(start + data.Length), (byte)0, (byte)options[token].Length });
                data.Write(options[token]);
            }
        }
        header.WriteByte(0xFF);
        data.WriteTo(header);
        return header.ToArray();
    }

    /// <summary>LOGIN7 应答：接受任何登录，切换到所请求的数据库与中文排序规则</summary>
    public static byte[] LoginResponse(byte[] login)
    {
        // The requested database name is only echoed back; every name reaches the same SQLite
        // database.
        string database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), BitConverter.ToUInt16(login, 70) * 2);
        MemoryStream response = new MemoryStream();
        response.Write(EnvChange(1, BVarChar(database), BVarChar("master")));
        response.Write(EnvChange(7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 }));
        // The packet size is fixed at 4096 whatever the client asks for; SQL Server negotiates it
        // from the LOGIN7 request.
        response.Write(EnvChange(4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString())));
        byte[] loginAck = new byte[] { 1, 0x74, 0x00, 0x00, 0x04 }.Concat(BVarChar("Microsoft SQL Server")).Concat(new byte[] { 15, 0, 0x07, 0xD0 }).ToArray();
        response.WriteByte(0xAD);
        response.Write(BitConverter.GetBytes((ushort)loginAck.Length));
        response.Write(loginAck);
        response.Write(Done(0xFD, 0, 0));
        return response.ToArray();
    }

    /// <summary>读存储过程 RPC 请求：过程名与按名称的参数值</summary>
    public static void ReadRpc(byte[] message, out string name, out Dictionary<string, object> arguments)
    {
        int position = BitConverter.ToInt32(message, 0);
        int nameLength = BitConverter.ToUInt16(message, position);
        if (nameLength == 0xFFFF)
        {
            throw new NotSupportedException("替身不支持按编号调用的特殊过程");
        }
        name = Encoding.Unicode.GetString(message, position + 2, nameLength * 2);
        position += 2 + nameLength * 2 + 2;
        arguments = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        while (position < message.Length)
        {
            string parameter = Encoding.Unicode.GetString(message, position + 1, message[position] * 2);
            // The status byte after the name is skipped, so output parameters get no value back,
            // unlike SQL Server.
            position += 1 + message[position] * 2 + 1;
            byte type = message[position++];
            object value;
            int length;
            switch (type)
            {
                case VarChar:
                    // The collation sent with the value is skipped and the text is always decoded
                    // as code page 936; SQL Server decodes by that collation.
                    position += 2 + Collation.Length;
                    length = BitConverter.ToUInt16(message, position);
                    position += 2;
                    value = length == 0xFFFF ? null : Encoding.GetEncoding(936).GetString(message, position, length);
                    length = length == 0xFFFF ? 0 : length;
                    break;
                case DateTimeN:
                    length = message[position + 1];
                    position += 2;
                    value = length == 0 ? null : (object)new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(message, position))
                        .AddMilliseconds(BitConverter.ToUInt32(message, position + 4) * 10 / 3.0);
                    break;
                case MoneyN:
                    length = message[position + 1];
                    position += 2;
                    value = length == 0 ? null : (object)((decimal)((long)BitConverter.ToInt32(message, position) << 32 | BitConverter.ToUInt32(message, position + 4)) / 10000m);
                    break;
                default:
                    throw new NotSupportedException("替身不支持参数类型 0x" + type.ToString("X2"));
            }
            position += length;
            arguments[parameter] = value;
        }
    }

    /// <summary>写一个结果集：COLMETADATA 与各行 ROW；列类型取自 SQLite 的声明类型</summary>
    public static void WriteResult(Stream response, SqliteDataReader reader, out long rows)
    {
        byte[] types = new byte[reader.FieldCount];
        response.WriteByte(0x81);
        response.Write(BitConverter.GetBytes((ushort)reader.FieldCount));
        for (int i = 0; i < reader.FieldCount; i++)
        {
            string declared = reader.GetDataTypeName(i).ToLowerInvariant();
            // Column types come from substrings of the SQLite declared type, checked in order
            // money, int, real or float, else text; for example INTEGER becomes an 8-byte IntN and
            // DATETIME goes out as NVarChar text, whereas SQL Server reports each column's own
            // type.
            types[i] = declared.Contains("money") ? MoneyN : declared.Contains("int") ? IntN
                : declared.Contains("real") || declared.Contains("float") ? FloatN : NVarChar;
            response.Write(new byte[] { 0, 0, 0, 0, 0x01, 0x00, types[i] });
            response.Write(types[i] == NVarChar ? BitConverter.GetBytes((ushort)8000).Concat(Collation).ToArray() : new byte[] { 8 });
            response.Write(BVarChar(reader.GetName(i)));
        }
        for (rows = 0; reader.Read(); rows++)
        {
            response.WriteByte(0xD1);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.IsDBNull(i))
                {
                    response.Write(types[i] == NVarChar ? new byte[] { 0xFF, 0xFF } : new byte[] { 0 });
                    continue;
                }
                switch (types[i])
                {
                    case MoneyN:
                        long money = (long)Math.Round(reader.GetDecimal(i) * 10000m);
                        response.WriteByte(8);
                        response.Write(BitConverter.GetBytes((int)(money >> 32)));
                        response.Write(BitConverter.GetBytes((uint)money));
                        break;
                    case IntN:
                        response.WriteByte(8);
                        response.Write(BitConverter.GetBytes(reader.GetInt64(i)));
                        break;
                    case FloatN:
                        response.WriteByte(8);
                        response.Write(BitConverter.GetBytes(reader.GetDouble(i)));
                        break;
                    default:
                        byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture));
                        response.Write(BitConverter.GetBytes((ushort)text.Length));
                        response.Write(text);
                        break;
                }
            }
        }
    }

    /// <summary>DONE、DONEPROC（0xFE）等结束令牌</summary>
    public static byte[] Done(byte token, ushort status, long rows)
    {
        return new[] { token }.Concat(BitConverter.GetBytes(status)).Concat(new byte[2]).Concat(BitConverter.GetBytes(rows)).ToArray();
    }

    /// <summary>ERROR 令牌（级别 16，SqlClient 据此抛出 SqlException）与带错误标志的 DONEPROC</summary>
    public static byte[] Error(int number, string text, string procedure)
    {
        byte[] body = BitConverter.GetBytes(number).Concat(new byte[] { 1, 16 })
            .Concat(BitConverter.GetBytes((ushort)text.Length)).Concat(Encoding.Unicode.GetBytes(text))
            .Concat(BVarChar("COOPMED")).Concat(BVarChar(procedure)).Concat(BitConverter.GetBytes(1)).ToArray();
        return new byte[] { 0xAA }.Concat(BitConverter.GetBytes((ushort)body.Length)).Concat(body).Concat(Done(0xFE, DoneError, 0)).ToArray();
    }

    private static byte[] EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        return new byte[] { 0xE3 }.Concat(BitConverter.GetBytes((ushort)(1 + newValue.Length + oldValue.Length)))
            .Concat(new[] { type }).Concat(newValue).Concat(oldValue).ToArray();
    }

    private static byte[] BVarChar(string text)
    {
        return new[] { (byte)text.Length }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();
    }
}
