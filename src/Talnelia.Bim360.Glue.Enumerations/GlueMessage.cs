namespace Talnelia.Bim360.Glue.Enumerations
{
    /// <summary>
    /// Messages the Glue service clients write to the log.
    /// </summary>
    internal sealed class GlueMessage
    {
        public static GlueMessage Instance { get; } = new GlueMessage();

        private GlueMessage()
        {
        }

        public string ClientCertificateFailed => "The client certificate for the BIM 360 Glue service could not be used.";

        public string Unexpected => "An unexpected error occurred while communicating with the BIM 360 Glue service.";
    }
}
