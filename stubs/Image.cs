// Stand-in for Unity's UI image: only the sprite that the buttons set.
namespace UnityEngine.UI;

public class Image : Component
{
    public Sprite sprite;
}
