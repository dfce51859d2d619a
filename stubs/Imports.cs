// Stand-in for namespaces that src/ imports but uses nothing from (UnityEngine.SceneManagement, UnityEngine.Audio, UnityStandardAssets.ImageEffects, SimpleJSON); one empty type each so the namespace exists.
namespace UnityEngine.SceneManagement { public static class SceneManager { } }
namespace UnityEngine.Audio { public class AudioMixer : UnityEngine.Object { } }
namespace UnityStandardAssets.ImageEffects { public class PostEffectsBase : UnityEngine.MonoBehaviour { } }
namespace SimpleJSON { public abstract class JSONNode { } }
