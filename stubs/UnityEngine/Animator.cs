// Stand-in for the Unity engine: Animator, named states with a length and the animation events
// they send; the host configures them where the engine would load them from the art.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		[Serializable]
		class State
		{
			public int hash;
			public string name;
			public float length;
			public (string function, float time)[] events;
		}

		List<State> states = new List<State>();
		[NonSerialized] State current;
		[NonSerialized] float stateTime;
		[NonSerialized] bool fresh;

		/// <summary>
		/// Host: a state of that name, length seconds long, that sends each event's function as
		/// a message to this GameObject when its time is reached.
		/// </summary>
		public void AddState(string name, float length, params (string function, float time)[] events)
		{
			states.RemoveAll(s => s.name == name);
			states.Add(new State { hash = StringToHash(name), name = name, length = length, events = events });
		}

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			Play(StringToHash(stateName), layer, normalizedTime);
		}

		/// <summary>
		/// Starts the state; a state nobody configured plays nothing.
		/// </summary>
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			State state = states.Find(s => s.hash == stateNameHash);
			if (state == null)
			{
				Debug.LogWarning("Animator.GotoState: State could not be found");
				current = null;
				return;
			}
			if (state == current && float.IsNegativeInfinity(normalizedTime))
				return;
			current = state;
			stateTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime * state.length;
			fresh = true;
		}

		/// <summary>
		/// Advances the playing state, sending the events whose time it passes.
		/// </summary>
		internal void Step(float deltaTime)
		{
			State state = current;
			if (state == null || (!fresh && stateTime >= state.length))
				return;
			float from = stateTime, to = Math.Min(stateTime + deltaTime, state.length);
			bool first = fresh;
			stateTime = to;
			fresh = false;
			foreach ((string function, float time) e in state.events)
			{
				if ((first ? e.time >= from : e.time > from) && e.time <= to)
				{
					gameObject.SendMessage(e.function, null, SendMessageOptions.RequireReceiver);
					if (current != state || !onEnabled)
						return;
				}
			}
		}

		/// <summary>
		/// As in the engine, an Animator that is disabled, or whose object is deactivated, drops its
		/// state, so the next Play starts over.
		/// </summary>
		void OnDisable()
		{
			current = null;
		}

		/// <summary>
		/// CRC-32 of the name.
		/// </summary>
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
			}
			return (int)~crc;
		}
	}
}
