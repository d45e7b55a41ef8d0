// Stand-in for the SQL Server that holds the DataRegister database: it listens on 127.0.0.1:1433 and
// speaks the part of TDS that the site's SqlClient uses for AccessData.Set_Register. stp_insert_Register
// runs for real: each call appends one row to Register.tsv in the data folder given on the command line.
// Any other procedure is answered with the error a server gives for a procedure it doesn't have.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

string folder = args.Length > 0 ? args[0] : ".";
Directory.CreateDirectory(folder);
string table = Path.Combine(folder, "Register.tsv");
object tableLock = new object();

var listener = new TcpListener(IPAddress.Loopback, 1433);
listener.Start();
Console.WriteLine("SQL Server stand-in on 127.0.0.1:1433, data in " + Path.GetFullPath(folder));
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() =>
    {
        try
        {
            using (client)
                Serve(client.GetStream());
        }
        catch (Exception e) when (e is IOException || e is EndOfStreamException)
        {
        }
    });
}

void Serve(Stream stream)
{
    while (true)
    {
        var (type, message) = ReadMessage(stream);
        var reply = new BinaryWriter(new MemoryStream());
        switch (type)
        {
            case 0x12: // PRELOGIN: VERSION, and ENCRYPTION not supported so that no TLS is used
                reply.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 0x02 });
                break;
            // Any LOGIN7 is accepted without checking the user name or password, unlike SQL
            // Server, which rejects a login it doesn't know. The reply also always switches the
            // database to DataRegister, whatever database the login asks for.
            case 0x10: // LOGIN7
                EnvChange(reply, 1, VarChar("DataRegister"), VarChar("master"));
                EnvChange(reply, 7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
                var ack = new MemoryStream();
                ack.WriteByte(1);
                ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                ack.Write(VarChar("SQL Server stand-in"));
                ack.Write(new byte[] { 11, 0, 0, 0 });
                Token(reply, 0xAD, ack.ToArray());
                Done(reply, 0xFD, 0, 0, 0);
                break;
            case 0x03: // RPC
                Rpc(new BinaryReader(new MemoryStream(message)), reply);
                break;
            default:
                throw new IOException("unsupported message type " + type);
        }
        WriteMessage(stream, ((MemoryStream)reply.BaseStream).ToArray());
    }
}

void Rpc(BinaryReader request, BinaryWriter reply)
{
    request.BaseStream.Position = request.ReadInt32();
    string procedure = Encoding.Unicode.GetString(request.ReadBytes(request.ReadUInt16() * 2));
    request.ReadUInt16();
    var parameters = new List<(string Name, string Value)>();
    while (request.BaseStream.Position < request.BaseStream.Length)
    {
        string name = Encoding.Unicode.GetString(request.ReadBytes(request.ReadByte() * 2)).TrimStart('@');
        request.ReadByte();
        parameters.Add((name, ReadValue(request)));
    }
    if (procedure.Split('.').Last().Trim('[', ']') != "stp_insert_Register")
    {
        var error = new MemoryStream();
        var w = new BinaryWriter(error);
        string text = "Could not find stored procedure '" + procedure + "'.";
        w.Write(2812);
        w.Write((byte)62);
        w.Write((byte)16);
        w.Write((ushort)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
        w.Write(VarChar("127.0.0.1"));
        w.Write(VarChar(""));
        w.Write(1);
        Token(reply, 0xAA, error.ToArray());
        Done(reply, 0xFE, 0x0002, 0x00E0, 0);
        return;
    }
    // Unlike a table with fixed columns, the header line comes from the parameter names of
    // whichever call creates the file. Each later call appends its values in its own parameter
    // order under that header, with no check of names or count.
    lock (tableLock)
    {
        if (!File.Exists(table))
            File.AppendAllText(table, string.Join("\t", parameters.Select(p => p.Name)) + "\n");
        File.AppendAllText(table, string.Join("\t", parameters.Select(p => p.Value)) + "\n");
    }
    reply.Write((byte)0x79);
    reply.Write(0);
    Done(reply, 0xFE, 0x0010, 0x00E0, 1);
}

string ReadValue(BinaryReader r)
{
    byte type = r.ReadByte();
    switch (type)
    {
        case 0x68: // BITN
            r.ReadByte();
            return r.ReadByte() == 0 ? "" : r.ReadByte().ToString();
        case 0xE7: // NVARCHAR
            r.ReadUInt16();
            r.ReadBytes(5);
            ushort length = r.ReadUInt16();
            return length == 0xFFFF ? "" : Encoding.Unicode.GetString(r.ReadBytes(length));
        case 0x6F: // DATETIMN: days since 1900-01-01, then 1/300 seconds since midnight
            r.ReadByte();
            if (r.ReadByte() == 0)
                return "";
            int days = r.ReadInt32();
            uint ticks = r.ReadUInt32();
            return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(ticks * 10 / 3.0).ToString("yyyy-MM-dd HH:mm:ss");
        default:
            throw new IOException("unsupported parameter type " + type);
    }
}

static (byte Type, byte[] Data) ReadMessage(Stream stream)
{
    var data = new MemoryStream();
    byte[] header = new byte[8];
    do
    {
        stream.ReadExactly(header);
        byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
        stream.ReadExactly(body);
        data.Write(body);
    } while ((header[1] & 0x01) == 0);
    return (header[0], data.ToArray());
}

static void WriteMessage(Stream stream, byte[] data)
{
    int length = data.Length + 8;
    stream.Write(new byte[] { 0x04, 0x01, (byte)(length >> 8), (byte)length, 0, 0, 1, 0 });
    stream.Write(data);
}

static byte[] VarChar(string text)
{
    return new[] { (byte)text.Length }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();
}

static void Token(BinaryWriter w, byte token, byte[] data)
{
    w.Write(token);
    w.Write((ushort)data.Length);
    w.Write(data);
}

static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
{
    Token(w, 0xE3, new[] { type }.Concat(newValue).Concat(oldValue).ToArray());
}

static void Done(BinaryWriter w, byte token, ushort status, ushort command, long rows)
{
    w.Write(token);
    w.Write(status);
    w.Write(command);
    w.Write(rows);
}
