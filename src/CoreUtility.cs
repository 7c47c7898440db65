/*
 * Editor helpers. Opening a script in the code editor is editor-only; here it is only logged.
 */
using UnityEngine;

public static class CoreUtility
{
    public static void OpenScript(string name)
    {
        Debug.Log("Open script " + name);
    }
}
