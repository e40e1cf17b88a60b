/*
 * Describes one error returned by the API: its code, class, severity, line, column and short and
 * long messages. NextError links to a further error, so several errors can be walked as a chain.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IAPIException : ISdkException
    {
        int Code { get; set; }
        ApiErrorClasses ErrorClass { get; set; }
        int SeverityCode { get; set; }
        String Severity { get; set; }
        int Line { get; set; }
        int Column { get; set; }
        String ShortMessage { get; set; }
        String LongMessage { get; set; }
        APIException NextError { get; set; }
    }
}
