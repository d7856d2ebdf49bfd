using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using App.Strings;
using Renrorix.Net;
using Renrorix.Net.Interfaces;

namespace App.Text
{
	/// <summary>
	/// Keeps the last referer and the stored parameters between calls, so one instance acts as one
	/// browsing session. The fields are not synchronized, so share an instance across threads only
	/// with outside locking.
	/// </summary>
	public class HttpWebClient : IHttpRequester
	{
		private string _referer;
		private AuthParameters _parameters = new AuthParameters();

		#region Combinatoric methods

		#region Text methods
		/// <summary>
		/// Возвращает HTML страницу
		/// </summary>
		/// <param name="url">Адрес страницы</param>
		/// <returns>HTML страницу</returns>
		public string GetString(string url)
		{
			return Submit(url, false, null, null);
		}

		/// <summary>
		/// Возвращает HTML страницу
		/// </summary>
		/// <param name="url">Адрес страницы</param>
		/// <param name="encoding">Кодировка</param>
		/// <returns>HTML страницу</returns>
		public string PostString(string url, string encoding)
		{
			// Although named Post, this sends a GET, because isPostRequest is false.
			return Submit(url, false, null, new RequestOptions(encoding));
		}

		/// <summary>
		/// Возвращает HTML страницу
		/// </summary>
		/// <param name="url">Адрес страницы</param>
		/// <param name="options">Параметры для экземпляра запроса</param>
		/// <returns>HTML страницу</returns>
		public string GetWithOptions(string url, IRequestOptions options)
		{
			return Submit(url, false, null, options);
		}

		/// <summary>
		/// Возвращает HTML страницу
		/// </summary>
		/// <param name="url">Адрес страницы</param>
		/// <param name="nameValueList">Параметры для запроса</param>
		/// <returns>HTML страницу</returns>
		public string PostForm(string url, INameValueList nameValueList)
		{
			return Submit(url, true, nameValueList, null);
		}

		/// <summary>
		/// Возвращает HTML страницу
		/// </summary>
		/// <param name="url">Адрес страницы</param>
		/// <param name="nameValueList">Параметры для запроса</param>
		/// <param name="options">Параметры для экземпляра запроса</param>
		/// <returns>HTML страницу</returns>
		public string PostFormWithOptions(string url, INameValueList nameValueList, IRequestOptions options)
		{
			return Submit(url, true, nameValueList, options);
		}

		/// <summary>
		/// Возвращает HTML страницу
		/// </summary>
		/// <param name="url">Адрес страницы</param>
		/// <param name="data">Строка параметров: параметр=значение&amp;параметр=значение. Данные должны быть URL кодированы</param>
		/// <param name="options">Параметры для экземпляра запроса</param>
		/// <returns>HTML страницу</returns>
		public string PostWithOptions(string url, string data, IRequestOptions options)
		{
			string redirectUrl;
			// The data is sent as given; unlike PostForm, it is not URL-encoded here.
			return Get(url, true, data, options ?? new RequestOptions(), out redirectUrl);
		}

		/// <summary>
		/// Отправляет данные с помощью POST и возвращает ответ сервера
		/// </summary>
		/// <param name="url">Адрес страницы</param>
		/// <param name="data">Отправляемые данные</param>
		/// <returns>Ответ сервера</returns>
		public string SendText(string url, string data)
		{
			return SendTextWithOptions(url, data, new RequestOptions());
		}

		/// <summary>
		/// Отправляет данные с помощью POST и возвращает ответ сервера
		/// </summary>
		/// <param name="url">Адрес страницы</param>
		/// <param name="data">Отправляемые данные</param>
		/// <param name="options">Параметры для экземпляра запроса</param>
		/// <returns>Ответ сервера</returns>
		public string SendTextWithOptions(string url, string data, IRequestOptions options)
		{
			IRequestOptions requestOptions = options ?? new RequestOptions();
			// Overwrites any ContentType the caller set. When options is supplied, the caller's
			// object is changed as well.
			requestOptions.ContentType = FormBuilder.GetBoundary();
			HttpReply httpResponse = Get(url, data, true, requestOptions);
			// Parameters returned by the server are stored even though this path does not update
			// the referer.
			AddParameters(httpResponse.GetHeaders());
			return httpResponse.ReadText(RequestOptions.ResolveEncoding(requestOptions.Encoding));
		}
		#endregion

		#region General Get
		public string Submit(string url, bool isPostRequest, INameValueList nameValueList, IRequestOptions options)
		{
			string redirectUrl;
			return SubmitWithHeaders(url, isPostRequest, nameValueList, options, out redirectUrl);
		}

