/*
 * Keeps this object facing straight down while following only its parent's yaw.
 */
using UnityEngine;

public class HR_ShadowRotConst : MonoBehaviour
{

	Transform root;

	void Start()
	{

		root = transform.parent;
	}

	void Update()
	{

		transform.rotation = Quaternion.Euler(90, root.eulerAngles.y, 0);

	}



}
