/*
 * Defines the contract for an HTTP client whose calls take a URL and, by variant, body text,
 * name-value form fields or an IRequestOptions bundle. Responses come back as a string, a saved
 * file, an image or an open stream. The enums classify result forms and request switches.
 */
using System;
using System.Collections.Specialized;
using System.IO;

namespace App.Text
{
  public interface IHttpRequester
  {

    string GetString(string url);
    string PostString(string url, string data);
    string GetWithOptions(string url, IRequestOptions options);
    string PostForm(string url, Renrorix.Net.Interfaces.INameValueList values);
    string PostFormWithOptions(string url, Renrorix.Net.Interfaces.INameValueList values, IRequestOptions options);
    string PostWithOptions(string url, string data, IRequestOptions options);
    string SendText(string url, string data);
    string SendTextWithOptions(string url, string data, IRequestOptions options);
    string Submit(string url, bool isPost, Renrorix.Net.Interfaces.INameValueList values, IRequestOptions options);
    /// <summary>
    /// Takes the same inputs as Submit, but also returns the response headers through the out
    /// string alongside the body.
    /// </summary>
    string SubmitWithHeaders(string url, bool isPost, Renrorix.Net.Interfaces.INameValueList values, IRequestOptions options, out string headers);
    void Upload(string url, string field, string filePath);
    string Fetch(string url);
    void Reset();
    void DownloadFile(string url, string filePath, IRequestOptions options);
    System.Drawing.Image LoadImage(string url, IRequestOptions options);
    Stream OpenStream(string url, IRequestOptions options);

  }
  public enum ResultKind {

    Text,
    Bytes,
    Stream
  }
  /// <summary>
  /// Members are distinct bits, so they can be OR-ed: None is 0, and Secure|Redirects|Compressed
  /// gives 1+2+4 = 7.
  /// </summary>
  [Flags]
  internal enum RequestFlags
  {

    None,
    Secure,
    Redirects,
    Compressed = 4
  }
  public interface IRequestOptions
  {

    string Encoding { get; set; }
    bool StopRedirect { get; set; }
    string ContentType { get; set; }
    string UserAgent { get; set; }
    string Accept { get; set; }
    string Referer { get; set; }
    bool XMLHttpRequest { get; set; }
    string AcceptEncoding { get; set; }
    string AcceptCharset { get; set; }
    string AcceptLanguage { get; set; }
    Renrorix.Net.Interfaces.IProxy Proxy { get; set; }
    int TimeOut { get; set; }
    int RetryAttempts { get; set; }
    int TimeBetweenRetryAttempts { get; set; }
    /// <summary>
    /// Headers come back as a NameValueCollection, which can hold several values under one name.
    /// </summary>
    NameValueCollection GetHeaders();

  }
}