		public string SubmitWithHeaders(string url, bool isPostRequest, INameValueList nameValueList, IRequestOptions options, out string redirectUrl)
		{
			// A null options is replaced twice, by two separate default instances. Both carry the
			// same defaults, so the query encoding and the request settings agree.
			string data = UrlQueryBuilder.BuildQueryString(isPostRequest, nameValueList, options ?? new RequestOptions());
			return Get(url, isPostRequest, data, options ?? new RequestOptions(), out redirectUrl);
		}
		#endregion
		#endregion

		#region Parameters
		/// <summary>
		/// Добавляет параметр, отправляемый с запросами
		/// </summary>
		public void Upload(string name, string value, string domain)
		{
			_parameters.Add(new AuthParameter(name, value, domain));
		}

		/// <summary>
		/// Возвращает значение сохраненного параметра
		/// </summary>
		public string Fetch(string name)
		{
			return _parameters.GetValue(name);
		}

		/// <summary>
		/// Удаляет все сохраненные параметры
		/// </summary>
		public void Reset()
		{
			// Replaces the collection instead of clearing it, so a collection already handed to an
			// earlier request is left untouched.
			_parameters = new AuthParameters();
		}

		/// <summary>
		/// Проверяет наличие сохраненного параметра
		/// </summary>
		public bool HasCookie(string name)
		{
			return _parameters.Contains(name);
		}
		#endregion

		#region Get Binary
		/// <summary>
		/// Сохраняет ответ сервера в файл
		/// </summary>
		/// <param name="url">Адрес картинки</param>
		/// <param name="uploadFilePath">Полный путь сохраняемого файла</param>
		/// <param name="options">Отправляемые заголовки</param>
		public void DownloadFile(string url, string uploadFilePath, IRequestOptions options)
		{
			HttpReply httpResponse = Get(url, options);
			// The body stream is never disposed here; only the file is closed by the using block.
			Stream netStream = httpResponse.GetBodyStream();

			using (FileStream fileStream = new FileStream(uploadFilePath, FileMode.Create))
			{
				int bytesRead;
				// Copies in 1 KB chunks. The loop ends after a Read returns 0, and writing 0 bytes
				// on that last pass does nothing.
				byte[] buffer = new byte[1024];
				do
				{
					bytesRead = netStream.Read(buffer, 0, buffer.Length);
					fileStream.Write(buffer, 0, bytesRead);
				}
				while (bytesRead > 0);
			}
		}

		/// <summary>
		/// Возвращает картинку
		/// </summary>
		/// <param name="url">Адрес картинки</param>
		/// <param name="options">Отправляемые заголовки</param>
		/// <returns>Картинка</returns>
		/// <remarks>
		/// Нет необходимости в обязательном закрытии потока
		/// </remarks>
		public Image LoadImage(string url, IRequestOptions options)
		{
			// Image.FromStream needs the stream to stay open for the life of the Image, which is
			// why the stream is not closed here.
			return Image.FromStream(OpenStream(url, options));
		}

		/// <summary>
		/// Возвращает поток с ответом сервера
		/// </summary>
		/// <param name="url">Адрес страницы</param>
		/// <param name="options">Отправляемые заголовки</param>
		/// <returns>Ответ сервера</returns>
		public Stream OpenStream(string url, IRequestOptions options)
		{
			HttpReply httpResponse = Get(url, options);
			return httpResponse.GetBodyStream();
		}
		#endregion

		#region Internal methods
		private string Get(string url, bool isPostRequest, string data, IRequestOptions options, out string redirectUrl)
		{
			HttpReply httpResponse = Get(url, data, isPostRequest, options);
			AddParameters(httpResponse.GetHeaders());
			// Runs after the parameters are stored, and updates the session referer that the next
			// request will send.
			ResponseUrlPrototype(httpResponse, url, options.XMLHttpRequest, out redirectUrl);

			return MessageFormat(httpResponse, options.Encoding);
		}

		private static string MessageFormat(HttpReply httpResponse, string encoding)
		{
			string result = httpResponse.ReadText(RequestOptions.ResolveEncoding(encoding));
			// Response can be null; then the body text is returned with no status check.
			if (httpResponse.Response != null)
			{
				switch ((HttpStatusCode)httpResponse.Response.StatusCode)
				{
					// These statuses fall through deliberately and return the body without raising
					// an error.
					case HttpStatusCode.MethodNotAllowed:
					case HttpStatusCode.NotAcceptable:
					case HttpStatusCode.RequestTimeout:
						break;

					case HttpStatusCode.Forbidden:
						throw new HttpException(StringTable.ForbiddenMessage(), HttpExceptionStatus.Forbidden403, result);
					case HttpStatusCode.NotFound:
						throw new HttpException(StringTable.NotFoundMessage(), HttpExceptionStatus.NotFound404, result);
					case HttpStatusCode.ProxyAuthenticationRequired:
						throw new HttpException(StringTable.ProxyAuthenticationMessage(), HttpExceptionStatus.ProxyAuthenticationRequired407, result);
					case HttpStatusCode.Conflict:
						throw new HttpException(StringTable.ConflictMessage(), HttpExceptionStatus.Conflict409, result);
					case HttpStatusCode.BadGateway:
						throw new HttpException(StringTable.BadGatewayMessage(), HttpExceptionStatus.BadGateway502, result);
				}
			}

			return result;
		}

