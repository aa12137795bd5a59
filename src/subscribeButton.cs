/*
 * Exposes a public SubscribeClick method for use as a click handler.
 */
using UnityEngine;

public class subscribeButton : MonoBehaviour
{
	public void SubscribeClick()
	{
	}
}
