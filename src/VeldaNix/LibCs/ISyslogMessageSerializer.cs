using System.IO;

namespace VeldaNix.LibCs
{
    /// <summary>
    /// Serializer for SYSLOG messages : specifies how to convert a SysLog.Message to
    /// a textual form.
    /// </summary>
    public interface ISyslogMessageSerializer
    {

        /// <summary>
        /// Serialize a SYSLOG message
        /// </summary>
        /// <param name="message">SYSLOG message</param>
        /// <param name="stream">Output stream</param>
        void Serialize(SysLog.Message message, Stream stream);

    };

} // namespace VeldaNix.LibCs
