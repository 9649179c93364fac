/*
 * Publishes the most recently awakened instance so other scripts can set this RectTransform's
 * anchored y and read it back through yPosition.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControl : MonoBehaviour
{
	public static ScrollControl instance;
	public float yPosition;
	RectTransform recTransform;

	void Awake()
	{
		instance = this;
	}

	void Start ()
	{
		recTransform = GetComponent <RectTransform>();
	}

	/// <summary>
	/// Relies on Start having already fetched recTransform.
	/// </summary>
	public void SetAnchoredY(float position)
	{
		Vector2 vector;
		vector = recTransform.anchoredPosition;
		vector.y = position;
		recTransform.anchoredPosition = vector;
	}

	void Update ()
	{
		if (recTransform != null)
		{
			// yPosition is refreshed each frame from the live anchored y.
			yPosition = recTransform.anchoredPosition.y;
		}
	}
}
