// Part of the SQL Server stand-in (a TDS server that keeps each database in SQLite), written for
// this project's tests and start command. This file: the TDS 7.4 listener that the program's
// SqlClient (Mono's managed one) talks to: PRELOGIN, LOGIN7, SQL batches, RPC (sp_executesql and
// stored procedures), transaction requests and attention, with results from the engine (IEngine).
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

/// <summary>Accepts connections on a loopback address and serves each on its own thread.</summary>
sealed class TdsServer
{
    readonly IEngine _engine;
    readonly IReadOnlyDictionary<string, string> _logins;
    int _nextSpid = 51;

    public TdsServer(IEngine engine, IReadOnlyDictionary<string, string> logins)
    {
        _engine = engine;
        _logins = logins;
    }

    public void Run(IPAddress address, int port)
    {
        var listener = new TcpListener(address, port);
        listener.Start();
        Console.WriteLine($"listening on {address}:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            int spid = Interlocked.Increment(ref _nextSpid) - 1;
            var connection = new TdsConnection(client, _engine, _logins, spid);
            new Thread(connection.Serve) { IsBackground = true, Name = $"tds-{spid}" }.Start();
        }
    }
}

/// <summary>One client connection: packets in, token streams out.</summary>
sealed class TdsConnection
{
    // Packet types.
    const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransactionManager = 0x0E,
        Login7 = 0x10, PreLogin = 0x12;
    // Packet status bits.
    const byte EndOfMessage = 0x01, ResetConnection = 0x08, ResetConnectionSkipTran = 0x10;
    // Tokens.
    public const byte TokReturnStatus = 0x79, TokColMetadata = 0x81, TokError = 0xAA, TokInfo = 0xAB,
        TokReturnValue = 0xAC, TokLoginAck = 0xAD, TokRow = 0xD1, TokEnvChange = 0xE3, TokDone = 0xFD,
        TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
    // DONE status bits.
    public const ushort DoneFinal = 0x00, DoneMore = 0x01, DoneError = 0x02, DoneInXact = 0x04,
        DoneCount = 0x10, DoneAttn = 0x20;

    public static readonly string ServerName = Environment.MachineName;

    readonly TcpClient _client;
    readonly NetworkStream _stream;
    readonly IEngine _engine;
    readonly IReadOnlyDictionary<string, string> _logins;
    readonly int _spid;
    int _packetSize = 4096;
    byte _packetId;
    ISession? _session;
    string? _loginDatabase;
    string _currentDatabase = "master";
    long _transactionId;
    bool _attentionSeen;

    public TdsConnection(TcpClient client, IEngine engine, IReadOnlyDictionary<string, string> logins, int spid)
    {
        _client = client;
        _stream = client.GetStream();
        _engine = engine;
        _logins = logins;
        _spid = spid;
    }

