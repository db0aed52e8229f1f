// Stand-in for the Unity engine: WWW, a real HTTP request done in the background, and WWWForm,
// its POST body.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient();

		readonly CancellationTokenSource cancel = new CancellationTokenSource();
		volatile bool done;
		byte[] data = new byte[0];
		string failure;

		public WWW(string url) : this(url, (WWWForm)null)
		{
		}

		/// <summary>
		/// GET, or POST with the form; a coroutine that yields it resumes once it is done.
		/// </summary>
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			HttpContent content = form == null ? null : form.Content();
			Task.Run(async () =>
			{
				try
				{
					using (var request = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, url) { Content = content })
					using (HttpResponseMessage response = await client.SendAsync(request, cancel.Token))
					{
						data = await response.Content.ReadAsByteArrayAsync(cancel.Token);
						if (!response.IsSuccessStatusCode)
							failure = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					failure = (e.InnerException ?? e).Message;
				}
				finally
				{
					done = true;
				}
			});
		}

		public string url { get; }

		public bool isDone
		{
			get { return done; }
		}

		/// <summary>
		/// Null on success; the transport failure or the HTTP status otherwise.
		/// </summary>
		public string error
		{
			get { return done ? failure : null; }
		}

		public byte[] bytes
		{
			get { return data; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(data); }
		}

		public Texture2D texture
		{
			get
			{
				var t = new Texture2D(2, 2);
				t.LoadImage(data);
				return t;
			}
		}

		public void Dispose()
		{
			cancel.Cancel();
		}
	}

	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		readonly List<KeyValuePair<string, byte[]>> files = new List<KeyValuePair<string, byte[]>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}

		public void AddBinaryData(string fieldName, byte[] contents)
		{
			files.Add(new KeyValuePair<string, byte[]>(fieldName, contents));
		}

		/// <summary>
		/// multipart/form-data when there are binary parts, else application/x-www-form-urlencoded.
		/// </summary>
		internal HttpContent Content()
		{
			if (files.Count == 0)
			{
				var body = new StringBuilder();
				foreach (KeyValuePair<string, string> f in fields)
					body.Append(body.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value ?? ""));
				var content = new ByteArrayContent(Encoding.UTF8.GetBytes(body.ToString()));
				content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
				return content;
			}
			var multipart = new MultipartFormDataContent();
			foreach (KeyValuePair<string, string> f in fields)
				multipart.Add(Part(new StringContent(f.Value ?? "", Encoding.UTF8), f.Key, null));
			foreach (KeyValuePair<string, byte[]> f in files)
			{
				var part = new ByteArrayContent(f.Value);
				part.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
				multipart.Add(Part(part, f.Key, f.Key + ".dat"));
			}
			return multipart;
		}

		/// <summary>
		/// Quoted name and file name, as the engine writes them.
		/// </summary>
		static HttpContent Part(HttpContent part, string name, string fileName)
		{
			part.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
			{
				Name = "\"" + name + "\"",
				FileName = fileName == null ? null : "\"" + fileName + "\""
			};
			return part;
		}
	}
}
