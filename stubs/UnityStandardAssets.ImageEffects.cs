// Stand-in for the BlurOptimized image effect of Unity's standard assets: a component with no
// members, since nothing is rendered here. Not Unity's code.
namespace UnityStandardAssets.ImageEffects {

	public class BlurOptimized : UnityEngine.MonoBehaviour { }
}
