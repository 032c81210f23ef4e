/*
 * Toggles a free-cash menu. Each press of FreeCashButton plays the arrow, gift and ad tweens
 * forward to open the menu or in reverse to close it, then flips the shared check flag.
 */
using UnityEngine;

public class FreeCash : MonoBehaviour {

	public UISprite arrow;
	public UISprite freeGift;
	public UISprite staticAD;
	public UISprite videoAD;

	/// <summary>
	/// Static, so every instance shares one open state; Start resets it to false, so the first
	/// press plays the tweens forward.
	/// </summary>
	public static bool check;

	// Use this for initialization
	void Start () {
		check = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void FreeCashButton(){
		if (!check){
			arrow.GetComponent<TweenRotation>().PlayForward();
			freeGift.GetComponent<TweenAlpha>().PlayForward();
            freeGift.GetComponent<TweenPosition>().PlayForward();

			staticAD.GetComponent<TweenAlpha>().PlayForward();
			staticAD.GetComponent<TweenPosition>().PlayForward();

			videoAD.GetComponent<TweenAlpha>().PlayForward();
			videoAD.GetComponent<TweenPosition>().PlayForward();
		}
			
		else {
			arrow.GetComponent<TweenRotation>().PlayReverse();
			freeGift.GetComponent<TweenAlpha>().PlayReverse();
            freeGift.GetComponent<TweenPosition>().PlayReverse();

			staticAD.GetComponent<TweenAlpha>().PlayReverse();
			staticAD.GetComponent<TweenPosition>().PlayReverse();

			videoAD.GetComponent<TweenAlpha>().PlayReverse();
			videoAD.GetComponent<TweenPosition>().PlayReverse();
		}
		
		// Flipped after the tweens so the next press plays the opposite direction.
		check = !check;
	}
}
