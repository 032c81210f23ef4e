/*
 * Copies the scene's custom reflection cubemap into each listed material's _Cube slot once at
 * start, and sets _ReflectColor to white scaled by reflectionIntensity.
 */
using UnityEngine;

public class HR_ReflectiveShaderSwitcher : MonoBehaviour
{

	Cubemap reflectiveCube;
	public Material[] reflectiveMaterials;

	public float reflectionIntensity = 1f;

	void Start()
	{

		reflectiveCube = RenderSettings.customReflection;

		for (int i = 0; i < reflectiveMaterials.Length; i++)
		{

			reflectiveMaterials[i].SetTexture("_Cube", reflectiveCube);
			reflectiveMaterials[i].SetColor("_ReflectColor", Color.white * reflectionIntensity);
		}


	}


}
