using System;
using System.IO;

namespace Intuit.Jalrato.Foundations.Portability.Io
{
    /// <summary>
    /// An I/O failure that keeps its cause as the inner exception.
    /// </summary>
    public class SpcfIOException : IOException
    {
        public SpcfIOException(Exception e)
            : base(e.Message, e)
        {
        }
    }// End class SpcfIOException
}// End namespace Intuit.Jalrato.Foundations.Portability.Io
