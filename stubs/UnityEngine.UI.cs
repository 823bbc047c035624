// A plain stand-in for the Unity engine's UI.
namespace UnityEngine.UI;

public class Text : MonoBehaviour
{
    public string text;
}
