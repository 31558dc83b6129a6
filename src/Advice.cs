/*
 * Holds one advice entry's type and text, set once in the constructor and read back through two
 * getters.
 */
using UnityEngine;

public class Advice {
    private string type;
    private string text;

    public Advice(string xmlType, string xmlText)
    {
        type = xmlType;
        text = xmlText;
    }

    public string GetType()
    {
        return type;
    }

    public string GetText()
    {
        return text;
    }

}
