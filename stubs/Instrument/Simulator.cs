/*
 * Stand-in for the rebound hammer device: answers the program's serial protocol on one end of a
 * pseudo-terminal pair, opened as a plain file. "R" gets the instrument info record, "P<nnn>" the
 * nnn-th part record (1-based; an unknown part gets an empty line), Q01 selects a column of the
 * model's curve table (kept in memory), Q04 reads and Q03 writes two rows of it, Q02 ends a write.
 * Usage: mono HammerSimulator.exe <pty> <model> <info file> <parts file>
 */
using System;
using System.IO;

static class Simulator
{
    static void Main(string[] args)
    {
        string info = File.ReadAllLines(args[2])[0];
        string[] parts = File.ReadAllLines(args[3]);

        // The columns and rows each model's driver addresses: 13 (HT224D: 5) columns per curve
        // type for HT225D, HT224E and HT224D, columns from 1 for the others.
        int first = 0, columns = 4 * 13, rows = 256;
        if (args[1] == "HT224D")
            columns = 4 * 5;
        else if (args[1] == "HT75D" || args[1] == "HT75W")
        {
            first = 1; columns = 6; rows = 251;
        }
        else if (args[1] == "HT20D")
        {
            first = 1; columns = 19;
        }
        int[,] table = new int[first + columns, rows];
        for (int c = first; c < first + columns; c++)
            for (int r = 0; r < rows; r++)
                table[c, r] = 100 * c + r + 1;

        StreamReader reader = new StreamReader(new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        StreamWriter writer = new StreamWriter(new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true };
        Console.WriteLine("ready");

        // A curve frame is "Qnn" and three 4-digit hex fields: the column or the address (row * 2),
        // then two values. Q01, Q02 and Q03 are acknowledged by echoing them.
        int column = 0, number;
        string line;
        try
        {
            while ((line = reader.ReadLine()) != null)
            {
                string reply = line;
                if (line == "R")
                    reply = info;
                else if (line.StartsWith("P"))
                    reply = int.TryParse(line.Substring(1), out number) && number >= 1 && number <= parts.Length ? parts[number - 1] : "";
                else if (line.Length == 15 && line.StartsWith("Q"))
                {
                    int field = Convert.ToInt32(line.Substring(3, 4), 16);
                    if (line.StartsWith("Q01"))
                    {
                        column = field;
                        if (column < first || column >= first + columns)
                            reply = "";
                    }
                    else if (line.StartsWith("Q04"))
                        reply = line.Substring(0, 7) + table[column, field / 2].ToString("X4") + table[column, field / 2 + 1].ToString("X4");
                    else if (line.StartsWith("Q03"))
                    {
                        table[column, field / 2] = Convert.ToInt32(line.Substring(7, 4), 16);
                        table[column, field / 2 + 1] = Convert.ToInt32(line.Substring(11, 4), 16);
                    }
                }
                writer.Write(reply + "\n");
            }
        }
        catch (IOException)
        {
            // The pty pair is gone, as when the device is unplugged.
        }
    }
}
