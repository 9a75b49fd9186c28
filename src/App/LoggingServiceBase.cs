/*
 * Holds a Logger for derived services and runs delegates so that exceptions are logged as fatal
 * before being rethrown. A CryptographicException is logged with the client-certificate message,
 * and every other exception with the unexpected-error message. Generic and void overloads share
 * the same handling.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using Talnelia.Bim360.Glue.Enumerations;
using Talnelia.Util.Logging;
using Talnelia.Bim360.Glue.Dto.Response.V1;

namespace App
{
    internal class LoggingServiceBase
    {
        protected Logger Logger { get; set; }

        public LoggingServiceBase(Logger logger)
        {
            // With a null logger the property keeps its default null value.
            if (logger != null)
            {
                this.Logger = logger;
            }
        }

        /// <summary>
        /// 特定のExceptionのキャッチおよびロギングを行うデリゲート
        /// </summary>
        protected T InvokeLogged<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (CryptographicException cre)
            {
                Logger.Fatal(GlueMessage.Instance.ClientCertificateFailed, cre);
                throw cre;
            }
            catch (Exception e)
            {
                Logger.Fatal(GlueMessage.Instance.Unexpected, e);
                throw e;
            }
        }

        /// <summary>
        /// 特定のExceptionのキャッチおよびロギングを行うデリゲート
        /// </summary>
        protected void InvokeLogged(Action action)
        {
            try
            {
                action();
            }
            catch (CryptographicException cre)
            {
                Logger.Fatal(GlueMessage.Instance.ClientCertificateFailed, cre);
                throw cre;
            }
            catch (Exception e)
            {
                Logger.Fatal(GlueMessage.Instance.Unexpected, e);
                throw e;
            }
        }

        /// <summary>
        /// Groups a response, the stream holding its content and the text read from it into a
        /// single value.
        /// </summary>
        private struct ResponseState
        {
            public MemoryStream ContentStream;
            public HttpWebResponse Response;
            public string Text;
        }

    }
}
