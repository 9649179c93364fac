/*
 * OnBack switches to the scene named "main".
 */
using UnityEngine;

public class back : MonoBehaviour
{
	void Start ()
	{
	
	}

	void Update ()
	{
		
	}

	public void OnBack()
	{
		Application.LoadLevel("main");
	}
}
