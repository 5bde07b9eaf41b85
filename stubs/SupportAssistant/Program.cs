// Stand-in for the external support assistant program, which cannot be had here. It does not
// collect anything: it records the arguments it was started with, one a line, in
// SupportAssistant.args.txt beside itself, so that a run can be checked.
using System;
using System.IO;

namespace SupportAssistantStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            File.WriteAllLines(Path.Combine(AppContext.BaseDirectory, "SupportAssistant.args.txt"), args);
        }
    }
}
