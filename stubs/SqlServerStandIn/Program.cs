// Stand-in for Microsoft SQL Server, which cannot be had on these machines. It listens on
// 127.0.0.1:1433 and speaks the part of TDS 7.4 that Mono's System.Data.SqlClient sends:
// PRELOGIN (answered "encryption not supported", so no TLS), LOGIN7, SQL batches, RPC calls of
// stored procedures and of sp_executesql, and transaction manager requests. Every statement is
// handed to MariaDB through MySqlConnector: the catalog named at login is a MariaDB database,
// a procedure parameter @X is the MariaDB procedure parameter p_X.
// Usage: SqlServerStandIn <MariaDB socket path> [port]
using System.Net;
using System.Net.Sockets;
using MySqlConnector;

namespace SqlServerStandIn;

static class Program
{
    static void Main(string[] args)
    {
        string socketPath = args[0];
        int port = args.Length > 1 ? int.Parse(args[1]) : 1433;
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, MariaDB at {socketPath}");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new Session(client, socketPath).Run()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>One client connection: reads TDS messages and answers each.</summary>
sealed class Session
{
    const byte SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, Login7 = 0x10, TransactionManager = 0x0E, PreLogin = 0x12;
    const byte StatusEom = 0x01, StatusReset = 0x08, StatusResetSkipTran = 0x10;

    readonly TcpClient client;
    readonly NetworkStream net;
    readonly string socketPath;
    int packetSize = 4096;
    byte packetId;
    MySqlConnection db;
    string catalog;
    bool inTransaction;
    long transactionId;

    public Session(TcpClient client, string socketPath)
    {
        this.client = client;
        net = client.GetStream();
        this.socketPath = socketPath;
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte status, out byte[] payload))
            {
                var reply = new TdsWriter();
                // On a reset, only an open transaction is undone. Variables and temporary tables
                // on the database connection outlive the reset, whereas a real server's reset
                // clears that session state.
                if ((status & StatusReset) != 0 && type != Login7 && type != PreLogin)
                {
                    if (inTransaction && (status & StatusResetSkipTran) == 0)
                    {
                        Execute("ROLLBACK");
                        inTransaction = false;
                    }
                    reply.EnvChange(18, Array.Empty<byte>(), Array.Empty<byte>());
                }
                switch (type)
                {
                    case PreLogin: AnswerPreLogin(reply); break;
                    case Login7: if (!AnswerLogin(payload, reply)) { Send(reply); return; } break;
                    case SqlBatch: AnswerBatch(payload, reply); break;
                    case Rpc: AnswerRpc(payload, reply); break;
                    case TransactionManager: AnswerTransaction(payload, reply); break;
                    // Requests are read one at a time, so an attention is seen only after the
                    // request it meant to cancel has been fully answered. Nothing is cancelled
                    // here; the attention is only acknowledged.
                    case Attention: reply.Done(TdsWriter.DoneToken, TdsWriter.DoneAttention, 0, 0); break;
                    default: reply.Error(0, $"TDS message type {type} is not handled by the stand-in"); reply.Done(TdsWriter.DoneToken, TdsWriter.DoneError, 0, 0); break;
                }
                Send(reply);
            }
        }
        catch (IOException) { }
        catch (Exception ex) { Console.Error.WriteLine(ex); }
        finally
        {
            db?.Dispose();
            client.Close();
        }
    }

    bool ReadMessage(out byte type, out byte status, out byte[] payload)
    {
        var body = new MemoryStream();
        type = status = 0;
        bool first = true;
        while (true)
        {
            var header = new byte[8];
            if (!ReadExactly(header)) { payload = null; return false; }
            if (first) { type = header[0]; status = header[1]; first = false; }
            int length = (header[2] << 8) | header[3];
            var data = new byte[length - 8];
            if (!ReadExactly(data)) { payload = null; return false; }
            body.Write(data);
            if ((header[1] & StatusEom) != 0) break;
        }
        payload = body.ToArray();
        return true;
    }

    bool ReadExactly(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = net.Read(buffer, read, buffer.Length - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    void Send(TdsWriter reply)
    {
        byte[] data = reply.ToArray();
        int chunk = packetSize - 8, offset = 0;
        do
        {
            int n = Math.Min(chunk, data.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(offset + n >= data.Length ? StatusEom : 0);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = ++packetId;
            Array.Copy(data, offset, packet, 8, n);
            net.Write(packet);
            offset += n;
        } while (offset < data.Length);
    }

    void AnswerPreLogin(TdsWriter reply)
    {
        // VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS, then the terminator.
        byte[][] values = { new byte[] { 13, 0, 0x10, 0x00, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            reply.U8((byte)i);
            reply.U16BE((ushort)offset);
            reply.U16BE((ushort)values[i].Length);
            offset += values[i].Length;
        }
        reply.U8(0xFF);
        foreach (var v in values) reply.Bytes(v);
    }

    bool AnswerLogin(byte[] login, TdsWriter reply)
    {
        // The login's password is never read, and the database connection always uses the root
        // account. Any user name and password therefore succeed once the catalog opens, unlike a
        // real server, which checks them.
        int requestedSize = BitConverter.ToInt32(login, 8);
        catalog = LoginString(login, 68);
        string user = LoginString(login, 40);
        try
        {
            db = new MySqlConnection(new MySqlConnectionStringBuilder
            {
                Server = socketPath,
                ConnectionProtocol = MySqlConnectionProtocol.UnixSocket,
                UserID = "root",
                Database = catalog,
                AllowUserVariables = true,
                Pooling = false,
            }.ConnectionString);
            db.Open();
        }
        catch (MySqlException ex)
        {
            reply.Error(4060, $"Cannot open database \"{catalog}\" requested by the login. The login failed. ({ex.Message})", 11);
            reply.Done(TdsWriter.DoneToken, TdsWriter.DoneError, 0, 0);
            return false;
        }
        reply.EnvChange(1, TdsWriter.BVarChar(catalog), TdsWriter.BVarChar("master"));
        reply.EnvChange(7, TdsWriter.Collation, Array.Empty<byte>());
        reply.LoginAck();
        if (requestedSize >= 512 && requestedSize <= 32767)
        {
            reply.EnvChange(4, TdsWriter.BVarChar(requestedSize.ToString()), TdsWriter.BVarChar(packetSize.ToString()));
        }
        // Only the terminator is written, so none of the features the client asked for is
        // acknowledged as supported.
        if ((login[27] & 0x10) != 0) reply.FeatureExtAckEnd();
        reply.Done(TdsWriter.DoneToken, 0, 0, 0);
        Console.WriteLine($"login of {user} to {catalog}");
        if (requestedSize >= 512 && requestedSize <= 32767) packetSize = requestedSize;
        return true;
    }

    static string LoginString(byte[] login, int at)
    {
        int offset = BitConverter.ToUInt16(login, at), chars = BitConverter.ToUInt16(login, at + 2);
        return System.Text.Encoding.Unicode.GetString(login, offset, chars * 2);
    }

    static int SkipAllHeaders(byte[] payload) => BitConverter.ToInt32(payload, 0);

    void AnswerBatch(byte[] payload, TdsWriter reply)
    {
        int start = SkipAllHeaders(payload);
        string sql = System.Text.Encoding.Unicode.GetString(payload, start, payload.Length - start);
        using var cmd = new MySqlCommand(TSql.Translate(sql), db);
        RunCommand(cmd, reply, false);
        reply.Done(TdsWriter.DoneToken, 0, 0, 0);
    }

    /// <summary>Runs cmd, writing its result sets; on a MariaDB error writes an ERROR token. Returns false on error.</summary>
    bool RunCommand(MySqlCommand cmd, TdsWriter reply, bool inProc)
    {
        try
        {
            using var reader = cmd.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0) continue;
                var columns = reply.ColMetadata(reader);
                long rows = 0;
                while (reader.Read())
                {
                    reply.Row(columns, reader);
                    rows++;
                }
                reply.Done(inProc ? TdsWriter.DoneInProcToken : TdsWriter.DoneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, 0xC1, rows);
            } while (reader.NextResult());
            if (reader.RecordsAffected >= 0)
            {
                reply.Done(inProc ? TdsWriter.DoneInProcToken : TdsWriter.DoneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, 0, reader.RecordsAffected);
            }
            return true;
        }
        catch (MySqlException ex)
        {
            // Error numbers and messages are the database's own, not those a real server would
            // give for the same failure. Only a number of 0 is replaced.
            reply.Error(ex.Number == 0 ? 50000 : ex.Number, ex.Message);
            reply.Done(inProc ? TdsWriter.DoneInProcToken : TdsWriter.DoneToken, TdsWriter.DoneMore | TdsWriter.DoneError, 0, 0);
            return false;
        }
    }

    void AnswerRpc(byte[] payload, TdsWriter reply)
    {
        var rpc = new RpcReader(payload, SkipAllHeaders(payload));
        while (rpc.Next(out string name, out List<RpcParameter> parameters))
        {
            bool ok = name == "sp_executesql" ? ExecuteSql(parameters, reply) : CallProcedure(name, parameters, reply);
            reply.Done(TdsWriter.DoneProcToken, ok ? (ushort)0 : TdsWriter.DoneError, 0, 0);
        }
    }

    bool ExecuteSql(List<RpcParameter> parameters, TdsWriter reply)
    {
        using var cmd = new MySqlCommand(TSql.Translate((string)parameters[0].Value), db);
        foreach (var p in parameters.Skip(2)) cmd.Parameters.AddWithValue(p.Name, p.Value);
        if (parameters.Count > 1 && parameters[1].Value is string declarations)
        {
            foreach (string declared in TSql.DeclaredParameters(declarations))
            {
                if (!cmd.Parameters.Contains(declared)) cmd.Parameters.AddWithValue(declared, DBNull.Value);
            }
        }
        bool ok = RunCommand(cmd, reply, true);
        if (ok) reply.ReturnStatus(0);
        return ok;
    }

    bool CallProcedure(string name, List<RpcParameter> parameters, TdsWriter reply)
    {
        name = name.Trim('[', ']');
        var declared = new List<(string Name, string Mode)>();
        using (var look = new MySqlCommand(
            "SELECT p.PARAMETER_NAME, p.PARAMETER_MODE FROM information_schema.ROUTINES r " +
            "LEFT JOIN information_schema.PARAMETERS p ON p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA AND p.SPECIFIC_NAME = r.ROUTINE_NAME AND p.ORDINAL_POSITION > 0 " +
            "WHERE r.ROUTINE_SCHEMA = DATABASE() AND r.ROUTINE_NAME = @name AND r.ROUTINE_TYPE = 'PROCEDURE' ORDER BY p.ORDINAL_POSITION", db))
        {
            look.Parameters.AddWithValue("@name", name);
            using var r = look.ExecuteReader();
            bool found = false;
            while (r.Read())
            {
                found = true;
                if (!r.IsDBNull(0)) declared.Add((r.GetString(0), r.GetString(1)));
            }
            if (!found)
            {
                reply.Error(2812, $"Could not find stored procedure '{name}'.");
                return false;
            }
        }
        using var cmd = new MySqlCommand { Connection = db };
        var setup = new System.Text.StringBuilder();
        var args = new List<string>();
        var outputs = new List<(RpcParameter Parameter, string Variable)>();
        foreach (var (paramName, mode) in declared)
        {
            string bare = paramName.StartsWith("p_", StringComparison.OrdinalIgnoreCase) ? paramName.Substring(2) : paramName;
            var sent = parameters.FirstOrDefault(p => string.Equals(p.Name.TrimStart('@'), bare, StringComparison.OrdinalIgnoreCase));
            string placeholder = "@p" + args.Count;
            cmd.Parameters.AddWithValue(placeholder, sent == null ? DBNull.Value : sent.Value);
            if (mode == "IN")
            {
                args.Add(placeholder);
                continue;
            }
            string variable = "@__out" + args.Count;
            setup.Append($"SET {variable} = {placeholder}; ");
            args.Add(variable);
            if (sent != null && sent.IsOutput) outputs.Add((sent, variable));
        }
        cmd.CommandText = $"{setup}CALL `{name}`({string.Join(", ", args)})";
        if (!RunCommand(cmd, reply, true)) return false;
        // The return status is always 0. A value that a procedure returns on a real server has no
        // counterpart here.
        reply.ReturnStatus(0);
        if (outputs.Count > 0)
        {
            using var read = new MySqlCommand("SELECT " + string.Join(", ", outputs.Select(o => o.Variable)), db);
            using var r = read.ExecuteReader();
            r.Read();
            for (int i = 0; i < outputs.Count; i++)
            {
                reply.ReturnValue(parameters.IndexOf(outputs[i].Parameter), outputs[i].Parameter.Name, r.GetValue(i));
            }
        }
        return true;
    }

    void AnswerTransaction(byte[] payload, TdsWriter reply)
    {
        int at = SkipAllHeaders(payload);
        int request = BitConverter.ToUInt16(payload, at);
        switch (request)
        {
            // The isolation level and name carried by the request are not read, so the transaction
            // starts at the session's current level.
            case 5: // TM_BEGIN_XACT
                Begin(reply);
                break;
            case 7: // TM_COMMIT_XACT
            case 8: // TM_ROLLBACK_XACT
                Execute(request == 7 ? "COMMIT" : "ROLLBACK");
                inTransaction = false;
                reply.EnvChange((byte)(request == 7 ? 9 : 10), Array.Empty<byte>(), TransactionDescriptor());
                int nameLength = payload[at + 2];
                int flagsAt = at + 3 + nameLength * 2;
                if (flagsAt < payload.Length && (payload[flagsAt] & 1) != 0) Begin(reply);
                break;
            default:
                reply.Error(50000, $"transaction manager request {request} is not handled by the stand-in");
                reply.Done(TdsWriter.DoneToken, TdsWriter.DoneError, 0, 0);
                return;
        }
        reply.Done(TdsWriter.DoneToken, 0, 0, 0);
    }

    void Begin(TdsWriter reply)
    {
        Execute("START TRANSACTION");
        inTransaction = true;
        transactionId++;
        reply.EnvChange(8, TransactionDescriptor(), Array.Empty<byte>());
    }

    byte[] TransactionDescriptor() => BitConverter.GetBytes(transactionId);

    void Execute(string sql)
    {
        using var cmd = new MySqlCommand(sql, db);
        cmd.ExecuteNonQuery();
    }
}
