// Stand-in for Unity's UI (UnityEngine.UI) and event system (UnityEngine.EventSystems): nothing is
// drawn; the components keep their state for the host to show and click.
namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;

	public class Text : Behaviour
	{
		string value = "";

		/// <summary>
		/// Setting null stores "".
		/// </summary>
		public string text
		{
			get { return value; }
			set { this.value = value ?? ""; }
		}
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		/// <summary>
		/// The Image on the button's object.
		/// </summary>
		public Image image
		{
			get { return GetComponent<Image> (); }
		}
	}

	public class Toggle : MonoBehaviour
	{
		public bool isOn;

		public virtual void OnPointerClick (PointerEventData eventData)
		{
			isOn = !isOn;
		}
	}
}
