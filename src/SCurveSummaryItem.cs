/*
 * Mutable value type that bundles a ControlLad number, down and up averages, a grade and a
 * sequence number, filled positionally by its constructor.
 */
namespace TorreDex
{
    public struct SCurveSummaryItem
    {
        public int ControlLad;
        public float DownAverage;
        public float UpAverage;
        public int Grade;
        public int Seq;

        public SCurveSummaryItem(int c, float d, float u, int g, int s)
        {
            this.ControlLad = c;
            this.DownAverage = d;
            this.UpAverage = u;
            this.Grade = g;
            this.Seq = s;
        }
    }
}
