using UnityEngine;

/// <summary>
/// Holds one collectable item as read from InventoryItems XML.
/// </summary>
public class InventoryItem
{

    private string id;

    // Collectable item name
    private string itemName;

    // Amount of recieved items by player
    private int amount;

    // Total amount of collectable item
    private int totalAmount;

    // In which area collectable item is hidden 
    private string area;

    // If player completes quest - collectable item earns, if no collectable items will be used as a normal item!
    private string questID;

    /// <summary>
    /// totalAmount comes before amount in the arguments; the parser passes 1 as amount.
    /// </summary>
    public InventoryItem(string xmlId, string xmlName, int xmlTotalAmount, int xmlAmount, string xmlArea, string xmlQuestID)
    {
        id = xmlId;
        itemName = xmlName;
        amount = xmlAmount;
        totalAmount = xmlTotalAmount;
        area = xmlArea;
        questID = xmlQuestID;
    }

    // Get id of collectable item
    public string GetItemId()
    {
        return id;
    }

    // Get name of collectable item
    public string GetItemName()
    {
        return itemName;
    }

    // Get amount of current collectable item
    public int GetAmount()
    {
        return amount;
    }

    // Get Total amount of current collectable item
    public int GetTotalAmount()
    {
        return totalAmount;
    }

    // Get Area where collectable item exists
    public string GetArea()
    {
        return area;
    }

    // Get quest ID
    public string GetQuestID()
    {
        return questID;
    }

    // Increment amount by 1 if player pick npt collectable item on the scene
    public void IncrementAmount()
    {
        // Nothing here caps amount at totalAmount.
        amount++;
    }
}
