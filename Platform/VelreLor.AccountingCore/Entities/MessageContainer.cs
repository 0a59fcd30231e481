using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Collects the warnings and information messages of an entry.
    /// </summary>
    public class MessageContainer
    {
        /// <summary>Gets the collected messages, in the order they were added.</summary>
        public List<Message> Messages { get; } = new List<Message>();

        /// <summary>Adds one message; a null message is ignored.</summary>
        public void Add(Message message)
        {
            if (message != null)
            {
                Messages.Add(message);
            }
        }

        /// <summary>Adds the messages of a list; a null list is ignored.</summary>
        public void Add(IEnumerable<Message> messages)
        {
            if (messages == null)
            {
                return;
            }

            foreach (Message message in messages)
            {
                Add(message);
            }
        }
    }
}
