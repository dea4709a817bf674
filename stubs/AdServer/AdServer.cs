// Stand-in for the ad server that AdsWL.Server names. It listens on 127.0.0.1 only. Any POST (the
// list request) gets {"rc":0,"msg":"ok","data":"<game>…</game>"}, where data is the XML file read
// anew on each request with "{server}" replaced by this server's base URL; GET /<file> serves that
// file from the image folder.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading.Tasks;

public class AdServer
{
	private readonly HttpListener listener = new HttpListener();
	private readonly string xmlFile;
	private readonly string imageDir;
	/// <summary>
	/// "http://127.0.0.1:port", what "{server}" in the list becomes.
	/// </summary>
	public readonly string baseUrl;
	/// <summary>
	/// The body of the last list request.
	/// </summary>
	public volatile string lastRequest;
	/// <summary>
	/// When set, the list request gets this text as it is instead of the list.
	/// </summary>
	public volatile string reply;

	public AdServer(int port, string xmlFile, string imageDir)
	{
		baseUrl = "http://127.0.0.1:" + port;
		this.xmlFile = xmlFile;
		this.imageDir = imageDir;
		listener.Prefixes.Add(baseUrl + "/");
	}

	public void Start()
	{
		listener.Start();
		Task.Run(Serve);
	}

	public void Stop()
	{
		listener.Close();
	}

	private async Task Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try
			{
				context = await listener.GetContextAsync();
			}
			catch (Exception)
			{
				return;
			}
			_ = Task.Run(() => Answer(context));
		}
	}

	private void Answer(HttpListenerContext context)
	{
		HttpListenerResponse response = context.Response;
		try
		{
			byte[] body = new byte[0];
			if (context.Request.HttpMethod == "POST")
			{
				using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				{
					lastRequest = reader.ReadToEnd();
				}
				Console.WriteLine("POST " + context.Request.Url.AbsolutePath + " " + lastRequest);
				string data = File.ReadAllText(xmlFile).Replace("{server}", baseUrl);
				JsonSerializerOptions options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
				body = Encoding.UTF8.GetBytes(reply ?? JsonSerializer.Serialize(new { rc = 0, msg = "ok", data = data }, options));
				response.ContentType = "application/json";
			}
			else
			{
				// Only a plain file name inside the image folder is served.
				string path = Path.Combine(imageDir, Path.GetFileName(Uri.UnescapeDataString(context.Request.Url.AbsolutePath)));
				if (File.Exists(path))
				{
					body = File.ReadAllBytes(path);
				}
				else
				{
					response.StatusCode = 404;
				}
				Console.WriteLine("GET " + context.Request.Url.AbsolutePath + " " + response.StatusCode);
			}
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
		}
		catch (Exception e)
		{
			Console.WriteLine(e.Message);
		}
		finally
		{
			response.Close();
		}
	}
}
