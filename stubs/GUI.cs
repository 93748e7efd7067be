// Stands in for Unity's GUI: a button is pressed on the frame of a click inside it; GUI y runs down from the top of a 720-pixel screen.
namespace UnityEngine;

public static class GUI
{
    public static bool Button(Rect position, string text)
    {
        var x = Input.mousePosition.x;
        var y = 720 - Input.mousePosition.y;
        return Input.GetMouseButtonDown(0) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
    }

    public static GUISkin skin = new GUISkin();
    public static Color contentColor;
}
