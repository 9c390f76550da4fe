// Stand-in for the Unity engine: WWW posts a WWWForm with one shared HttpClient, which follows the
// standard proxy setting http_proxy.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}
	}

	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task request;

		/// <summary>Null on success, else the HTTP status or the exception's message.</summary>
		public string error { get; private set; }
		public string text { get; private set; }
		public bool isDone => request.IsCompleted;

		public WWW(string url, WWWForm form)
		{
			request = Post(url, form);
		}

		async Task Post(string url, WWWForm form)
		{
			try
			{
				using HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				text = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode)
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public void Dispose()
		{
		}
	}
}