    public void Serve()
    {
        try
        {
            while (ReadMessage() is var (type, status, body))
            {
                switch (type)
                {
                    case PreLogin: SendPreLogin(); break;
                    case Login7:
                        if (!Login(body)) return;
                        break;
                    case SqlBatch when _session != null: Request(status, body, RunBatch); break;
                    case Rpc when _session != null: Request(status, body, RunRpc); break;
                    case TransactionManager when _session != null: Request(status, body, RunTransaction); break;
                    case Attention:
                        var w = new TdsWriter();
                        WriteDone(w, TokDone, DoneAttn, 0, null);
                        Send(w);
                        break;
                    default:
                        Console.Error.WriteLine($"tds-{_spid}: unexpected packet type 0x{type:X2}, closing");
                        return;
                }
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException)
        {
            // The client went away.
        }
        catch (Exception e)
        {
            Console.Error.WriteLine($"tds-{_spid}: {e}");
        }
        finally
        {
            try { _session?.Dispose(); } catch (Exception e) { Console.Error.WriteLine($"tds-{_spid}: {e.Message}"); }
            _client.Dispose();
        }
    }

    // ---------------------------------------------------------------- packets

    /// <summary>Reads one message (its packets joined); null at the end of the stream.</summary>
    (byte Type, byte Status, byte[] Body)? ReadMessage()
    {
        var header = new byte[8];
        var body = new MemoryStream();
        byte type = 0, firstStatus = 0;
        for (bool first = true; ; first = false)
        {
            if (!ReadExactly(header, 8)) return null;
            int length = BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2));
            if (length < 8) throw new IOException("bad packet length");
            var payload = new byte[length - 8];
            if (!ReadExactly(payload, payload.Length)) return null;
            if (first) { type = header[0]; firstStatus = header[1]; }
            body.Write(payload);
            if ((header[1] & EndOfMessage) != 0) break;
        }
        return (type, firstStatus, body.ToArray());
    }

    bool ReadExactly(byte[] buffer, int count)
    {
        int got = 0;
        while (got < count)
        {
            int n = _stream.Read(buffer, got, count - got);
            if (n == 0) return false;
            got += n;
        }
        return true;
    }

    /// <summary>Sends a reply message, split into packets of the negotiated size.</summary>
    void Send(TdsWriter w)
    {
        byte[] data = w.ToArray();
        int room = _packetSize - 8, at = 0;
        var packet = new byte[_packetSize];
        do
        {
            int n = Math.Min(room, data.Length - at);
            bool last = at + n >= data.Length;
            packet[0] = Reply;
            packet[1] = last ? EndOfMessage : (byte)0;
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(n + 8));
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(4), (ushort)_spid);
            packet[6] = ++_packetId;
            packet[7] = 0;
            Array.Copy(data, at, packet, 8, n);
            _stream.Write(packet, 0, n + 8);
            at += n;
        } while (at < data.Length);
        _stream.Flush();
    }

    /// <summary>
    /// Whether the client has sent ATTENTION while a request runs: checked between results, so a
    /// long batch stops at the next one. The attention packet is consumed here.
    /// </summary>
    public void CheckAttention()
    {
        if (_attentionSeen) throw new AttentionException();
        var socket = _client.Client;
        if (socket.Available < 8) return;
        var header = new byte[8];
        if (socket.Receive(header, 8, SocketFlags.Peek) < 8 || header[0] != Attention) return;
        int length = BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2));
        var packet = new byte[Math.Max(length, 8)];
        ReadExactly(packet, packet.Length);
        _attentionSeen = true;
        throw new AttentionException();
    }

    sealed class AttentionException : Exception { }

    // ---------------------------------------------------------------- PRELOGIN and LOGIN7

    void SendPreLogin()
    {
        // Options: VERSION, ENCRYPTION (not supported), INSTOPT (matches), THREADID, MARS (off).
        var options = new (byte Token, byte[] Data)[]
        {
            (0x00, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
            (0x01, new byte[] { 0x02 }),
            (0x02, new byte[] { 0x00 }),
            (0x03, BitConverter.GetBytes(_spid)),
            (0x04, new byte[] { 0x00 }),
        };
        var w = new TdsWriter();
        int offset = options.Length * 5 + 1;
        foreach (var (token, data) in options)
        {
            w.Byte(token);
            w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
            w.Byte((byte)(data.Length >> 8)); w.Byte((byte)data.Length);
            offset += data.Length;
        }
        w.Byte(0xFF);
        foreach (var (_, data) in options) w.Bytes(data);
        Send(w);
    }

    bool Login(byte[] b)
    {
        string Field(int at)
        {
            int ib = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(at));
            int cch = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(at + 2));
            return cch == 0 || ib + cch * 2 > b.Length ? "" : System.Text.Encoding.Unicode.GetString(b, ib, cch * 2);
        }

        int requestedPacketSize = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(8));
        bool integrated = (b[25] & 0x80) != 0;
        string user = Field(40);
        string password = DecodePassword(b, 44);
        string database = Field(68);

        var w = new TdsWriter();
        if (!integrated && _logins.Count > 0
            && !(_logins.TryGetValue(user, out var expected) && expected == password))
        {
            WriteMessage(w, TokError, 18456, 1, 14, $"Login failed for user '{user}'.", "", 1);
            WriteDone(w, TokDone, DoneError, 0, null);
            Send(w);
            return false;
        }
        // Integrated security: the SSPI blob in LOGIN7 is taken as the Windows sign-in, unchecked.

        _loginDatabase = string.IsNullOrEmpty(database) ? null : database;
        try
        {
            _session = _engine.Open(_loginDatabase);
        }
        catch (SqlServerError e)
        {
            WriteMessage(w, TokError, e.Number, e.State, e.Severity, e.Message, "", 1);
            WriteMessage(w, TokError, 18456, 1, 14, $"Login failed for user '{user}'.", "", 1);
            WriteDone(w, TokDone, DoneError, 0, null);
            Send(w);
            return false;
        }

        _currentDatabase = _session.Database;
        WriteEnvChange(w, 1, _currentDatabase, "master");
        WriteMessage(w, TokInfo, 5701, 2, 0, $"Changed database context to '{_currentDatabase}'.", "", 1);
        // Collation (type 7): new value, empty old value.
        int at = BeginToken(w, TokEnvChange);
        w.Byte(7); w.Byte(5); w.Bytes(TdsTypes.DefaultCollation); w.Byte(0);
        w.PatchLength(at);
        WriteEnvChange(w, 2, "us_english", "");
        WriteMessage(w, TokInfo, 5703, 1, 0, "Changed language setting to us_english.", "", 1);
        int newSize = requestedPacketSize <= 0 ? 4096 : Math.Clamp(requestedPacketSize, 512, 32767);
        WriteEnvChange(w, 4, newSize.ToString(), _packetSize.ToString());

        at = BeginToken(w, TokLoginAck);
        w.Byte(1);                                   // interface: SQL
        w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
        w.BVarChar("Microsoft SQL Server");
        w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });    // 15.0.2000
        w.PatchLength(at);
        WriteDone(w, TokDone, DoneFinal, 0, null);
        Send(w);
        _packetSize = newSize;
        return true;
    }

    static string DecodePassword(byte[] b, int at)
    {
        int ib = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(at));
        int cch = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(at + 2));
        if (cch == 0 || ib + cch * 2 > b.Length) return "";
        var raw = new byte[cch * 2];
        for (int i = 0; i < raw.Length; i++)
        {
            int x = b[ib + i] ^ 0xA5;
            raw[i] = (byte)(((x << 4) | (x >> 4)) & 0xFF);
        }
        return System.Text.Encoding.Unicode.GetString(raw);
    }

    // ---------------------------------------------------------------- requests

    /// <summary>Runs one request and sends its reply; errors become ERROR tokens.</summary>
    void Request(byte status, byte[] body, Action<TdsReader, TdsSink> run)
    {
        var w = new TdsWriter();
        var sink = new TdsSink(this, w);
        _attentionSeen = false;
        try
        {
            if ((status & (ResetConnection | ResetConnectionSkipTran)) != 0) ResetSession(w);
            var r = new TdsReader(body);
            r.SkipAllHeaders();
            run(r, sink);
            NoteDatabaseChange(sink);
        }
        catch (Exception e) when (_attentionSeen || e is AttentionException)
        {
            w.Clear();
            WriteDone(w, TokDone, DoneAttn, 0, null);
            Send(w);
            return;
        }
        catch (Exception e)
        {
            var (number, state, severity, message, proc, line) = e is SqlServerError se
                ? (se.Number, se.State, se.Severity, se.Message, se.ProcName ?? "", se.LineNumber)
                : (50000, (byte)1, (byte)16, e.Message, "", 1);
            if (e is not SqlServerError) Console.Error.WriteLine($"tds-{_spid}: {e}");
            sink.FlushPending(more: true);
            WriteMessage(w, TokError, number, state, severity, message, proc, line);
            sink.Failed = true;
            if (_session != null) NoteDatabaseChange(sink);
        }
        sink.Finish();
        Send(w);
    }

    void ResetSession(TdsWriter w)
    {
        _session?.Dispose();
        _session = null;
        _transactionId = 0;
        _session = _engine.Open(_loginDatabase);
        _currentDatabase = _session.Database;
        // Acknowledge the reset (ENVCHANGE type 18, no values).
        int at = BeginToken(w, TokEnvChange);
        w.Byte(18); w.Byte(0); w.Byte(0);
        w.PatchLength(at);
    }

    ISession Session => _session ?? throw new InvalidOperationException("no session");

    void RunBatch(TdsReader r, TdsSink sink)
    {
        string sql = r.Ucs2(r.Remaining / 2);
        Session.ExecuteBatch(sql, Array.Empty<Parameter>(), sink);
    }

    /// <summary>One or more RPC calls: sp_executesql by name or ProcID 10, or a stored procedure.</summary>
    void RunRpc(TdsReader r, TdsSink sink)
    {
        while (!r.AtEnd)
        {
            string name;
            int nameLength = r.UShort();
            if (nameLength == 0xFFFF)
            {
                int procId = r.UShort();
                name = procId switch
                {
                    10 => "sp_executesql",
                    _ => throw new SqlServerError(2812, $"Could not find stored procedure with ProcID {procId}."),
                };
            }
            else name = r.Ucs2(nameLength);
            r.UShort(); // option flags

            var parameters = new List<Parameter>();
            while (!r.AtEnd && r.Peek() is not (0x80 or 0xFF or 0xFE))
            {
                string pname = r.BVarChar();
                byte pstatus = r.Byte();
                var wire = TdsTypes.ReadTypeInfo(r);
                var value = TdsTypes.ReadValue(r, wire);
                parameters.Add(new Parameter
                {
                    Name = pname,
                    Type = TdsTypes.ToSqlType(wire),
                    Value = value,
                    IsOutput = (pstatus & 0x01) != 0,
                });
            }
            bool more = !r.AtEnd;
            if (more) r.Byte(); // batch separator

            sink.BeginProc();
            string bare = name.Replace("[", "").Replace("]", "");
            if (bare.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) && (bare.Length == 13 || bare[^14] == '.'))
            {
                string statement = parameters.Count > 0 ? TdsTypes.ToStr(parameters[0].Value ?? "") : "";
                var rest = parameters.Skip(2).ToList();
                Session.ExecuteBatch(statement, rest, sink);
                NoteDatabaseChange(sink);
                sink.EndProc(rest, 2, more);
            }
            else
            {
                Session.ExecuteProcedure(name, parameters, sink);
                NoteDatabaseChange(sink);
                sink.EndProc(parameters, 0, more);
            }
        }
    }

    /// <summary>Transaction manager requests (SqlConnection.BeginTransaction, Commit, Rollback).</summary>
    void RunTransaction(TdsReader r, TdsSink sink)
    {
        var quiet = new TdsSink(this, new TdsWriter());
        var w = sink.Writer;
        int request = r.UShort();
        switch (request)
        {
            case 5: // begin
            {
                r.Byte(); // isolation level
                string name = r.AtEnd ? "" : r.BVarChar();
                Session.ExecuteBatch(name == "" ? "BEGIN TRANSACTION" : $"BEGIN TRANSACTION [{name}]", Array.Empty<Parameter>(), quiet);
                BeginTransactionEnv(w);
                break;
            }
            case 7: // commit
            case 8: // rollback
            {
                string name = r.AtEnd ? "" : r.BVarChar();
                byte flags = r.AtEnd ? (byte)0 : r.Byte();
                bool toSavepoint = request == 8 && name != "";
                string sql = request == 7 ? "COMMIT TRANSACTION" : toSavepoint ? $"ROLLBACK TRANSACTION [{name}]" : "ROLLBACK TRANSACTION";
                Session.ExecuteBatch(sql, Array.Empty<Parameter>(), quiet);
                if (!toSavepoint)
                {
                    int at = BeginToken(w, TokEnvChange);
                    w.Byte(request == 7 ? (byte)9 : (byte)10);
                    w.Byte(0); w.Byte(8); w.Long(_transactionId);
                    w.PatchLength(at);
                    _transactionId = 0;
                    if ((flags & 0x01) != 0)
                    {
                        Session.ExecuteBatch("BEGIN TRANSACTION", Array.Empty<Parameter>(), quiet);
                        BeginTransactionEnv(w);
                    }
                }
                break;
            }
            case 9: // save
                Session.ExecuteBatch($"SAVE TRANSACTION [{r.BVarChar()}]", Array.Empty<Parameter>(), quiet);
                break;
            default:
                throw new SqlServerError(50000, $"Transaction manager request {request} is not supported.");
        }
        sink.Done(null);
    }

    static long s_lastTransactionId;

    void BeginTransactionEnv(TdsWriter w)
    {
        _transactionId = Interlocked.Increment(ref s_lastTransactionId);
        int at = BeginToken(w, TokEnvChange);
        w.Byte(8); w.Byte(8); w.Long(_transactionId); w.Byte(0);
        w.PatchLength(at);
    }

    void NoteDatabaseChange(TdsSink sink)
    {
        string now = Session.Database;
        if (string.Equals(now, _currentDatabase, StringComparison.Ordinal)) return;
        sink.FlushPending(more: true);
        WriteEnvChange(sink.Writer, 1, now, _currentDatabase);
        WriteMessage(sink.Writer, TokInfo, 5701, 1, 0, $"Changed database context to '{now}'.", "", 1);
        _currentDatabase = now;
    }

    // ---------------------------------------------------------------- tokens

    static int BeginToken(TdsWriter w, byte token) { w.Byte(token); return w.LengthPlaceholder(); }

    static void WriteEnvChange(TdsWriter w, byte type, string newValue, string oldValue)
    {
        int at = BeginToken(w, TokEnvChange);
        w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue);
        w.PatchLength(at);
    }

    /// <summary>An ERROR or INFO token.</summary>
    public static void WriteMessage(TdsWriter w, byte token, int number, byte state, byte severity,
        string message, string proc, int line)
    {
        int at = BeginToken(w, token);
        w.Int(number); w.Byte(state); w.Byte(severity);
        w.UsVarChar(message); w.BVarChar(ServerName); w.BVarChar(proc); w.Int(line);
        w.PatchLength(at);
    }

    public static void WriteDone(TdsWriter w, byte token, ushort status, ushort curCmd, long? count)
    {
        if (count != null) status |= DoneCount;
        w.Byte(token); w.UShort(status); w.UShort(curCmd); w.Long(count ?? 0);
    }
}

