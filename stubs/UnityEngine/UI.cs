// Stand-in for the Unity engine: the few uGUI, event and scene types the scripts use.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			calls.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in calls.ToArray())
				call();
		}
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}

	public interface IPointerClickHandler : IEventSystemHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public interface IPointerDownHandler : IEventSystemHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler : IEventSystemHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}

	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current { get; set; }
	}

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem)
		{
		}
	}

	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem)
		{
		}

		public Vector2 position { get; set; }
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// A click on the button invokes onClick.
	/// </summary>
	public class Button : MonoBehaviour, IPointerClickHandler
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		[NonSerialized] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick
		{
			get { return m_OnClick; }
			set { m_OnClick = value; }
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			// Every click invokes onClick here. Unity's Button first checks that it was the left
			// button and that the button is active and interactable.
			m_OnClick.Invoke();
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		readonly string sceneName;

		internal Scene(string name)
		{
			sceneName = name;
		}

		public string name
		{
			get { return sceneName; }
		}
	}

	public static class SceneManager
	{
		public static event UnityAction<Scene, Scene> activeSceneChanged;

		public static Scene GetActiveScene()
		{
			return Host.activeScene;
		}

		/// <summary>
		/// Loads at the end of the current frame: the objects not kept by DontDestroyOnLoad end,
		/// the scene the host registered under that name is built.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			Host.RequestScene(sceneName);
		}

		internal static void RaiseActiveSceneChanged(Scene previous, Scene next)
		{
			if (activeSceneChanged != null)
				activeSceneChanged(previous, next);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IAchievement
	{
		string id { get; set; }
		double percentCompleted { get; set; }
	}

	public interface IUserProfile
	{
		string id { get; }
	}

	public interface ILocalUser : IUserProfile
	{
	}
}
