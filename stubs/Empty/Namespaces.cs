// Stand-in for namespaces the game imports without using anything from them.
namespace UnityEngine.Purchasing { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.Assertions { }
namespace DW { }
