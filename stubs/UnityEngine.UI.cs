// Stand-in for Unity's UI package (UnityEngine.UI): the Text and Image components with the members
// that the scripts call. Nothing is drawn. Not Unity's code.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour { }
}
