// Stand-in: namespaces of the Unity engine that the scripts only name in a `using`. They hold
// nothing here; declaring them lets those `using` lines compile.
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.Serialization { }
