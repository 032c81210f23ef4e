/*
 * Restores a car's saved look and tuning when it loads. Awake caches the car controller's default
 * top speed, high-speed steer angle and brake. Start gathers the variant children of each part
 * group, reads the saved upgrade levels and runs PrepareCar. PrepareCar hides every variant and
 * enables the ones whose indices are stored under per-car PlayerPrefs keys. It then applies the
 * saved paint and blends each controller stat from its default toward its upgrade maximum.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

public class CarScript : MonoBehaviour {

	public GameObject body;

	public Material[] colors;

	public GameObject spoiler;
	/// <summary>
	/// Each group array holds a parent's child variants, and a saved index, such as the value under
	/// "CAR2SPOILER", selects the entry to show.
	/// </summary>
	private GameObject[] spoilers;

	public GameObject hood;
	private GameObject[] hoods;

	public GameObject neon;
	private GameObject[] neons;

	public GameObject tyreFL;
	public GameObject tyreFR;
	public GameObject tyreRL;
	public GameObject tyreRR;

	private GameObject[] tyresFL;
	private GameObject[] tyresFR;
	private GameObject[] tyresRL;
	private GameObject[] tyresRR;

	public int carIndex;

	private float defMaxSpeed;
	private float defHandling;
	private float defMaxBrake;

	/// <summary>
	/// Upgrade levels are used as level / 5 for blending, so level 5 gives the full upgrade.
	/// </summary>
	private int _speedLevel;
	private int _handlingLevel;
	private int _brakeLevel;

	private RCC_CarControllerV3 carController;

	public float maxUpgradeSpeed;
	public float maxUpgradeHandling;
	public float maxUpgradeBrake;

	/// <summary>
	/// Awake runs before any Start, so the defaults are taken from the controller before PrepareCar
	/// overwrites them.
	/// </summary>
	void Awake () {
		carController = GetComponent<RCC_CarControllerV3>();
		
		defMaxSpeed = carController.maxspeed;
		defHandling = carController.highspeedsteerAngle;
		defMaxBrake = carController.brake;
	}

	void Start () {

		tyresFL = new GameObject[tyreFL.transform.childCount];
		tyresFR = new GameObject[tyreFR.transform.childCount];
		tyresRR = new GameObject[tyreRR.transform.childCount];
		tyresRL = new GameObject[tyreRL.transform.childCount];

		spoilers = new GameObject[spoiler.transform.childCount];
		hoods = new GameObject[hood.transform.childCount];
		neons = new GameObject[neon.transform.childCount];

		// Fills the first ten children of every part parent, so each parent needs at least ten
		// children or GetChild throws.
		for (int i = 0; i < 10; i ++) {
			tyresFL[i] = tyreFL.transform.GetChild(i).gameObject;
			tyresFR[i] = tyreFR.transform.GetChild(i).gameObject;
			tyresRL[i] = tyreRL.transform.GetChild(i).gameObject;
			tyresRR[i] = tyreRR.transform.GetChild(i).gameObject;

			spoilers[i] = spoiler.transform.GetChild(i).gameObject;
			hoods[i] = hood.transform.GetChild(i).gameObject;
			neons[i] = neon.transform.GetChild(i).gameObject;
		}

		tyresFL.OrderBy(go=>go.name).ToArray();
		tyresFR.OrderBy(go=>go.name).ToArray();
		tyresRL.OrderBy(go=>go.name).ToArray();
		tyresRR.OrderBy(go=>go.name).ToArray();

		spoilers.OrderBy(go=>go.name).ToArray();
		hoods.OrderBy(go=>go.name).ToArray();
		neons.OrderBy(go=>go.name).ToArray();
		
		// A missing key reads as 0, which leaves that stat at its default.
		_speedLevel = PlayerPrefs.GetInt("CAR" + carIndex.ToString() + "SPEEDLEVEL");
		_handlingLevel = PlayerPrefs.GetInt("CAR" + carIndex.ToString() + "HANDLINGLEVEL");
		_brakeLevel = PlayerPrefs.GetInt("CAR" + carIndex.ToString() + "BRAKELEVEL");

		StartCoroutine(PrepareCar());
	}

	void Update() {

	}

	IEnumerator PrepareCar(){
		// Hides all ten variants first so only the saved one ends up visible.
		for (int i = 0; i < 10; i ++){
			spoilers[i].SetActive(false);
			hoods[i].SetActive(false);
			neons[i].SetActive(false);
			
			tyresFL[i].SetActive(false);
			tyresFR[i].SetActive(false);
			tyresRL[i].SetActive(false);
			tyresRR[i].SetActive(false);
		}

		if (PlayerPrefs.HasKey("CAR" + carIndex.ToString() + "SPOILER"))
			spoilers[PlayerPrefs.GetInt("CAR" + carIndex.ToString() + "SPOILER")].SetActive(true);

		if (PlayerPrefs.HasKey("CAR" + carIndex.ToString() + "HOOD"))
			hoods[PlayerPrefs.GetInt("CAR" + carIndex.ToString() + "HOOD")].SetActive(true);

		if (PlayerPrefs.HasKey("CAR" + carIndex.ToString() + "NEON"))
			neons[PlayerPrefs.GetInt("CAR" + carIndex.ToString() + "NEON")].SetActive(true);
	
		
		// One rim index drives all four wheels; with no saved rim, variant 0 is shown so the car
		// always has a visible wheel set.
		if (PlayerPrefs.HasKey("CAR" + carIndex.ToString() + "RIM")){
			tyresFL[PlayerPrefs.GetInt("CAR" + carIndex.ToString() + "RIM")].SetActive(true);
			tyresFR[PlayerPrefs.GetInt("CAR" + carIndex.ToString() + "RIM")].SetActive(true);
			tyresRL[PlayerPrefs.GetInt("CAR" + carIndex.ToString() + "RIM")].SetActive(true);
			tyresRR[PlayerPrefs.GetInt("CAR" + carIndex.ToString() + "RIM")].SetActive(true);
		}

		else {
			tyresFL[0].SetActive(true);
			tyresFR[0].SetActive(true);
			tyresRL[0].SetActive(true);
			tyresRR[0].SetActive(true);
		}

		if (PlayerPrefs.HasKey("CAR" + carIndex.ToString() + "PAINT"))
			body.GetComponent<MeshRenderer>().material = colors[PlayerPrefs.GetInt("CAR" + carIndex.ToString() + "PAINT")];

		// Mathf.Lerp clamps t to 0–1. For example, default 200, maximum 300 and level 2 give t =
		// 0.4 and a result of 240, while level 7 also gives 300.
		carController.maxspeed = Mathf.Lerp(defMaxSpeed, maxUpgradeSpeed, _speedLevel / 5f);
		carController.highspeedsteerAngle = Mathf.Lerp(defHandling, maxUpgradeHandling, _handlingLevel / 5f);
		carController.brake = Mathf.Lerp(defMaxBrake, maxUpgradeBrake, _brakeLevel / 5f);

		// All the work above runs inside the StartCoroutine call in Start, before this first
		// yield.
		yield return null;
	}
}
