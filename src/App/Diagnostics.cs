/*
 * Builds an error report for an exception, optionally shows it in an error dialog and returns the
 * text. ReportException first hands the exception to ErrorLogger. It then tries to pull extra
 * detail strings from a SOAP exception's XML. Next it formats a detail block and a report text
 * from embedded format strings. Any failure while reading the SOAP detail is swallowed, so it
 * never stops the report.
 */
namespace App
{
    using System;
    using System.Linq;
    using System.Web.Services.Protocols;
    using System.Xml;

    internal static partial class ErrorReporter
    {
        /// <summary>
        /// Public and writable, so callers can swap the logging action; ReportException reads it on
        /// every call, so a replacement takes effect on the next report.
        /// </summary>
        public static Action<Exception> ErrorLogger = new Action<Exception>(Callbacks.Instance.HandleError);

        public static string ReportException(Exception exception, string message = null, string caption = null, bool showDialog = true)
        {
            // Logging comes before any formatting or dialog, so the exception is passed on even if
            // a later step throws.
            ConstantHolder086.Invoke(ErrorLogger, exception);

            // Starting value for the detail list; it stays in use when the exception is not a SOAP
            // exception, when its WrenchHolder value is not in the list below, or when the XML
            // walk throws.
            string[] soapDetails = ArrayFactory.CreateStringArray(EmbeddedDataReader.ReadInt32(58188));
            try
            {
                SoapException soapException = SoapExceptionTryCastHelper.TryCast(exception);
                if (soapException != null)
                {
                    string[] soapErrorMessages = ArrayFactory.CreateStringArray(EmbeddedDataReader.ReadInt32(58192));
                    soapErrorMessages[EmbeddedDataReader.ReadInt32(58196)] = EmbeddedStringReader.ReadString(148632);
                    soapErrorMessages[EmbeddedDataReader.ReadInt32(58200)] = EmbeddedStringReader.ReadString(148641);
                    soapErrorMessages[EmbeddedDataReader.ReadInt32(58204)] = EmbeddedStringReader.ReadString(148650);

                    // Only exceptions whose WrenchHolder value equals one of the three entries get
                    // their XML detail walked.
                    if (Enumerable.Contains(soapErrorMessages, WrenchHolder.Invoke(exception)))
                    {
                        // Lattice's result is cast to XmlNode items, filtered by MatchesNodeName,
                        // mapped through AsElement, filtered by FilterElement, then mapped through
                        // GetAttributeValue and FormatMessage, giving one string per surviving
                        // node.
                        soapDetails = Enumerable.ToArray(
                            Enumerable.Select(
                                Enumerable.Select(Enumerable.Where(Enumerable.Select(Enumerable.Where(Enumerable.Cast<XmlNode>(
                                    Lattice.Invoke(
                                        MissingDowel.Invoke(
                                            MissingDowel.Invoke(
                                                InstanceHolder1264.Invoke(soapException),
                                                EmbeddedStringReader.ReadString(148659)
                                            ),
                                            EmbeddedStringReader.ReadString(148682)
                                        )
                                    )), Callbacks.Instance.MatchesNodeName), Callbacks.Instance.AsElement), Callbacks.Instance.FilterElement), Callbacks.Instance.GetAttributeValue),
                                Callbacks.Instance.FormatMessage));
                    }
                }
            }
            catch { }

            string detailsFormat = EmbeddedStringReader.ReadString(148713);
            object[] detailsArgs = ObjectArrayFactory.CreateObjectArray(EmbeddedDataReader.ReadInt32(58208));
            detailsArgs[EmbeddedDataReader.ReadInt32(58212)] = SingletonHolder1176.Call();
            detailsArgs[EmbeddedDataReader.ReadInt32(58216)] = MapKey(WrenchHolder.Invoke(exception));
            detailsArgs[EmbeddedDataReader.ReadInt32(58220)] = Resolve(WrenchHolder.Invoke(exception));
            detailsArgs[EmbeddedDataReader.ReadInt32(58224)] = ShadowToken.Call(SingletonHolder1176.Call(), soapDetails);
            // errorAccumulator is the formatted detail block, which ShadowToken builds in part
            // from soapDetails; the report below may include it.
            string errorAccumulator = Zephyr2.Invoke(ConstantHolder1042.Call(detailsFormat, detailsArgs));

            string reportFormat = EmbeddedStringReader.ReadString(148744);
            object[] reportArgs = ObjectArrayFactory.CreateObjectArray(EmbeddedDataReader.ReadInt32(58228));
            reportArgs[EmbeddedDataReader.ReadInt32(58232)] = SingletonHolder1176.Call();
            reportArgs[EmbeddedDataReader.ReadInt32(58236)] = message ?? "";
            reportArgs[EmbeddedDataReader.ReadInt32(58240)] = WrenchHolder.Invoke(exception);
            // The detail block goes into the report only when TaskSlot090 accepts the two
            // HolderBoth20 results; otherwise this slot is an empty string.
            reportArgs[EmbeddedDataReader.ReadInt32(58244)] =
                TaskSlot090.Call(
                    HolderBoth20.Invoke(
                        WrenchHolder.Invoke(exception),
                        SingletonHolder1176.Call(),
                        EmbeddedStringReader.ReadString(14807)
                    ),
                    HolderBoth20.Invoke(
                        errorAccumulator,
                        SingletonHolder1176.Call(),
                        EmbeddedStringReader.ReadString(14807)
                    )
                ) ? errorAccumulator : "";

            string reportText = Zephyr2.Invoke(ConstantHolder1042.Call(reportFormat, reportArgs));

            if (showDialog)
            {
                // A null caption falls back to an embedded string.
                MessageDialogs2.ShowError(reportText, caption ?? EmbeddedStringReader.ReadString(14260));
            }
            // The text is returned whether or not a dialog was shown.
            return reportText;
        }
    }
}
