using System;
using System.Collections.Generic;

namespace VeldaNix.LibCs
{
    /// <summary>
    /// Sender of SYSLOG messages
    /// </summary>
    public interface ISyslogMessageSender : IDisposable
    {

        /// <summary>
        /// Re-establish the connection to the SYSLOG server
        /// </summary>
        void Reconnect();

        /// <summary>
        /// Send a message to the SYSLOG server
        /// </summary>
        /// <param name="message">Message to be sent</param>
        /// <param name="serializer">Specifies how to convert the message to textual form</param>
        void Send(SysLog.Message message, ISyslogMessageSerializer serializer);

        /// <summary>
        /// Send a sequence of messages to the SYSLOG server
        /// </summary>
        /// <param name="messages">Sequence of messages to be sent</param>
        /// <param name="serializer">Specifies how to convert the messages to textual form</param>
        void Send(IEnumerable<SysLog.Message> messages, ISyslogMessageSerializer serializer);

    };

} // namespace VeldaNix.LibCs
