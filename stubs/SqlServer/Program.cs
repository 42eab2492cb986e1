// Part of the SQL Server stand-in (a TDS server that keeps each database in SQLite), written for
// this project's tests and start command. This file: the command line.
//   dotnet SqlServerStandIn.dll [--address 127.0.0.1] [--port 1433] [--data DIR] [--login user:password]...
// Listens on a loopback address only (127.0.0.1 unless told another of 127.0.0.0/8); each --login adds a SQL login (none given: any user and password are
// taken). Logins with integrated security (SSPI) are accepted unchecked.
using System.Net;
using SqlServerStandIn;

IPAddress address = IPAddress.Loopback;
int port = 1433;
string data = "sqlserver-data";
var logins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
for (int i = 0; i < args.Length; i++)
{
    string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException($"{args[i]} needs a value");
    switch (args[i])
    {
        case "--address":
            address = IPAddress.Parse(Next());
            if (!IPAddress.IsLoopback(address)) throw new ArgumentException("--address takes a loopback address");
            break;
        case "--port": port = int.Parse(Next()); break;
        case "--data": data = Next(); break;
        case "--login":
            string pair = Next();
            int colon = pair.IndexOf(':');
            if (colon <= 0) throw new ArgumentException("--login takes user:password");
            logins[pair[..colon]] = pair[(colon + 1)..];
            break;
        default:
            Console.Error.WriteLine("usage: SqlServerStandIn [--address 127.0.0.1] [--port 1433] [--data DIR] [--login user:password]...");
            return 2;
    }
}

string dataDirectory = Path.GetFullPath(data);
Directory.CreateDirectory(dataDirectory);
new TdsServer(new Engine(dataDirectory), logins).Run(address, port);
return 0;
