/*
 * Loads the Data/InventoryItems text asset, parses it as XML and builds an InventoryItem from each
 * item element directly under a top-level inventory_items element. Each item reads its id, name,
 * totalAmount, loc and questID attributes, and every item starts with an amount of 1.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class InventoryItemsParser
{
    private XmlDocument xml;
    /// <summary>
    /// The list is a field, so a second ParseInventoryItems call on the same parser appends all
    /// items again and returns the same list.
    /// </summary>
    private List<InventoryItem> collectableItemsList = new List<InventoryItem>();

    public List<InventoryItem> ParseInventoryItems()
    {
        TextAsset itemsFile = (TextAsset)Resources.Load("Data/InventoryItems", typeof(TextAsset));
        xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(itemsFile.text);

        foreach (XmlNode item_list in xml.ChildNodes)
        {
            if (item_list.Name == "inventory_items")
            {
                foreach (XmlNode item in item_list.ChildNodes)
                {
                    if (item.Name == "item")
                    {
                        string itemId = item.Attributes["id"].Value;
                        string itemName = item.Attributes["name"].Value;
                        // int.Parse throws a FormatException on a non-numeric totalAmount. If the
                        // attribute is missing, reading Value throws before that.
                        int totalAmount = int.Parse(item.Attributes["totalAmount"].Value);
                        string collectableItemArea = item.Attributes["loc"].Value;
                        string collectableItemQuest = item.Attributes["questID"].Value;

                        // The constructor takes the total before the current amount, so this
                        // passes totalAmount from the XML first and then the starting count of 1.
                        InventoryItem collectableItem = new InventoryItem(itemId, itemName, totalAmount, 1, collectableItemArea, collectableItemQuest);
                        collectableItemsList.Add(collectableItem);
                    }
                }
            }
        }
        return collectableItemsList;
    }
}
