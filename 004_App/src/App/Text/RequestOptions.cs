using System;
using System.Collections.Specialized;
using App.Strings;
using Renrorix.Net.Interfaces;

namespace App.Text
{
	/// <summary>
	/// Holds the per-request settings that HttpWebClient reads; fields left empty or zero fall back
	/// to defaults through the Resolve helpers below, so a bare instance still produces a complete
	/// request.
	/// </summary>
	public class RequestOptions : IRequestOptions
	{
		#region Инициализация внутренних переменных
		/// <summary>
		/// application/x-www-form-urlencoded
		/// </summary>
		protected internal const string FormContentType = "application/x-www-form-urlencoded";
		/// <summary>
		/// "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US) AppleWebKit/530.5 (KHTML, like Gecko) Chrome/2.0.172.28 Safari/530.5"
		/// </summary>
		protected internal const string DefaultUserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US) AppleWebKit/530.5 (KHTML, like Gecko) Chrome/2.0.172.28 Safari/530.5";
		/// <summary>
		/// "*/*"
		/// </summary>
		protected internal const string DefaultAccept = "*/*";
		/// <summary>
		/// "gzip, deflate"
		/// </summary>
		protected internal const string DefaultAcceptEncoding = "gzip, deflate";
		/// <summary>
		/// 30000
		/// </summary>
		protected const int DefaultTimeOut = 30000;
		/// <summary>
		/// 1
		/// </summary>
		protected const int DefaultRetryAttempts = 1;
		/// <summary>
		/// 0
		/// </summary>
		protected const int DefaultRetryDelay = 0;
		/// <summary>
		/// UTF-8
		/// </summary>
		protected static readonly System.Text.Encoding Utf8Encoding = System.Text.Encoding.UTF8;
		/// <summary>
		/// 1.1
		/// </summary>
		protected static readonly Version HttpVersion = new Version(1, 1);
		#endregion

		/// <summary>
		/// Uses only the field initializers, so StopRedirect stays false and redirects are
		/// followed.
		/// </summary>
		public RequestOptions()
		{
		}

		/// <summary>
		/// Загружает экземпляр параметров запроса
		/// </summary>
		/// <param name="stopRedirect">Возвращает или устанавливает значение, которое определяет, должен ли
		/// запрос передавать дополнительные заголовки при обработке ответов переадресации (т.е. значения HTTP 302,
		/// 303, 307), а также значение, которое указывает, следует ли выполнять обработку ответов после последней переадресации.</param>
		public RequestOptions(bool stopRedirect)
		{
			// These assignments repeat the field initializers. Keep the two in step, because the
			// initializer values are also what the parameterless constructor relies on.
			m_Encoding = Utf8Encoding.WebName;
			m_ContentType = StringTable.FormContentType();
			m_UserAgent = StringTable.DefaultUserAgent();
			m_Accept = StringTable.DefaultAccept();
			m_AcceptEncoding = StringTable.DefaultAcceptEncoding();
			m_TimeOut = DefaultTimeOut;
			m_RetryAttempts = DefaultRetryAttempts;
			StopRedirect = stopRedirect;
		}

		/// <summary>
		/// Загружает экземпляр параметров запроса
		/// </summary>
		/// <param name="encoding">Устанавливает / возвращает кодировку</param>
		public RequestOptions(string encoding)
		{
			m_Encoding = Utf8Encoding.WebName;
			m_ContentType = StringTable.FormContentType();
			m_UserAgent = StringTable.DefaultUserAgent();
			m_Accept = StringTable.DefaultAccept();
			m_AcceptEncoding = StringTable.DefaultAcceptEncoding();
			m_TimeOut = DefaultTimeOut;
			m_RetryAttempts = DefaultRetryAttempts;

			// Assigned after the defaults, so a null or empty encoding is stored as given;
			// ResolveEncoding turns it back into UTF-8 when the request is sent.
			Encoding = encoding;
		}

		/// <summary>
		/// A free slot for the caller's own data; nothing in the request path reads it.
		/// </summary>
		string m_Tag;
		public string GetTag()
		{
			return m_Tag;
		}

