/*
 * Checks the banding and angle rules of the pies without a WPF control. Each pie is created
 * without running any constructor and given only its three limits. It is then fed items whose
 * unrelated metrics are huge, and its four counts are read back as a green/yellow/orange/red
 * string. One test walks six values through all fifteen pie types; one checks the boundary angles
 * that prepare derives from counts; one checks that reset, new limits and a refill count each item
 * once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Designite.BE.MetricsNS;
using PieMetricChart;
using Xunit;

namespace PieMetricChart.Tests
{
    /// <summary>
    /// The pies' constructors take a WPF control, which does not load here, so each pie is made
    /// uninitialised and given its limits the way the Reset button gives them.
    /// </summary>
    public class MetricsPieTests
    {
        // Every other metric of an item is this large, so a pie that reads the wrong one counts red.
        private const int Other = 1000000;

        /// <summary>
        /// GetUninitializedObject skips every constructor, so all fields start at their defaults:
        /// zero counts and null references. Only the three limits are then set.
        /// </summary>
        private static T makePie<T>(double green, double yellow, double orange) where T : MetricsPie
        {
            T pie = (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
            pie.greenCurrent = green;
            pie.yellowCurrent = yellow;
            pie.orangeCurrent = orange;
            return pie;
        }

        /// <summary>
        /// Every metric starts at Other, and the action overwrites the one under test. With Dit =
        /// 11, a DitPie counts yellow, while a pie reading FanIn would see 1,000,000 and count red.
        /// </summary>
        private static ClassMetricsItem classItem(Action<ClassMetricsItem> set)
        {
            var item = new ClassMetricsItem { Dit = Other, FanIn = Other, FanOut = Other, Lcom = Other, Loc = Other, Nc = Other,
                Nof = Other, Nom = Other, Nop = Other, Nopf = Other, Nopm = Other, Wmc = Other };
            set(item);
            return item;
        }

        private static MethodMetricsItem methodItem(Action<MethodMetricsItem> set)
        {
            var item = new MethodMetricsItem { LOC = Other, CC = Other, PC = Other };
            set(item);
            return item;
        }

        /// <summary>
        /// A single string lets a failed assertion show all four counts at once.
        /// </summary>
        private static string counts(MetricsPie pie)
        {
            return pie.greenCount + "/" + pie.yellowCount + "/" + pie.orangeCount + "/" + pie.redCount;
        }

        // With limits 10/20/30: 10 green, 11 and 20 yellow, 21 and 30 orange, 31 red.
        private static readonly int[] values = { 10, 11, 20, 21, 30, 31 };
        /// <summary>
        /// Each entry is the expected count string for the value at the same index in values.
        /// </summary>
        private static readonly string[] bands = { "1/0/0/0", "0/1/0/0", "0/1/0/0", "0/0/1/0", "0/0/1/0", "0/0/0/1" };

        /// <summary>
        /// Each value gets a fresh pie so that counts never build up between cases. The type name
        /// and value are put on both sides of the assertion, so a failure names the pie and the
        /// value.
        /// </summary>
        private static void checkPie<T>(Action<T, int> populate) where T : MetricsPie
        {
            for (int i = 0; i < values.Length; i++)
            {
                T pie = makePie<T>(10, 20, 30);
                populate(pie, values[i]);
                Assert.Equal(typeof(T).Name + " " + values[i] + ": " + bands[i], typeof(T).Name + " " + values[i] + ": " + counts(pie));
            }
        }

        [Fact]
        public void EachPieBandsItsOwnMetricWithInclusiveUpperLimits()
        {
            checkPie<DitPie>((pie, v) => pie.populate(classItem(item => item.Dit = v)));
            checkPie<FaninPie>((pie, v) => pie.populate(classItem(item => item.FanIn = v)));
            checkPie<FanoutPie>((pie, v) => pie.populate(classItem(item => item.FanOut = v)));
            checkPie<LcomPie>((pie, v) => pie.populate(classItem(item => item.Lcom = v)));
            checkPie<LocPie>((pie, v) => pie.populate(classItem(item => item.Loc = v)));
            checkPie<NcPie>((pie, v) => pie.populate(classItem(item => item.Nc = v)));
            checkPie<NofPie>((pie, v) => pie.populate(classItem(item => item.Nof = v)));
            checkPie<NomPie>((pie, v) => pie.populate(classItem(item => item.Nom = v)));
            checkPie<NopPie>((pie, v) => pie.populate(classItem(item => item.Nop = v)));
            checkPie<NopfPie>((pie, v) => pie.populate(classItem(item => item.Nopf = v)));
            checkPie<NopmPie>((pie, v) => pie.populate(classItem(item => item.Nopm = v)));
            checkPie<WmcPie>((pie, v) => pie.populate(classItem(item => item.Wmc = v)));
            checkPie<MethodLocPie>((pie, v) => pie.populate(methodItem(item => item.LOC = v)));
            checkPie<CcPie>((pie, v) => pie.populate(methodItem(item => item.CC = v)));
            checkPie<PcPie>((pie, v) => pie.populate(methodItem(item => item.PC = v)));
        }

        [Fact]
        public void PrepareTurnsCountsIntoBoundaryAngles()
        {
            // Four items split 2/1/1/0 give 90 degrees per item: green ends at 180, yellow at 270,
            // and orange at 360, leaving red empty.
            DitPie pie = makePie<DitPie>(10, 20, 30);
            pie.greenCount = 2;
            pie.yellowCount = 1;
            pie.orangeCount = 1;
            pie.prepare();
            Assert.Equal(new[] { 0.0, 180, 270, 360, 360 },
                new[] { pie.greenAngle, pie.greenYellowAngle, pie.yellowOrangeAngle, pie.orangeRedAngle, pie.redAngle });

            // With no items, red covers the whole circle.
            pie.reset();
            // With all counts at zero, every boundary comes out as 0 instead of a division by
            // zero.
            pie.prepare();
            Assert.Equal(new[] { 0.0, 0, 0, 0, 360 },
                new[] { pie.greenAngle, pie.greenYellowAngle, pie.yellowOrangeAngle, pie.orangeRedAngle, pie.redAngle });
        }

        [Fact]
        public void ResetThenRefillWithNewLimitsCountsEachItemOnce()
        {
            var items = new List<MethodMetricsItem>();
            foreach (int value in new[] { 3, 6, 9, 12 })
            {
                // The lambda runs at once inside methodItem, so each item takes the value of its
                // own iteration.
                items.Add(methodItem(item => item.CC = value));
            }
            // With limits 5/8/15, 3 is green, 6 is yellow, and 9 and 12 are orange, giving
            // 1/1/2/0.
            CcPie pie = makePie<CcPie>(5, 8, 15);
            items.ForEach(pie.populate);
            Assert.Equal("1/1/2/0", counts(pie));

            // As the Reset button does it: clear, take the sliders' limits, refill.
            pie.reset();
            pie.greenCurrent = 3;
            pie.yellowCurrent = 6;
            pie.orangeCurrent = 9;
            // With limits 3/6/9, 3 is green, 6 is yellow, 9 is orange and 12 is red. Without the
            // reset the counts would add up to 2/2/3/1.
            items.ForEach(pie.populate);
            Assert.Equal("1/1/1/1", counts(pie));
        }
    }
}
