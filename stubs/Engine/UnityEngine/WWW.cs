// Stand-in for Unity's WWW: a real HTTP GET, or POST of the given bytes, done in the background.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		/// <summary>
		/// Requests fail with an error after 15 seconds in this stub, unlike Unity's WWW, which
		/// sets no time limit of its own.
		/// </summary>
		private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
		private readonly Task task;
		private byte[] m_bytes = new byte[0];
		private string m_error;
		private HttpResponseMessage response;

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, byte[] postData)
		{
			task = Fetch(url, postData);
		}

		private async Task Fetch(string url, byte[] postData)
		{
			try
			{
				response = postData == null
					? await client.GetAsync(url)
					: await client.PostAsync(url, new ByteArrayContent(postData));
				m_bytes = await response.Content.ReadAsByteArrayAsync();
				if (!response.IsSuccessStatusCode)
				{
					m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				m_error = e.Message;
			}
		}

		public bool isDone
		{
			get { return task.IsCompleted; }
		}

		public string error
		{
			get { return isDone ? m_error : null; }
		}

		public byte[] bytes
		{
			get { return isDone ? m_bytes : new byte[0]; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(bytes); }
		}

		/// <summary>Releases the response and its connection.</summary>
		public void Dispose()
		{
			if (response != null)
			{
				response.Dispose();
			}
		}
	}
}
