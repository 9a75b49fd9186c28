using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace App
{
  internal sealed partial class LoggingHandler
  {
    // Text of a request/response body for the log; a streamed body is only read when readStreams is set,
    // so logging never consumes an upload before it is sent.
    private async Task<string> SafeReadContent(HttpContent content, bool readStreams)
    {
      if (content == null)
        return string.Empty;
      if (!readStreams && (content is StreamContent || content is MultipartContent))
        return string.Format("[{0}: {1} bytes]", content.Headers.ContentType, content.Headers.ContentLength);
      try
      {
        return await content.ReadAsStringAsync().ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        return string.Format("[unreadable content: {0}]", ex.Message);
      }
    }
  }
}
