/*
 * Attribute that stores the title string passed to its constructor, unchanged.
 */
using UnityEngine;

public class ArrayElementTitleAttribute : PropertyAttribute
{
    public string Title;
    public ArrayElementTitleAttribute(string ElementTitleVar)
    {
        this.Title = ElementTitleVar;
    }
}
