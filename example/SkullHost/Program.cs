// The host's part and no more: loads the Skull Output plug-in on a sequence file and runs its setup or its preview.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Vixen;

namespace SkullHost
{
    /// <summary>
    /// Implements both host interfaces on one object, so the same instance serves as the system
    /// service and as the sequence whose channels the plug-in reads.
    /// </summary>
    class Program : ISystem, IExecutable
    {
        public List<Channel> Channels { get; } = new List<Channel>();

        /// <summary>
        /// Invokes the given constructor with the parameters and shows the form modelessly before
        /// returning it.
        /// </summary>
        public Form InstantiateForm(ConstructorInfo constructorInfo, params object[] parameters)
        {
            Form form = (Form)constructorInfo.Invoke(parameters);
            form.Show();
            return form;
        }

        [STAThread]
        static int Main(string[] args)
        {
            // Exactly two arguments are accepted, the sequence file and a mode word; anything else
            // prints usage and exits with code 1.
            if (args.Length != 2 || (args[1] != "setup" && args[1] != "play"))
            {
                Console.Error.WriteLine("usage: SkullHost.exe FILE setup|play");
                return 1;
            }

            XmlDocument document = new XmlDocument();
            document.Load(args[0]);
            Program host = new Program();
            // Registered under "ISystem" before Initialize, so the entry exists for everything the
            // plug-in does from then on.
            Interfaces.Available["ISystem"] = host;
            // Every Channel element anywhere in the document becomes one channel, in document
            // order, named by its text.
            foreach (XmlNode channel in document.SelectNodes("//Channel"))
            {
                host.Channels.Add(new Channel(channel.InnerText));
            }

            IEventDrivenOutputPlugIn plugIn = new SkullOutput.SkullOutput();
            plugIn.Initialize(host, new SetupData(), document.SelectSingleNode("//PlugIn"));

            if (args[1] == "setup")
            {
                plugIn.Setup();
                // Saves the whole document back to the same path, which keeps any changes Setup
                // made under the PlugIn node.
                document.Save(args[0]);
                return 0;
            }

            plugIn.Startup();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Tokens are split on spaces only, so "0 128 255" gives levels 0, 128 and 255; a
                // token that is not a number from 0 to 255 throws and ends the run.
                plugIn.Event(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(byte.Parse).ToArray());
                // Lets forms shown through InstantiateForm repaint and respond between input
                // lines.
                Application.DoEvents();
            }
            return 0;
        }
    }
}
