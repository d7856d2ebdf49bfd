namespace App.Text
{
	/// <summary>
	/// Puts a host name in the ASCII form used for the Host header, cookies, TLS and DNS: each
	/// label holding a non-ASCII character becomes the ACE prefix plus its Punycode.
	/// </summary>
	internal static class HostNormalizer
	{
		public static string Normalize(string host)
		{
			string[] labels = host.Split('.');
			for (int index = 0; index < labels.Length; index++)
			{
				foreach (char character in labels[index])
				{
					if (!Punycode.IsBasic(character))
					{
						labels[index] = "xn--" + Punycode.Encode(labels[index].ToLowerInvariant());
						break;
					}
				}
			}

			return string.Join(".", labels);
		}
	}
}