		public void SetTag(string value)
		{
			m_Tag = value;
		}

		string m_Encoding = Utf8Encoding.WebName;
		/// <summary>
		/// Устанавливает / возвращает кодировку
		/// </summary>
		public string Encoding
		{
			get { return m_Encoding; }
			set { m_Encoding = value; }
		}

		bool m_StopRedirect;
		/// <summary>
		/// Регулирует автоматический редирект (перенаправление) 
		/// (Значение false - разрешено перенаправление переход по ссылке)
		/// </summary>
		public bool StopRedirect
		{
			get { return m_StopRedirect; }
			set { m_StopRedirect = value; }
		}

		bool m_XMLHttpRequest;
		/// <summary>
		/// Значение true - является запросом из ajax-формы, 
		/// false - является запросом после перехода по ссылке или отправки формы
		/// </summary>
		public bool XMLHttpRequest
		{
			get { return m_XMLHttpRequest; }
			set { m_XMLHttpRequest = value; }
		}

		string m_ContentType = StringTable.FormContentType();
		/// <summary>
		/// Устанавливает и возвращает тип контента для POST запроса
		/// </summary>
		public string ContentType
		{
			get { return m_ContentType; }
			set { m_ContentType = value; }
		}

		string m_UserAgent = StringTable.DefaultUserAgent();
		/// <summary>
		/// Устанавливает и возвращает агента
		/// </summary>
		public string UserAgent
		{
			get { return m_UserAgent; }
			set { m_UserAgent = value; }
		}

		string m_Accept = StringTable.DefaultAccept();
		/// <summary>
		/// Что может обрабатывать клиент
		/// </summary>
		public string Accept
		{
			get { return m_Accept; }
			set { m_Accept = value; }
		}

		string m_Referer;
		/// <summary>
		/// Устанавливает и возвращает Referer
		/// </summary>
		public string Referer
		{
			get { return m_Referer; }
			set { m_Referer = value; }
		}

		string m_AcceptEncoding = StringTable.DefaultAcceptEncoding();
		/// <summary>
		/// Устанавливает и возвращает вид кодирования принимаемого документа
		/// </summary>
		public string AcceptEncoding
		{
			get { return m_AcceptEncoding; }
			set { m_AcceptEncoding = value; }
		}

		string m_AcceptCharset;
		/// <summary>
		/// Устанавливает и возвращает список принимаемых кодировок
		/// </summary>
		public string AcceptCharset
		{
			get { return m_AcceptCharset; }
			set { m_AcceptCharset = value; }
		}

		string m_AcceptLanguage;
		/// <summary>
		/// Устанавливает и возвращает список принимаемых языков
		/// </summary>
		public string AcceptLanguage
		{
			get { return m_AcceptLanguage; }
			set { m_AcceptLanguage = value; }
		}

		private IProxy m_proxy;
		/// <summary>
		/// Устанавливает и возвращает прокси
		/// </summary>
		public virtual IProxy Proxy
		{
			get { return m_proxy; }
			set { m_proxy = value; }
		}

		/// <summary>
		/// Zero is replaced by DefaultTimeOut when the request is built, but negative values pass
		/// through unchanged.
		/// </summary>
		private int m_TimeOut = DefaultTimeOut;
		/// <summary>
		/// Устанавливает и возвращает время ожидания запроса (5 секунд - 5000)
		/// <para>Если значение установлено в 0, то подставляется DefaultTimeOut - это значение 
		/// инициализируется дефолтным 30-ти секундным таймаутом (30000)</para>
		/// </summary>
		public virtual int TimeOut
		{
			get { return m_TimeOut; }
			set { m_TimeOut = value; }
		}

		/// <summary>
		/// Values below 1 are raised to 1 at send time, so every request is attempted at least
		/// once.
		/// </summary>
		private int m_RetryAttempts = DefaultRetryAttempts;
		/// <summary>
		/// Количество попыток повторной отправки запроса
		/// <para>Если значение меньше 1, то подставляется DefaultRetryAttempts - это значение 
		/// инициализируется дефолтным 1</para>
		/// </summary>
		public virtual int RetryAttempts
		{
			get { return m_RetryAttempts; }
			set { m_RetryAttempts = value; }
		}

