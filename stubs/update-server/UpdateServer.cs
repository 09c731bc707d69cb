// Stand-in for the update web server of renamerV2 and renamerV2updater, which can't be had here.
// Both programs send every request through the proxy that rV2-default.cfg names (Proxy_Addy,
// Proxy_Port), so this server, listening there on 127.0.0.1 only, gets the full URL in the request
// line ("GET http://updates.example/versions HTTP/1.1"). It answers each GET with the file of its
// folder whose path is the URL's path (the host part ignored), and 404 when there is none.
//
// Start: mono bin/update-server.exe PORT FOLDER
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServer
{
	public class UpdateServer
	{
		private readonly TcpListener listener;
		private readonly string folder;

		public UpdateServer(int port, string folder)
		{
			this.folder = folder;
			listener = new TcpListener(IPAddress.Loopback, port);
		}

		/// <summary>
		/// The port listened on; with port 0 the system picks a free one.
		/// </summary>
		public int Port
		{
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		public void Start()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Stop();
		}

		private void Serve()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (SystemException)
				{
					return;   // stopped
				}
				ThreadPool.QueueUserWorkItem(_ => Answer(client));
			}
		}

		private void Answer(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				string requestLine = reader.ReadLine() ?? "";
				while (!string.IsNullOrEmpty(reader.ReadLine())) { }   // the headers

				string[] parts = requestLine.Split(' ');
				byte[] body = null;
				if (parts.Length == 3 && parts[0] == "GET")
				{
					// An absolute URL keeps its own path, a bare path is taken as it is.
					Uri url = new Uri(new Uri("http://localhost/"), parts[1]);
					string file = Path.Combine(folder, Uri.UnescapeDataString(url.AbsolutePath).TrimStart('/'));
					if (File.Exists(file))
					{
						body = File.ReadAllBytes(file);
					}
				}
				string status = body != null ? "200 OK" : "404 Not Found";
				body = body ?? Encoding.ASCII.GetBytes(status + "\n");

				Console.WriteLine(requestLine + " -> " + status);   // before the answer, so that it's there when the client has it
				byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
				stream.Write(head, 0, head.Length);
				stream.Write(body, 0, body.Length);
			}
		}

		internal static void Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.WriteLine("usage: mono update-server.exe PORT FOLDER");
				return;
			}
			UpdateServer server = new UpdateServer(Convert.ToInt32(args[0]), args[1]);
			server.Start();
			Console.WriteLine("Update server stand-in listening on 127.0.0.1:" + server.Port + ", serving " + args[1]);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
