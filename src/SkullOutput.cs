/*
 * A Vixen event-driven output plug-in that turns channel values into skull pose angles and shows
 * them in a form. Initialize stores the channels and setup XML and loads one Setting per axis,
 * either from the Settings/Axis nodes or as defaults. Setup edits the settings in a dialog and
 * writes them back on OK. Startup creates the display form, and Event converts each frame through
 * Setting.CalcEvent and passes the angles to it. Initialize must run before Setup and Event, and
 * Startup before Event, since each uses state set by the earlier call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Xml;

using Vixen;

namespace SkullOutput
{
    public class SkullOutput : IEventDrivenOutputPlugIn
    {
        SkullOutputDialog outputDialog;
        debugdialog debug = new debugdialog();

        private List<Channel> m_channels;
        private List<Form> m_dialogList;
        
        private SetupData m_setupdata;
        /// <summary>
        /// List order matters, because Event stores each result at its list position and reads it
        /// back by Axes value.
        /// </summary>
        private List<Setting> m_axisSettings = new List<Setting>();

        private XmlNode m_setupnode;
        /// <summary>
        /// Zero-based: Setup subtracts 1 from the one-based "from" attribute of the setup node.
        /// </summary>
        private int m_startchannel;
        
        public SkullOutput()
        {
            m_channels = new List<Channel>();
            this.outputDialog = null;
        }

        public HardwareMap[] HardwareMap
        {
            get { return new HardwareMap[0]; }
        }

        public string Author
        {
            get { return "Sam Placeholder"; }
        }

        public string Description
        {
            get { return "Displays a skull output"; }
        }

        public string Name
        {
            get { return "Skull Output"; }
        }

        public void Setup()
        {
            m_startchannel = Convert.ToInt32(m_setupnode.Attributes["from"].Value) - 1;
            SetupDialog setupDialog = new SetupDialog(m_axisSettings, m_channels,m_startchannel);
            if (setupDialog.ShowDialog() == DialogResult.OK)
            {
                XmlNode settingsNode = m_setupnode.SelectSingleNode("Settings");
                // The node is cleared before writing, so it ends up holding only the dialog's
                // settings instead of an appended copy.
                settingsNode.RemoveAll();
                
                m_axisSettings  = setupDialog.Settings;
                WriteSettings(settingsNode);
            }
            setupDialog.Close();
        }
    
        public List<Form> Startup()
        {
            ISystem systemRef = (ISystem)Interfaces.Available["ISystem"];
           
            ConstructorInfo formConstructorInfo = typeof(SkullOutputDialog).GetConstructor(Type.EmptyTypes);
            outputDialog = (SkullOutputDialog)systemRef.InstantiateForm(formConstructorInfo, Type.EmptyTypes);

            // Returns the list created empty in Initialize; the form built above is kept in
            // outputDialog for Event to use.
            return m_dialogList;
        }
        
        /// <summary>
        /// SkullCenter is not written, and reading back through the seven-argument constructor sets
        /// it to 0.
        /// </summary>
        void WriteSettings(XmlNode node)
        {
            XmlNode newnode;
            
            foreach (Setting axis in m_axisSettings)
            {
                newnode = Xml.SetNewValue(node, "Axis", axis.Name);

                Xml.SetAttribute(newnode, "SkullNeg", axis.SkullNeg.ToString());
                Xml.SetAttribute(newnode, "SkullPos", axis.SkullPos.ToString());
                Xml.SetAttribute(newnode, "EventNeg", axis.EventNeg.ToString());
                Xml.SetAttribute(newnode, "EventCenter", axis.EventCenter.ToString());
                Xml.SetAttribute(newnode, "EventPos", axis.EventPos.ToString());
                Xml.SetAttribute(newnode, "Channel", axis.Channel.ToString());
            }
        }
        void ReadSettings()
        {
            XmlNodeList settingNodeList = m_setupnode.SelectNodes("Settings/Axis");

            foreach (XmlNode node in settingNodeList)
            {
                // Arguments follow the constructor order of name, SkullNeg, SkullPos, EventNeg,
                // EventCenter, EventPos and Channel. Convert.ToInt16 throws OverflowException for
                // values outside the short range, and new entries are appended to the list.
                m_axisSettings.Add(new Setting(node.InnerText, 
                    Convert.ToInt16(node.Attributes["SkullNeg"].Value),
                    Convert.ToInt16(node.Attributes["SkullPos"].Value),
                    Convert.ToInt16(node.Attributes["EventNeg"].Value),
                    Convert.ToInt16(node.Attributes["EventCenter"].Value),
                    Convert.ToInt16(node.Attributes["EventPos"].Value),
                    Convert.ToInt16(node.Attributes["Channel"].Value)));
            }
        }
    
        public void Event(byte[] channelvalues)
        {
            
            // Fixed at four entries, so the settings list can hold at most four axes; entry i
            // belongs to the i-th setting.
            double[] axisValues = new double[4];
            
            int i = 0;

            foreach (Setting axis in m_axisSettings)
            {
                // Channel indexes the frame directly, so it must be below the frame's length.
                axisValues[i] = axis.CalcEvent(channelvalues[axis.Channel]);
                i++;
                
            }

            this.outputDialog.UpdateAxis(axisValues[(int)Axes.Nod], axisValues[(int)Axes.Rotate], axisValues[(int)Axes.Tilt], axisValues[(int)Axes.Jaw]);

        }

        public void Initialize(IExecutable executableObject, SetupData setupData, XmlNode setupNode)
        {
            m_channels.AddRange(executableObject.Channels);
            m_setupdata = setupData;
            m_setupnode = setupNode;

            m_dialogList = new List<Form>();

            // On first use the Settings node is created and one default Setting is added per Axes
            // value in enum order. These defaults reach the XML only when Setup is confirmed.
            if (m_setupnode.SelectSingleNode("Settings") == null)
            {
                Xml.GetNodeAlways(m_setupnode, "Settings");
                foreach (Axes axis in Enum.GetValues(typeof(Axes)))
                {
                    m_axisSettings.Add(new Setting(axis.ToString()));                   
                }
               
            }
            else
            {
                ReadSettings();
            }
        }

       public string[] ChannelArray()
       {
           List<string> channelNames = new List<string>();
           // Names come out in the order of the executable's channel list.
           foreach (Channel channel in m_channels)
           {
               channelNames.Add(channel.Name);
            }
          
           return channelNames.ToArray();
       }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
