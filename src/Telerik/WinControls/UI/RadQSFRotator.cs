using System.IO;

namespace Telerik.WinControls.UI
{
    using System.Xml;
    using Telerik.WinControls.Layouts;

    /// <summary>
    /// This class is used to enable loading ot items from a Xml in RadRotator.
    /// </summary>
    public class RadQSFRotator : RadRotator
    {
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            // Base first so visibility state is settled before cycling starts or stops.
            base.OnVisibleChanged(e);

            if (Visible)
            {
                Start();
            }
            else
            {
                Stop();
            }
        }

        /// <summary>
        /// Fills the items collection from a XmlNode.
        /// </summary>
        /// <param name="itemsNode">Valid XmlNode.</param>
        public bool LoadFromXML(System.Xml.XmlNode itemsNode)
        {
            if (itemsNode == null)
                return false;

            XmlNodeList nodeList = itemsNode.SelectNodes("Item");
            for (int i = 0; i < nodeList.Count; i++)
            {
                RadQSFRotatorFrame item = new RadQSFRotatorFrame();
                // Frames whose LoadXML fails are skipped, so one bad Item does not stop the rest.
                if (item.LoadXML(nodeList[i]))
                {
                    this.Items.Add(item);
                }
            }

            // True even when no Item nodes exist or none loaded.
            return true;
        }

        /// <summary>
        /// Fills the items collection from a Xml file.
        /// </summary>
        /// <param name="fileName">
        /// Valid file name and path. Absolute and relative paths could be used.
        /// The relative path is appended after <see cref="System.Environment.CurrentDirectory"/>.
        /// </param>
        public bool LoadFromXML(string fileName)
        {
            FileInfo fi = new FileInfo(fileName);
            if (fi.Exists == false)
                return false;

            XmlDocument xd = new XmlDocument();
            // No resolver, so external entities and DTDs in the file are never fetched.
            xd.XmlResolver = null;
            xd.Load(fi.FullName);

            // The first RotatorItems element anywhere in the document is used; others are ignored.
            XmlNode node = xd.SelectSingleNode("//RotatorItems");
            if (node == null)
                return false;

            return this.LoadFromXML(node);
        }

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);

            // Relative path, so it resolves against the current directory, not the executable's
            // folder; a missing file makes the load return false and the rotator simply stays
            // empty.
            this.LoadFromXML(@"..\rotator.xml");
        }
    }
}
