using System;

namespace ZalvoTra
{
    /// <summary>
    /// Holds only constants and nested enums. The private constructor blocks instantiation.
    /// </summary>
    public class HttpConstants
    {
        // HTTP response status lines
        public const string
            sStatusOK = "200 OK",
            sStatusAccepted = "204 No Response",
            sStatusBadRequest = "400 Bad Request",
            sStatusForbidden = "403 Forbidden",
            sStatusNotFound = "404 Not Found",
            sStatusNotAllowed = "405 Not Allowed",
            sStatusRequestTimeout = "408 Request Timeout",
            sStatusInternalError = "500 Internal Error";

        /// <summary>
        /// Bit mask values of the supported HTTP methods.
        /// </summary>
        [Flags]
        public enum eMethod
        {
            /// <summary>
            /// Flags values are single bits, so methods combine, as Get | Post = 0x03. Invalid has
            /// no bit set.
            /// </summary>
            Invalid = 0x00,
            Get = 0x01,
            Post = 0x02
        };

        /// <summary>
        /// Enumeration values of the HTTP response status codes supported.
        /// </summary>
        public enum eStatus
        {
            Invalid = 0,
            OK = 200,
            BadRequest = 400,
            RequestTimeout = 408
        };

        private HttpConstants() { }
    }
}