		/// <summary>
		/// Milliseconds passed to Thread.Sleep between attempts; negative values are clamped to 0.
		/// </summary>
		private int m_TimeBetweenRetryAttempts;
		/// <summary>
		/// Время между возможными попытками отправки запроса в случае проблем с ее выполнением
		/// </summary>
		public virtual int TimeBetweenRetryAttempts
		{
			get { return m_TimeBetweenRetryAttempts; }
			set { m_TimeBetweenRetryAttempts = value; }
		}

		/// <summary>
		/// Virtual so a subclass can add headers; the base version sends only the accept-family
		/// headers, since agent, accept and referer are set separately.
		/// </summary>
		public virtual NameValueCollection GetHeaders()
		{
			return BuildDefaultHeaders(this);
		}

		#region Переобработка значений по умолчанию
		internal static string GetHttpMethod(bool isPostRequest)
		{
			return isPostRequest ? StringTable.HttpPost() : StringTable.HttpGet();
		}

		internal static System.Text.Encoding ResolveEncoding(string encoding)
		{
			// Encoding.GetEncoding throws ArgumentException for a name it does not know, so a bad
			// Encoding value fails at send or read time, not when it is assigned.
			return string.IsNullOrEmpty(encoding) ? Utf8Encoding : System.Text.Encoding.GetEncoding(encoding);
		}

		internal static string ResolveContentType(string contentType)
		{
			return string.IsNullOrEmpty(contentType) ? StringTable.FormContentType() : contentType;
		}

		internal static string ResolveUserAgent(string userAgent)
		{
			return string.IsNullOrEmpty(userAgent) ? StringTable.DefaultUserAgent() : userAgent;
		}

		internal static string ResolveAccept(string accept)
		{
			return string.IsNullOrEmpty(accept) ? StringTable.DefaultAccept() : accept;
		}

		/// <summary>
		/// Turns an empty referer into null so the ?? in HttpWebClient falls back to the last
		/// visited URL.
		/// </summary>
		internal static string NullIfEmpty(string referer)
		{
			return string.IsNullOrEmpty(referer) ? null : referer;
		}

		internal static int ResolveTimeOut(int timeout)
		{
			// Only exactly 0 maps to the default; for example -1 is kept as -1.
			return timeout == 0 ? DefaultTimeOut : timeout;
		}

		internal static int ResolveRetryAttempts(int retryAttempts)
		{
			// Example: 0 or -3 becomes 1, and 4 stays 4.
			return retryAttempts < DefaultRetryAttempts ? DefaultRetryAttempts : retryAttempts;
		}

		internal static int ResolveRetryDelay(int timeBetweenRetryAttempts)
		{
			return timeBetweenRetryAttempts < DefaultRetryDelay ? DefaultRetryDelay : timeBetweenRetryAttempts;
		}

		internal static IProxy ResolveProxy(IProxy proxy)
		{
			return proxy;
		}
		#endregion

		/// <summary>
		/// Accept-Encoding is always present, with the default used when the option is empty;
		/// Accept-Charset and Accept-Language are added only when set.
		/// </summary>
		public static NameValueCollection BuildDefaultHeaders(IRequestOptions options)
		{
			var result = new NameValueCollection();
			result.Add(StringTable.HeaderAcceptEncoding(), string.IsNullOrEmpty(options.AcceptEncoding) ? StringTable.DefaultAcceptEncoding() : options.AcceptEncoding);

			if (!string.IsNullOrEmpty(options.AcceptCharset))
				result.Add(StringTable.HeaderAcceptCharset(), options.AcceptCharset);

			if (!string.IsNullOrEmpty(options.AcceptLanguage))
				result.Add(StringTable.HeaderAcceptLanguage(), options.AcceptLanguage);

			return result;
		}
	}
}
