/*
 * Turns an examples XML document with an "examples" root into the quick-start UI: panorama tile
 * groups, list view items, drop-down search entries and previous/next navigation. Load must run
 * first. It keeps the root's child nodes and sorts example nodes into a flat list of all examples
 * plus new, highlighted and featured lists, and every Populate and Find method reads these.
 * Panorama groups are built by ProcessXmlNode into the shared group field and cached per key in
 * panoramaExamplesCache, so FindTile searches the same tile objects a panorama shows.
 * SetupExampleInfo copies attributes from a node and its enclosing control and category into the
 * ExampleInfo that tiles, list items and navigation all use.
 */
using Telerik.WinControls.Data;
using System;
using System.Collections.Generic;
using System.Collections;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;

namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// Single shared loader reached through Instance; the private constructor keeps other code from
    /// creating more.
    /// </summary>
    public class ExamplesLoader
    {
        /// <summary>
        /// Created on first access by the Instance getter, with no locking.
        /// </summary>
        private static ExamplesLoader instance;

        /// <summary>
        /// Child nodes of the root "examples" element, set by Load; it stays null until Load runs,
        /// so every method that walks it needs Load first.
        /// </summary>
        private XmlNodeList controlsNodesList;
        /// <summary>
        /// Group that ProcessXmlNode adds tiles to. CreateGroup callers set it, and ClearUpPanorama
        /// and the end of PopulatePanoramaExamplesCore reset it to null, so the next example
        /// outside a category starts a new untitled group.
        /// </summary>
        private TileGroupElement group;

        /// <summary>
        /// Every example node under control and category nodes, in document order; search results
        /// and the search box read it.
        /// </summary>
        private List<XmlNode> allExamples;
        /// <summary>
        /// Examples found under a "special" node inside a category whose text is exactly "New".
        /// </summary>
        private List<XmlNode> newExamples;
        /// <summary>
        /// Examples found under a "special" node inside a category whose text is exactly
        /// "Highlighted".
        /// </summary>
        private List<XmlNode> highlightedExamples;
        /// <summary>
        /// Examples found under a "special" node inside a category whose text is exactly
        /// "Featured".
        /// </summary>
        private List<XmlNode> featuredExamples;

        /// <summary>
        /// Tile groups keyed by the text passed to GetPanoramaGroups. An entry is built only when
        /// it is missing or empty, so later calls with the same key get the same group objects
        /// back.
        /// </summary>
        private Dictionary<string, List<LightVisualElement>> panoramaExamplesCache = new Dictionary<string, List<LightVisualElement>>();
        /// <summary>
        /// Key of the cache entry that ProcessXmlNode adds category and untitled groups to;
        /// GetPanoramaGroups sets it before building.
        /// </summary>
        private string currentText;

        public static ExamplesLoader Instance
        {
            get
            {
                return instance ?? (instance = new ExamplesLoader());
            }
        }

        private ExamplesLoader()
        {
        }

        /// <summary>
        /// Gets the neighbours of an example among its control's examples. It finds the control
        /// node by path and collects that control's examples that have both row and column
        /// attributes, bucketed by category. It orders each bucket by column then row and joins the
        /// buckets. Previous is the entry just before the match and next is the one just after.
        /// Both outputs stay null when no control matches or the example is not in the joined list.
        /// </summary>
        public void FindPreviousNextExampleInfo(ExampleInfo exampleInfo, out ExampleInfo previousExampleInfo, out ExampleInfo nextExampleInfo)
        {
            previousExampleInfo = null;
            nextExampleInfo = null;

            // The flag comes from the SkipControlScreen attribute, read in SetupExampleInfo.
            if (exampleInfo.SkipControlScreen)
            {
                // No previous / next for this example
                return;
            }

            // Walks the root's children, so Load must have run.
            foreach (XmlNode node in this.controlsNodesList)
            {
                if (node.Name != "control")
                {
                    continue;
                }

                // Uses the control's own path attribute, or the first segment of its first child's
                // path.
                string controlPath = this.GetControlPath(node);
                // The search key is ControlPath if set, else XmlControlName, else ExampleType. For
                // example, ControlPath "GridView" matches a control node whose path is "GridView".
                string exampleTypeSearch = exampleInfo.ExampleType;

                if (!string.IsNullOrEmpty(exampleInfo.ControlPath))
                {
                    exampleTypeSearch = exampleInfo.ControlPath;
                }
                else if (!string.IsNullOrEmpty(exampleInfo.XmlControlName))
                {
                    exampleTypeSearch = exampleInfo.XmlControlName;
                }

                if (controlPath != exampleTypeSearch)
                {
                    continue;
                }

                // Buckets are added in the order categories are first met, and they are joined in
                // the order the dictionary's Values returns them.
                Dictionary<string, List<NodeInfo>> categories = new Dictionary<string, List<NodeInfo>>();

                // The category that direct example children of the control fall into; empty until
                // a category is met.
                string currentCategoryText = string.Empty;

                foreach (XmlNode currentNode in node.ChildNodes)
                {
                    // If new category detected change currently used category
                    if (currentNode.Name == "category")
                    {
                        // Only direct example children of a category are read. A category with no
                        // example children gets no bucket.
                        foreach (XmlNode exampleNode in currentNode.ChildNodes)
                        {
                            if (exampleNode.Name == "example")
                            {
                                // Every category holding examples needs a text attribute; without
                                // one, reading Value throws a NullReferenceException.
                                string categoryText = currentNode.Attributes["text"].Value;

                                if (currentCategoryText != categoryText)
                                {
                                    currentCategoryText = categoryText;
                                }

                                if (!categories.ContainsKey(currentCategoryText))
                                {
                                    categories.Add(currentCategoryText, new List<NodeInfo>());
                                }

                                // Examples without both row and column attributes are left out of
                                // navigation entirely.
                                if (exampleNode.Attributes["row"] != null && exampleNode.Attributes["column"] != null)
                                {
                                    // int.Parse throws a FormatException if row or column is not
                                    // an integer.
                                    int row = int.Parse(exampleNode.Attributes["row"].Value);
                                    int column = int.Parse(exampleNode.Attributes["column"].Value);

                                    NodeInfo nodeInfo = new NodeInfo(row, column, exampleNode);
                                    categories[currentCategoryText].Add(nodeInfo);
                                }
                            }
                        }
                    }
                    else if (currentNode.Name == "example")
                    {
                        // Direct examples that come before any category go into a "Highlighted"
                        // bucket. Direct examples after a category join the last category's
                        // bucket.
                        if (string.IsNullOrEmpty(currentCategoryText))
                        {
                            currentCategoryText = "Highlighted";
                            categories.Add(currentCategoryText, new List<NodeInfo>());
                        }

                        if (currentNode.Attributes["row"] != null && currentNode.Attributes["column"] != null)
                        {
                            int row = int.Parse(currentNode.Attributes["row"].Value);
                            int column = int.Parse(currentNode.Attributes["column"].Value);

                            NodeInfo nodeInfo = new NodeInfo(row, column, currentNode);
                            categories[currentCategoryText].Add(nodeInfo);
                        }
                    }
                }

                List<NodeInfo> combinedNodeInfos = new List<NodeInfo>();
                foreach (List<NodeInfo> categoryList in categories.Values)
                {
                    // Reads down each column before moving right. Tiles at (row 0, col 1), (row 1,
                    // col 0) and (row 0, col 0) come out as (0,0), (1,0), (0,1).
                    combinedNodeInfos.AddRange(categoryList.OrderBy(ni => ni.Column).ThenBy(ni => ni.Row).ToList());
                }

                XmlNode previousExampleNode = null;
                XmlNode nextExampleNode = null;
                bool found = false;

                // Until the match is found, previousExampleNode keeps the last entry seen. After
                // the match, the next entry becomes nextExampleNode and the walk stops. With A, B,
                // C and B matching, previous is A and next is C. If A matches, previous is null
                // and next is B.
                foreach (NodeInfo nodeInfo in combinedNodeInfos)
                {
                    if (found)
                    {
                        nextExampleNode = nodeInfo.XmlNode;
                        break;
                    }

                    // The path attribute is compared with ExampleTypeName, so every listed node
                    // must have a path attribute.
                    if (nodeInfo.XmlNode.Attributes["path"].Value == exampleInfo.ExampleTypeName)
                    {
                        found = true;
                    }
                    else
                    {
                        previousExampleNode = nodeInfo.XmlNode;
                    }
                }

                // An example that is not in the list has no previous one either.
                if (!found)
                {
                    previousExampleNode = null;
                }

                if (previousExampleNode != null)
                {
                    previousExampleInfo = new ExampleInfo();
                    this.SetupExampleInfo(previousExampleInfo, previousExampleNode);
                }

                if (nextExampleNode != null)
                {
                    nextExampleInfo = new ExampleInfo();
                    this.SetupExampleInfo(nextExampleInfo, nextExampleNode);
                }

                // Only the first control whose path matches is examined.
                break;
            }
        }

        /// <summary>
        /// Finds a tile in the cached panorama groups for the nodes under the key text. A node
        /// matches when its text attribute or the last segment of its path equals tileText and its
        /// category passes the name test. If next is null, the call returns that node's tile. If
        /// next is true or false, it returns the following or preceding node's tile, skipping tiles
        /// whose form type derives from Form. When nothing fits, the search goes on with later
        /// matching nodes, and it ends with null.
        /// </summary>
        public ModernLiveTileElement FindTile(XmlNodeList nodes, string text, string tileText, string categoryName, bool? next)
        {
            // Builds or reuses the cache entry for text; this also sets currentText.
            List<LightVisualElement> groups = this.GetPanoramaGroups(nodes, text);
            // The flattened list lets next and previous cross category boundaries.
            List<XmlNode> nodesList = ConvertNodeList(nodes);

            for (int i = 0; i < nodesList.Count; i++)
            {
                var currentNode = nodesList[i];

                var textAttribute = currentNode.Attributes["text"];
                var pathAttribute = currentNode.Attributes["path"];
                // A path of "GridView/Filtering" gives the last segment "Filtering"; a node with
                // no path gives no segments.
                var pathSegments = pathAttribute == null ? new string[] { } : pathAttribute.Value.Split('/');

                if ((textAttribute != null && textAttribute.Value == tileText) ||
                    (pathSegments.Length > 0 && pathSegments[pathSegments.Length - 1] == tileText))
                {
                    var nodeGroupName = GetNodeGroupName(currentNode);
                    // The category passes when no category is given, when it equals the parent
                    // category text, or when it equals that text with spaces removed, ignoring
                    // case. For example, "databinding" matches "Data Binding".
                    if (string.IsNullOrEmpty(categoryName) ||
                                            categoryName == nodeGroupName ||
                        (!string.IsNullOrEmpty(nodeGroupName) && string.Equals(categoryName, nodeGroupName.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // With next set, GetTile already moves one step from i.
                        var tileElement = this.GetTile(next, groups, nodesList, i);
                        if (!next.HasValue)
                        {
                            return tileElement;
                        }

                        var increment = 0;
                        // Steps further the same way while the tile's example type derives from
                        // Form. GetTile adds its own one step, so with i = 4 and next true the
                        // indices tried are 5, 6, 7 and so on. The loop stops when GetTile returns
                        // null at a list end or when no tile matches.
                        while (tileElement != null && typeof(Form).IsAssignableFrom(tileElement.ExampleInfo.FormType))
                        {
                            increment++;
                            tileElement = this.GetTile(next.Value, groups, nodesList, next.Value ? i + increment : i - increment);
                        }

                        if (tileElement != null)
                        {
                            return tileElement;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Maps i to a target index: i itself when next is null, i + 1 when next is true and i is
        /// not last, i − 1 when next is false and i is not first; otherwise it returns null. With 5
        /// nodes, i = 4 and next true, the result is null.
        /// </summary>
        private ModernLiveTileElement GetTile(bool? next, List<LightVisualElement> groups, List<XmlNode> nodesList, int i)
        {
            int? currentNodeIndex = default(int?);

            if (!next.HasValue)
            {
                currentNodeIndex = i;
            }
            else if (next.HasValue && next.Value && i < (nodesList.Count - 1))
            {
                currentNodeIndex = i + 1;
            }
            else if (next.HasValue && !next.Value && i > 0)
            {
                currentNodeIndex = i - 1;
            }
            else
            {
                return null;
            }

            var targetNode = nodesList[currentNodeIndex.Value];
            var groupName = this.GetNodeGroupName(targetNode);
            // The target node must have a text attribute.
            var targetText = targetNode.Attributes["text"].Value;

            // A null group name lets a tile in any group match.
            return this.FindTileByText(targetText, groups, groupName);
        }

        /// <summary>
        /// Returns the text of the node's direct parent when that parent is a category, else null.
        /// </summary>
        private string GetNodeGroupName(XmlNode node)
        {
            var parentNode = node.ParentNode;
            if (this.IsCategory(parentNode))
            {
                return parentNode.Attributes["text"].Value;
            }

            return null;
        }

        private bool IsCategory(XmlNode node)
        {
            // Compares without regard to case, unlike the exact "category" checks used elsewhere.
            return string.Equals(node.Name, "category", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Flattens the node list in document order. Category nodes are replaced by their element
        /// children, recursively. Other elements are kept without looking inside them. Comments and
        /// text nodes are dropped.
        /// </summary>
        private List<XmlNode> ConvertNodeList(IEnumerable enumerable)
        {
            List<XmlNode> flattenedNodes = new List<XmlNode>();
            foreach (XmlNode node in enumerable)
            {
                if (this.IsCategory(node))
                {
                    flattenedNodes.AddRange(this.ConvertNodeList(node.ChildNodes));
                    continue;
                }

                if (node is XmlElement)
                {
                    flattenedNodes.Add(node);
                }
            }
            return flattenedNodes;
        }

        /// <summary>
        /// Returns the first tile whose ExampleTitle equals text and whose group's text equals
        /// groupText, unless groupText is null. The foreach casts each group, so a group that is
        /// not a TileGroupElement throws InvalidCastException.
        /// </summary>
        private ModernLiveTileElement FindTileByText(string text, List<LightVisualElement> groups, string groupText)
        {
            foreach (TileGroupElement group in groups)
            {
                foreach (RadItem item in group.Items)
                {
                    var tileItem = item as ModernLiveTileElement;
                    if (tileItem != null)
                    {
                        if (tileItem.ExampleTitle == text)
                        {
                            if (groupText == null || group.Text == groupText)
                            {
                                return tileItem;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces the root child list and all four example lists. panoramaExamplesCache is not
        /// cleared, so groups cached under a key before this call are still returned for that key.
        /// </summary>
        public void Load(string filePath)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(filePath);

            // The document must have an "examples" root; otherwise SelectSingleNode returns null
            // and the next line throws.
            XmlNode nodeExamples = xml.SelectSingleNode("/examples");
            this.controlsNodesList = nodeExamples.ChildNodes;

            this.allExamples = new List<XmlNode>();
            this.newExamples = new List<XmlNode>();
            this.highlightedExamples = new List<XmlNode>();
            this.featuredExamples = new List<XmlNode>();

            this.LoadAllExamplesFlat(this.controlsNodesList);
        }

        /// <summary>
        /// Recurses into control and category nodes and collects example nodes without looking
        /// inside them. "special" nodes go to LoadSpecialExamples, so their examples are not in
        /// allExamples. Nodes with other names are ignored.
        /// </summary>
        private void LoadAllExamplesFlat(XmlNodeList nodesList)
        {
            foreach (XmlNode node in nodesList)
            {
                if (node.Name == "control")
                {
                    this.LoadAllExamplesFlat(node.ChildNodes);
                }
                else if (node.Name == "category")
                {
                    this.LoadAllExamplesFlat(node.ChildNodes);
                }
                else if (node.Name == "example")
                {
                    this.allExamples.Add(node);
                }
                else if (node.Name == "special")
                {
                    this.LoadSpecialExamples(node.ChildNodes, string.Empty);
                }
            }
        }

        /// <summary>
        /// categoryName is overwritten by each category and kept for the rest of the loop. An
        /// example placed after a "New" category at the same level therefore also lands in
        /// newExamples. Examples under any other category name, or before any category, are
        /// dropped.
        /// </summary>
        private void LoadSpecialExamples(XmlNodeList nodesList, string categoryName)
        {
            foreach (XmlNode node in nodesList)
            {
                if (node.Name == "category")
                {
                    categoryName = node.Attributes["text"].Value;
                    this.LoadSpecialExamples(node.ChildNodes, categoryName);
                }
                else if (node.Name == "example")
                {
                    if (categoryName == "New")
                    {
                        this.newExamples.Add(node);
                    }
                    else if (categoryName == "Highlighted")
                    {
                        this.highlightedExamples.Add(node);
                    }
                    else if (categoryName == "Featured")
                    {
                        this.featuredExamples.Add(node);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the search text in currentText, empties the panorama and fills it with one
        /// untitled group of matching tiles.
        /// </summary>
        public void PopulateSearchResults(RadPanorama panorama, string lookedUpString)
        {
            currentText = lookedUpString;
            this.ClearUpPanorama(panorama);

            this.PopulateSearchResultsCore(panorama, lookedUpString);
        }

        /// <summary>
        /// Matches example text or control name by lower-case substring, so an empty search string
        /// matches every example. The tiles built here are not cached.
        /// </summary>
        private void PopulateSearchResultsCore(RadPanorama panorama, string lookedUpString)
        {
            // The group title is a single space, so it shows no visible heading.
            this.group = this.CreateGroup(" ");
            panorama.Groups.Add(this.group);

            lookedUpString = lookedUpString.ToLower();

            foreach (XmlNode node in this.allExamples)
            {
                string exampleText = node.Attributes["text"].Value.ToLower();
                string controlName = this.GetControlName(node);

                if (exampleText.Contains(lookedUpString) || (!string.IsNullOrEmpty(controlName) && controlName.ToLower().Contains(lookedUpString)))
                {
                    ModernLiveTileElement tile = new ModernLiveTileElement();
                    tile.Padding = new Padding(0);
                    // Spans always apply here, as in the non-flat panorama.
                    this.DefineTileSpans(tile, node);

                    tile.ExampleTitle = tile.ExampleInfo.ExampleTitle = node.Attributes["text"].Value;
                    tile.ControlTitle = this.GetControlName(node).ToUpper();
                    tile.ExampleInfo.ExampleTypeName = node.Attributes["path"].Value;
                    if (node.Attributes["CodeFilesPath"] != null)
                    {
                        tile.ExampleInfo.SourceFilesPath = node.Attributes["CodeFilesPath"].Value;
                    }

                    if (node.Attributes["CommonFolderPaths"] != null)
                    {
                        tile.ExampleInfo.CommonFolderPaths = node.Attributes["CommonFolderPaths"].Value;
                    }

                    this.group.Items.Add(tile);
                    // Each child node's inner text names a .png frame resolved through
                    // ExampleInfo.GetFilePath. Fill and border are set inside the loop, so a tile
                    // with no child nodes keeps its defaults.
                    foreach (XmlNode childNode in node)
                    {
                        tile.MainTitleElement.DrawFill = true;
                        tile.BorderColor = Color.FromArgb(226, 229, 230);

                        string filePath = tile.ExampleInfo.GetFilePath(childNode.InnerText + ".png");
                        if (filePath != null)
                        {
                            LiveTileFrameElement frame = new LiveTileFrameElement();
                            frame.Image = Image.FromFile(filePath);
                            tile.Items.Add(frame);
                        }

                        // Animation turns on once a tile has more than one frame. The change
                        // interval is from 2500 to 4999 ms, because Random.Next excludes its upper
                        // bound.
                        if (tile.Items.Count > 1)
                        {
                            tile.EnableAnimations = true;
                            Random random = new Random(DateTime.Now.Millisecond);
                            tile.ContentChangeInterval = random.Next(2500, 5000);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one entry per example: the text is the control name, the description is the example
        /// text and the Tag is an ExampleInfo. BeginUpdate and EndUpdate batch the additions.
        /// </summary>
        public void PopulateSearchBox(RadDropDownList ddList)
        {
            ddList.BeginUpdate();
            foreach (XmlNode node in this.allExamples)
            {
                DescriptionTextListDataItem item = new DescriptionTextListDataItem();
                item.Text = this.GetControlName(node);
                item.DescriptionText = node.Attributes["text"].Value;

                ExampleInfo exampleInfo = new ExampleInfo();
                this.SetupExampleInfo(exampleInfo, node);

                item.Tag = exampleInfo;
                ddList.Items.Add(item);
            }
            ddList.EndUpdate();
        }

        /// <summary>
        /// Adds one list item per top-level control or example node. A control item's Tag holds the
        /// control's child nodes so its examples can be shown later. Items are grouped by their
        /// ControlCategory attribute.
        /// </summary>
        public void PopulateControlsList(RadListView listView)
        {
            listView.BeginUpdate();

            foreach (XmlNode node in controlsNodesList)
            {
                if (node.Name == "control" || node.Name == "example")
                {
                    var item = this.CreateListViewDataItem(node);
                    item.Text = item.ExampleInfo.ExampleTitle;

                    this.LoadCommonListItemProperties(node, item, false);

                    if (node.Name == "control")
                    {
                        item.Tag = node.ChildNodes;
                        // For a control item, ExampleTypeName holds the control path, the same key
                        // FindPreviousNextExampleInfo and PopulatePanoramaExamples match controls
                        // by.
                        item.ExampleInfo.ExampleTypeName = this.GetControlPath(node);

                        if (node.Attributes["path"] != null)
                        {
                            item.ExampleInfo.ControlPath = node.Attributes["path"].Value;
                        }
                    }
                    else if (node.Name == "example")
                    {
                        item.ExampleInfo.ExampleTypeName = node.Attributes["path"].Value;
                    }

                    if (!string.IsNullOrEmpty(item.ExampleInfo.ControlCategory))
                    {
                        // The fixed groups are created on first use.
                        item.Group = this.GetListViewGroup(listView, item.ExampleInfo.ControlCategory);
                    }

                    listView.Items.Add(item);
                }
            }

            listView.EndUpdate();
        }

        /// <summary>
        /// Returns the first group whose text contains groupName, or null. "Data" would match "Data
        /// Management", because that group is created before "Data Visualization".
        /// </summary>
        private ListViewDataItemGroup GetListViewGroup(RadListView listView, string groupName)
        {
            if (listView.Groups.Count == 0)
            {
                this.CreateAllControlsGroups(listView);
            }

            return listView.Groups.FirstOrDefault(g => g.Text.Contains(groupName));
        }

        /// <summary>
        /// Creates ten fixed groups; the order of these calls is their display order.
        /// </summary>
        private void CreateAllControlsGroups(RadListView listView)
        {
            this.AddGroup(listView, "Data Management");
            this.AddGroup(listView, "Document Management");
            this.AddGroup(listView, "Data Visualization");
            this.AddGroup(listView, "Interactivity & UX");
            this.AddGroup(listView, "Forms & Dialogs");
            this.AddGroup(listView, "Editors");
            this.AddGroup(listView, "Tools");
            this.AddGroup(listView, "Layout & Navigation");
            this.AddGroup(listView, "Scheduling");
            this.AddGroup(listView, "Media");
        }

        private void AddGroup(RadListView listView, string text)
        {
            listView.Groups.Add(new ListViewDataItemGroup(text));
        }

        /// <summary>
        /// Climbs from the node toward the root. A top-level example returns its own text, and a
        /// node directly under a control returns the control's text. For an example inside a
        /// category inside a control, the first step climbs and the second returns the control
        /// text. Nodes under "special" reach the document root and get null.
        /// </summary>
        private string GetControlName(XmlNode node)
        {
            while (node.ParentNode != null)
            {
                if (node.ParentNode.Name == "examples" && node.Name == "example")
                {
                    return node.Attributes["text"].Value;
                }
                else if (node.ParentNode.Name == "control")
                {
                    return node.ParentNode.Attributes["text"].Value;
                }

                node = node.ParentNode;
            }

            return null;
        }

        /// <summary>
        /// Fills the panorama with the examples of the first control whose path equals exampleType,
        /// cached under exampleType as the key.
        /// </summary>
        public void PopulatePanoramaExamples(RadPanorama panorama, string exampleType)
        {
            foreach (XmlNode node in controlsNodesList)
            {
                if (node.Name == "control" && GetControlPath(node) == exampleType)
                {
                    this.PopulatePanoramaExamples(panorama, node.ChildNodes, exampleType);
                    return;
                }
            }

            foreach (XmlNode node in featuredExamples)
            {
                if (node.Name == "example" && node.Attributes["path"] != null && node.Attributes["path"].Value == exampleType)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Populates the Panorama knowing all the examples
        /// </summary>
        /// <param name="panorama">The panorama which will be populated</param>
        /// <param name="examples">List of examples from the appropriate xml</param>
        /// <param name="text">Key under which the created groups are cached</param>
        public void PopulatePanoramaExamples(RadPanorama panorama, XmlNodeList examples, string text)
        {
            // Clears the panorama, then adds the cached group objects, so repeat calls reuse the
            // same tiles.
            this.ClearUpPanorama(panorama);

            var groups = this.GetPanoramaGroups(examples, text);
            for (int i = 0; i < groups.Count; i++)
            {
                panorama.Groups.Add(groups[i]);
            }
        }

        private List<LightVisualElement> GetPanoramaGroups(XmlNodeList examples, string text)
        {
            // Set before building, because ProcessXmlNode adds groups to the cache entry for
            // currentText.
            currentText = text;
            // An entry is rebuilt when it is missing or empty; otherwise it is returned as is.
            if (!this.panoramaExamplesCache.ContainsKey(text) || panoramaExamplesCache[text].Count == 0)
            {
                this.panoramaExamplesCache[text] = new List<LightVisualElement>();
                this.PopulatePanoramaExamplesCore(examples, flat: false);
            }

            return this.panoramaExamplesCache[text];
        }

        /// <summary>
        /// Recurses through categories and resets group at the end of every call, nested ones
        /// included. For example, category A followed by an example gives the groups "A" and " ",
        /// because the example after A's return finds group null.
        /// </summary>
        private void PopulatePanoramaExamplesCore(XmlNodeList examples, bool flat)
        {
            foreach (XmlNode node in examples)
            {
                ProcessXmlNode(node, flat);
            }

            this.group = null;
        }

        /// <summary>
        /// A category node starts a new titled group and recurses into its children. An example
        /// node becomes a tile in the current group, and an untitled group is created first if none
        /// is open. When flat is true, rows, columns and spans from the XML are ignored.
        /// </summary>
        private void ProcessXmlNode(XmlNode node, bool flat)
        {
            if (node.Name == "category")
            {
                this.group = this.CreateGroup(node.Attributes["text"].Value);
                // The cache entry for currentText must already exist, or the indexer throws
                // KeyNotFoundException.
                this.panoramaExamplesCache[currentText].Add(this.group);
                if (node.ChildNodes != null)
                {
                    this.PopulatePanoramaExamplesCore(node.ChildNodes, flat);
                }
            }
            else if (node.Name == "example")
            {
                if (this.group == null)
                {
                    this.group = this.CreateGroup(" ");
                    this.panoramaExamplesCache[currentText].Add(this.group);
                }

                ModernLiveTileElement tile = new ModernLiveTileElement();
                tile.Padding = new Padding(0);

                if (!flat && node.Attributes["row"] != null && node.Attributes["column"] != null)
                {
                    tile.Row = int.Parse(node.Attributes["row"].Value);
                    tile.Column = int.Parse(node.Attributes["column"].Value);
                }

                this.SetupExampleInfo(tile.ExampleInfo, node);
                tile.ExampleTitle = tile.ExampleInfo.ExampleTitle;

                foreach (XmlNode childNode in node)
                {
                    tile.MainTitleElement.DrawFill = true;
                    tile.BorderColor = Color.FromArgb(226, 229, 230);

                    // Tiles whose title starts with "Theme" are drawn without a border.
                    if (tile.ExampleTitle.StartsWith("Theme"))
                    {
                        tile.DrawBorder = false;
                    }

                    string filePath = tile.ExampleInfo.GetFilePath(childNode.InnerText + ".png");
                    if (filePath != null)
                    {
                        LiveTileFrameElement frame = new LiveTileFrameElement();
                        frame.Image = Image.FromFile(filePath);
                        tile.Items.Add(frame);
                    }

                    if (tile.Items.Count > 1)
                    {
                        tile.EnableAnimations = true;
                        Random random = new Random(DateTime.Now.Millisecond);
                        tile.ContentChangeInterval = random.Next(2500, 5000);
                    }
                }

                // Product tiles hide their title strip.
                if (node.Attributes["type"] != null && node.Attributes["type"].Value == "product")
                {
                    tile.MainTitleElement.Visibility = ElementVisibility.Collapsed;
                }

                if (!flat)
                {
                    this.DefineTileSpans(tile, node);
                }

                // Convert.ToBoolean accepts "true" or "false" in any letter case and throws a
                // FormatException on other text.
                bool isNew = node.Attributes["new"] != null && Convert.ToBoolean(node.Attributes["new"].Value);
                bool isUpdated = node.Attributes["updated"] != null && Convert.ToBoolean(node.Attributes["updated"].Value);
                bool isCtp = node.Attributes["ctp"] != null && Convert.ToBoolean(node.Attributes["ctp"].Value);
                bool isBeta = node.Attributes["beta"] != null && Convert.ToBoolean(node.Attributes["beta"].Value);

                // Only flagged tiles get a badge and accent colour. Opacity drops from 255 to 170
                // when the tile has image frames, so the image shows through the title strip.
                if (isNew || isUpdated || isBeta || isCtp)
                {
                    int opacity = 255;
                    Color accentColor = MainForm.AccentColor;

                    if (tile.Items.Count > 0)
                    {
                        opacity = 170;
                    }

                    if (isNew || isUpdated)
                    {
                        tile.MainTitleElement.BackColor = Color.FromArgb(opacity, accentColor);
                    }

                    Image labelImage = null;

                    // The badge priority here is new, then updated, then ctp, then beta.
                    if (isNew)
                    {
                        labelImage = Properties.Resources.list_new;
                    }
                    else if (isUpdated)
                    {
                        labelImage = Properties.Resources.list_updated;
                    }
                    else if (isCtp)
                    {
                        labelImage = Properties.Resources.list_ctp;
                    }
                    else if (isBeta)
                    {
                        labelImage = Properties.Resources.list_beta;
                    }

                    // Tiles spanning more than one cell show the badge in NewExampleElement. A
                    // one-cell tile puts the badge at the right end of its title strip instead.
                    if (tile.RowSpan > 1 || tile.ColSpan > 1)
                    {
                        tile.NewExampleElement.Visibility = ElementVisibility.Visible;

                        if (labelImage != null)
                        {
                            tile.NewExampleElement.Image = labelImage;
                        }
                    }
                    else
                    {
                        if (labelImage != null)
                        {
                            tile.MainTitleElement.Image = labelImage;
                        }

                        tile.MainTitleElement.ImageLayout = ImageLayout.None;
                        tile.MainTitleElement.ImageAlignment = ContentAlignment.MiddleRight;

                        if (isNew || isUpdated)
                        {
                            tile.BackColor = accentColor;
                        }
                    }
                }

                this.group.Items.Add(tile);
            }
        }

        /// <summary>
        /// Fills exampleInfo from the node and its nearest control ancestor. The text attribute is
        /// required. A controlPath attribute overrides the control's path, and a ControlName
        /// attribute overrides the control's text, which is otherwise required. Properties with no
        /// source attribute are left unchanged.
        /// </summary>
        private void SetupExampleInfo(ExampleInfo exampleInfo, XmlNode node)
        {
            exampleInfo.ExampleTitle = node.Attributes["text"].Value;

            if (node.Attributes["path"] != null)
            {
                exampleInfo.ExampleTypeName = node.Attributes["path"].Value;
            }

            // Climbs to the nearest ancestor named "control"; the result is null when there is
            // none, as for examples under "special".
            XmlNode parentControl = node.ParentNode;
            while (parentControl != null)
            {
                if (parentControl.Name == "control")
                {
                    break;
                }

                parentControl = parentControl.ParentNode;
            }

            if (node.Attributes["controlPath"] != null)
            {
                exampleInfo.ControlPath = node.Attributes["controlPath"].Value;
            }
            else if (parentControl != null && parentControl.Attributes["path"] != null)
            {
                exampleInfo.ControlPath = parentControl.Attributes["path"].Value;
            }

            if (node.Attributes["ControlName"] != null)
            {
                exampleInfo.XmlControlName = node.Attributes["ControlName"].Value;
                exampleInfo.ControlName = node.Attributes["ControlName"].Value;
            }
            else if (parentControl != null)
            {
                exampleInfo.ControlName = parentControl.Attributes["text"].Value;
            }

            if (node.Attributes["CodeFilesPath"] != null)
            {
                exampleInfo.SourceFilesPath = node.Attributes["CodeFilesPath"].Value;
            }

            if (node.Attributes["CommonFolderPaths"] != null)
            {
                exampleInfo.CommonFolderPaths = node.Attributes["CommonFolderPaths"].Value;
            }

            if (node.Attributes["category"] != null)
            {
                exampleInfo.Category = node.Attributes["category"].Value;
            }
            else if (node.ParentNode != null && node.ParentNode.Name == "category")
            {
                exampleInfo.Category = node.ParentNode.Attributes["text"].Value;
            }

            if (node.Attributes["SkipControlScreen"] != null)
            {
                exampleInfo.SkipControlScreen = Convert.ToBoolean(node.Attributes["SkipControlScreen"].Value);
            }

            if (node.Attributes["ControlCategory"] != null)
            {
                exampleInfo.ControlCategory = node.Attributes["ControlCategory"].Value;
            }
        }

        /// <summary>
        /// Empties the panorama and adds a NEW group only when there are new examples, then always
        /// adds a HIGHLIGHTED group, even an empty one.
        /// </summary>
        public void PopulateHighlightedControlsPanorama(RadPanorama panorama, bool flat)
        {
            this.ClearUpPanorama(panorama);

            if (this.newExamples.Count > 0)
            {
                this.SetupNewGroup("NEW", flat, this.newExamples, panorama);
            }

            this.SetupNewGroup("HIGHLIGHTED", flat, this.highlightedExamples, panorama);
        }

        /// <summary>
        /// Flat groups have 1 row and others have 2. A category node among childNodes would add its
        /// group to the cache entry for currentText rather than to this panorama.
        /// </summary>
        private void SetupNewGroup(string text, bool flat, IList<XmlNode> childNodes, RadPanorama panorama)
        {
            this.group = this.CreateGroup(text, flat ? 1 : 2);
            panorama.Groups.Add(this.group);

            foreach (XmlNode node in childNodes)
            {
                ProcessXmlNode(node, flat);
            }
        }

        /// <summary>
        /// List counterpart of the highlighted panorama. Each item's Tag starts as the node's own
        /// children and is replaced by a matching control's children, so choosing the item can open
        /// that control's examples.
        /// </summary>
        public void PopulateHighlightedControlsList(RadListView listView)
        {
            listView.BeginUpdate();

            if (this.newExamples.Count > 0)
            {
                // The NEW group is added only when there are new examples.
                ListViewDataItemGroup group = new ListViewDataItemGroup("NEW");
                listView.Groups.Add(group);

                foreach (XmlNode node in this.newExamples)
                {
                    var item = this.CreateListViewDataItem(node);

                    this.LoadCommonListItemProperties(node, item, false);

                    item.Group = group;

                    XmlNodeList childNodes = node.ChildNodes;
                    foreach (XmlNode controlsNode in controlsNodesList)
                    {
                        if (controlsNode.Name == "control" && GetControlPath(controlsNode) == item.ExampleInfo.ExampleType)
                        {
                            childNodes = controlsNode.ChildNodes;
                            break;
                        }
                    }

                    item.Tag = childNodes;
                    listView.Items.Add(item);
                }
            }

            // The HIGHLIGHTED group is always added.
            ListViewDataItemGroup highlightedGroup = new ListViewDataItemGroup("HIGHLIGHTED");
            listView.Groups.Add(highlightedGroup);

            foreach (XmlNode node in this.highlightedExamples)
            {
                var item = this.CreateListViewDataItem(node);

                this.LoadCommonListItemProperties(node, item, false);

                item.Group = highlightedGroup;

                XmlNodeList childNodes = node.ChildNodes;
                foreach (XmlNode controlsNode in controlsNodesList)
                {
                    if (controlsNode.Name == "control" && GetControlPath(controlsNode) == item.ExampleInfo.ExampleTypeName)
                    {
                        childNodes = controlsNode.ChildNodes;
                        break;
                    }
                }

                item.Tag = childNodes;
                listView.Items.Add(item);
            }

            listView.EndUpdate();
        }

        /// <summary>
        /// Returns the path attribute, or else the first segment of the first child's path. A first
        /// child with path "GridView/Filtering" gives "GridView". The first child must exist and
        /// have a path attribute.
        /// </summary>
        private string GetControlPath(XmlNode controlNode)
        {
            if (controlNode.Attributes["path"] != null)
            {
                return controlNode.Attributes["path"].Value;
            }

            string path = controlNode.ChildNodes[0].Attributes["path"].Value;
            return path.Split('/')[0];
        }

        /// <summary>
        /// Creates a list item with its ExampleInfo filled from the node and its text set to the
        /// example title.
        /// </summary>
        private QuickStartListViewDataItem CreateListViewDataItem(XmlNode node)
        {
            QuickStartListViewDataItem item = new QuickStartListViewDataItem();
            this.SetupExampleInfo(item.ExampleInfo, node);
            item.Text = item.ExampleInfo.ExampleTitle;

            return item;
        }

        /// <summary>
        /// Shows featured examples with a bordered image above centred text; each item's Tag holds
        /// the node's children.
        /// </summary>
        public void PopulateFeaturedExamplesListView(RadListView listView)
        {
            listView.BeginUpdate();

            foreach (XmlNode node in this.featuredExamples)
            {
                var item = this.CreateListViewDataItem(node);
                this.LoadCommonListItemProperties(node, item, true);
                item.TextImageRelation = TextImageRelation.ImageAboveText;
                item.TextAlignment = ContentAlignment.MiddleCenter;
                item.ImageAlignment = ContentAlignment.TopCenter;

                item.Tag = node.ChildNodes;
                listView.Items.Add(item);
            }

            listView.EndUpdate();
        }

        /// <summary>
        /// Spans change only when their attributes are present; int.Parse throws on non-integers.
        /// </summary>
        private void DefineTileSpans(RadTileElement tile, XmlNode node)
        {
            if (node.Attributes["rowspan"] != null)
            {
                tile.RowSpan = int.Parse(node.Attributes["rowspan"].Value);
            }

            if (node.Attributes["colspan"] != null)
            {
                tile.ColSpan = int.Parse(node.Attributes["colspan"].Value);
            }
        }

        /// <summary>
        /// Panorama groups default to 3 rows of 148 × 148 pixel cells, with a 12-pixel right margin
        /// separating neighbouring groups.
        /// </summary>
        private TileGroupElement CreateGroup(string text, int rowsCount = 3)
        {
            TileGroupElement panGroup = new TileGroupElement();
            panGroup.Text = text;
            panGroup.Font = new System.Drawing.Font("Segoe UI", 16F);
            panGroup.Margin = new System.Windows.Forms.Padding(0, 0, 12, 0);
            panGroup.RowsCount = rowsCount;
            panGroup.CellSize = new Size(148, 148);
            return panGroup;
        }

        /// <summary>
        /// Resetting group makes the next example processed start a fresh group instead of joining
        /// one from the cleared panorama.
        /// </summary>
        private void ClearUpPanorama(RadPanorama panorama)
        {
            panorama.Items.Clear();
            panorama.Groups.Clear();
            this.group = null;
        }

        /// <summary>
        /// Holds an example's grid position so FindPreviousNextExampleInfo can order examples
        /// column by column.
        /// </summary>
        private class NodeInfo
        {
            public NodeInfo(int row, int column, XmlNode xmlNode)
            {
                this.Row = row;
                this.Column = column;
                this.XmlNode = xmlNode;
            }

            public int Row { get; set; }

            public int Column { get; set; }

            public XmlNode XmlNode { get; set; }
        }

        /// <summary>
        /// When addImages is true, the first child's .png under StartupPath, WorkingPath and the
        /// node's path becomes the item image with a light grey 1-pixel border. Any exception
        /// during this is caught, and the item is left without an image. A label badge is then
        /// chosen: new, then beta, then ctp, then updated. It is merged onto the image, or used
        /// alone at the left of the text.
        /// </summary>
        private void LoadCommonListItemProperties(XmlNode node, QuickStartListViewDataItem item, bool addImages)
        {
            if (addImages)
            {
                try
                {
                    foreach (XmlNode childNode in node)
                    {
                        string path = node.Attributes["path"].Value;
                        string filePath = Path.Combine(Path.Combine(Path.Combine(Application.StartupPath, Utils.WorkingPath), path), childNode.InnerText + ".png");

                        if (filePath != null)
                        {
                            Image image = Image.FromFile(filePath);

                            // The copy takes the source resolution so DrawImage renders the image
                            // at its own pixel size.
                            Bitmap result = new Bitmap(image.Width, image.Height);
                            result.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                            using (Graphics graphics = Graphics.FromImage(result))
                            {
                                using (Pen pen = new Pen(Color.FromArgb(204, 204, 204)))
                                {
                                    graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                                    // DrawRectangle with width w reaches x + w, so using w − 1
                                    // keeps the right and bottom lines inside the bitmap.
                                    graphics.DrawRectangle(pen, new Rectangle(0, 0, image.Width - 1, image.Height - 1));
                                }
                            }

                            // Image.FromFile keeps the file locked until the image is disposed;
                            // the bitmap copy lets it be released here.
                            image.Dispose();
                            item.Image = result;
                            // Only the first child node's image is used.
                            break;
                        }
                    }
                }
                catch
                {
                }
            }

            Image labelImage = null;
            bool center = false;

            if (node.Attributes["new"] != null && Convert.ToBoolean(node.Attributes["new"].Value))
            {
                // New items titled "Theme…" get a dedicated badge drawn centred on their image.
                if (item.Text.StartsWith("Theme"))
                {
                    center = true;
                    labelImage = Properties.Resources.new_theme_normal;
                }
                else
                {
                    labelImage = Properties.Resources.list_new;
                }
            }
            else if (node.Attributes["beta"] != null && Convert.ToBoolean(node.Attributes["beta"].Value))
            {
                labelImage = Properties.Resources.list_beta;
            }
            else if (node.Attributes["ctp"] != null && Convert.ToBoolean(node.Attributes["ctp"].Value))
            {
                labelImage = Properties.Resources.list_ctp;
            }
            else if (node.Attributes["updated"] != null && Convert.ToBoolean(node.Attributes["updated"].Value))
            {
                labelImage = Properties.Resources.list_updated;
            }

            if (labelImage != null)
            {
                if (item.Image != null)
                {
                    item.Image = MergeImages(item.Image, labelImage, center);
                }
                else
                {
                    item.Image = labelImage;
                    item.TextImageRelation = TextImageRelation.TextBeforeImage;
                    item.ImageAlignment = ContentAlignment.MiddleLeft;
                }
            }
        }

        /// <summary>
        /// Draws primaryImage onto a new bitmap of its pixel size and overlays secondaryImage at
        /// the top right, or centred when center is true. Each scale transform cancels the image's
        /// DPI against the graphics DPI so both draw pixel for pixel. With a 200 × 100 primary and
        /// a 40 × 20 badge, the badge sits at (160, 0), or at (80, 40) when centred.
        /// </summary>
        internal static Image MergeImages(Image primaryImage, Image secondaryImage, bool center = false)
        {
            var result = new Bitmap(primaryImage.Width, primaryImage.Height);

            using (Graphics gr = Graphics.FromImage(result))
            {
                gr.ScaleTransform(primaryImage.HorizontalResolution / gr.DpiX, primaryImage.VerticalResolution / gr.DpiY);
                gr.DrawImage(primaryImage, new Point(0, 0));
                gr.ResetTransform();

                SizeF scale = new SizeF(secondaryImage.HorizontalResolution / gr.DpiX, secondaryImage.VerticalResolution / gr.DpiY);
                PointF pt = Point.Empty;
                if (center)
                {
                    pt = new PointF((primaryImage.Width - secondaryImage.Width) / 2, (primaryImage.Height - secondaryImage.Height) / 2);
                }
                else
                {
                    pt = new PointF(primaryImage.Width - secondaryImage.Width, 0);
                }

                gr.ScaleTransform(scale.Width, scale.Height);
                // The point is divided by the scale so that, after ScaleTransform, the badge lands
                // at the intended pixel position.
                pt.X *= 1 / scale.Width;
                pt.Y *= 1 / scale.Height;
                gr.DrawImage(secondaryImage, pt);
                gr.ResetTransform();
            }

            return result;
        }

        /// <summary>
        /// List view item that carries an ExampleInfo, created empty with the item so
        /// SetupExampleInfo can fill it.
        /// </summary>
        public class QuickStartListViewDataItem : ListViewDataItem
        {
            public QuickStartListViewDataItem()
            {
                this.ExampleInfo = new ExampleInfo();
            }

            public ExampleInfo ExampleInfo { get; set; }
        }
    }
}
