// Stand-in for SpriteStudio's draw manager and effect root: components that only need to exist (nothing is drawn).
using UnityEngine;

public class Script_SpriteStudio_ManagerDraw : MonoBehaviour
{
}

public class Script_SpriteStudio_RootEffect : MonoBehaviour
{
}
