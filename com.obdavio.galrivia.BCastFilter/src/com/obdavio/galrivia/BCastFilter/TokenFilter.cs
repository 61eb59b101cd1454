using System.Collections.Generic;

namespace com.obdavio.galrivia.BCastFilter
{
    /// <summary>
    /// A filter that forwards only the records of subscribed tokens. Receiving, forwarding to
    /// 127.0.0.1:toPort and the token logging come from GenericFilter; the subclasses map each
    /// transcode to a handler that asks isTokenPresent for every record.
    /// </summary>
    public abstract class TokenFilter : GenericFilter
    {
        /// <summary>
        /// Token (or "token1-token2" for a spread) to the screens that added it, once per add. A
        /// token stays present until every add has been matched by a remove. Built before the base
        /// constructor starts receiving.
        /// </summary>
        private readonly Dictionary<string, List<string>> subscribers = new Dictionary<string, List<string>>();

        public TokenFilter(string name, int toPort, int fromPort, string tokenList, string outputDir, string groupID)
            : base(name, toPort, fromPort, tokenList, outputDir, groupID)
        {
        }

        public bool isTokenPresent(int token)
        {
            return isTokenPresent(token.ToString());
        }

        public bool isTokenPresent(string token)
        {
            lock (subscribers)
                return subscribers.ContainsKey(token);
        }

        public void addToken(string screenID, string token)
        {
            lock (subscribers)
            {
                if (!subscribers.ContainsKey(token))
                    subscribers.Add(token, new List<string>());
                subscribers[token].Add(screenID);
            }
        }

        /// <summary>
        /// Removing a token the screen never added does nothing.
        /// </summary>
        public void removeToken(string screenID, string token)
        {
            lock (subscribers)
            {
                if (subscribers.ContainsKey(token) && subscribers[token].Remove(screenID) && subscribers[token].Count == 0)
                    subscribers.Remove(token);
            }
        }
    }
}
