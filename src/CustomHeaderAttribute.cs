/*
 * An inspector header over a field, like [Header], drawn in the given font style.
 */
using UnityEngine;

public class CustomHeaderAttribute : PropertyAttribute
{
    public readonly string header;
    public readonly FontStyle fontStyle;

    public CustomHeaderAttribute(string header, FontStyle fontStyle = FontStyle.Bold)
    {
        this.header = header;
        this.fontStyle = fontStyle;
    }
}
