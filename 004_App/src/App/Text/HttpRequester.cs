using System.Drawing;
using System.IO;
using System.Net;

namespace App.Text
{
	/// <summary>
	/// HTTP requests over HttpWebRequest that share one cookie container and send the last page as referer.
	/// </summary>
	public partial class HttpRequester
	{
		/// <summary>Posts data that the caller already encoded, as it is.</summary>
		public string PostWithOptions(string url, string data, IRequestOptions options)
		{
			string redirectUrl;
			return ExecuteRequest(url, true, data, options ?? new RequestOptions(), out redirectUrl);
		}

		public string SendText(string url, string data)
		{
			return SendTextWithOptions(url, data, new RequestOptions());
		}

		/// <summary>Posts a multipart body built by FormBuilder.</summary>
		public string SendTextWithOptions(string url, string data, IRequestOptions options)
		{
			IRequestOptions requestOptions = options ?? new RequestOptions();
			requestOptions.ContentType = FormBuilder.GetBoundary();
			return PostWithOptions(url, data, requestOptions);
		}

		/// <summary>The value of the stored cookie of that name for the last page, or null.</summary>
		public string Fetch(string name)
		{
			if (lastUrl == null)
			{
				return null;
			}

			Cookie cookie = cookies.GetCookies(new System.Uri(lastUrl))[name];
			return cookie == null ? null : cookie.Value;
		}

		public Image LoadImage(string url, IRequestOptions options)
		{
			return Image.FromStream(OpenStream(url, options));
		}

		/// <summary>The whole body, fetched like DownloadFile, in a stream the caller disposes.</summary>
		public Stream OpenStream(string url, IRequestOptions options)
		{
			options = options ?? new RequestOptions();
			var request = (HttpWebRequest)WebRequest.Create(url);
			request.CookieContainer = cookies;
			request.Proxy = CreateProxy(options);
			request.Timeout = RequestOptions.ResolveTimeOut(options.TimeOut);
			request.Accept = RequestOptions.ResolveAccept(options.Accept);
			request.UserAgent = RequestOptions.ResolveUserAgent(options.UserAgent);
			request.Headers.Add(options.GetHeaders());
			request.Referer = RequestOptions.NullIfEmpty(options.Referer) ?? lastUrl;
			using (var response = (HttpWebResponse)request.GetResponse())
			using (var body = response.GetResponseStream())
			{
				FixCookieDomains(request.CookieContainer, request.RequestUri);
				var copy = new MemoryStream();
				body.CopyTo(copy);
				copy.Position = 0;
				return copy;
			}
		}
	}
}
