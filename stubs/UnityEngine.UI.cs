// Stand-in for Unity's UI components (UnityEngine.UI), not Unity itself: the fields the scripts set and read.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Scrollbar : Behaviour {
		public float value;
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}
}