		private HttpReply Get(string url, IRequestOptions options)
		{
			return Get(url, string.Empty, false, options);
		}

		private HttpReply Get(string url, string data, bool isPostRequest, IRequestOptions options)
		{
			// Normalizes once, outside the loop, so every retry uses the same URL.
			url = UrlQueryBuilder.NormalizeUrl(url);

			// Counts down from the resolved attempt count; only HttpException is retried, and the
			// last failure is rethrown wrapped.
			for (int retryAttempts = RequestOptions.ResolveRetryAttempts(options.RetryAttempts); retryAttempts > 0; retryAttempts--)
			{
				HttpRequest2 requestMessage;
				if (isPostRequest)
				{
					Uri logonUri = new Uri(url);
					requestMessage = HttpRequest2.Create(logonUri);
					requestMessage.ContentType = RequestOptions.ResolveContentType(options.ContentType);
					requestMessage.Body = data;
				}
				else
				{
					// For GET the data already starts with the query prefix from BuildQueryString,
					// or is empty, so it is appended directly.
					Uri logonUri = new Uri(url + data);
					requestMessage = HttpRequest2.Create(logonUri);
				}

				requestMessage.Method = RequestOptions.GetHttpMethod(isPostRequest);
				// Every request carries all stored parameters, whatever domain they were saved for
				// in the shown code.
				requestMessage.Cookies = _parameters;

				requestMessage.Proxy = RequestOptions.ResolveProxy(options.Proxy);
				requestMessage.FollowRedirects = !options.StopRedirect;
				// The cap of 10 is set only when redirects are followed.
				if (!options.StopRedirect)
					requestMessage.MaxRedirects = 10;

				requestMessage.Timeout = RequestOptions.ResolveTimeOut(options.TimeOut);
				requestMessage.Headers = options.GetHeaders();
				requestMessage.UserAgent = RequestOptions.ResolveUserAgent(options.UserAgent);
				requestMessage.SetXmlHttpRequest(options.XMLHttpRequest);

				requestMessage.Accept = RequestOptions.ResolveAccept(options.Accept);
				// An explicit referer wins; otherwise the page from the previous call is used.
				requestMessage.Referer = RequestOptions.NullIfEmpty(options.Referer) ?? _referer;

				try
				{
					// Получение ответа
					return requestMessage.Send();
				}
				catch (HttpException httpWebException)
				{
					if (retryAttempts == 1)
						throw GetHttpException(httpWebException, requestMessage);

					Thread.Sleep(RequestOptions.ResolveRetryDelay(options.TimeBetweenRetryAttempts));
				}
				catch (Exception exception)
				{
					// Any other failure ends the loop at once with no retry.
					throw GetException(exception, requestMessage);
				}
			}

			// Reached only when the loop never runs. ResolveRetryAttempts guarantees at least 1,
			// so in practice a return or a throw always happens first.
			return null;
		}

		private void AddParameters(IEnumerable<AuthParameter> parameters)
		{
			foreach (AuthParameter parameter in parameters)
				_parameters.Add(parameter);
		}

		/// <summary>
		/// Sets the referer for the next call. After a redirect it becomes the final URL, except
		/// for XMLHttpRequest calls, which keep the requested URL as the referer.
		/// </summary>
		private void ResponseUrlPrototype(HttpReply httpResponse, string url, bool isXMLHttpRequest, out string redirectUrl)
		{
			// Получение адреса страницы
			redirectUrl = null;
			_referer = url;
			if (httpResponse.ResponseUri != null)
				if (!UrlHelper.UrlsEqual(url, httpResponse.ResponseUri.OriginalString))
				{
					// Пришел редирект
					redirectUrl = httpResponse.ResponseUri.OriginalString;

					if (!isXMLHttpRequest)
						_referer = redirectUrl;
				}
		}

		private static Exception GetException(Exception exception, HttpRequest2 requestMessage)
		{
			// The method itself throws, so the throw at the call site is never reached. The inner
			// exception is kept as InnerException.
			throw new Exception(string.Format(StringTable.RequestFailedFormat(),
				requestMessage.Method, requestMessage.Uri, exception.Message), exception);
		}

		private static HttpException GetHttpException(HttpException httpWebException, HttpRequest2 requestMessage)
		{
			throw new HttpException(string.Format(StringTable.RequestFailedFormat(),
				requestMessage.Method, requestMessage.Uri, httpWebException.Message), httpWebException);
		}
		#endregion
	}
}
