// Stand-in for LogiGamer's home server, which answers the update check with the newest
// version number in version.txt. It listens on 127.0.0.1 and is reached as an HTTP proxy (the
// http_proxy setting), so the program's own address stays as it is. Usage:
//   mono UpdateServer.exe <port> <version>
// Every request is noted in the file named by LOGIGAMER_STUB_LOG.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

static class UpdateServer
{
	static void Main(string[] args)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		Console.WriteLine(((IPEndPoint)listener.LocalEndpoint).Port);
		Console.Out.Flush();
		while (true)
		{
			using (TcpClient client = listener.AcceptTcpClient())
			using (NetworkStream stream = client.GetStream())
			{
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				string request = reader.ReadLine() ?? "";
				while (!string.IsNullOrEmpty(reader.ReadLine()))
				{
				}
				string[] parts = request.Split(' ');
				string url = parts.Length > 1 ? parts[1] : "";
				bool found = parts[0] == "GET" && url.EndsWith("/version.txt");
				string body = found ? args[1] : "Not Found";
				string log = Environment.GetEnvironmentVariable("LOGIGAMER_STUB_LOG");
				if (log != null)
					File.AppendAllText(log, "update-server " + request + "\n");
				byte[] reply = Encoding.ASCII.GetBytes(
					"HTTP/1.0 " + (found ? "200 OK" : "404 Not Found") + "\r\n" +
					"Content-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
				stream.Write(reply, 0, reply.Length);
			}
		}
	}
}
