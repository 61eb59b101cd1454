/*
 * Checks that a record passed to the static OIHandler.EnqueDBUpdate reaches subscribers of the
 * static OIFromOrdersResp event, once an OIHandler has been constructed, within five seconds.
 */
using System.Threading;
using TormeDex;
using Xunit;

namespace TraderWorkstation.Tests
{
    public class Part003_Tests
    {
        [Fact]
        public void OIHandler_HandsAnEnqueuedRecordToItsSubscriber()
        {
            BlotterData_T received = default(BlotterData_T);
            ManualResetEvent got = new ManualResetEvent(false);
            // Only the record with OIB_ID 4711 is taken, so other records delivered through the
            // shared static event are ignored.
            OIFromOrders handler = d => { if (d.OIB_ID == 4711) { received = d; got.Set(); } };
            OIHandler.OIFromOrdersResp += handler;
            try
            {
                new OIHandler();
                OIHandler.EnqueDBUpdate(new BlotterData_T { OIB_ID = 4711, Quantity = 25, AveragePrice = 101.5 });
                Assert.True(got.WaitOne(5000));
                Assert.Equal(25, received.Quantity);
                Assert.Equal(101.5, received.AveragePrice);
            }
            finally
            {
                // The event is static, so the handler is removed even when an assert fails.
                OIHandler.OIFromOrdersResp -= handler;
            }
        }
    }
}
