/*
 * Logs each outgoing HTTP request and its response, with their bodies when present, around
 * forwarding the request to the inner handler given to the constructor.
 */
using Talnelia.Util.Logging;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace App
{
  internal sealed partial class LoggingHandler : DelegatingHandler
  {
    public LoggingHandler(Logger logger, HttpMessageHandler innerHandler)
      : base(innerHandler)
    {
      this.AsiteLogger = logger;
    }

    private Logger AsiteLogger { get; set; }

    protected override async Task<HttpResponseMessage> SendAsync(
      HttpRequestMessage request,
      CancellationToken cancellationToken)
    {
      this.AsiteLogger.Info("Request:");
      this.AsiteLogger.Info((object)request.ToString());
      // Bodies are read through SafeReadContent only when content exists; otherwise only the
      // message's ToString text is logged.
      if (request.Content != null)
        this.AsiteLogger.Info((object)await this.SafeReadContent(request.Content, false).ConfigureAwait(false));
      this.AsiteLogger.Info("Sending request");
      // Exceptions from the inner handler propagate before any response lines are logged.
      HttpResponseMessage response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
      this.AsiteLogger.Info("Response:");
      this.AsiteLogger.Info((object)response.ToString());
      if (response.Content != null)
        this.AsiteLogger.Info((object)await this.SafeReadContent(response.Content, false).ConfigureAwait(false));
      return response;
    }
  }
}