/// <summary>
/// Turns what the engine hands back into tokens. The DONE of the last statement of a batch is held
/// back so that it can go out as the final one (without DONE_MORE).
/// </summary>
sealed class TdsSink : IResultSink
{
    const ushort CmdSelect = 0xC1, CmdOther = 0xC3;

    readonly TdsConnection _connection;
    public readonly TdsWriter Writer;
    (ushort Status, ushort Cmd, long? Count)? _pendingDone;
    bool _inProc;
    int? _returnStatus;
    readonly List<Parameter> _returnValues = new();
    public bool Failed;

    public TdsSink(TdsConnection connection, TdsWriter writer) { _connection = connection; Writer = writer; }

    public void FlushPending(bool more)
    {
        if (_pendingDone is not { } p) return;
        _pendingDone = null;
        TdsConnection.WriteDone(Writer, TdsConnection.TokDone, (ushort)(p.Status | (more ? TdsConnection.DoneMore : 0)), p.Cmd, p.Count);
    }

    public void Rows(ResultSet result)
    {
        _connection.CheckAttention();
        FlushPending(more: true);
        if (result.Columns.Count > 0)
        {
            // Encoded aside first, so a value that can't be converted leaves nothing half-written.
            var part = new TdsWriter();
            var types = new WireType[result.Columns.Count];
            part.Byte(TdsConnection.TokColMetadata);
            part.UShort(result.Columns.Count);
            for (int i = 0; i < types.Length; i++)
            {
                var column = result.Columns[i];
                int index = i;
                types[i] = TdsTypes.ForType(column.Type, result.Rows.Select(row => index < row.Length ? row[index] : null));
                part.UInt(0);        // user type
                part.UShort(0x0001); // flags: nullable
                TdsTypes.WriteTypeInfo(part, types[i]);
                part.BVarChar(column.Name);
            }
            foreach (var row in result.Rows)
            {
                part.Byte(TdsConnection.TokRow);
                for (int i = 0; i < types.Length; i++)
                {
                    object? value = i < row.Length ? row[i] : null;
                    try { TdsTypes.WriteValue(part, types[i], value); }
                    catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
                    {
                        throw new SqlServerError(245, $"Conversion failed when converting the value '{value}' to data type {result.Columns[i].Type.Kind.ToString().ToLowerInvariant()} (column '{result.Columns[i].Name}').");
                    }
                }
            }
            Writer.Append(part);
        }
        Completed(CmdSelect, result.Rows.Count);
    }

