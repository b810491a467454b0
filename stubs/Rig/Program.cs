// Stand-in for the thrust test stand, a device that is not rebuilt here. It speaks the stand's
// serial protocol on its standard input and output (stubs/rig.sh links it to a pseudo-terminal)
// and keeps the stand's state. Arguments: the grams on the scale, then the run number stored in
// each slot, 0 for an empty one (e.g. "250 12 0 15").
using System.Text;

namespace Rig
{
    internal static class Program
    {
        const int SlotCount = 7;
        const string Firmware = "2.1";
        const int Units = 0, Calibrated = 1;
        static int triggerForce = 100, delay = 0, sampleSize = 0, load = 0, tare = 0;
        // slots[1..7] hold the run numbers; slots[0] is not used.
        static readonly int[] slots = new int[SlotCount + 1];
        static Stream output;

        static void Main(string[] args)
        {
            if (args.Length > 0) load = int.Parse(args[0]);
            for (int i = 1; i < args.Length && i <= SlotCount; i++) slots[i] = int.Parse(args[i]);

            Stream input = Console.OpenStandardInput();
            output = Console.OpenStandardOutput();
            // A command ends at CR LF.
            var command = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b == '\n')
                {
                    if (command.Length == 0) Send(">"); else Execute(command.ToString());
                    command.Clear();
                }
                else if (b != '\r')
                {
                    command.Append((char)b);
                }
            }
        }

        static void Execute(string command)
        {
            string[] parts = command.Trim().Split(' ');
            int.TryParse(parts.Length > 1 ? parts[1] : "", out int n);
            switch (parts[0])
            {
                case "!INF": Reply($"{Firmware},{Units},{Calibrated},{triggerForce},{delay},{sampleSize}"); break;
                case "!MEM": Reply(SlotCount + "," + string.Join(",", slots.Skip(1))); break;
                case "!VAL": Reply((load - tare).ToString()); break;
                case "!ZER": tare = load; break;
                case "!TRG": triggerForce = n; break;
                case "!DLY": delay = n; break;
                case "!80S": sampleSize = 0; break;
                case "!40S": sampleSize = 1; break;
                case "!CLR":
                    if (n == 0) Array.Clear(slots, 0, slots.Length);
                    else if (n <= SlotCount) slots[n] = 0;
                    break;
                case "!GET": Reply(n >= 1 && n <= SlotCount && slots[n] != 0 ? Burn(slots[n]) : ""); break;
            }
        }

        /// <summary>
        /// A stored run at the present sample rate, 880 samples in grams: the motor's weight for
        /// the first second, then a thrust curve that rises to a peak and falls on top of the
        /// weight as it burns off, then 0 to the end, as recording stops at burnout. The peak and
        /// the burn time follow the run number.
        /// </summary>
        static string Burn(int run)
        {
            const int motorWeight = 60, spentWeight = 25;
            int rate = sampleSize == 0 ? 80 : 40;
            int burnSamples = (1 + run % 4) * rate;
            double peak = 500 + 100 * (run % 20);
            var samples = new int[880];
            for (int i = 0; i < rate; i++) samples[i] = motorWeight;
            for (int i = 0; i < burnSamples; i++)
            {
                double burnt = (double)i / burnSamples;
                samples[rate + i] = (int)Math.Round(peak * Math.Sin(Math.PI * burnt) + motorWeight - (motorWeight - spentWeight) * burnt);
            }
            return $"\x01{run},{rate},0,{motorWeight},{spentWeight}\x02{string.Join(",", samples)}\x03";
        }

        // Every reply ends with CR and 0x1A.
        static void Reply(string text) => Send(text + "\r\x1A");

        static void Send(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }
    }
}
