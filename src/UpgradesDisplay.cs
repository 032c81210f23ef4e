/*
 * Every frame, reads the engine, handling and brake upgrade levels stored for the car indexed by
 * MenuScript.carcounter and shows, for each of the three systems, either a label or a sprite for
 * each tier from 2 to 5. The three switches follow the same pattern. Because they run each frame,
 * a change of car or of a stored level shows up on the next frame without any call from other
 * code.
 */
using UnityEngine;

public class UpgradesDisplay : MonoBehaviour {


public UILabel engineLV2PL, engineLV3PL, engineLV4PL, engineLV5PL;
public UISprite engineLV2SP, engineLV3SP, engineLV4SP, engineLV5SP;

public UILabel suspensionLV2PL, suspensionLV3PL, suspensionLV4PL, suspensionLV5PL;
public UISprite suspensionLV2SP, suspensionLV3SP, suspensionLV4SP, suspensionLV5SP;

public UILabel brakesLV2PL, brakesLV3PL, brakesLV4PL, brakesLV5PL;
public UISprite brakesLV2SP, brakesLV3SP, brakesLV4SP, brakesLV5SP;



	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Reads the per-car key, for example "CAR3SPEEDLEVEL". Level 1 shows all the LV2 to LV5
		// labels and hides the sprites. Level n swaps LV2 through LVn to sprites and shows the
		// labels of the higher tiers. A value of 0, a missing key, or a level above 5 changes
		// nothing.
		switch (PlayerPrefs.GetInt ("CAR" + MenuScript.carcounter + "SPEEDLEVEL")) 
		{	
					case 1:
					engineLV5PL.enabled = true;
					engineLV5SP.enabled = false;
					engineLV4PL.enabled = true;
					engineLV4SP.enabled = false;
					engineLV3PL.enabled = true;
					engineLV3SP.enabled = false;
					engineLV2PL.enabled = true;
					engineLV2SP.enabled = false;
				break;

				// Each case sets both the label and the sprite of every tier, so the two widgets
				// of a tier are never both on.
				case 2:
					engineLV2PL.enabled = false;
					engineLV2SP.enabled = true;
					engineLV5PL.enabled = true;
					engineLV5SP.enabled = false;
					engineLV4PL.enabled = true;
					engineLV4SP.enabled = false;
					engineLV3PL.enabled = true;
					engineLV3SP.enabled = false;
				break;

				// For example, with carcounter 3 and CAR3SPEEDLEVEL at 3, LV2 and LV3 show sprites
				// while LV4 and LV5 keep labels.
				case 3:	
					engineLV3PL.enabled = false;
					engineLV3SP.enabled = true;
					engineLV2PL.enabled = false;
					engineLV2SP.enabled = true;
					engineLV5PL.enabled = true;
					engineLV5SP.enabled = false;
					engineLV4PL.enabled = true;
					engineLV4SP.enabled = false;
				break;
				
				// Level 4 leaves only LV5 as a label.
				case 4:	
					engineLV4PL.enabled = false;
					engineLV4SP.enabled = true;
					engineLV3PL.enabled = false;
					engineLV3SP.enabled = true;
					engineLV2PL.enabled = false;
					engineLV2SP.enabled = true;
					engineLV5PL.enabled = true;
					engineLV5SP.enabled = false;
				break;

				// At level 5 every tier shows its sprite and no label remains on.
				case 5:	
					engineLV5PL.enabled = false;
					engineLV5SP.enabled = true;
					engineLV4PL.enabled = false;
					engineLV4SP.enabled = true;
					engineLV3PL.enabled = false;
					engineLV3SP.enabled = true;
					engineLV2PL.enabled = false;
					engineLV2SP.enabled = true;
				break;
	}

			
		// The handling level drives the suspension widgets, keyed as "CAR" + carcounter +
		// "HANDLINGLEVEL", with the same level-to-tier mapping as the engine switch.
		switch (PlayerPrefs.GetInt ("CAR" + MenuScript.carcounter + "HANDLINGLEVEL")) 
		{
				case 1:
					suspensionLV5PL.enabled = true;
					suspensionLV5SP.enabled = false;
					suspensionLV4PL.enabled = true;
					suspensionLV4SP.enabled = false;
					suspensionLV3PL.enabled = true;
					suspensionLV3SP.enabled = false;
					suspensionLV2PL.enabled = true;
					suspensionLV2SP.enabled = false;
				break;
				
				case 2:
					suspensionLV2PL.enabled = false;
					suspensionLV2SP.enabled = true;
					suspensionLV5PL.enabled = true;
					suspensionLV5SP.enabled = false;
					suspensionLV4PL.enabled = true;
					suspensionLV4SP.enabled = false;
					suspensionLV3PL.enabled = true;
					suspensionLV3SP.enabled = false;
				break;
				
				// Level 3 turns suspension LV2 and LV3 to sprites; LV4 and LV5 stay labels.
				case 3:	
					suspensionLV3PL.enabled = false;
					suspensionLV3SP.enabled = true;
					suspensionLV2PL.enabled = false;
					suspensionLV2SP.enabled = true;
					suspensionLV5PL.enabled = true;
					suspensionLV5SP.enabled = false;
					suspensionLV4PL.enabled = true;
					suspensionLV4SP.enabled = false;
				break;
				
				case 4:	
					suspensionLV4PL.enabled = false;
					suspensionLV4SP.enabled = true;
					suspensionLV3PL.enabled = false;
					suspensionLV3SP.enabled = true;
					suspensionLV2PL.enabled = false;
					suspensionLV2SP.enabled = true;
					suspensionLV5PL.enabled = true;
					suspensionLV5SP.enabled = false;
				break;
				
				case 5:	
					suspensionLV5PL.enabled = false;
					suspensionLV5SP.enabled = true;
					suspensionLV4PL.enabled = false;
					suspensionLV4SP.enabled = true;
					suspensionLV3PL.enabled = false;
					suspensionLV3SP.enabled = true;
					suspensionLV2PL.enabled = false;
					suspensionLV2SP.enabled = true;
				break;
	}

			
		// The brake widgets follow the same mapping from the BRAKELEVEL key. If the stored level
		// is outside 1 to 5, these widgets keep what the last matched level set, which may belong
		// to the car shown before.
		switch (PlayerPrefs.GetInt ("CAR" + MenuScript.carcounter + "BRAKELEVEL")) 
		{
				case 1:
					brakesLV5PL.enabled = true;
					brakesLV5SP.enabled = false;
					brakesLV4PL.enabled = true;
					brakesLV4SP.enabled = false;
					brakesLV3PL.enabled = true;
					brakesLV3SP.enabled = false;
					brakesLV2PL.enabled = true;
					brakesLV2SP.enabled = false;
				break;
				
				case 2:
					brakesLV2PL.enabled = false;
					brakesLV2SP.enabled = true;
					brakesLV5PL.enabled = true;
					brakesLV5SP.enabled = false;
					brakesLV4PL.enabled = true;
					brakesLV4SP.enabled = false;
					brakesLV3PL.enabled = true;
					brakesLV3SP.enabled = false;
				break;
				
				case 3:	
					brakesLV3PL.enabled = false;
					brakesLV3SP.enabled = true;
					brakesLV2PL.enabled = false;
					brakesLV2SP.enabled = true;
					brakesLV5PL.enabled = true;
					brakesLV5SP.enabled = false;
					brakesLV4PL.enabled = true;
					brakesLV4SP.enabled = false;
				break;
				
				case 4:	
					brakesLV4PL.enabled = false;
					brakesLV4SP.enabled = true;
					brakesLV3PL.enabled = false;
					brakesLV3SP.enabled = true;
					brakesLV2PL.enabled = false;
					brakesLV2SP.enabled = true;
					brakesLV5PL.enabled = true;
					brakesLV5SP.enabled = false;
				break;
				
				// Level 5 shows all four brake sprites.
				case 5:	
					brakesLV5PL.enabled = false;
					brakesLV5SP.enabled = true;
					brakesLV4PL.enabled = false;
					brakesLV4SP.enabled = true;
					brakesLV3PL.enabled = false;
					brakesLV3SP.enabled = true;
					brakesLV2PL.enabled = false;
					brakesLV2SP.enabled = true;
				break;
	}

	}
}
