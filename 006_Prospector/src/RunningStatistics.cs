/*
 * Accumulates the count, sum, minimum and maximum of double values added one at a time, and
 * formats them as text. With no values it prints a single message; otherwise it prints the mean
 * and count, and adds the minimum and maximum once there are at least two values.
 */
using System.Text;

internal class RunningStatistics {
    private int count;
    private double total;
    /// <summary>
    /// These start at the opposite extremes so that the first Add replaces both. For example,
    /// adding 3 alone sets minimum and maximum to 3.
    /// </summary>
    private double minimum = double.MaxValue;
    private double maximum = double.MinValue;
    public RunningStatistics() {
    }

    public void Add(double value) {
        count++;
        total += value;
        if (value < this.minimum) {
            this.minimum = value;
        }
        if (value > this.maximum) {
            this.maximum = value;
        }
    }
    public int Count {
        get { return count; }
    }
    public override string ToString() {
        StringBuilder builder = new StringBuilder();
        if (count == 0) {
            builder.Append(StringDecoder.Decode("ᓗᓘᒉᓖᓎᓊᓜᓞᓛᓎᓖᓎᓗᓝᓜᒉᓊᓍᓍᓎᓍ"));
        }
        else {
            // The mean is computed only here, as total / count, so no division happens when count
            // is 0.
            builder.AppendFormat(StringDecoder.Decode("ᓊᓟᓐᒦᓤᒙᒣᒷᒛᓦᒕᒉᓌᓘᓞᓗᓝᒦᓤᒚᓦ"), total / count, count);
            if (count > 1) {
                builder.AppendFormat(StringDecoder.Decode("ᒕᒉᓖᓒᓗᒦᓤᒙᒣᒷᒛᓦᒕᒉᓖᓊᓡᒦᓤᒚᒣᒷᒛᓦ"), minimum, maximum);
            }
        }
        return builder.ToString();
    }
}
