/*
 * Builds an XML document in memory under one root element, named by the constructor's argument,
 * whose attributes carry the app version and stored settings. Some calls append an element
 * straight to the root. The others work on a single pending element held in xmlWebNode: a begin
 * call creates it, value calls add children to it, and CommitSection attaches it to the root. Only
 * one element is pending at a time, so a begin call before CommitSection leaves the previous one
 * unattached. Value calls made before any begin call hit a null xmlWebNode. ToXml returns the
 * serialized document.
 */
using System;
using System.Xml;

class XmlReportBuilder
{
    #region " Declare Variables "
    XmlDocument xmlDoc = new XmlDocument();

    XmlElement productNode;
    XmlElement xmlWebNode;
    XmlElement xmlRPTNode;

    #endregion

    #region " Custom Constructor "
    public XmlReportBuilder(string ProductType)
    {
        productNode = (XmlElement)xmlDoc.AppendChild(xmlDoc.CreateElement(ProductType));
        productNode.SetAttribute(StringTable.Get(1114831774), AppInfo.Version);
        productNode.SetAttribute(StringTable.Get(1114655473), SettingsStore.LoadSettings());
    }
    #endregion

    #region " Custom Method "

    /// <summary>
    /// Declare new node
    /// </summary>
    /// <returns>void</returns>
    public void BeginElement()
    {
        xmlWebNode = xmlDoc.CreateElement(StringTable.Get(1114744993));
    }

    /// <summary>
    /// Assign value to inner text
    /// </summary>
    /// <returns>void</returns>
    public void SetElementText(string WAPIADD1, bool isURIADD1)
    {

        // With the flag false the element stays pending, so it can still be attached later through
        // CommitSection or be replaced by the next begin call.
        xmlWebNode.InnerText = WAPIADD1;
        if (isURIADD1)
        {
            // AppendChild moves a node that is already in the tree, so calling this twice with
            // true does not duplicate the element.
            productNode.AppendChild(xmlWebNode);
        }
    }

    public void AddNamedValue(string WAPIADD1, string WAPIADD2)
    {
        xmlRPTNode = xmlDoc.CreateElement(StringTable.Get(1114831160));
        xmlRPTNode.SetAttribute(StringTable.Get(1114831156), WAPIADD1);
        xmlRPTNode.InnerText = WAPIADD2;

        xmlRPTNode.SetAttribute(StringTable.Get(1114687429), StringTable.Get(1114831041));

        // Goes straight onto the root, independent of any pending element.
        productNode.AppendChild(xmlRPTNode);

    }

    public void BeginSection(string WAPIADD1)
    {
        xmlWebNode = xmlDoc.CreateElement(StringTable.Get(1114831151));
        xmlWebNode.SetAttribute(StringTable.Get(1114831156), StringTable.Get(1114831321));
        xmlWebNode.SetAttribute(StringTable.Get(1114831318), WAPIADD1);
    }

    public void BeginSectionWithValue(string WAPIADD1, string WAPIADD2)
    {
        xmlWebNode = xmlDoc.CreateElement(StringTable.Get(1114831151));
        xmlWebNode.SetAttribute(StringTable.Get(1114831156), StringTable.Get(1114831321));
        xmlWebNode.SetAttribute(StringTable.Get(1114831318), WAPIADD1);
        xmlWebNode.SetAttribute(StringTable.Get(1114831298), WAPIADD2);
    }

    public void AddChildValue(string WAPIADD1, string WAPIADD2)
    {
        xmlRPTNode = xmlDoc.CreateElement(StringTable.Get(1114831346));
        xmlRPTNode.SetAttribute(StringTable.Get(1114831156), WAPIADD1);
        xmlRPTNode.InnerText = WAPIADD2;

        xmlRPTNode.SetAttribute(StringTable.Get(1114687429), StringTable.Get(1114831041));

        xmlWebNode.AppendChild(xmlRPTNode);
    }

    public void BeginGroup(string WAPIADD1)
    {
        xmlWebNode = xmlDoc.CreateElement(StringTable.Get(1114831151));
        xmlWebNode.SetAttribute(StringTable.Get(1114831156), StringTable.Get(1114831342));
        xmlWebNode.SetAttribute(StringTable.Get(1114831318), WAPIADD1);
    }

    /// <summary>
    /// Builds the same element as AddChildValue; the two differ only in name.
    /// </summary>
    public void AddGroupValue(string WAPIADD1, string WAPIADD2)
    {
        xmlRPTNode = xmlDoc.CreateElement(StringTable.Get(1114831346));
        xmlRPTNode.SetAttribute(StringTable.Get(1114831156), WAPIADD1);
        xmlRPTNode.InnerText = WAPIADD2;

        xmlRPTNode.SetAttribute(StringTable.Get(1114687429), StringTable.Get(1114831041));

        xmlWebNode.AppendChild(xmlRPTNode);
    }

    public void AddTypedValue(string WAPIADD1, string WAPIADD2, object WAPIADD3, string NodeType)
    {
        xmlRPTNode = xmlDoc.CreateElement(StringTable.Get(1114831259));
        xmlRPTNode.SetAttribute(StringTable.Get(1114831156), WAPIADD1);
        xmlRPTNode.SetAttribute(StringTable.Get(1114831243), WAPIADD2);
        // ToString is called on the value, so a null value throws a NullReferenceException.
        xmlRPTNode.InnerText = WAPIADD3.ToString();
        xmlRPTNode.SetAttribute(StringTable.Get(1114687429), StringTable.Get(1114831041));
        xmlRPTNode.SetAttribute(StringTable.Get(1114831290), NodeType);

        xmlWebNode.AppendChild(xmlRPTNode);
    }

    public void BeginList(string WAPIADD1)
    {
        xmlWebNode = xmlDoc.CreateElement(StringTable.Get(1114831151));
        xmlWebNode.SetAttribute(StringTable.Get(1114831156), StringTable.Get(1114831273));
        xmlWebNode.SetAttribute(StringTable.Get(1114831318), WAPIADD1);
    }

    public void AddValue(string WAPIADD1, string WAPIADD2, string WAPIADD3, string NodeType)
    {
        xmlRPTNode = xmlDoc.CreateElement(StringTable.Get(1114831259));
        xmlRPTNode.SetAttribute(StringTable.Get(1114831156), WAPIADD1);
        xmlRPTNode.SetAttribute(StringTable.Get(1114831243), WAPIADD2);
        xmlRPTNode.InnerText = WAPIADD3;
        xmlRPTNode.SetAttribute(StringTable.Get(1114687429), StringTable.Get(1114831041));
        xmlRPTNode.SetAttribute(StringTable.Get(1114831290), NodeType);

        xmlWebNode.AppendChild(xmlRPTNode);
    }

    public void CommitSection()
    {

        // The pending element stays referenced after this call, so later value calls still add
        // children to the element already in the document. Committing it again only moves it to
        // the end of the root.
        productNode.AppendChild(xmlWebNode);

    }



    /// <summary>
    /// Create the xml
    /// </summary>
    /// <returns>string</returns>
    public string ToXml()
    {
        // No XML declaration is created, so the string starts with the root element.
        return xmlDoc.OuterXml;
    }
    #endregion
}
