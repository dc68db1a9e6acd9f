// Stand-in for the Active Directory at LDAP://corp.example, a sign-in service that cannot be had
// here. It listens on 127.0.0.1:389 and answers the LDAP v3 operations that ADWrapper sends under
// Mono's System.DirectoryServices: a simple bind is accepted only with the password that
// users.txt lists for that name (or anonymously, with no name and no password), and a search
// answers the entry of the bound user when it lies under the base and matches the filter.
// A connection left idle for a quarter of a second is closed, as a directory drops idle clients:
// Mono's LDAP client then ends its reader thread itself, before the collector finalizes the
// connection and aborts that thread, which can kill the Mono host.
// Usage: DirectoryStandIn [users file] [port]
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DirectoryStandIn;

static class Program
{
    static void Main(string[] args)
    {
        string file = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "users.txt");
        int port = args.Length > 1 ? int.Parse(args[1]) : 389;
        var users = File.ReadAllLines(file)
            .Where(l => l.Trim().Length > 0 && !l.StartsWith('#'))
            .Select(l => l.Split(':', 2))
            .ToDictionary(p => p[0].Trim(), p => p[1], StringComparer.OrdinalIgnoreCase);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"directory stand-in listening on 127.0.0.1:{port} with {users.Count} users");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new Session(client, users).Run()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>A BER element: its tag and its content octets.</summary>
sealed class Ber
{
    public byte Tag;
    public byte[] Content;

    public static Ber Read(Stream s)
    {
        int tag = s.ReadByte();
        if (tag < 0) return null;
        int length = s.ReadByte();
        if ((length & 0x80) != 0)
        {
            int octets = length & 0x7F;
            length = 0;
            for (int i = 0; i < octets; i++) length = (length << 8) | s.ReadByte();
        }
        var content = new byte[length];
        s.ReadExactly(content);
        return new Ber { Tag = (byte)tag, Content = content };
    }

    public List<Ber> Children()
    {
        var list = new List<Ber>();
        var s = new MemoryStream(Content);
        while (s.Position < s.Length) list.Add(Read(s));
        return list;
    }

    public string Text => Encoding.UTF8.GetString(Content);

    public int Integer => Content.Aggregate(Content.Length > 0 && Content[0] >= 0x80 ? -1 : 0, (v, b) => (v << 8) | b);

    public static byte[] Encode(byte tag, byte[] content)
    {
        var s = new MemoryStream();
        s.WriteByte(tag);
        if (content.Length < 0x80) s.WriteByte((byte)content.Length);
        else
        {
            var length = BitConverter.GetBytes(content.Length).Reverse().SkipWhile(b => b == 0).ToArray();
            s.WriteByte((byte)(0x80 | length.Length));
            s.Write(length);
        }
        s.Write(content);
        return s.ToArray();
    }

    public static byte[] Encode(byte tag, params byte[][] parts) => Encode(tag, parts.SelectMany(p => p).ToArray());
    public static byte[] OctetString(string s) => Encode(0x04, Encoding.UTF8.GetBytes(s));
    public static byte[] Int(byte tag, int v) => Encode(tag, v < 0x80 ? new[] { (byte)v } : new[] { (byte)(v >> 8), (byte)v });
}

sealed class Session
{
    const byte BindRequest = 0x60, UnbindRequest = 0x42, SearchRequest = 0x63, AbandonRequest = 0x50;
    const int Success = 0, OperationsError = 1, ProtocolError = 2, InvalidCredentials = 49, UnwillingToPerform = 53;

    readonly TcpClient client;
    readonly Dictionary<string, string> users;
    readonly NetworkStream net;
    string boundUser;

    public Session(TcpClient client, Dictionary<string, string> users)
    {
        this.client = client;
        this.users = users;
        net = client.GetStream();
        net.ReadTimeout = 250;
    }

    public void Run()
    {
        try
        {
            for (var message = Ber.Read(net); message != null; message = Ber.Read(net))
            {
                var parts = message.Children();
                int id = parts[0].Integer;
                var op = parts[1];
                if (op.Tag == UnbindRequest) break;
                if (op.Tag == BindRequest) Bind(id, op.Children());
                else if (op.Tag == SearchRequest) Search(id, op.Children());
                else if (op.Tag != AbandonRequest)
                {
                    byte response = op.Tag == 0x77 ? (byte)0x78 : (byte)((op.Tag | 0x20) + 1);
                    Reply(id, response, UnwillingToPerform, $"operation 0x{op.Tag:X2} is not offered");
                }
            }
        }
        catch (IOException) { }
        catch (Exception ex) { Console.Error.WriteLine(ex); }
        finally { client.Close(); }
    }

