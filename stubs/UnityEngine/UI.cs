// Stand-in of the Unity engine for running these scripts outside Unity: the UI button, whose
// onClick listeners run when a press and its release land on the button's collider.
namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();
		private bool pressed;

		private void Update()
		{
			if (Input.GetMouseButtonDown(0))
			{
				pressed = IsPointed();
			}
			if (Input.GetMouseButtonUp(0) && pressed)
			{
				pressed = false;
				if (IsPointed())
				{
					onClick.Invoke();
				}
			}
		}

		private bool IsPointed()
		{
			return Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, 100) && hit.collider.gameObject == gameObject;
		}

		public class ButtonClickedEvent
		{
			private readonly List<Action> calls = new List<Action>();

			public void AddListener(Action call)
			{
				calls.Add(call);
			}

			public void Invoke()
			{
				calls.ToList().ForEach(call => call());
			}
		}
	}
}
