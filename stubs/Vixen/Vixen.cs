// Stand-in for the sequencer host's API (namespace Vixen): the host program is not rebuilt here.
// It holds only the members that the Skull Output plug-in and its example host use.
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Vixen
{
    /// <summary>
    /// What the host calls on an output plug-in.
    /// </summary>
    public interface IEventDrivenOutputPlugIn
    {
        string Name { get; }
        string Author { get; }
        string Description { get; }
        HardwareMap[] HardwareMap { get; }
        void Initialize(IExecutable executableObject, SetupData setupData, XmlNode setupNode);
        void Setup();
        List<Form> Startup();
        void Event(byte[] channelValues);
    }

    public class HardwareMap
    {
    }

    public class SetupData
    {
    }

    public class Channel
    {
        public Channel(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// The sequence the host runs, with its channels in order.
    /// </summary>
    public interface IExecutable
    {
        List<Channel> Channels { get; }
    }

    /// <summary>
    /// The host makes a plug-in's window from the given constructor and returns it.
    /// </summary>
    public interface ISystem
    {
        Form InstantiateForm(ConstructorInfo constructorInfo, params object[] parameters);
    }

    /// <summary>
    /// The host's services by name.
    /// </summary>
    public static class Interfaces
    {
        public static readonly Dictionary<string, object> Available = new Dictionary<string, object>();
    }

    public class OutputPlugInUIBase : Form
    {
    }

    public static class Xml
    {
        /// <summary>
        /// Returns the named child, creating it when absent.
        /// </summary>
        public static XmlNode GetNodeAlways(XmlNode contextNode, string nodeName)
        {
            return contextNode.SelectSingleNode(nodeName) ?? contextNode.AppendChild(contextNode.OwnerDocument.CreateElement(nodeName));
        }

        /// <summary>
        /// Appends a new child element holding the value and returns it.
        /// </summary>
        public static XmlNode SetNewValue(XmlNode contextNode, string nodeName, string value)
        {
            XmlNode node = contextNode.AppendChild(contextNode.OwnerDocument.CreateElement(nodeName));
            node.InnerText = value;
            return node;
        }

        public static void SetAttribute(XmlNode node, string attributeName, string value)
        {
            ((XmlElement)node).SetAttribute(attributeName, value);
        }
    }
}
