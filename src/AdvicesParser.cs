/*
 * Loads the Data/Advices text asset from Resources, parses it as XML and turns each advice element
 * directly under a top-level advices element into an Advice. Any other node is skipped, and the
 * entries are returned in document order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class AdvicesParser 
{
    private XmlDocument xml;
    /// <summary>
    /// The list is a field, so a second ParseAdvices call on the same parser appends every entry
    /// again and returns the same list.
    /// </summary>
    private List<Advice> advices = new List<Advice>();

    public List<Advice> ParseAdvices()
    {
        TextAsset advicesFile = (TextAsset)Resources.Load("Data/Advices", typeof(TextAsset));
        xml = new XmlDocument();
        // With no resolver set, external references in the XML are not fetched.
        xml.XmlResolver = null;
        xml.LoadXml(advicesFile.text);

        foreach (XmlNode advices_list in xml.ChildNodes)
        {
            if (advices_list.Name == "advices")
            {
                foreach (XmlNode advice in advices_list.ChildNodes)
                {
                    if (advice.Name == "advice")
                    {
                        // A missing type or text attribute makes the attribute lookup return null,
                        // so reading Value throws here.
                        string type = advice.Attributes["type"].Value;
                        string text = advice.Attributes["text"].Value;

                        Advice adv = new Advice(type, text);
                        advices.Add(adv);
                    }
                }
            }
        }
        return advices;
    }
}
