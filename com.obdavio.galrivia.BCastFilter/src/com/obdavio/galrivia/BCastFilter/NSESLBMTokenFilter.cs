namespace com.obdavio.galrivia.BCastFilter
{
    /// <summary>
    /// NSE SLBM broadcast arrives on its own port. No SLBM transcodes of NSE are named anywhere in
    /// the program, so the feed is filtered on the NSE equity transcodes and record layout (the BSE
    /// SLBM sibling keeps the same record lengths): the switches below are the equity ones under the
    /// names ClientHandler calls.
    /// </summary>
    public class NSESLBMTokenFilter : NSEEquityTokenFilter
    {
        public NSESLBMTokenFilter(string name, int toPort, int fromPort, string tokenList, string outputDir, string groupID)
            : base(name, toPort, fromPort, tokenList, outputDir, groupID)
        {
        }

        public void EnableNSESLBMTickerBcast()
        {
            EnableNseEquTickerBcast();
        }

        public void DisableNSESLBMTickerBcast()
        {
            DisableNseEquTickerBcast();
        }

        public void EnableNSESLBMGeneralMessageBcast()
        {
            EnableNseEquGeneralMessageBcast();
        }

        public void DisableNSESLBMGeneralMessageBcast()
        {
            DisableNseEquGeneralMessageBcast();
        }

        public void EnableNSESLBMAuctionBroadcast()
        {
            EnableNseEqAuctionBroadcast();
        }

        public void DisableNSESLBMAuctionBroadcast()
        {
            DisableNseEqAuctionBroadcast();
        }
    }
}
