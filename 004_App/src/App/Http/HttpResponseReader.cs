/*
 * Reads one HTTP response from a stream by appending 32 KB reads to a growable buffer until the
 * headers can be parsed and the body is judged complete. ReadResponse drives the loop,
 * TryParseHeaders locates and parses the header block (skipping 1xx interim responses), and
 * IsComplete decides when enough body bytes have arrived. The headerEnd and bodyStart offsets into
 * Buffer are shared by every step. TakeRemainingBytes is then called once to extract the body
 * bytes and release the buffer.
 */
using System.IO;
using System.Text;
using System.Globalization;
using App.Strings;
using App.Text;
namespace App.Http {
  class HttpResponseReader {
    int headerEnd;
    /// <summary>
    /// Offset of the first body byte; zero means the end of the header block has not been found
    /// yet.
    /// </summary>
    int bodyStart;
    readonly Stream stream;
    internal HttpResponse Response;
    internal MemoryStream Buffer;
    internal HttpResponseReader(Stream source) {
      stream = source;
      Buffer = new MemoryStream(16384);
    }
    void DiscardInterimResponse() {
      Response = null;
      // Keeps only the bytes after the interim header block. The new stream's position ends after
      // the copied bytes, so later reads append, and the zeroed offsets make the next header
      // search start at the front.
      byte[] rest = new byte[Buffer.Length - bodyStart];
      Buffer.Position = bodyStart;
      Buffer.Read(rest, 0, rest.Length);
      Buffer.Dispose();
      Buffer = new MemoryStream(rest.Length);
      Buffer.Write(rest, 0, rest.Length);
      bodyStart = headerEnd = 0;
    }
    bool TryParseHeaders() {
      if (!FindHeaderEnd()) return false;
      if (!ParseStatusAndHeaders()) {
        // The hex dump covers at most the first 100 buffered bytes. True is still returned, so
        // Response may stay null and parsing is retried on the next read.
        string message = Buffer == null ? StringTable.ajj() : StringTable.ajJ() + ContentDecoder.FormatHexDump(Buffer.GetBuffer(), 24, (int)System.Math.Min(Buffer.Length, 100));
        Log.LogWarn(StringTable.ajK(), new System.Exception(message));
        return true;
      }
      // Only status codes 100–199 count as interim, and they are dropped before the real response
      // is parsed.
      if (Response.StatusCode <= 99 || Response.StatusCode >= 200) return true;
      if (((HeaderCollection)Response).Contains(StringTable.aJh()) && StringTable.JH() != ((HeaderCollection)Response)[StringTable.aJh()].Trim()) Log.LogInfo(StringTable.ajk());
      this.DiscardInterimResponse();
      return this.TryParseHeaders();
    }
    bool FindHeaderEnd() {
      if (bodyStart <= 0) {
        if (Buffer == null) return false;
        // GetBuffer exposes the whole backing array, which may be longer than the written data, so
        // Length bounds the search.
        byte[] data = Buffer.GetBuffer();
        long length = Buffer.Length;
        RequestFlags flags;
        if (!HeaderCollection.TryReadLine(data, ref headerEnd, length, out flags)) return false;
        // On success, the body begins one byte past the header terminator position that
        // TryReadLine left in headerEnd.
        bodyStart = headerEnd + 1;
        switch (flags) {
        case RequestFlags.Secure:
          Log.LogWarn(StringTable.ajL());
          return true;
        case RequestFlags.Redirects:
          Log.LogWarn(StringTable.ajl());
          return true;
        }
      }
      return true;
    }
    bool IsComplete(HttpRequest request) {
      // For some request methods, and for 200 replies to another, the header block alone completes
      // the response.
      if (request.Method == StringTable.ajM()) return true;
      if (request.Method == StringTable.aiX() && Response.StatusCode == 200) return true;
      if (Response.StatusCode == 204 || Response.StatusCode == 205 || Response.StatusCode == 304) {
        if (((HeaderCollection)Response).Contains(StringTable.aJh()) && StringTable.JH() != ((HeaderCollection)Response)[StringTable.aJh()].Trim()) {
          Log.LogInfo(StringTable.ajm());
          return true;
        }
        return true;
      }
      long chunkedEnd;
      // A chunked body is complete once the terminating chunk is found after bodyStart.
      if (Response.HasHeaderValue(StringTable.aia(), StringTable.aiB())) return ContentDecoder.TryFindChunkedEnd(Buffer, bodyStart, out chunkedEnd);
      if (!((HeaderCollection)Response).Contains(StringTable.aJh())) {
        if (!Response.HasHeaderValue(StringTable.aJf(), StringTable.ajN()) && !Response.HasHeaderValue(StringTable.ajn(), StringTable.ajN())) {
          if (Response.ProtocolVersion != StringTable.ajO() || Response.ContainsValue(StringTable.aJf(), StringTable.ajo())) Log.LogInfo(StringTable.ajP());
        }
        // With no length header, the response has no end marker, so ReadResponse keeps reading
        // until the stream ends.
        return false;
      }
      long contentLength;
      // For example, with bodyStart 120 and a length of 500, at least 620 bytes must be buffered.
      // An unparsable or negative length is logged and treated as complete.
      if (long.TryParse(((HeaderCollection)Response)[StringTable.aJh()], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out contentLength) && contentLength >= 0) return Buffer.Length >= bodyStart + contentLength;
      Log.LogInfo(StringTable.ajp() + ((HeaderCollection)Response)[StringTable.aJh()]);
      return true;
    }
    bool ParseStatusAndHeaders() {
      // Fewer than 4 bytes cannot hold a header block.
      if (Buffer != null && bodyStart >= 4) {
        Response = new HttpResponse();
        byte[] data = Buffer.GetBuffer();
        string headerText = Encoding.ASCII.GetString(data, 0, bodyStart).Trim();
        if (string.IsNullOrEmpty(headerText)) {
          Response = null;
          return false;
        }
        string normalized = headerText.Replace(StringTable.aIW(), StringTable.ait());
        string[] lines = normalized.Split('\n');
        if (lines.Length >= 1) {
          int space = lines[0].IndexOf(' ');
          if (space > 0) {
            Response.ProtocolVersion = lines[0].Substring(0, space).ToUpper();
            // After the version is cut off, the rest of the status line, starting with the status
            // code, is kept in Method.
            lines[0] = lines[0].Substring(space + 1).Trim();
            if (!Response.ProtocolVersion.StartsWith(StringTable.aiz(), System.StringComparison.OrdinalIgnoreCase)) {
              Log.LogInfo(StringTable.ajQ() + lines[0]);
              return false;
            }
            Response.Method = lines[0];
            bool parsed = false;
            space = lines[0].IndexOf(' ');
            if (space > 0) parsed = int.TryParse(lines[0].Substring(0, space).Trim(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out Response.StatusCode);
            else parsed = int.TryParse(lines[0].Trim(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out Response.StatusCode);
            if (!parsed) {
              Log.LogInfo(StringTable.ajq() + lines[0]);
              return false;
            }
            string error = string.Empty;
            // Header line errors are only logged, and the status line still counts as parsed.
            if (!HeaderCollection.ParseHeaderLines(Response, lines, 1, ref error)) Log.LogInfo(StringTable.ajR() + error);
            return true;
          }
          Log.LogInfo(StringTable.ajr() + lines[0]);
        }
      }
      return false;
    }
    internal void ReadResponse(HttpRequest request) {
      byte[] chunk = new byte[32768];
      try {
        do {
          int read = stream.Read(chunk, 0, chunk.Length);
          if (read <= 0) break;
          Buffer.Write(chunk, 0, read);
          if (Response == null) this.TryParseHeaders();
        } while (Response == null || !this.IsComplete(request));
        // A stream that closes before sending any bytes is an error, and the catch below disposes
        // the buffer before rethrowing.
        if (Buffer.Length == 0) throw new InvalidDataException(StringTable.ajS());
      } catch (System.Exception) {
        Buffer.Dispose();
        Buffer = null;
        throw;
      }
      // If the stream ended without parseable headers, a 200 response is substituted and bodyStart
      // is reset to 0, so every buffered byte is treated as body.
      if (Response == null) {
        Log.LogWarn(StringTable.ajs());
        Response = new HttpResponse();
        Response.ProtocolVersion = StringTable.ajO();
        Response.StatusCode = 200;
        Response.Method = StringTable.ajT();
        bodyStart = 0;
      }
    }
    /// <summary>
    /// Must follow ReadResponse and be called only once, because it disposes Buffer and sets it to
    /// null.
    /// </summary>
    internal byte[] TakeRemainingBytes() {
      byte[] rest = new byte[Buffer.Length - bodyStart];
      Buffer.Position = bodyStart;
      Buffer.Read(rest, 0, rest.Length);
      Buffer.Dispose();
      Buffer = null;
      return rest;
    }
  }
}
