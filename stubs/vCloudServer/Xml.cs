// XML helpers of the stand-in server: the API's namespaces and the text writer that gives every
// document the prefixes the real server uses (vCloud elements unprefixed, ovf:, vssd:, rasd:,
// vmw:, vmext:, and vcloud: for vCloud attributes on OVF sections).
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace vCloudServer
{
    static class Ns
    {
        public static readonly XNamespace V = "http://www.vmware.com/vcloud/v1.5";
        public static readonly XNamespace Vmext = "http://www.vmware.com/vcloud/extension/v1.5";
        public static readonly XNamespace Ovf = "http://schemas.dmtf.org/ovf/envelope/1";
        public static readonly XNamespace Vssd = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_VirtualSystemSettingData";
        public static readonly XNamespace Rasd = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData";
        public static readonly XNamespace Vmw = "http://www.vmware.com/schema/ovf";
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        public static readonly XNamespace Versions = "http://www.vmware.com/vcloud/versions";

        // Prefix of each namespace; "" for vCloud elements, which use the default namespace.
        static readonly (XNamespace Ns, string Prefix)[] Prefixes =
        {
            (Ovf, "ovf"), (Vssd, "vssd"), (Rasd, "rasd"), (Vmw, "vmw"), (Vmext, "vmext"), (Xsi, "xsi"), (V, "vcloud"),
        };

        /// <summary>Writes a document as text with the server's prefixes, all declared on the root.</summary>
        public static string Write(XElement root)
        {
            // The version list is the one document whose default namespace is not vCloud's.
            XNamespace defaultNs = root.Name.Namespace == Versions ? Versions : V;
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using var stream = new MemoryStream();
            using (var writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument(true);
                WriteElement(writer, root, defaultNs, true);
                writer.WriteEndDocument();
            }
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        static void WriteElement(XmlWriter writer, XElement e, XNamespace defaultNs, bool isRoot)
        {
            string prefix = e.Name.Namespace == defaultNs ? "" : PrefixOf(e.Name.Namespace);
            writer.WriteStartElement(prefix, e.Name.LocalName, e.Name.NamespaceName);
            if (isRoot)
            {
                writer.WriteAttributeString("xmlns", defaultNs.NamespaceName);
                foreach (var (ns, p) in Prefixes)
                    writer.WriteAttributeString("xmlns", p, "http://www.w3.org/2000/xmlns/", ns.NamespaceName);
            }
            foreach (XAttribute a in e.Attributes())
            {
                if (a.IsNamespaceDeclaration)
                    continue;
                if (a.Name.Namespace == XNamespace.None)
                    writer.WriteAttributeString(a.Name.LocalName, a.Value);
                else
                    writer.WriteAttributeString(PrefixOf(a.Name.Namespace), a.Name.LocalName, a.Name.NamespaceName, a.Value);
            }
            foreach (XNode node in e.Nodes())
            {
                if (node is XElement child)
                    WriteElement(writer, child, defaultNs, false);
                else if (node is XText text)
                    writer.WriteString(text.Value);
            }
            writer.WriteEndElement();
        }

        static string PrefixOf(XNamespace ns)
        {
            foreach (var (n, p) in Prefixes)
                if (n == ns)
                    return p;
            return null;
        }
    }
}
