// Stand-in for the program's updater, which the update host serves at /updater: it records that it
// ran, with its arguments, in "Updater.log" beside itself, and installs nothing.
using System;
using System.IO;

static class Updater
{
    static void Main(string[] args)
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        File.AppendAllText(Path.Combine(folder, "Updater.log"), DateTime.Now + " ran " + string.Join(" ", args) + Environment.NewLine);
    }
}
