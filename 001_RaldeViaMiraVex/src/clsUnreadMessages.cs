using System.Collections.Generic;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// System messages that arrived while the message window was not looked at; the window's
    /// "Unread Messages ( n )" link shows the count.
    /// </summary>
    public class clsUnreadMessages
    {
        private readonly List<string> mlstMessages = new List<string>();
        private readonly object mobjLock = new object();

        public void AddToUnreadMessages(string pstrMessage)
        {
            lock (mobjLock)
            {
                mlstMessages.Add(pstrMessage);
            }
        }

        public int UnreadMessagesCount
        {
            get
            {
                lock (mobjLock)
                {
                    return mlstMessages.Count;
                }
            }
        }
    }
}
