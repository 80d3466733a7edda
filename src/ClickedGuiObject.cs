/*
 * Turns a click on a GUI texture into one character appended to the shared "CommandString" label.
 * On each Fire1 press, Update hit-tests the mouse position against this object's texture and calls
 * xMouseDown. xMouseDown maps the object's name through numToChar and then greys the texture. The
 * grey tint also serves as a used flag, so each object adds its character only once.
 */
using UnityEngine;

[System.Serializable]
public class ClickedGuiObject : MonoBehaviour {

	public  GUIText myLabel ;
	public  GameObject commandString ;
	public  GUIText commandStringText ;
	public  GUITexture cardFaceImage ;
	public  GUITexture me ;
	
	//
	// Methods
	//
	
	public  void Start () {
		// Start needs an object named "CommandString" that carries a GUIText; without one, the
		// GetComponent call that follows throws.
		commandString = GameObject.Find ("CommandString");
		commandStringText = (GUIText)commandString.GetComponent ("GUIText");
		// cardFaceImage and me both come from this object's own GUITexture: one is used for
		// tinting and the other for hit-testing.
		cardFaceImage = (GUITexture)this.gameObject.GetComponent ("GUITexture");
		me = (GUITexture)transform.GetComponent ("GUITexture");
	}
	
	public  void xMouseDown () {
		// Skipped once the texture already has this exact tint, which is set right after the
		// append below.
		if( cardFaceImage.color != new Color(0.4f, 0.4f, 0.5f, 1.0f) ) {
			commandStringText.text = commandStringText.text + numToChar (gameObject.name);
			cardFaceImage.color = new Color( 0.4f, 0.4f, 0.5f, 1.0f );
		}
	}
	
	public  void Update () {
		// me is checked because the lookup in Start may find no GUITexture on this object.
		if( me && Input.GetButtonDown("Fire1")) {
			if( me.HitTest (Input.mousePosition) ) {
				xMouseDown ();
			}
		}
	}
	
	/// <summary>
	/// Expects the name to be a decimal character code from 65 to 122, with 92 not listed: "75"
	/// returns "K" and "97" returns "a". Any other name returns "0" and prints the bad name.
	/// </summary>
	public  string numToChar (string num) {
		string result = null;
		switch (num) {
		case "65": // A
			result = "A";
			break;
		case "66": // B
			result = "B";
			break;
		case "67": // C
			result = "C";
			break;
		case "68": // D
			result = "D";
			break;
		case "69": // E
			result = "E";
			break;
		case "70": // F
			result = "F";
			break;
		case "71": // G
			result = "G";
			break;
		case "72": // H
			result = "H";
			break;
		case "73": // I
			result = "I";
			break;
		case "74": // J
			result = "J";
			break;
		case "75": // K
			result = "K";
			break;
		case "76": // L
			result = "L";
			break;
		case "77": // M
			result = "M";
			break;



		case "78": // N
			result = "N";
			break;
		case "79": // O
			result = "O";
			break;
		case "80": // P
			result = "P";
			break;
		case "81": // Q
			result = "Q";
			break;
		case "82": // R
			result = "R";
			break;
		case "83": // S
			result = "S";
			break;
		case "84": // T
			result = "T";
			break;
		case "85": // U
			result = "U";
			break;
		case "86": // V
			result = "V";
			break;
		case "87": // W
			result = "W";
			break;
		case "88": // X
			result = "X";
			break;
		case "89": // Y
			result = "Y";
			break;
		case "90": // Z
			result = "Z";
			break;
		case "91": // [
			result = "[";
			break;
		case "93": // ]
			result = "]";
			break;
		case "94": // ^
			result = "^";
			break;
		case "95": // _
			result = "_";
			break;
		case "96": // `
			result = "`";
			break;
		case "97": // a
			result = "a";
			break;
		case "98": // b
			result = "b";
			break;
		case "99": // c
			result = "c";
			break;
		case "100": // d
			result = "d";
			break;
		case "101": // e
			result = "e";
			break;
		case "102": // f
			result = "f";
			break;
		case "103": // g
			result = "g";
			break;
		case "104": // h
			result = "h";
			break;
		case "105": // i
			result = "i";
			break;
		case "106": // j
			result = "j";
			break;
		case "107": // k
			result = "k";
			break;
		case "108": // l
			result = "l";
			break;
		case "109": // m
			result = "m";
			break;



		case "110": // n
			result = "n";
			break;
		case "111": // o
			result = "o";
			break;
		case "112": // p
			result = "p";
			break;
		case "113": // q
			result = "q";
			break;
		case "114": // r
			result = "r";
			break;
		case "115": // s
			result = "s";
			break;
		case "116": // t
			result = "t";
			break;
		case "117": // u
			result = "u";
			break;
		case "118": // v
			result = "v";
			break;
		case "119": // w
			result = "w";
			break;
		case "120": // x
			result = "x";
			break;
		case "121": // y
			result = "y";
			break;
		case "122": // z
			result = "z";
			break;
		default:
			result = "0";
			print ("Error says num is " + num);
			break;
		}
		return result;
	}
	
	public virtual void Main () {}
}
