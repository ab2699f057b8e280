/*
 * Extends a port subrange with a pool start, pool size and starting imsi value, which the
 * constructor sets alongside the base port index, start index and count.
 */
using Ixlevik.Valdelin.ChassisManager.Server;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;

namespace Ixlevik.Valdelin.StackManager
{
    internal class GTPNGApPortSubrange : PortSubrange
    {
        public long poolStartIndex;
        public long poolSize;
        /// <summary>
        /// Decimal, so integer values past the range of long still fit.
        /// </summary>
        public decimal imsiStartIndex;

        public GTPNGApPortSubrange(int portIndex, int startIndex, int count, long poolStartIndex, long poolSize, decimal imsiStartIndex)
            : base(portIndex, startIndex, count)
        {
            this.poolStartIndex = poolStartIndex;
            this.poolSize = poolSize;
            this.imsiStartIndex = imsiStartIndex;
        }
    }
}