    void Reply(int id, byte op, int result, string diagnostic, params byte[][] extra) =>
        net.Write(Ber.Encode(0x30, Ber.Int(0x02, id),
            Ber.Encode(op, new[] { Ber.Int(0x0A, result), Ber.OctetString(""), Ber.OctetString(diagnostic) }.Concat(extra).ToArray())));

    void Bind(int id, List<Ber> bind)
    {
        // A bind name must equal a key of the users file, case aside, whereas a real directory
        // also takes other forms of the same account's name. The protocol version in the request
        // is not checked.
        string name = bind[1].Text, password = bind[2].Tag == 0x80 ? bind[2].Text : null;
        boundUser = null;
        if (password == null)
        {
            Reply(id, 0x61, UnwillingToPerform, "only simple binds are offered");
        }
        else if (name.Length == 0 && password.Length == 0)
        {
            Reply(id, 0x61, Success, "");
        }
        else if (users.TryGetValue(name, out string expected) && expected == password)
        {
            boundUser = name;
            Reply(id, 0x61, Success, "");
        }
        else
        {
            Reply(id, 0x61, InvalidCredentials, "80090308: LdapErr: DSID-0C09044E, comment: AcceptSecurityContext error, data 52e");
        }
        Console.WriteLine($"bind {id} as '{name}': {(boundUser != null || name.Length == 0 && password == "" ? "accepted" : "refused")}");
    }

    /// <summary>The entry of a user: CN=local part,CN=Users,DC=corp,DC=example.</summary>
    static (string Dn, Dictionary<string, string[]> Attributes) Entry(string user)
    {
        string cn = user.Split('@')[0];
        return ($"CN={cn},CN=Users,DC=corp,DC=example", new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["objectClass"] = new[] { "top", "person", "organizationalPerson", "user" },
            ["objectCategory"] = new[] { "user" },
            ["cn"] = new[] { cn },
            ["sAMAccountName"] = new[] { cn },
            ["userPrincipalName"] = new[] { user },
            ["mail"] = new[] { user },
        });
    }

    void Search(int id, List<Ber> search)
    {
        // Scope, size and time limits and the types-only flag are passed over. For example, a
        // base-scope search naming a parent of the user's entry still returns that entry, and
        // attribute values are always sent.
        string baseDn = search[0].Text;
        var wanted = search[7].Children().Select(a => a.Text).ToList();
        if (boundUser != null)
        {
            var (dn, attributes) = Entry(boundUser);
            bool underBase = baseDn.Length == 0 || dn.EndsWith(baseDn, StringComparison.OrdinalIgnoreCase);
            if (underBase && Matches(search[6], attributes))
            {
                var sent = attributes.Where(a => wanted.Count == 0 || wanted.Contains("*") || wanted.Contains(a.Key, StringComparer.OrdinalIgnoreCase));
                var list = sent.Select(a => Ber.Encode(0x30, Ber.OctetString(a.Key), Ber.Encode(0x31, a.Value.Select(Ber.OctetString).ToArray()))).ToArray();
                net.Write(Ber.Encode(0x30, Ber.Int(0x02, id), Ber.Encode(0x64, Ber.OctetString(dn), Ber.Encode(0x30, list))));
            }
        }
        Reply(id, 0x65, Success, "");
        Console.WriteLine($"search {id} under '{baseDn}' as '{boundUser}'");
    }

    /// <summary>Evaluates and, or, not, equality and presence filters; any other filter matches nothing.</summary>
    static bool Matches(Ber filter, Dictionary<string, string[]> attributes)
    {
        // Substring, ordering and approximate filters, which a real directory evaluates, fall to
        // the default case. Under a not they turn true, so a filter like (!(cn=a*)) matches the
        // entry whatever its cn.
        switch (filter.Tag)
        {
            case 0xA0: return filter.Children().All(f => Matches(f, attributes));
            case 0xA1: return filter.Children().Any(f => Matches(f, attributes));
            case 0xA2: return !Matches(filter.Children()[0], attributes);
            case 0xA3:
                var pair = filter.Children();
                return attributes.TryGetValue(pair[0].Text, out var values) && values.Contains(pair[1].Text, StringComparer.OrdinalIgnoreCase);
            case 0x87: return attributes.ContainsKey(filter.Text);
            default: return false;
        }
    }
}
