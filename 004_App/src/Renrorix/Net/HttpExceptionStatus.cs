/*
 * Lists the categories an HTTP failure can be tagged with, from unknown and timeout to specific
 * status codes and socket problems.
 */
using System;
using System.Reflection;

namespace Renrorix.Net
{
  [Serializable]
  [Obfuscation]
  public enum HttpExceptionStatus
  {
    Unknown,
    TimeOut,
    InfiniteRedirect,
    Forbidden403,
    NotFound404,
    ProxyAuthenticationRequired407,
    Conflict409,
    BadGateway502,
    ErrorReadingNetworkStream,
    ConnectionProblems,
    SocketConnectError
  }
}
