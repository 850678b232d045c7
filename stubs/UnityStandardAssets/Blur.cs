// Stand-in for Unity Standard Assets' Blur image effect, used only to compile and run the game's scripts here (only its enabled state matters).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Blur : MonoBehaviour { }
}
