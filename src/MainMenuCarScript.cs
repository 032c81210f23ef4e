/*
 * Shows one car in the main menu, restoring its saved upgrade values and cosmetic choices from
 * PlayerPrefs under keys built from carIndex. Awake loads the speed, handling and brake values.
 * Start gathers the child variants of each part holder into arrays and starts PrepareCar, which
 * hides every variant and then shows the saved one. Each frame, Update turns the car according to
 * static flags on MenuScript.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

public class MainMenuCarScript : MonoBehaviour
{
    /// <summary>
    /// Replaced in Start by the children of tyreFL, so values set in the inspector are overwritten;
    /// the other variant arrays are rebuilt the same way.
    /// </summary>
    public GameObject[] tyresFL;
    public GameObject[] tyresFR;
    public GameObject[] tyresRL;
    public GameObject[] tyresRR;
    public GameObject body;
    public Material[] colors;
    public GameObject spoiler;
    public GameObject hood;
    public GameObject neon;
    public GameObject tyreFL;
    public GameObject tyreFR;
    public GameObject tyreRL;
    public GameObject tyreRR;
    /// <summary>
    /// Part of every PlayerPrefs key this car uses, so cars with different indexes keep separate
    /// saves.
    /// </summary>
    public int carIndex;
    public GameObject[] spoilers;
    public GameObject[] hoods;
    public GameObject[] neons;
    private float defMaxSpeed;
    private float defHandling;
    private float defMaxBrake;
    public float currentUpgradeSpeed;
    public float currentUpgradeHandling;
    public float currentUpgradeBrake;
    public float mintUpgradeSpeed;
    public float minUpgradeHandling;
    public float minUpgradeBrake;
    public float maxUpgradeSpeed;
    public float maxUpgradeHandling;
    public float maxUpgradeBrake;

    private void Awake()
    {
        // Keys are "CAR" + carIndex + a suffix, so carIndex 2 reads "CAR2SPEED". A car with no
        // saved value starts at its minimum upgrade.
        if (PlayerPrefs.HasKey("CAR" + this.carIndex + "SPEED"))
            this.currentUpgradeSpeed = PlayerPrefs.GetFloat("CAR" + this.carIndex + "SPEED");
        else
            this.currentUpgradeSpeed = this.mintUpgradeSpeed;
        if (PlayerPrefs.HasKey("CAR" + this.carIndex + "HANDLING"))
            this.currentUpgradeHandling = PlayerPrefs.GetFloat("CAR" + this.carIndex + "HANDLING");
        else
            this.currentUpgradeHandling = this.minUpgradeHandling;
        if (PlayerPrefs.HasKey("CAR" + this.carIndex + "BRAKES"))
            this.currentUpgradeBrake = PlayerPrefs.GetFloat("CAR" + this.carIndex + "BRAKES");
        else
            this.currentUpgradeBrake = this.minUpgradeBrake;
    }

    private void Start()
    {
        this.tyresFL = new GameObject[this.tyreFL.transform.childCount];
        this.tyresFR = new GameObject[this.tyreFR.transform.childCount];
        this.tyresRR = new GameObject[this.tyreRR.transform.childCount];
        this.tyresRL = new GameObject[this.tyreRL.transform.childCount];
        this.spoilers = new GameObject[this.spoiler.transform.childCount];
        this.hoods = new GameObject[this.hood.transform.childCount];
        this.neons = new GameObject[this.neon.transform.childCount];
        // Copies children 0 to 9 of each holder, so every holder needs at least ten children or
        // GetChild throws.
        for (int index = 0; index < 10; ++index)
        {
            this.tyresFL[index] = this.tyreFL.transform.GetChild(index).gameObject;
            this.tyresFR[index] = this.tyreFR.transform.GetChild(index).gameObject;
            this.tyresRL[index] = this.tyreRL.transform.GetChild(index).gameObject;
            this.tyresRR[index] = this.tyreRR.transform.GetChild(index).gameObject;
            this.spoilers[index] = this.spoiler.transform.GetChild(index).gameObject;
            this.hoods[index] = this.hood.transform.GetChild(index).gameObject;
            this.neons[index] = this.neon.transform.GetChild(index).gameObject;
        }
        this.tyresFL.OrderBy(go => go.name).ToArray();
        this.tyresFR.OrderBy(go => go.name).ToArray();
        this.tyresRL.OrderBy(go => go.name).ToArray();
        this.tyresRR.OrderBy(go => go.name).ToArray();
        this.spoilers.OrderBy(go => go.name).ToArray();
        this.hoods.OrderBy(go => go.name).ToArray();
        this.neons.OrderBy(go => go.name).ToArray();
        // PrepareCar needs the arrays filled above, so it must start after they are built.
        this.StartCoroutine(this.PrepareCar());
    }

    private void Update()
    {
        // Each flag is checked in turn, so if several are set in the same frame, the last matching
        // MoveTowards sets the final angle.
        if (MenuScript.color)
            this.transform.Rotate(0.0f, 2f, 0.0f);
        if (MenuScript.spoiler)
            this.transform.localEulerAngles = Vector3.MoveTowards(this.transform.localEulerAngles, new Vector3(0.0f, 280f, 0.0f), 5f);
        if (MenuScript.neon)
            this.transform.localEulerAngles = Vector3.MoveTowards(this.transform.localEulerAngles, new Vector3(0.0f, 310f, 0.0f), 5f);
        if (MenuScript.rim)
            this.transform.localEulerAngles = Vector3.MoveTowards(this.transform.localEulerAngles, new Vector3(0.0f, 0.0f, 0.0f), 5f);
        if (!MenuScript.hood)
            return;
        this.transform.localEulerAngles = Vector3.MoveTowards(this.transform.localEulerAngles, new Vector3(0.0f, 90f, 0.0f), 5f);
    }

    /// <summary>
    /// All of its work runs before the single yield, so it finishes in the same frame
    /// StartCoroutine is called.
    /// </summary>
    private IEnumerator PrepareCar()
    {
        // Hides all ten variants first, so at most one variant per part is shown afterwards.
        for (int index = 0; index < 10; ++index)
        {
            this.spoilers[index].SetActive(false);
            this.hoods[index].SetActive(false);
            this.neons[index].SetActive(false);
            this.tyresFL[index].SetActive(false);
            this.tyresFR[index].SetActive(false);
            this.tyresRL[index].SetActive(false);
            this.tyresRR[index].SetActive(false);
        }
        // A saved index must be a valid position in its array (0 to 9). A missing key leaves the
        // spoiler, hood or neon hidden.
        if (PlayerPrefs.HasKey("CAR" + this.carIndex + "SPOILER"))
            this.spoilers[PlayerPrefs.GetInt("CAR" + this.carIndex + "SPOILER")].SetActive(true);
        if (PlayerPrefs.HasKey("CAR" + this.carIndex + "HOOD"))
            this.hoods[PlayerPrefs.GetInt("CAR" + this.carIndex + "HOOD")].SetActive(true);
        if (PlayerPrefs.HasKey("CAR" + this.carIndex + "NEON"))
            this.neons[PlayerPrefs.GetInt("CAR" + this.carIndex + "NEON")].SetActive(true);
        // The saved rim index is applied to all four wheels so they match.
        if (PlayerPrefs.HasKey("CAR" + this.carIndex + "RIM"))
        {
            this.tyresFL[PlayerPrefs.GetInt("CAR" + this.carIndex + "RIM")].SetActive(true);
            this.tyresFR[PlayerPrefs.GetInt("CAR" + this.carIndex + "RIM")].SetActive(true);
            this.tyresRL[PlayerPrefs.GetInt("CAR" + this.carIndex + "RIM")].SetActive(true);
            this.tyresRR[PlayerPrefs.GetInt("CAR" + this.carIndex + "RIM")].SetActive(true);
        }
        else
        {
            // Without a saved rim, variant 0 is shown so the car never stands without wheels.
            this.tyresFL[0].SetActive(true);
            this.tyresFR[0].SetActive(true);
            this.tyresRL[0].SetActive(true);
            this.tyresRR[0].SetActive(true);
        }
        if (PlayerPrefs.HasKey("CAR" + this.carIndex + "PAINT"))
        {
            // The saved paint index picks a material from colors. Without the key, the body keeps
            // its current material.
            this.body.GetComponent<MeshRenderer>().material = this.colors[PlayerPrefs.GetInt("CAR" + this.carIndex + "PAINT")];
        }
        yield return null;
    }
}
