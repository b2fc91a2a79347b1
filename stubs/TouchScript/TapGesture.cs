// Stand-in for the TouchScript touch library, not the library itself: the tap gesture, raised when
// the host taps its object.
using System;
using UnityEngine;

namespace TouchScript.Gestures
{
	public class TapGesture : Component
	{
		public event EventHandler<EventArgs> Tapped;

		/// <summary>
		/// A tap on this object. It hits only an active object with an enabled Collider2D; returns
		/// whether it did.
		/// </summary>
		public bool Tap()
		{
			Collider2D collider = GetComponent<Collider2D>();
			if (!gameObject.activeInHierarchy || collider == null || !collider.enabled)
				return false;
			if (Tapped != null)
				Tapped(this, EventArgs.Empty);
			return true;
		}
	}
}

namespace TouchScript.Hit
{
}
