using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace FarmAgentInterface.TcpMessages
{
    /// <summary>
    /// A message between the farm agent and a program on one TCP connection: each message is one
    /// binary-serialized object. The flow:
    /// 1. The program connects to the agent's port and sends a ConnectMessage.
    /// 2. If the ConnectMessage holds a server, the agent lists it until the connection closes.
    /// 3. If it asks for the list, the agent answers with a PdbListMessage, and sends a new one
    ///    on the same connection whenever its list changes.
    /// </summary>
    [Serializable]
    public abstract class TcpMessage
    {
        public void send(Stream stream)
        {
            lock (stream)
            {
                new BinaryFormatter().Serialize(stream, this);
                stream.Flush();
            }
        }

        /// <summary>
        /// Waits for the next message; throws when the connection closes.
        /// </summary>
        public static TcpMessage receive(Stream stream)
        {
            return (TcpMessage)new BinaryFormatter().Deserialize(stream);
        }
    }
}
