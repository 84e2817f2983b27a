// STAND-IN FOR MICROSOFT SQL SERVER.
// SQL Server can't be had on these machines, so this small server takes its place for the site and the tests:
// it listens on 127.0.0.1, speaks SQL Server's wire protocol (TDS 7.x, no encryption) to the unchanged
// System.Data.SqlClient, and runs every statement on a SQLite file through Microsoft.Data.Sqlite after a light
// rewrite of the T-SQL idioms the code uses. The stored procedures the code calls (UP_GetRecordByPage,
// UP_GetRecordByPageOrder, UserDelAll, UserDelAllPeople, DelOnline, DelMessage) are carried here, in Engine.cs.
//
// Usage: SqlServer --port 14330 --db run/wap.db --schema db/schema.sql --data db/data.sql
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        int port = 1433; string dbPath = "wap.db", schema = null, data = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--db": dbPath = args[i + 1]; break;
                case "--schema": schema = args[i + 1]; break;
                case "--data": data = args[i + 1]; break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }
        }
        var dir = Path.GetDirectoryName(Path.GetFullPath(dbPath));
        if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
        var engine = new Engine(dbPath);
        engine.Init(schema, data);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        Console.Out.Flush();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => Serve(engine, client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(Engine engine, TcpClient client)
    {
        using (client)
        {
            var tds = new TdsConnection(client.GetStream());
            Session session = null;
            Microsoft.Data.Sqlite.SqliteConnection db = null;
            try
            {
                while (true)
                {
                    var msg = tds.Read();
                    var w = new TokenWriter();
                    switch (msg.Type)
                    {
                        case PacketType.PreLogin:
                            tds.Send(PacketType.Reply, PreLoginReply());
                            continue;
                        case PacketType.Login7:
                            {
                                // No user name or password from the login record is checked, so
                                // any credentials are accepted, unlike SQL Server, which
                                // authenticates the login before acknowledging it.
                                var r = new PayloadReader(msg.Data);
                                r.Pos = 8; int size = r.I32();
                                r.Pos = 68; int ib = r.U16(), cch = r.U16();
                                r.Pos = ib; string database = r.Unicode(cch);
                                // An empty database name becomes wap here, whereas SQL Server
                                // falls back to the login's default database.
                                if (database == "") database = "wap";
                                db = engine.Open();
                                session = new Session(engine, db);
                                w.EnvChange(1, TokenWriter.BVar(database), TokenWriter.BVar("master"));
                                w.EnvChange(7, TokenWriter.BBytes(TokenWriter.Collation), new byte[] { 0 });
                                w.LoginAck();
                                int packet = size >= 512 && size <= 32767 ? size : 4096;
                                w.EnvChange(4, TokenWriter.BVar(packet.ToString()), TokenWriter.BVar("4096"));
                                w.Done(0xFD, 0, 0, 0);
                                tds.Send(PacketType.Reply, w.ToArray());
                                tds.PacketSize = packet;
                                continue;
                            }
                        case PacketType.Attention:
                            // The attention is only acknowledged with a DONE carrying the
                            // attention flag; each request runs to completion on this thread
                            // before the next packet is read, so nothing is cancelled, unlike SQL
                            // Server, which stops the running batch.
                            w.Done(0xFD, TokenWriter.DoneAttn, 0, 0);
                            break;
                        case PacketType.SqlBatch:
                        case PacketType.Rpc:
                        case PacketType.TransMgr:
                            if (session == null) return;
                            if ((msg.Status & 0x18) != 0) session.Reset();
                            try
                            {
                                if (msg.Type == PacketType.SqlBatch)
                                {
                                    var r = new PayloadReader(msg.Data); r.SkipAllHeaders();
                                    string sql = Encoding.Unicode.GetString(msg.Data, r.Pos, msg.Data.Length - r.Pos);
                                    session.ExecBatch(sql, null, w, false);
                                    w.Done(0xFD, 0, 0, 0);
                                }
                                else if (msg.Type == PacketType.Rpc) session.Rpc(msg.Data, w);
                                else session.TransactionRequest(msg.Data, w);
                            }
                            catch (Exception ex) when (ex is not IOException)
                            {
                                Console.Error.WriteLine("request failed: " + ex);
                                w = new TokenWriter();
                                // Every failure is reported as error 50000, severity 16, with the
                                // exception text, unlike SQL Server, which sends the specific
                                // error number for each kind of fault.
                                w.Error(50000, 16, ex.Message);
                                w.Done(0xFD, TokenWriter.DoneError, 0, 0);
                            }
                            break;
                        default:
                            w.Error(50000, 16, "packet type " + msg.Type + " is not supported by this stand-in");
                            w.Done(0xFD, TokenWriter.DoneError, 0, 0);
                            break;
                    }
                    tds.Send(PacketType.Reply, w.ToArray());
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
            catch (Exception ex) { Console.Error.WriteLine("connection failed: " + ex); }
            finally
            {
                try { session?.Reset(); } catch (Exception) { }
                db?.Dispose();
            }
        }
    }

    static byte[] PreLoginReply()
    {
        // VERSION, ENCRYPTION (0x02: not supported), INSTOPT, THREADID, MARS, terminator
        var opts = new (byte Token, byte[] Data)[]
        {
            (0, new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[] { 0, 0, 0, 0 }), (4, new byte[] { 0 }),
        };
        var ms = new MemoryStream();
        int off = opts.Length * 5 + 1;
        foreach (var (tok, d) in opts) { ms.WriteByte(tok); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off); ms.WriteByte((byte)(d.Length >> 8)); ms.WriteByte((byte)d.Length); off += d.Length; }
        ms.WriteByte(0xFF);
        foreach (var (_, d) in opts) ms.Write(d);
        return ms.ToArray();
    }
}