    public void Done(long? rowCount)
    {
        _connection.CheckAttention();
        FlushPending(more: true);
        Completed(CmdOther, rowCount);
    }

    void Completed(ushort cmd, long? count)
    {
        if (_inProc) TdsConnection.WriteDone(Writer, TdsConnection.TokDoneInProc, TdsConnection.DoneMore, cmd, count);
        else _pendingDone = (0, cmd, count);
    }

    public void Print(string message)
    {
        FlushPending(more: true);
        TdsConnection.WriteMessage(Writer, TdsConnection.TokInfo, 0, 1, 0, message, "", 1);
    }

    public void ReturnStatus(int value) => _returnStatus = value;

    public void ReturnValue(Parameter parameter)
    {
        _returnValues.RemoveAll(p => string.Equals(p.Name, parameter.Name, StringComparison.OrdinalIgnoreCase));
        _returnValues.Add(parameter);
    }

    public void BeginProc()
    {
        FlushPending(more: true);
        _inProc = true;
        _returnStatus = null;
        _returnValues.Clear();
    }

    /// <summary>After an RPC: RETURNSTATUS, a RETURNVALUE for each OUTPUT parameter, DONEPROC.</summary>
    public void EndProc(List<Parameter> parameters, int firstOrdinal, bool more)
    {
        var w = new TdsWriter(); // aside, so a value that can't be converted leaves nothing half-written
        w.Byte(TdsConnection.TokReturnStatus);
        w.Int(_returnStatus ?? 0);
        for (int i = 0; i < parameters.Count; i++)
        {
            var p = parameters[i];
            if (!p.IsOutput) continue;
            var given = _returnValues.FirstOrDefault(v =>
                string.Equals(v.Name.TrimStart('@'), p.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
            var value = given != null ? given.Value : p.Value;
            var type = TdsTypes.ForType(p.Type, new[] { value });
            w.Byte(TdsConnection.TokReturnValue);
            w.UShort(firstOrdinal + i);
            w.BVarChar(p.Name);
            w.Byte(0x01);   // output parameter
            w.UInt(0);      // user type
            w.UShort(0x0001);
            TdsTypes.WriteTypeInfo(w, type);
            TdsTypes.WriteValue(w, type, value);
        }
        TdsConnection.WriteDone(w, TdsConnection.TokDoneProc, more ? TdsConnection.DoneMore : TdsConnection.DoneFinal, 0, null);
        Writer.Append(w);
        _inProc = false;
        _procEnded = true;
    }

    bool _procEnded;

    /// <summary>Ends the reply: the held-back DONE as the final one, or DONE/DONEPROC with DONE_ERROR.</summary>
    public void Finish()
    {
        if (Failed)
        {
            _pendingDone = null;
            TdsConnection.WriteDone(Writer, _inProc ? TdsConnection.TokDoneProc : TdsConnection.TokDone, TdsConnection.DoneError, 0, null);
            _inProc = false;
            return;
        }
        if (_pendingDone != null) FlushPending(more: false);
        else if (!_procEnded) TdsConnection.WriteDone(Writer, TdsConnection.TokDone, TdsConnection.DoneFinal, 0, null);
    }
}
