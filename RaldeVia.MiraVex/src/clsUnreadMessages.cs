using System.Collections.Generic;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// The system messages received since the user last looked at them; the system messages
    /// window shows their count.
    /// </summary>
    public class clsUnreadMessages
    {
        private readonly List<string> mlstMessages = new List<string>();

        public int UnreadMessagesCount
        {
            get { lock (mlstMessages) { return mlstMessages.Count; } }
        }

        public void AddToUnreadMessages(string pstrMessage)
        {
            lock (mlstMessages)
            {
                mlstMessages.Add(pstrMessage);
            }
        }

        /// <summary>The unread messages, oldest first.</summary>
        public string[] GetUnreadMessages()
        {
            lock (mlstMessages)
            {
                return mlstMessages.ToArray();
            }
        }
    }
}
