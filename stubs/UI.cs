/*
 * Stand-in for Unity's UI package (UnityEngine.UI): the components the game's scripts read and
 * set, holding their values. Sliders and scrollbars keep their value between 0 and 1, as the real
 * ones do with their default range. Nothing is drawn.
 */
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
	}

	public class InputField : Selectable
	{
		public string text = "";
	}

	public class Slider : Selectable
	{
		float current;

		public float value
		{
			get => current;
			set => current = Mathf.Clamp01(value);
		}
	}

	public class Scrollbar : Selectable
	{
		float current;

		public float value
		{
			get => current;
			set => current = Mathf.Clamp01(value);
		}
	}
}
