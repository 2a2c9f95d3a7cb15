// Stand-in for Microsoft SQL Server, which cannot be had here. It speaks just the part of the TDS
// protocol that this library's System.Data.SqlClient calls use (pre-login without encryption,
// login, begin/commit/rollback, SQL batches, result sets, errors) and hands each SQL batch to
// SQLite, which does the real SQL work in one shared in-memory database.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

/// <summary>
/// Serves TDS clients on the loopback address. Each accepted connection gets its own thread and its
/// own SQLite connection to one shared in-memory database, which the constructor fills from script
/// files and keeps alive through the connection it holds. Each request is reassembled from packets,
/// answered according to its type, and sent back by Gonder.
/// </summary>
public class SqlServer
{
    private readonly string baglanti = "Data Source=tds" + Guid.NewGuid().ToString("N") + ";Mode=Memory;Cache=Shared";
    private readonly SqliteConnection tutucu;
    private readonly TcpListener dinleyici;
    public int Port { get; }

    /// <summary>
    /// Runs the scripts into the database and listens on 127.0.0.1 at port (0 = any free port).
    /// </summary>
    public SqlServer(int port, params string[] betikler)
    {
        this.tutucu = new SqliteConnection(this.baglanti);
        this.tutucu.Open();
        foreach (string betik in betikler)
        {
            Calistir(this.tutucu, File.ReadAllText(betik));
        }
        this.dinleyici = new TcpListener(IPAddress.Loopback, port);
        this.dinleyici.Start();
        this.Port = ((IPEndPoint)this.dinleyici.LocalEndpoint).Port;
        new Thread(() =>
        {
            while (true)
            {
                TcpClient istemci = this.dinleyici.AcceptTcpClient();
                new Thread(() => this.Hizmet(istemci)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }

    public static void Main(string[] args)
    {
        SqlServer sunucu = new SqlServer(int.Parse(args[0]), args[1..]);
        Console.WriteLine("listening on 127.0.0.1," + sunucu.Port);
        Thread.Sleep(Timeout.Infinite);
    }

    private void Hizmet(TcpClient istemci)
    {
        using SqliteConnection db = new SqliteConnection(this.baglanti);
        db.Open();
        NetworkStream ag = istemci.GetStream();
        long islem = 0;
        try
        {
            while (true)
            {
                // A request is the packets up to the one whose status has bit 0x01 set.
                MemoryStream istek = new MemoryStream();
                byte[] baslik = new byte[8];
                do
                {
                    ag.ReadExactly(baslik);
                    byte[] veri = new byte[(baslik[2] << 8 | baslik[3]) - 8];
                    ag.ReadExactly(veri);
                    istek.Write(veri);
                }
                while ((baslik[1] & 1) == 0);
                byte[] d = istek.ToArray();
                MemoryStream cevap = new MemoryStream();
                BinaryWriter w = new BinaryWriter(cevap);
                if (baslik[0] == 0x12)
                {
                    // PRELOGIN: VERSION and ENCRYPTION = NOT_SUP.
                    w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 2 });
                }
                else if (baslik[0] == 0x10)
                {
                    // LOGIN7: LOGINACK, then DONE.
                    w.Write((byte)0xAD);
                    w.Write((ushort)(1 + 4 + 1 + 12 + 4));
                    w.Write(new byte[] { 1, 0x74, 0, 0, 4, 6 });
                    w.Write(Encoding.Unicode.GetBytes("SQLite"));
                    w.Write(new byte[] { 16, 0, 0, 0 });
                    // The login is accepted without checking the user name or password, whereas
                    // SQL Server rejects wrong credentials.
                    Bitti(w, 0, 0);
                }
                else if (baslik[0] == 0x0E)
                {
                    int tur = BitConverter.ToUInt16(d, BitConverter.ToInt32(d, 0));
                    Calistir(db, tur == 5 ? "begin" : tur == 7 ? "commit" : "rollback");
                    // ENVCHANGE 8 with a new transaction descriptor, or 9 / 10 with the old one.
                    if (tur == 5) islem++;
                    w.Write(new byte[] { 0xE3, 11, 0, (byte)(tur == 5 ? 8 : tur == 7 ? 9 : 10) });
                    if (tur != 5) w.Write((byte)0);
                    w.Write((byte)8);
                    w.Write(islem);
                    if (tur == 5) w.Write((byte)0);
                    Bitti(w, 0, 0);
                }
                else if (baslik[0] == 0x01)
                {
                    int n = BitConverter.ToInt32(d, 0);
                    Toplu(db, Encoding.Unicode.GetString(d, n, d.Length - n), w);
                }
                Gonder(ag, cevap.ToArray());
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            istemci.Close();
        }
    }

    private static void Calistir(SqliteConnection db, string sql)
    {
        SqliteCommand cmd = db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Runs a SQL batch and writes its result sets; an SQLite error becomes an ERROR token.
    /// </summary>
    private static void Toplu(SqliteConnection db, string sql, BinaryWriter w)
    {
        SqliteCommand cmd = db.CreateCommand();
        cmd.CommandText = sql;
        try
        {
            using SqliteDataReader r = cmd.ExecuteReader();
            do
            {
                if (r.FieldCount == 0) continue;
                // Column length: 8 for bigint, 4 for int (INTN), 0 for NVARCHAR.
                int[] boy = new int[r.FieldCount];
                w.Write((byte)0x81);
                w.Write((ushort)r.FieldCount);
                for (int i = 0; i < r.FieldCount; i++)
                {
                    string tip = r.GetDataTypeName(i).ToLowerInvariant();
                    // Every column type other than bigint and int is sent as NVARCHAR text,
                    // whereas SQL Server reports each column's own type.
                    boy[i] = tip == "bigint" ? 8 : tip == "int" ? 4 : 0;
                    w.Write(0);
                    w.Write((ushort)1);
                    if (boy[i] > 0) w.Write(new byte[] { 0x26, (byte)boy[i] });
                    else w.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                    w.Write((byte)r.GetName(i).Length);
                    w.Write(Encoding.Unicode.GetBytes(r.GetName(i)));
                }
                long satir = 0;
                while (r.Read())
                {
                    satir++;
                    w.Write((byte)0xD1);
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        if (boy[i] > 0)
                        {
                            w.Write((byte)(r.IsDBNull(i) ? 0 : boy[i]));
                            if (r.IsDBNull(i)) continue;
                            if (boy[i] == 8) w.Write(r.GetInt64(i));
                            else w.Write(r.GetInt32(i));
                        }
                        else if (r.IsDBNull(i))
                        {
                            w.Write((ushort)0xFFFF);
                        }
                        else
                        {
                            byte[] yazi = Encoding.Unicode.GetBytes(r.GetString(i));
                            w.Write((ushort)yazi.Length);
                            w.Write(yazi);
                        }
                    }
                }
                Bitti(w, 0x11, satir);
            }
            while (r.NextResult());
            Bitti(w, 0x10, Math.Max(r.RecordsAffected, 0));
        }
        catch (SqliteException e)
        {
            w.Write((byte)0xAA);
            w.Write((ushort)(14 + 2 * e.Message.Length));
            // The error number sent is SQLite's error code, not a SQL Server error number.
            w.Write(e.SqliteErrorCode);
            w.Write(new byte[] { 1, 16 });
            w.Write((ushort)e.Message.Length);
            w.Write(Encoding.Unicode.GetBytes(e.Message));
            w.Write(new byte[] { 0, 0, 0, 0, 0, 0 });
            Bitti(w, 0x02, 0);
        }
    }

    private static void Bitti(BinaryWriter w, ushort durum, long satir)
    {
        w.Write((byte)0xFD);
        w.Write(durum);
        w.Write((ushort)0);
        w.Write(satir);
    }

    /// <summary>
    /// Sends a reply (type 0x04) in packets of at most 4096 bytes, the last one with status 0x01.
    /// </summary>
    private static void Gonder(NetworkStream ag, byte[] d)
    {
        int yer = 0;
        byte no = 1;
        do
        {
            int n = Math.Min(4088, d.Length - yer);
            bool son = yer + n == d.Length;
            ag.Write(new byte[] { 4, (byte)(son ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, no++, 0 });
            ag.Write(d, yer, n);
            yer += n;
        }
        while (yer < d.Length);
    }
}
