namespace VeldaNix.LibCs
{
    /// <summary>
    /// SYSLOG types
    /// </summary>
    public static class SysLog
    {

        /// <summary>
        /// A SYSLOG message, as given to ISyslogMessageSender and ISyslogMessageSerializer
        /// </summary>
        public class Message
        {
        };

    };

} // namespace VeldaNix.LibCs
