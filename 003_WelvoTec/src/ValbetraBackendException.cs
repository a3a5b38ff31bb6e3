namespace WelvoTec
{
    using System;

    /// <summary>
    /// WelvoTecBackend returned an error.
    /// </summary>
    public class ValbetraBackendException : Exception
    {
        /// <summary>
        /// Create a default instance.
        /// </summary>
        public ValbetraBackendException()
        {
        }
        /// <summary>
        /// Create an exception with a message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public ValbetraBackendException(string message) : base(message)
        {
        }
        /// <summary>
        /// Create an exception with a message and an inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="inner">Inner exception.</param>
        public ValbetraBackendException(
            string message,
            Exception inner
        ) : base(message, inner)
        {
        }
    }
}
