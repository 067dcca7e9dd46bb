/*
 * Command-line entry point: it takes program source inline or from a file and reads the remaining
 * arguments as initial values. It parses the program, runs it on a CMachine, and prints each step
 * the machine reports followed by the final result. Parsing happens before the machine is created,
 * so a syntax error stops the run before any step is printed. A detected loop prints its own
 * message, and any other exception is printed in full.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using com.ixlalix.RAMModel.Parsing;

namespace com.ixlalix.RAMModel
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length >= 1)
            {
                try
                {
                    string programSource = args[0];
                    // An argument naming an existing file is read as the program; otherwise it is
                    // taken as inline source.
                    if (File.Exists(args[0]))
                    {
                        programSource = File.ReadAllText(args[0]);
                    }

                    // Values are parsed as uint and widened to long, so a negative or non-numeric
                    // argument throws and is printed by the outer catch.
                    List<long> initialValues = new List<long>();
                    for (int i = 1; i < args.Length; i++)
                    {
                        initialValues.Add(uint.Parse(args[i]));
                    }

                    try
                    {
                        IProgram program = new CProgramParser().Parse(programSource);

                        IMachine machine = new CMachine(initialValues);
                        // The handler must be attached before Execute so that the step-0 header
                        // and every step line are printed.
                        machine.NotifyProcessingState += new EventHandler<CMachineStateEventArgs>(machine_NotifyProcessingState);

                        long resultR1 = machine.Execute(program);

                        Console.WriteLine("Execution Completed. Result=[" + resultR1 + "]");
                    }
                    catch(CLoopDetectedException)
                    {
                        Console.WriteLine("Execution halted in a loop.");
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }
            else
            {
                Console.WriteLine("USAGE > com.ixlalix.URM Program v1 v2 v3 .... vi");
                Console.WriteLine("Program can be inline or a file path. Vi are the initial arguments.");
            }
        }

        /// <summary>
        /// Each call prints one state line; the header is added only when StepIndex is 0.
        /// </summary>
        static void machine_NotifyProcessingState(object sender, CMachineStateEventArgs e)
        {
            // The header is printed once, before the step-0 line.
            if (e.MachineState.StepIndex == 0)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("#STEP");
                builder.Append(" ");

                builder.Append("STIDX");
                builder.Append(" ");

                // 12 spaces match the statement column width in CMachineState.GetAsText.
                builder.Append("".PadRight(12, ' '));
                builder.Append("TAPE");

                Console.WriteLine(builder.ToString());
            }

            Console.WriteLine(e.MachineState.GetAsText());
        }
    }
}
