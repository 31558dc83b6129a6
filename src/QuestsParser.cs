/*
 * Loads the Data/Quests text asset, parses it as XML and builds a Quest from each quest element
 * directly under a top-level quests element. Quests are returned in document order.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class QuestsParser
{
    private XmlDocument xml;
    /// <summary>
    /// The list is a field, so parsing twice with one parser appends every quest again and returns
    /// the same list.
    /// </summary>
    private List<Quest> questsList = new List<Quest>();
    
    public List<Quest> ParseQuests()
    {
        TextAsset questsFile = (TextAsset)Resources.Load("Data/Quests", typeof(TextAsset));
        xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(questsFile.text);

        foreach (XmlNode quest_list in xml.ChildNodes)
        {
            if (quest_list.Name == "quests")
            {
                foreach (XmlNode quest in quest_list.ChildNodes)
                {
                    if (quest.Name == "quest")
                    {
                        // All six attributes are required; a missing one throws when Value is
                        // read.
                        string questId = quest.Attributes["id"].Value;
                        string questName = quest.Attributes["name"].Value;
                        string questItemsString = quest.Attributes["items"].Value;
                        // Split keeps empty entries: an empty items attribute gives one empty
                        // string, and "a,,b" gives three entries.
                        string[] questItemsArray = questItemsString.Split(',');
                        string questStatus = quest.Attributes["questStatus"].Value;
                        string questPrev = quest.Attributes["questPrev"].Value;
                        string questSlotsString = quest.Attributes["slots"].Value;
                        // Slots are split the same way, so GetQuestSlotsCount is never zero.
                        string[] questSlotsArray = questSlotsString.Split(',');

                        Quest newQuest = new Quest(questId, questName, questItemsArray, questStatus, questPrev, questSlotsArray);
                        questsList.Add(newQuest);
                    }
                }
            }
        }
        return questsList;
    }
}
