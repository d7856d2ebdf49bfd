/*
 * Builds the URL and form-data text that HttpWebClient sends. NormalizeUrl trims the address and
 * adds a default scheme, BuildQueryString joins URL-encoded name/value pairs, and
 * UrlHelper.UrlsEqual decides whether a response URL counts as a redirect.
 */
using System;
using System.Text;
using App.Strings;
using Renrorix.Net.Interfaces;

namespace App.Text
{
	internal static class UrlQueryBuilder
	{
		public static string NormalizeUrl(string url)
		{
			url = (url ?? string.Empty).Trim();

			url = UrlHelper.EnsureScheme(url);

			return url;
		}

		public static string BuildQueryString(bool isPostRequest, INameValueList nameValueList, IRequestOptions options)
		{
			StringBuilder result = new StringBuilder();
			if (nameValueList != null)
			{
				for (int i = 0; i < nameValueList.Count; i++)
					AppendPair(ref result, nameValueList[i], options);
			}

			string query = result.ToString();
			// HttpWebClient.Get appends GET data straight onto the URL, so only that case gets the
			// query prefix, and an empty list yields an empty string rather than a bare prefix.
			if (!isPostRequest)
			{
				if (!string.IsNullOrEmpty(query))
					return StringTable.QueryPrefix() + query;
				return string.Empty;
			}

			return query;
		}

		private static void AppendPair(ref StringBuilder builder, INameValue nameValue, IRequestOptions options)
		{
			// Only the value is URL-encoded, using the options' encoding or UTF-8 when that is
			// empty; the name is written as given.
			string value = nameValue.Value ?? StringTable.Literals();
			if (builder == null)
				builder = new StringBuilder();

			if (builder.Length != 0)
				builder.Append(StringTable.PairSeparator());

			builder.Append(nameValue.Name);
			builder.Append(StringTable.ValueSeparator());
			builder.Append(System.Web.HttpUtility.UrlEncode(value, RequestOptions.ResolveEncoding(options.Encoding)));
		}
	}

	internal static class UrlHelper
	{
		public static bool UrlsEqual(string urlOld, string urlNew)
		{
			if (string.IsNullOrEmpty(urlOld))
				return string.IsNullOrEmpty(urlNew);
			if (string.IsNullOrEmpty(urlNew))
				return string.IsNullOrEmpty(urlOld);

			return string.Equals(urlOld.TrimEnd(' ', '/', '?'), urlNew.TrimEnd(' ', '/', '?'));
		}

		public static string EnsureScheme(string url)
		{
			if (string.IsNullOrEmpty(url))
				return string.Empty;

			// Any URL without a scheme, one with the SchemeWww prefix too, gets SchemeHttp.
			if (!url.StartsWith(StringTable.SchemeHttp()) &&
				!url.StartsWith(StringTable.SchemeHttps()))
			{
				url = StringTable.SchemeHttp() + url;
			}

			return url;
		}
	}
}
