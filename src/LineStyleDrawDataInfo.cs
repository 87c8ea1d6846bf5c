/*
 * Holds two primitive counts, one for line segments and one for joints.
 */
using System;

namespace Arction.LightningChartBasic
{
    [Serializable()]
    internal struct LineStyleDrawDataInfo
    {
        public int PrimitiveCountForLine;
        public int PrimitiveCountForJoint;
    }
}
